using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// The splash's UDP debug window. Nothing on it is wired up yet, so it is a plain form.
    /// </summary>
    public class UDPTestDialog : Form
    {
        public UDPTestDialog()
        {
            Text = "UDP Test";
        }
    }
}
