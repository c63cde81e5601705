namespace AlteLio.Dialogs
{
    partial class HybridIO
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInputs = new System.Windows.Forms.GroupBox();
            this.lbl1HChargeSwitch = new System.Windows.Forms.Label();
            this.lblComChargeSwitch = new System.Windows.Forms.Label();
            this.lblGen1DisableKey = new System.Windows.Forms.Label();
            this.lblGen2DisableKey = new System.Windows.Forms.Label();
            this.lblGridFail = new System.Windows.Forms.Label();
            this.lblGenRunning = new System.Windows.Forms.Label();
            this.grpOutputs = new System.Windows.Forms.GroupBox();
            this.lblGen12Select = new System.Windows.Forms.Label();
            this.lblGridGenSelect = new System.Windows.Forms.Label();
            this.lblGen1StartPulse = new System.Windows.Forms.Label();
            this.lblGen1StartLevel = new System.Windows.Forms.Label();
            this.lblGen2StartPulse = new System.Windows.Forms.Label();
            this.lblGen2StartLevel = new System.Windows.Forms.Label();
            this.lblGen1Coil = new System.Windows.Forms.Label();
            this.lblGen2Coil = new System.Windows.Forms.Label();
            this.lblGenCoil = new System.Windows.Forms.Label();
            this.lblGridCoil = new System.Windows.Forms.Label();
            this.lblComChargeLED = new System.Windows.Forms.Label();
            this.lbl1HChargeLED = new System.Windows.Forms.Label();
            this.grpConnections = new System.Windows.Forms.GroupBox();
            this.lblConnGen1 = new System.Windows.Forms.Label();
            this.lblConnGen2 = new System.Windows.Forms.Label();
            this.lblConnGrid = new System.Windows.Forms.Label();
            this.pnlGen1In = new System.Windows.Forms.Panel();
            this.pnlGen2In = new System.Windows.Forms.Panel();
            this.pnlGridIn = new System.Windows.Forms.Panel();
            this.pnlGenSwitch1 = new System.Windows.Forms.Panel();
            this.pnlGenSwitch2 = new System.Windows.Forms.Panel();
            this.pnlGenOut = new System.Windows.Forms.Panel();
            this.pnlGridSwitchGen = new System.Windows.Forms.Panel();
            this.pnlGridSwitchGrid = new System.Windows.Forms.Panel();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.lblConnRectifiers = new System.Windows.Forms.Label();
            this.grpInputs.SuspendLayout();
            this.grpOutputs.SuspendLayout();
            this.grpConnections.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInputs
            // 
            this.grpInputs.Controls.Add(this.lblGenRunning);
            this.grpInputs.Controls.Add(this.lblGridFail);
            this.grpInputs.Controls.Add(this.lblGen2DisableKey);
            this.grpInputs.Controls.Add(this.lblGen1DisableKey);
            this.grpInputs.Controls.Add(this.lblComChargeSwitch);
            this.grpInputs.Controls.Add(this.lbl1HChargeSwitch);
            this.grpInputs.Location = new System.Drawing.Point(8, 8);
            this.grpInputs.Name = "grpInputs";
            this.grpInputs.Size = new System.Drawing.Size(190, 122);
            this.grpInputs.TabIndex = 0;
            this.grpInputs.TabStop = false;
            this.grpInputs.Text = "Inputs";
            // 
            // lbl1HChargeSwitch
            // 
            this.lbl1HChargeSwitch.AutoSize = true;
            this.lbl1HChargeSwitch.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl1HChargeSwitch.Location = new System.Drawing.Point(8, 18);
            this.lbl1HChargeSwitch.Name = "lbl1HChargeSwitch";
            this.lbl1HChargeSwitch.Size = new System.Drawing.Size(120, 13);
            this.lbl1HChargeSwitch.TabIndex = 1;
            this.lbl1HChargeSwitch.Text = "1 Hour Charge Switch";
            // 
            // lblComChargeSwitch
            // 
            this.lblComChargeSwitch.AutoSize = true;
            this.lblComChargeSwitch.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblComChargeSwitch.Location = new System.Drawing.Point(8, 34);
            this.lblComChargeSwitch.Name = "lblComChargeSwitch";
            this.lblComChargeSwitch.Size = new System.Drawing.Size(162, 13);
            this.lblComChargeSwitch.TabIndex = 2;
            this.lblComChargeSwitch.Text = "Commissioning Charge Switch";
            // 
            // lblGen1DisableKey
            // 
            this.lblGen1DisableKey.AutoSize = true;
            this.lblGen1DisableKey.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1DisableKey.Location = new System.Drawing.Point(8, 50);
            this.lblGen1DisableKey.Name = "lblGen1DisableKey";
            this.lblGen1DisableKey.Size = new System.Drawing.Size(102, 13);
            this.lblGen1DisableKey.TabIndex = 3;
            this.lblGen1DisableKey.Text = "Gen 1 Disable Key";
            // 
            // lblGen2DisableKey
            // 
            this.lblGen2DisableKey.AutoSize = true;
            this.lblGen2DisableKey.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen2DisableKey.Location = new System.Drawing.Point(8, 66);
            this.lblGen2DisableKey.Name = "lblGen2DisableKey";
            this.lblGen2DisableKey.Size = new System.Drawing.Size(102, 13);
            this.lblGen2DisableKey.TabIndex = 4;
            this.lblGen2DisableKey.Text = "Gen 2 Disable Key";
            // 
            // lblGridFail
            // 
            this.lblGridFail.AutoSize = true;
            this.lblGridFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGridFail.Location = new System.Drawing.Point(8, 82);
            this.lblGridFail.Name = "lblGridFail";
            this.lblGridFail.Size = new System.Drawing.Size(54, 13);
            this.lblGridFail.TabIndex = 5;
            this.lblGridFail.Text = "Grid Fail";
            // 
            // lblGenRunning
            // 
            this.lblGenRunning.AutoSize = true;
            this.lblGenRunning.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGenRunning.Location = new System.Drawing.Point(8, 98);
            this.lblGenRunning.Name = "lblGenRunning";
            this.lblGenRunning.Size = new System.Drawing.Size(102, 13);
            this.lblGenRunning.TabIndex = 6;
            this.lblGenRunning.Text = "Generator Running";
            // 
            // grpOutputs
            // 
            this.grpOutputs.Controls.Add(this.lbl1HChargeLED);
            this.grpOutputs.Controls.Add(this.lblComChargeLED);
            this.grpOutputs.Controls.Add(this.lblGridCoil);
            this.grpOutputs.Controls.Add(this.lblGenCoil);
            this.grpOutputs.Controls.Add(this.lblGen2Coil);
            this.grpOutputs.Controls.Add(this.lblGen1Coil);
            this.grpOutputs.Controls.Add(this.lblGen2StartLevel);
            this.grpOutputs.Controls.Add(this.lblGen2StartPulse);
            this.grpOutputs.Controls.Add(this.lblGen1StartLevel);
            this.grpOutputs.Controls.Add(this.lblGen1StartPulse);
            this.grpOutputs.Controls.Add(this.lblGridGenSelect);
            this.grpOutputs.Controls.Add(this.lblGen12Select);
            this.grpOutputs.Location = new System.Drawing.Point(8, 136);
            this.grpOutputs.Name = "grpOutputs";
            this.grpOutputs.Size = new System.Drawing.Size(190, 218);
            this.grpOutputs.TabIndex = 7;
            this.grpOutputs.TabStop = false;
            this.grpOutputs.Text = "Outputs";
            // 
            // lblGen12Select
            // 
            this.lblGen12Select.AutoSize = true;
            this.lblGen12Select.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen12Select.Location = new System.Drawing.Point(8, 18);
            this.lblGen12Select.Name = "lblGen12Select";
            this.lblGen12Select.Size = new System.Drawing.Size(84, 13);
            this.lblGen12Select.TabIndex = 8;
            this.lblGen12Select.Text = "Gen 1/2 Select";
            // 
            // lblGridGenSelect
            // 
            this.lblGridGenSelect.AutoSize = true;
            this.lblGridGenSelect.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGridGenSelect.Location = new System.Drawing.Point(8, 34);
            this.lblGridGenSelect.Name = "lblGridGenSelect";
            this.lblGridGenSelect.Size = new System.Drawing.Size(90, 13);
            this.lblGridGenSelect.TabIndex = 9;
            this.lblGridGenSelect.Text = "Grid/Gen Select";
            // 
            // lblGen1StartPulse
            // 
            this.lblGen1StartPulse.AutoSize = true;
            this.lblGen1StartPulse.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1StartPulse.Location = new System.Drawing.Point(8, 50);
            this.lblGen1StartPulse.Name = "lblGen1StartPulse";
            this.lblGen1StartPulse.Size = new System.Drawing.Size(102, 13);
            this.lblGen1StartPulse.TabIndex = 10;
            this.lblGen1StartPulse.Text = "Gen 1 Start Pulse";
            // 
            // lblGen1StartLevel
            // 
            this.lblGen1StartLevel.AutoSize = true;
            this.lblGen1StartLevel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1StartLevel.Location = new System.Drawing.Point(8, 66);
            this.lblGen1StartLevel.Name = "lblGen1StartLevel";
            this.lblGen1StartLevel.Size = new System.Drawing.Size(102, 13);
            this.lblGen1StartLevel.TabIndex = 11;
            this.lblGen1StartLevel.Text = "Gen 1 Start Level";
            // 
            // lblGen2StartPulse
            // 
            this.lblGen2StartPulse.AutoSize = true;
            this.lblGen2StartPulse.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen2StartPulse.Location = new System.Drawing.Point(8, 82);
            this.lblGen2StartPulse.Name = "lblGen2StartPulse";
            this.lblGen2StartPulse.Size = new System.Drawing.Size(102, 13);
            this.lblGen2StartPulse.TabIndex = 12;
            this.lblGen2StartPulse.Text = "Gen 2 Start Pulse";
            // 
            // lblGen2StartLevel
            // 
            this.lblGen2StartLevel.AutoSize = true;
            this.lblGen2StartLevel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen2StartLevel.Location = new System.Drawing.Point(8, 98);
            this.lblGen2StartLevel.Name = "lblGen2StartLevel";
            this.lblGen2StartLevel.Size = new System.Drawing.Size(102, 13);
            this.lblGen2StartLevel.TabIndex = 13;
            this.lblGen2StartLevel.Text = "Gen 2 Start Level";
            // 
            // lblGen1Coil
            // 
            this.lblGen1Coil.AutoSize = true;
            this.lblGen1Coil.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Coil.Location = new System.Drawing.Point(8, 114);
            this.lblGen1Coil.Name = "lblGen1Coil";
            this.lblGen1Coil.Size = new System.Drawing.Size(60, 13);
            this.lblGen1Coil.TabIndex = 14;
            this.lblGen1Coil.Text = "Gen 1 Coil";
            // 
            // lblGen2Coil
            // 
            this.lblGen2Coil.AutoSize = true;
            this.lblGen2Coil.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen2Coil.Location = new System.Drawing.Point(8, 130);
            this.lblGen2Coil.Name = "lblGen2Coil";
            this.lblGen2Coil.Size = new System.Drawing.Size(60, 13);
            this.lblGen2Coil.TabIndex = 15;
            this.lblGen2Coil.Text = "Gen 2 Coil";
            // 
            // lblGenCoil
            // 
            this.lblGenCoil.AutoSize = true;
            this.lblGenCoil.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGenCoil.Location = new System.Drawing.Point(8, 146);
            this.lblGenCoil.Name = "lblGenCoil";
            this.lblGenCoil.Size = new System.Drawing.Size(48, 13);
            this.lblGenCoil.TabIndex = 16;
            this.lblGenCoil.Text = "Gen Coil";
            // 
            // lblGridCoil
            // 
            this.lblGridCoil.AutoSize = true;
            this.lblGridCoil.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGridCoil.Location = new System.Drawing.Point(8, 162);
            this.lblGridCoil.Name = "lblGridCoil";
            this.lblGridCoil.Size = new System.Drawing.Size(54, 13);
            this.lblGridCoil.TabIndex = 17;
            this.lblGridCoil.Text = "Grid Coil";
            // 
            // lblComChargeLED
            // 
            this.lblComChargeLED.AutoSize = true;
            this.lblComChargeLED.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblComChargeLED.Location = new System.Drawing.Point(8, 178);
            this.lblComChargeLED.Name = "lblComChargeLED";
            this.lblComChargeLED.Size = new System.Drawing.Size(144, 13);
            this.lblComChargeLED.TabIndex = 18;
            this.lblComChargeLED.Text = "Commissioning Charge LED";
            // 
            // lbl1HChargeLED
            // 
            this.lbl1HChargeLED.AutoSize = true;
            this.lbl1HChargeLED.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl1HChargeLED.Location = new System.Drawing.Point(8, 194);
            this.lbl1HChargeLED.Name = "lbl1HChargeLED";
            this.lbl1HChargeLED.Size = new System.Drawing.Size(102, 13);
            this.lbl1HChargeLED.TabIndex = 19;
            this.lbl1HChargeLED.Text = "1 Hour Charge LED";
            // 
            // grpConnections
            // 
            this.grpConnections.Controls.Add(this.lblConnRectifiers);
            this.grpConnections.Controls.Add(this.pnlOutput);
            this.grpConnections.Controls.Add(this.pnlGridSwitchGrid);
            this.grpConnections.Controls.Add(this.pnlGridSwitchGen);
            this.grpConnections.Controls.Add(this.pnlGenOut);
            this.grpConnections.Controls.Add(this.pnlGenSwitch2);
            this.grpConnections.Controls.Add(this.pnlGenSwitch1);
            this.grpConnections.Controls.Add(this.pnlGridIn);
            this.grpConnections.Controls.Add(this.pnlGen2In);
            this.grpConnections.Controls.Add(this.pnlGen1In);
            this.grpConnections.Controls.Add(this.lblConnGrid);
            this.grpConnections.Controls.Add(this.lblConnGen2);
            this.grpConnections.Controls.Add(this.lblConnGen1);
            this.grpConnections.Location = new System.Drawing.Point(206, 8);
            this.grpConnections.Name = "grpConnections";
            this.grpConnections.Size = new System.Drawing.Size(200, 346);
            this.grpConnections.TabIndex = 20;
            this.grpConnections.TabStop = false;
            this.grpConnections.Text = "Contactors";
            // 
            // lblConnGen1
            // 
            this.lblConnGen1.AutoSize = true;
            this.lblConnGen1.Location = new System.Drawing.Point(12, 22);
            this.lblConnGen1.Name = "lblConnGen1";
            this.lblConnGen1.Size = new System.Drawing.Size(30, 13);
            this.lblConnGen1.TabIndex = 21;
            this.lblConnGen1.Text = "Gen 1";
            // 
            // lblConnGen2
            // 
            this.lblConnGen2.AutoSize = true;
            this.lblConnGen2.Location = new System.Drawing.Point(62, 22);
            this.lblConnGen2.Name = "lblConnGen2";
            this.lblConnGen2.Size = new System.Drawing.Size(30, 13);
            this.lblConnGen2.TabIndex = 22;
            this.lblConnGen2.Text = "Gen 2";
            // 
            // lblConnGrid
            // 
            this.lblConnGrid.AutoSize = true;
            this.lblConnGrid.Location = new System.Drawing.Point(150, 22);
            this.lblConnGrid.Name = "lblConnGrid";
            this.lblConnGrid.Size = new System.Drawing.Size(24, 13);
            this.lblConnGrid.TabIndex = 23;
            this.lblConnGrid.Text = "Grid";
            // 
            // pnlGen1In
            // 
            this.pnlGen1In.BackColor = System.Drawing.Color.Gray;
            this.pnlGen1In.Location = new System.Drawing.Point(24, 38);
            this.pnlGen1In.Name = "pnlGen1In";
            this.pnlGen1In.Size = new System.Drawing.Size(4, 40);
            this.pnlGen1In.TabIndex = 24;
            // 
            // pnlGen2In
            // 
            this.pnlGen2In.BackColor = System.Drawing.Color.Gray;
            this.pnlGen2In.Location = new System.Drawing.Point(74, 38);
            this.pnlGen2In.Name = "pnlGen2In";
            this.pnlGen2In.Size = new System.Drawing.Size(4, 40);
            this.pnlGen2In.TabIndex = 25;
            // 
            // pnlGridIn
            // 
            this.pnlGridIn.BackColor = System.Drawing.Color.Gray;
            this.pnlGridIn.Location = new System.Drawing.Point(164, 38);
            this.pnlGridIn.Name = "pnlGridIn";
            this.pnlGridIn.Size = new System.Drawing.Size(4, 122);
            this.pnlGridIn.TabIndex = 26;
            // 
            // pnlGenSwitch1
            // 
            this.pnlGenSwitch1.BackColor = System.Drawing.Color.Gray;
            this.pnlGenSwitch1.Location = new System.Drawing.Point(24, 78);
            this.pnlGenSwitch1.Name = "pnlGenSwitch1";
            this.pnlGenSwitch1.Size = new System.Drawing.Size(29, 4);
            this.pnlGenSwitch1.TabIndex = 27;
            // 
            // pnlGenSwitch2
            // 
            this.pnlGenSwitch2.BackColor = System.Drawing.Color.Gray;
            this.pnlGenSwitch2.Location = new System.Drawing.Point(49, 78);
            this.pnlGenSwitch2.Name = "pnlGenSwitch2";
            this.pnlGenSwitch2.Size = new System.Drawing.Size(29, 4);
            this.pnlGenSwitch2.TabIndex = 28;
            // 
            // pnlGenOut
            // 
            this.pnlGenOut.BackColor = System.Drawing.Color.Gray;
            this.pnlGenOut.Location = new System.Drawing.Point(49, 82);
            this.pnlGenOut.Name = "pnlGenOut";
            this.pnlGenOut.Size = new System.Drawing.Size(4, 78);
            this.pnlGenOut.TabIndex = 29;
            // 
            // pnlGridSwitchGen
            // 
            this.pnlGridSwitchGen.BackColor = System.Drawing.Color.Gray;
            this.pnlGridSwitchGen.Location = new System.Drawing.Point(49, 160);
            this.pnlGridSwitchGen.Name = "pnlGridSwitchGen";
            this.pnlGridSwitchGen.Size = new System.Drawing.Size(60, 4);
            this.pnlGridSwitchGen.TabIndex = 30;
            // 
            // pnlGridSwitchGrid
            // 
            this.pnlGridSwitchGrid.BackColor = System.Drawing.Color.Gray;
            this.pnlGridSwitchGrid.Location = new System.Drawing.Point(105, 160);
            this.pnlGridSwitchGrid.Name = "pnlGridSwitchGrid";
            this.pnlGridSwitchGrid.Size = new System.Drawing.Size(63, 4);
            this.pnlGridSwitchGrid.TabIndex = 31;
            // 
            // pnlOutput
            // 
            this.pnlOutput.BackColor = System.Drawing.Color.Gray;
            this.pnlOutput.Location = new System.Drawing.Point(105, 164);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(4, 60);
            this.pnlOutput.TabIndex = 32;
            // 
            // lblConnRectifiers
            // 
            this.lblConnRectifiers.AutoSize = true;
            this.lblConnRectifiers.Location = new System.Drawing.Point(80, 228);
            this.lblConnRectifiers.Name = "lblConnRectifiers";
            this.lblConnRectifiers.Size = new System.Drawing.Size(60, 13);
            this.lblConnRectifiers.TabIndex = 33;
            this.lblConnRectifiers.Text = "Rectifiers";
            // 
            // HybridIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 362);
            this.Controls.Add(this.grpConnections);
            this.Controls.Add(this.grpOutputs);
            this.Controls.Add(this.grpInputs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HybridIO";
            this.Text = "Hybrid IO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HybridIO_FormClosing);
            this.grpInputs.ResumeLayout(false);
            this.grpInputs.PerformLayout();
            this.grpOutputs.ResumeLayout(false);
            this.grpOutputs.PerformLayout();
            this.grpConnections.ResumeLayout(false);
            this.grpConnections.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpInputs;
        public System.Windows.Forms.Label lbl1HChargeSwitch;
        public System.Windows.Forms.Label lblComChargeSwitch;
        public System.Windows.Forms.Label lblGen1DisableKey;
        public System.Windows.Forms.Label lblGen2DisableKey;
        public System.Windows.Forms.Label lblGridFail;
        public System.Windows.Forms.Label lblGenRunning;
        private System.Windows.Forms.GroupBox grpOutputs;
        public System.Windows.Forms.Label lblGen12Select;
        public System.Windows.Forms.Label lblGridGenSelect;
        public System.Windows.Forms.Label lblGen1StartPulse;
        public System.Windows.Forms.Label lblGen1StartLevel;
        public System.Windows.Forms.Label lblGen2StartPulse;
        public System.Windows.Forms.Label lblGen2StartLevel;
        public System.Windows.Forms.Label lblGen1Coil;
        public System.Windows.Forms.Label lblGen2Coil;
        public System.Windows.Forms.Label lblGenCoil;
        public System.Windows.Forms.Label lblGridCoil;
        public System.Windows.Forms.Label lblComChargeLED;
        public System.Windows.Forms.Label lbl1HChargeLED;
        private System.Windows.Forms.GroupBox grpConnections;
        private System.Windows.Forms.Label lblConnGen1;
        private System.Windows.Forms.Label lblConnGen2;
        private System.Windows.Forms.Label lblConnGrid;
        private System.Windows.Forms.Panel pnlGen1In;
        private System.Windows.Forms.Panel pnlGen2In;
        private System.Windows.Forms.Panel pnlGridIn;
        private System.Windows.Forms.Panel pnlGenSwitch1;
        private System.Windows.Forms.Panel pnlGenSwitch2;
        private System.Windows.Forms.Panel pnlGenOut;
        private System.Windows.Forms.Panel pnlGridSwitchGen;
        private System.Windows.Forms.Panel pnlGridSwitchGrid;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Label lblConnRectifiers;
    }
}
