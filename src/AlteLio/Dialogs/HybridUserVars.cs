/*
 * Shows read-only user and custom screen variable values in a dialog that only hides when closed.
 */
using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    public partial class HybridUserVars : Form
    {
        public HybridUserVars()
        {
            InitializeComponent();
        }

        private void HybridUserVars_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            // Cancelling the close keeps this instance and its text boxes alive, so it can be
            // shown again.
            e.Cancel = true;
        }
    }
}
