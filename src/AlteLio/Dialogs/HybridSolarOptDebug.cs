using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// Shows the solar-optimisation values of the hybrid page.
    /// </summary>
    public partial class HybridSolarOptDebug : Form
    {
        public HybridSolarOptDebug()
        {
        }
    }
}
