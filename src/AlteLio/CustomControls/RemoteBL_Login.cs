/*
 * Provides a username and password entry strip for remote bootloader login that forwards the
 * credentials to its parent on the Log In click. The parent can be set through the constructor or
 * `SetParentRemoteBootloader`. Until a parent is set, clicks do nothing. The parent or other code
 * can lock the inputs and show coloured status text.
 */
using System;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public class RemoteBL_Login : UserControl
    {
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblStatus;

        private RemoteBootloader parentRemoteBootloader = null;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public void Init()
        {
            // Clears both fields, re-enables the button, clears the status text and also detaches
            // the parent. After calling this, clicks are ignored until a parent is set again.
            txtPassword.Text = "";
            txtUsername.Text = "";
            btnLogin.Enabled = true;
            lblStatus.Text = "";
            lblStatus.ForeColor = System.Drawing.Color.Black;
            parentRemoteBootloader = null;
        }

        public RemoteBL_Login()
        {
            InitializeComponent();
            Init();
        }

        public RemoteBL_Login(RemoteBootloader newParentRemoteBootloader)
        {
            InitializeComponent();
            Init();
            // The parent is assigned after `Init`, because `Init` sets it back to null.
            parentRemoteBootloader = newParentRemoteBootloader;
        }

        public void SetStatusText(String newText, System.Drawing.Color newColor)
        {
            lblStatus.Text = newText;
            lblStatus.ForeColor = newColor;
        }

        public void SetParentRemoteBootloader(RemoteBootloader newParentRemoteBootloader)
        {
            parentRemoteBootloader = newParentRemoteBootloader;
        }

        public void SetLoginDisabled()
        {
            // Disables the button together with both input boxes, so no new credentials can be
            // typed or sent.
            btnLogin.Enabled = false;
            txtPassword.Enabled = false;
            txtUsername.Enabled = false;
        }

        public void SetLoginEnabled()
        {
            btnLogin.Enabled = true;
            txtPassword.Enabled = true;
            txtUsername.Enabled = true;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (parentRemoteBootloader != null)
            {
                // The raw text of both boxes is passed unchanged, and any validation is left to
                // the parent.
                parentRemoteBootloader.EventLoginButtonPushed(txtUsername.Text, txtPassword.Text);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(108, 2);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(100, 20);
            this.txtUsername.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 23);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(45, 4);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(61, 13);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "Username :";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(45, 26);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(59, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password :";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(214, 23);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(56, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Log In\r\n";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(215, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(102, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "3 Retries Remaining";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RemoteBL_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUsername);
            this.MaximumSize = new System.Drawing.Size(460, 46);
            this.MinimumSize = new System.Drawing.Size(460, 46);
            this.Name = "RemoteBL_Login";
            this.Size = new System.Drawing.Size(460, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
