/*
 * Shows a device's access level and password, and moves values between the controls and the device
 * through _common.ReadVariable and WriteVariable, keyed by short variable codes. Each full
 * constructor stores its collaborators, builds the controls, runs SetUp to place and fill them,
 * then replaces the context-menu captions with configured text. Login and logout share the
 * LoggedIn flag. The user-password box and its button share DisableWriteToggle, which TextChanged
 * flips to Write and the write paths flip back to Disable.
 */
using System;
using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;
using System.Drawing;

namespace AlteLio.CustomControls
{
    public class RENVELINSecurityInterface : UserControl
    {
        private Button buttonLogin;
        private TextBox textBoxPW;
        private Label labelSPI3;
        private Label labelSPI2;
        private TextBox textBoxUPW;
        private Label label1;
        private Button buttonDisableWrite;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem readToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem readToolStripMenuItem1;
        private ToolStripMenuItem writeToolStripMenuItem;

        private Common _common;
        /// <summary>
        /// Supplies the X and Y that SetUp copies into Left and Top.
        /// </summary>
        private ControlList _control;
        /// <summary>
        /// Created on the first Edit click and reused until the dialog is disposed.
        /// </summary>
        private AlteLio.Dialogs.PasswordDialog pWD;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Chooses what the login button does next: false writes the typed password, true writes
        /// the logout value.
        /// </summary>
        private bool LoggedIn = false;
        /// <summary>
        /// Holds either "Disable" or "Write" and picks the branch in buttonDisableWrite_Click. It
        /// is compared as an untranslated word, while the button shows the translated one.
        /// </summary>
        private string DisableWriteToggle = "Disable";
        private Label labelAccessMode;
        private Button buttonChange;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.textBoxPW = new System.Windows.Forms.TextBox();
            this.labelSPI3 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSPI2 = new System.Windows.Forms.Label();
            this.textBoxUPW = new System.Windows.Forms.TextBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.readToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDisableWrite = new System.Windows.Forms.Button();
            this.labelAccessMode = new System.Windows.Forms.Label();
            this.buttonChange = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLogin
            // 
            this.buttonLogin.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLogin.Location = new System.Drawing.Point(288, 33);
            this.buttonLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(72, 26);
            this.buttonLogin.TabIndex = 20;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // textBoxPW
            // 
            this.textBoxPW.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPW.Location = new System.Drawing.Point(188, 33);
            this.textBoxPW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxPW.Name = "textBoxPW";
            this.textBoxPW.Size = new System.Drawing.Size(94, 24);
            this.textBoxPW.TabIndex = 11;
            // 
            // labelSPI3
            // 
            this.labelSPI3.AutoSize = true;
            this.labelSPI3.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSPI3.Location = new System.Drawing.Point(3, 37);
            this.labelSPI3.Name = "labelSPI3";
            this.labelSPI3.Size = new System.Drawing.Size(62, 16);
            this.labelSPI3.TabIndex = 8;
            this.labelSPI3.Text = "Password";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.readToolStripMenuItem.Text = "Read Value";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // labelSPI2
            // 
            this.labelSPI2.AutoSize = true;
            this.labelSPI2.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSPI2.Location = new System.Drawing.Point(3, 11);
            this.labelSPI2.Name = "labelSPI2";
            this.labelSPI2.Size = new System.Drawing.Size(91, 16);
            this.labelSPI2.TabIndex = 4;
            this.labelSPI2.Text = "Current Access";
            // 
            // textBoxUPW
            // 
            this.textBoxUPW.ContextMenuStrip = this.contextMenuStrip2;
            this.textBoxUPW.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUPW.Location = new System.Drawing.Point(188, 61);
            this.textBoxUPW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxUPW.Name = "textBoxUPW";
            this.textBoxUPW.Size = new System.Drawing.Size(94, 24);
            this.textBoxUPW.TabIndex = 22;
            this.textBoxUPW.Visible = false;
            this.textBoxUPW.TextChanged += new System.EventHandler(this.textBoxUPW_TextChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readToolStripMenuItem1,
            this.writeToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(141, 48);
            // 
            // readToolStripMenuItem1
            // 
            this.readToolStripMenuItem1.Name = "readToolStripMenuItem1";
            this.readToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.readToolStripMenuItem1.Text = "Read Value";
            this.readToolStripMenuItem1.Click += new System.EventHandler(this.readToolStripMenuItem1_Click);
            // 
            // writeToolStripMenuItem
            // 
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            this.writeToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.writeToolStripMenuItem.Text = "Write Value";
            this.writeToolStripMenuItem.Click += new System.EventHandler(this.writeToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "User Password";
            this.label1.Visible = false;
            // 
            // buttonDisableWrite
            // 
            this.buttonDisableWrite.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDisableWrite.Location = new System.Drawing.Point(288, 61);
            this.buttonDisableWrite.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonDisableWrite.Name = "buttonDisableWrite";
            this.buttonDisableWrite.Size = new System.Drawing.Size(72, 23);
            this.buttonDisableWrite.TabIndex = 26;
            this.buttonDisableWrite.Text = "Disable";
            this.buttonDisableWrite.UseVisualStyleBackColor = true;
            this.buttonDisableWrite.Visible = false;
            this.buttonDisableWrite.Click += new System.EventHandler(this.buttonDisableWrite_Click);
            // 
            // labelAccessMode
            // 
            this.labelAccessMode.AutoSize = true;
            this.labelAccessMode.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccessMode.Location = new System.Drawing.Point(107, 11);
            this.labelAccessMode.Name = "labelAccessMode";
            this.labelAccessMode.Size = new System.Drawing.Size(91, 16);
            this.labelAccessMode.TabIndex = 27;
            this.labelAccessMode.Text = "Current Access";
            // 
            // buttonChange
            // 
            this.buttonChange.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChange.Location = new System.Drawing.Point(110, 33);
            this.buttonChange.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(72, 26);
            this.buttonChange.TabIndex = 28;
            this.buttonChange.Text = "Edit";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // RENVELINSecurityInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.labelAccessMode);
            this.Controls.Add(this.buttonDisableWrite);
            this.Controls.Add(this.textBoxUPW);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSPI2);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.textBoxPW);
            this.Controls.Add(this.labelSPI3);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RENVELINSecurityInterface";
            this.Size = new System.Drawing.Size(365, 61);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        /// <summary>
        /// Builds the controls only. _common and _control stay null, so SetUp and any handler that
        /// reads them would throw a NullReferenceException.
        /// </summary>
        public RENVELINSecurityInterface()
        {
            InitializeComponent();
        }

        public RENVELINSecurityInterface(Common common, GroupBox gb, ControlList cont)
        {
            _common = common;
            _control = cont;
            // Must come before SetUp, which writes to labelAccessMode and buttonDisableWrite.
            InitializeComponent();
            SetUp();
            gb.Controls.Add(this);
            readToolStripMenuItem.Text = _common._config.getDisplayText("ReadValue");
            readToolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            writeToolStripMenuItem.Text = _common._config.getDisplayText("WriteValue");
        }

        public RENVELINSecurityInterface(Common common, Form frm, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            frm.Controls.Add(this);
            readToolStripMenuItem.Text = _common._config.getDisplayText("ReadValue");
            readToolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            writeToolStripMenuItem.Text = _common._config.getDisplayText("WriteValue");
        }

        public RENVELINSecurityInterface(Common common, Panel pnl, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            pnl.Controls.Add(this);
            readToolStripMenuItem.Text = _common._config.getDisplayText("ReadValue");
            readToolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            writeToolStripMenuItem.Text = _common._config.getDisplayText("WriteValue");
        }

        /// <summary>
        /// Same as the other constructors, but it adds itself to no container, so the caller must
        /// add it.
        /// </summary>
        public RENVELINSecurityInterface(Common common, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            readToolStripMenuItem.Text = _common._config.getDisplayText("ReadValue");
            readToolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            writeToolStripMenuItem.Text = _common._config.getDisplayText("WriteValue");
        }

        public void SetUp()
        {
            this.Left = _control.X;
            this.Top = _control.Y;
            // The device is read only when auto scan is on. Otherwise the default access level is
            // shown.
            if (_common.mAutoScan)
                RefreshControl();
            else
                labelAccessMode.Text = _common.getTranslation("ReadOnly");

            // Runs after RefreshControl because filling textBoxUPW there raises TextChanged, which
            // switches the button to Write; these two lines put it back to Disable.
            DisableWriteToggle = "Disable";
            buttonDisableWrite.Text = _common.getTranslation("Disable");


        }

        /// <summary>
        /// Any exception from a read or translation is swallowed, so fields filled before the
        /// failure keep their new values and the rest stay as they were. A PS of "63" shows
        /// FactoryAccess, "15" shows ReadWrite, and any other value shows ReadOnly. A PW of "0"
        /// leaves the password box empty.
        /// </summary>
        public void RefreshControl()
        {

            // Read Security

            try
            {
                string val = _common.ReadVariable("PS", "I");
                switch (val)
                {
                    case "63": labelAccessMode.Text = _common.getTranslation("FactoryAccess");
                        break;
                    case "15": labelAccessMode.Text = _common.getTranslation("ReadWrite");
                        break;
                    default: labelAccessMode.Text = _common.getTranslation("ReadOnly");
                        break;
                }

                
                string val_pw = _common.ReadVariable("PW", "I");
                if (val_pw == "0") textBoxPW.Text = ""; else textBoxPW.Text = val_pw;

                // 65535 is shown as the translated Disabled word, the inverse of what the write
                // paths send.
                string val_UPW = _common.ReadVariable("PX", "IU");
                if (val_UPW == "65535") textBoxUPW.Text = _common.getTranslation("Disabled"); else textBoxUPW.Text = val_UPW;
            }
            catch { }


            // Set after the reads, so the green overrides the red that TextChanged applied while
            // the boxes were filled; it also runs when a read failed.
            textBoxPW.ForeColor = Color.Green;
            textBoxUPW.ForeColor = Color.Green;


        }

        /// <summary>
        /// Login writes the typed text to PW and counts as logged in only if PS then reads "63" or
        /// "15"; a rejected password leaves LoggedIn false and the button unchanged. Logout writes
        /// "0" to PL and clears the box only if that write succeeds. Both paths end by rereading PS
        /// into the access label.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (!LoggedIn)
            {
                if (_common.WriteVariable("PW", "I", textBoxPW.Text))
                {
                    string val = _common.ReadVariable("PS", "I");
                    if (val == "63" | val == "15")
                    {
                        LoggedIn = true;
                        buttonLogin.Text = _common.getTranslation("Logout");
                    }
                }
                
            }
            else
            {
                if (_common.WriteVariable("PL", "I", "0"))
                {
                    textBoxPW.Text = "";
                    LoggedIn = false;
                    buttonLogin.Text = _common.getTranslation("Login");
                }
            }
            readToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Any edit, including the ones RefreshControl and buttonDisableWrite_Click make in code,
        /// turns the text red to mark it unsent and arms the button to write it.
        /// </summary>
        private void textBoxUPW_TextChanged(object sender, EventArgs e)
        {
            textBoxUPW.ForeColor = Color.Red;
            buttonDisableWrite.Text = _common.getTranslation("Write");
            DisableWriteToggle = "Write";
        }

        /// <summary>
        /// The Write branch sends the box text, while the Disable branch sends 65535 whatever the
        /// box holds. Either way the toggle ends at Disable and the text turns green.
        /// </summary>
        private void buttonDisableWrite_Click(object sender, EventArgs e)
        {
            if (DisableWriteToggle == "Write")
            {
                DisableWriteToggle = "Disable";
                buttonDisableWrite.Text = _common.getTranslation("Disable");
                textBoxUPW.ForeColor = Color.Green;
                // As in writeToolStripMenuItem_Click, the translated "Disabled" word is written as
                // 65535.
                _common.WriteVariable("PX", "I", textBoxUPW.Text == _common.getTranslation("Disabled") ? "65535" : textBoxUPW.Text);
            }
            else
            {
                // The text is set first: its TextChanged switches the button to Write, and the
                // lines after it put the button back to Disable.
                textBoxUPW.Text = _common.getTranslation("Disabled");
                DisableWriteToggle = "Disable";
                buttonDisableWrite.Text = _common.getTranslation("Disable");
                textBoxUPW.ForeColor = Color.Green;
                _common.WriteVariable("PX", "I", "65535");
            }
        }

        /// <summary>
        /// Updates only the access label; LoggedIn and the login button text are left alone.
        /// </summary>
        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string val = _common.ReadVariable("PS", "I");
            switch (val)
            {
                case "63": labelAccessMode.Text = _common.getTranslation("FactoryAccess");
                    break;
                case "15": labelAccessMode.Text = _common.getTranslation("ReadWrite");
                    break;
                default: labelAccessMode.Text = _common.getTranslation("ReadOnly");
                    break;
            }
        }

        private void readToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string val_pw = _common.ReadVariable("PW", "I");
            if (val_pw == "0") textBoxPW.Text = ""; else textBoxPW.Text = val_pw;
        }

        /// <summary>
        /// Writes the box without checking the toggle, so it also sends a value the user has not
        /// edited.
        /// </summary>
        private void writeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableWriteToggle = "Disable";
            buttonDisableWrite.Text = _common.getTranslation("Disable");
            textBoxUPW.ForeColor = Color.Green;
            if (textBoxUPW.Text == _common.getTranslation("Disabled"))
                _common.WriteVariable("PX", "I", "65535");
            else
                _common.WriteVariable("PX", "I", textBoxUPW.Text);
        }

        /// <summary>
        /// Activates the current active form, then shows the password dialog modelessly at the
        /// screen point 2,4 pixels right and down from this control's top-left corner. Show does
        /// not block, so this handler returns at once and reads nothing back.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (Form.ActiveForm != null)
                Form.ActiveForm.Activate();
            if (pWD == null || pWD.IsDisposed)
                pWD = new Dialogs.PasswordDialog(_common);
            Rectangle rect = new Rectangle(2, 4, 0, 0);
            rect = RectangleToScreen(rect);
            pWD.Left = rect.Left;
            pWD.Top = rect.Top;
            pWD.Show();
        }
         
       
       
    }
}
