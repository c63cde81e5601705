using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// Changes the user password.
    /// </summary>
    public partial class PasswordDialog : Form
    {
        private Common _common;

        public PasswordDialog(Common common)
        {
            _common = common;
        }
    }
}
