namespace AlteLio.CustomControls
{
    partial class RENVELINSerialInterface
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonSMSetupScan = new System.Windows.Forms.Button();
            this.checkBoxUseModem = new System.Windows.Forms.CheckBox();
            this.comboBoxPort1 = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.textBoxSPI3 = new System.Windows.Forms.TextBox();
            this.labelSPI3 = new System.Windows.Forms.Label();
            this.textBoxSPI2 = new System.Windows.Forms.TextBox();
            this.labelSPI2 = new System.Windows.Forms.Label();
            this.labelComPort = new System.Windows.Forms.Label();
            this.buttondisconnect = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonSMSetupScan
            // 
            this.buttonSMSetupScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSMSetupScan.Location = new System.Drawing.Point(288, 1);
            this.buttonSMSetupScan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonSMSetupScan.Name = "buttonSMSetupScan";
            this.buttonSMSetupScan.Size = new System.Drawing.Size(72, 23);
            this.buttonSMSetupScan.TabIndex = 23;
            this.buttonSMSetupScan.Text = "Scan";
            this.buttonSMSetupScan.UseVisualStyleBackColor = true;
            this.buttonSMSetupScan.Click += new System.EventHandler(this.buttonSMSetupScan_Click);
            // 
            // checkBoxUseModem
            // 
            this.checkBoxUseModem.AutoSize = true;
            this.checkBoxUseModem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseModem.Location = new System.Drawing.Point(174, 35);
            this.checkBoxUseModem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxUseModem.Name = "checkBoxUseModem";
            this.checkBoxUseModem.Size = new System.Drawing.Size(94, 19);
            this.checkBoxUseModem.TabIndex = 22;
            this.checkBoxUseModem.Text = "Use Modem";
            this.checkBoxUseModem.UseVisualStyleBackColor = true;
            this.checkBoxUseModem.CheckedChanged += new System.EventHandler(this.checkBoxUseModem_CheckedChanged);
            // 
            // comboBoxPort1
            // 
            this.comboBoxPort1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPort1.FormattingEnabled = true;
            this.comboBoxPort1.Location = new System.Drawing.Point(174, 1);
            this.comboBoxPort1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxPort1.Name = "comboBoxPort1";
            this.comboBoxPort1.Size = new System.Drawing.Size(94, 23);
            this.comboBoxPort1.TabIndex = 21;
            this.comboBoxPort1.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort1_SelectedIndexChanged);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Enabled = false;
            this.buttonConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnect.Location = new System.Drawing.Point(274, 53);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(86, 23);
            this.buttonConnect.TabIndex = 20;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // textBoxSPI3
            // 
            this.textBoxSPI3.Enabled = false;
            this.textBoxSPI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSPI3.Location = new System.Drawing.Point(174, 83);
            this.textBoxSPI3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxSPI3.Name = "textBoxSPI3";
            this.textBoxSPI3.Size = new System.Drawing.Size(94, 21);
            this.textBoxSPI3.TabIndex = 11;
            this.textBoxSPI3.Text = "&F&K0&D0";
            this.textBoxSPI3.TextChanged += new System.EventHandler(this.textBoxSPI3_TextChanged);
            // 
            // labelSPI3
            // 
            this.labelSPI3.AutoSize = true;
            this.labelSPI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSPI3.Location = new System.Drawing.Point(3, 87);
            this.labelSPI3.Name = "labelSPI3";
            this.labelSPI3.Size = new System.Drawing.Size(133, 15);
            this.labelSPI3.TabIndex = 8;
            this.labelSPI3.Text = "Modem Initialize String";
            // 
            // textBoxSPI2
            // 
            this.textBoxSPI2.Enabled = false;
            this.textBoxSPI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSPI2.Location = new System.Drawing.Point(174, 55);
            this.textBoxSPI2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxSPI2.Name = "textBoxSPI2";
            this.textBoxSPI2.Size = new System.Drawing.Size(94, 21);
            this.textBoxSPI2.TabIndex = 7;
            this.textBoxSPI2.TextChanged += new System.EventHandler(this.textBoxSPI2_TextChanged);
            // 
            // labelSPI2
            // 
            this.labelSPI2.AutoSize = true;
            this.labelSPI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSPI2.Location = new System.Drawing.Point(3, 61);
            this.labelSPI2.Name = "labelSPI2";
            this.labelSPI2.Size = new System.Drawing.Size(91, 15);
            this.labelSPI2.TabIndex = 4;
            this.labelSPI2.Text = "Phone Number";
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComPort.Location = new System.Drawing.Point(3, 7);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(60, 15);
            this.labelComPort.TabIndex = 0;
            this.labelComPort.Text = "COM Port";
            // 
            // buttondisconnect
            // 
            this.buttondisconnect.Enabled = false;
            this.buttondisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttondisconnect.Location = new System.Drawing.Point(274, 82);
            this.buttondisconnect.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttondisconnect.Name = "buttondisconnect";
            this.buttondisconnect.Size = new System.Drawing.Size(86, 23);
            this.buttondisconnect.TabIndex = 24;
            this.buttondisconnect.Text = "Disconnect";
            this.buttondisconnect.UseVisualStyleBackColor = true;
            this.buttondisconnect.Click += new System.EventHandler(this.buttondisconnect_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 4500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RENVELINSerialInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttondisconnect);
            this.Controls.Add(this.buttonSMSetupScan);
            this.Controls.Add(this.checkBoxUseModem);
            this.Controls.Add(this.labelComPort);
            this.Controls.Add(this.comboBoxPort1);
            this.Controls.Add(this.labelSPI2);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.textBoxSPI2);
            this.Controls.Add(this.textBoxSPI3);
            this.Controls.Add(this.labelSPI3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RENVELINSerialInterface";
            this.Size = new System.Drawing.Size(365, 110);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSMSetupScan;
        private System.Windows.Forms.CheckBox checkBoxUseModem;
        private System.Windows.Forms.ComboBox comboBoxPort1;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.TextBox textBoxSPI3;
        private System.Windows.Forms.Label labelSPI3;
        private System.Windows.Forms.TextBox textBoxSPI2;
        private System.Windows.Forms.Label labelSPI2;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.Button buttondisconnect;
        private System.Windows.Forms.Timer timer1;
    }
}
