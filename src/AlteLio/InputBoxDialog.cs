/*
 * Modal WinForms prompt used in two modes through its static helpers: Login shows one widened text
 * box, while ChangePasswordBox reveals a second box with labels so the entry must be typed twice.
 * The caption, prompt, default text and mask character wait in fields and are copied onto controls
 * only in the Load handler, so they must be set before ShowDialog. The OK button, the Enter key
 * and Cancel all finish by setting InputResponse, which ends up holding the lower box's text or
 * null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteLio
{
	/// <summary>
	/// Displays prompt and gets text from the user.  Used with password entry.
	/// </summary>
	public class InputBoxDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox txtInput1;
        private System.Windows.Forms.TextBox txtInput2;
        private System.Windows.Forms.Label txtLabel1;
        private System.Windows.Forms.Label txtLabel2;
        /// <summary>
        /// Read only in OK, when the first box is visible and the two boxes differ, to look up the
        /// mismatch and warning texts.
        /// </summary>
        private Common _common;
    
		private System.ComponentModel.Container components = null;
		private string formCaption = string.Empty;
		private string formPrompt  = string.Empty;
		/// <summary>
		/// Starts null, and Cancel or a failed match set it back to null, so only a successful OK
		/// yields text.
		/// </summary>
		private string inputResponse = null;
		private string defaultValue = string.Empty;
		/// <summary>
		/// A TextBox given char.MinValue as PasswordChar shows its text unmasked.
		/// </summary>
		private char passwordChar = char.MinValue;

		/// <summary>
		/// Constructor
		/// </summary>
		public InputBoxDialog()
		{
			InitializeComponent();
			
			// Set password character
			this.passwordChar = '*';
		}


        /// <summary>
        /// HideText picks between masking with '*' and plain text; the parameterless constructor
        /// always masks.
        /// </summary>
        public InputBoxDialog(bool HideText)
        {
            InitializeComponent();

            // Set password character
            if (HideText)
                this.passwordChar = '*';
            else
                this.passwordChar = char.MinValue;
        }

        public InputBoxDialog(bool HideText, Common common)
        {
            InitializeComponent();

            // Set password character
            if (HideText)
                this.passwordChar = '*';
            else
                this.passwordChar = char.MinValue;
            _common = common;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.txtInput2 = new System.Windows.Forms.TextBox();
            this.txtInput1 = new System.Windows.Forms.TextBox();
            this.txtLabel1 = new System.Windows.Forms.Label();
            this.txtLabel2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrompt.BackColor = System.Drawing.SystemColors.Control;
            this.lblPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrompt.Location = new System.Drawing.Point(12, 9);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(302, 82);
            this.lblPrompt.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(326, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Location = new System.Drawing.Point(326, 42);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // txtInput2
            // 
            this.txtInput2.Location = new System.Drawing.Point(138, 100);
            this.txtInput2.Name = "txtInput2";
            this.txtInput2.Size = new System.Drawing.Size(252, 20);
            this.txtInput2.TabIndex = 1;
            this.txtInput2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInput_PreviewKeyDown);
            // 
            // txtInput1
            // 
            this.txtInput1.Location = new System.Drawing.Point(138, 74);
            this.txtInput1.Name = "txtInput1";
            this.txtInput1.Size = new System.Drawing.Size(252, 20);
            this.txtInput1.TabIndex = 0;
            this.txtInput1.Visible = false;
            // 
            // txtLabel1
            // 
            this.txtLabel1.AutoSize = true;
            this.txtLabel1.Location = new System.Drawing.Point(15, 77);
            this.txtLabel1.Name = "txtLabel1";
            this.txtLabel1.Size = new System.Drawing.Size(0, 13);
            this.txtLabel1.TabIndex = 4;
            this.txtLabel1.Visible = false;
            // 
            // txtLabel2
            // 
            this.txtLabel2.AutoSize = true;
            this.txtLabel2.Location = new System.Drawing.Point(15, 103);
            this.txtLabel2.Name = "txtLabel2";
            this.txtLabel2.Size = new System.Drawing.Size(0, 13);
            this.txtLabel2.TabIndex = 5;
            // 
            // InputBoxDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(398, 128);
            this.Controls.Add(this.txtLabel2);
            this.Controls.Add(this.txtLabel1);
            this.Controls.Add(this.txtInput1);
            this.Controls.Add(this.txtInput2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBoxDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InputBox";
            this.Load += new System.EventHandler(this.InputBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		
		/// <summary>
		/// Sets the caption of the Dialog.
		/// </summary>
		/// <remarks>
		/// None.
		/// </remarks>
		public string FormCaption
		{
			get { return this.formCaption; }
			set { this.formCaption = value; }
		}
		
		
		/// <summary>
		/// Sets the prompt message.
		/// </summary>
		/// <remarks>
		/// None.
		/// </remarks>
		public string FormPrompt
		{
			get { return this.formPrompt; }
			set { this.formPrompt = value; }
		}
		
		
		/// <summary>
		/// Returns the user-edited input string.
		/// </summary>
		/// <remarks>
		/// None.
		/// </remarks>
		public string InputResponse
		{
			get { return this.inputResponse; }
			set { this.inputResponse = value; }
		}
		
		
		/// <summary>
		/// Sets the default user input value.
		/// </summary>
		/// <remarks>
		/// None.
		/// </remarks>
		public string DefaultValue
		{
			get { return this.defaultValue; }
			set { this.defaultValue = value; }
		}

		/// <summary>
		/// Prepares to show the form and assigns default values to controls.
		/// </summary>
		private void InputBox_Load(object sender, System.EventArgs e)
		{
            // Both boxes get the same mask and default text, and each has all of its text selected
            // so typing replaces it.
            this.txtInput1.PasswordChar = this.passwordChar;
			this.txtInput1.Text = this.defaultValue;
			this.txtInput1.SelectionStart = 0;
			this.txtInput1.SelectionLength = this.txtInput1.Text.Length;
            this.txtInput2.PasswordChar = this.passwordChar;
            this.txtInput2.Text = this.defaultValue;
            this.lblPrompt.Text = this.formPrompt;
            this.Text = this.formCaption;
            this.txtInput2.SelectionStart = 0;
            this.txtInput2.SelectionLength = this.txtInput2.Text.Length;

            // txtInput1 stays hidden unless ChangePasswordBox showed it, so focus lands on the
            // first visible entry box.
            if (txtInput1.Visible)
                this.txtInput1.Focus();
            else
			    this.txtInput2.Focus();

		}

		/// <summary>
		/// Exits form if user presses OK button.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            OK();
		}

		private void OK()
		{
            //If there's a new password text field, make sure they're both the same.
            if (txtInput1.Visible) {
                // On a mismatch both boxes are cleared and the response nulled; assigning
                // DialogResult on a modal form ends ShowDialog, so the caller receives null.
                if (txtInput1.Text != txtInput2.Text)
                {
                    System.Windows.Forms.MessageBox.Show(_common._config.getDisplayText("PasswordMatchFail"), _common._config.getDisplayText("Warning"));
                    txtInput1.Text = "";
                    txtInput2.Text = "";
                    txtInput1.Focus();
                    this.DialogResult = DialogResult.Cancel;
                    this.InputResponse = null;
                    return;
                }
            }

            // The lower box is what gets returned; in change-password mode it is the confirmation,
            // which by the check above equals the new password.
            this.InputResponse = this.txtInput2.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
            Cancel();
		}

		private void Cancel()
		{
			// The designer also gives the Cancel button DialogResult.Cancel, so the modal loop
			// ends with a null response.
			this.InputResponse = null;
			this.Close();
		}
		
		/// <summary>
		/// Allows calling form to get text entered by user.  Caller
		/// must provide title for dialog and prompt string.
		/// </summary>
		/// <remarks>
		/// None.
		/// </remarks>
		public static string Login(string prompt, string title, string defaultValue, Common common)
		{
			InputBoxDialog dialog = new InputBoxDialog(true, common);

            // Login uses only the lower box, stretched left over the empty label's space to the
            // same right edge as before.
            dialog.txtInput2.Left = 15;
            dialog.txtInput2.Width = 375;
            dialog.FormPrompt = prompt;
			dialog.FormCaption = title;
			dialog.DefaultValue = defaultValue;
			dialog.ShowDialog();
			string input = dialog.InputResponse;
			// A form shown with ShowDialog is hidden rather than disposed when closed, so its
			// response was still readable above.
			dialog.Close();

			return input;
		}

        public static string ChangePasswordBox(string prompt, string title, string defaultValue, Common common)
        {
            InputBoxDialog dialog = new InputBoxDialog(true, common);

            // Making txtInput1 visible turns on the match check in OK and moves the initial focus
            // to the first box.
            dialog.txtInput1.Visible = true;
            dialog.txtLabel1.Text = "New Password";
            dialog.txtLabel1.Visible = true;
            dialog.txtLabel2.Text = "Confirm New Password";
            dialog.txtLabel2.Visible = true;
            dialog.FormPrompt = prompt;
            dialog.FormCaption = title;
            dialog.DefaultValue = defaultValue;
            dialog.ShowDialog();
            string input = dialog.InputResponse;
            dialog.Close();

            return input;
        }


        /// <summary>Watch for a press on the enter key so return triggers ok.</summary>
        private void txtInput_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // KeyValue 13 is Enter; only txtInput2 is wired to this handler, so Enter in the first
            // box does not submit.
            if (e.KeyValue == 13)  // enter key
                OK();
            
        }
	}
}
