using System;
using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// Changes the user password (PX). Like InputBoxDialog.ChangePasswordBox it takes the new
    /// password twice and writes nothing unless both entries match. It is shown modeless.
    /// </summary>
    public partial class PasswordDialog : Form
    {
        private Common _common;

        public PasswordDialog(Common common)
        {
            _common = common;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show(_common._config.getDisplayText("PasswordMatchFail"), _common._config.getDisplayText("Warning"));
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                txtNewPassword.Focus();
                return;
            }
            // A failed write keeps the dialog open, so the user can try again or cancel.
            if (_common.WriteVariable("PX", "I", txtNewPassword.Text))
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
