using ESMTools;
using System;
using System.Windows.Forms;

namespace AlteLio
{
    public partial class LRECLoadStatus : Form
    {
        /// <summary>
        /// Cancel only sets this flag. Nothing here closes the form or stops the load, so whoever
        /// runs the load must poll it.
        /// </summary>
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
            buttonClicked = true;
        }

        private void LRECLoadStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            formClosed = true;
        }
    }
}
