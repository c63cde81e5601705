/*
 * Provides a topmost progress dialog for loading kWh logging data, with translated captions. It
 * only records user actions in two public flags, buttonClicked when the button is pressed and
 * formClosed when closing starts. Nothing here stops the load, so callers must read the flags.
 */
using ESMTools;
using System;
using System.Windows.Forms;

namespace AlteLio
{
    public partial class LRECLoadStatus : Form
    {
        public bool buttonClicked = false;
        public bool formClosed = false;

        public LRECLoadStatus()
        {
            InitializeComponent();
            this.Text = Common.GetTranslationGlobal("kwh_loading_data");
            lblDescription.Text = Common.GetTranslationGlobal("kwh_load_kwh_logging_data");
            btnButton.Text = Common.GetTranslationGlobal("kwh_btn_cancel");
        }

        private void btnButton_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the form stays open.
            buttonClicked = true;
        }

        /// <summary>
        /// Closing with X only hides the form, so the next load can show it again.
        /// </summary>
        private void LRECLoadStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set for every close reason, even the user close that is cancelled below, so it marks
            // a close attempt rather than a closed form.
            formClosed = true;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
