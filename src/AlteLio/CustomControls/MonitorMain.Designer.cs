namespace AlteLio.CustomControls
{
    partial class MonitorMain
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonStartScanning = new System.Windows.Forms.Button();
            this.pbPollProgress = new System.Windows.Forms.ProgressBar();
            this.groupBoxDCMetering = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBoxSMVSys = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.textBoxSMIrect = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.textBoxSMIbatt = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBoxSMIload = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxSMISolar = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxSMIWind = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.textBoxSMTbatt = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.textBoxSMTroom = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.groupBoxACMeter1 = new System.Windows.Forms.GroupBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.textBox_Phase1_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase1_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase2_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase2_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase3_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase3_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase1_F = new System.Windows.Forms.TextBox();
            this.groupBoxACMeter2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Phase4_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase4_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase5_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase5_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase6_V = new System.Windows.Forms.TextBox();
            this.textBox_Phase6_I = new System.Windows.Forms.TextBox();
            this.textBox_Phase4_F = new System.Windows.Forms.TextBox();
            this.grpPhaseBalancing = new System.Windows.Forms.GroupBox();
            this.phaseBalanceDisplay1 = new AlteLio.CustomControls.PhaseBalanceDisplay();
            this.pnlPhaseBalancePoll = new System.Windows.Forms.Panel();
            this.groupBox_Converters_12V = new System.Windows.Forms.GroupBox();
            this.textBox12V_V = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox12V_I = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox_Converters_24V = new System.Windows.Forms.GroupBox();
            this.textBox24V_V = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox24V_I = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_Converters_48V = new System.Windows.Forms.GroupBox();
            this.textBox48V_V = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox48V_I = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_Converters_60V = new System.Windows.Forms.GroupBox();
            this.textBox60V_V = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox60V_I = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox_Inverters = new System.Windows.Forms.GroupBox();
            this.textBox_Inv_V = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_Inv_I = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox_Custom = new System.Windows.Forms.GroupBox();
            this.textBox_Custom = new System.Windows.Forms.TextBox();
            this.label_Custom = new System.Windows.Forms.Label();
            this.groupBox_FanControl1 = new System.Windows.Forms.GroupBox();
            this.textBox_Fan_Speed1 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox_FanControl2 = new System.Windows.Forms.GroupBox();
            this.textBox_Fan_Speed2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox_TimeRemaining = new System.Windows.Forms.GroupBox();
            this.textBox_TimeRemaining = new System.Windows.Forms.TextBox();
            this.label_timeremainingminutes = new System.Windows.Forms.Label();
            this.groupBox_BatteryCapacity = new System.Windows.Forms.GroupBox();
            this.textBox_CapacityRemaining = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox_HybridGenerator = new System.Windows.Forms.GroupBox();
            this.textBox_HybridGeneratorState = new System.Windows.Forms.TextBox();
            this.textBox_HybridGeneratorTimeRemaining = new System.Windows.Forms.TextBox();
            this.groupBoxAlarms = new System.Windows.Forms.GroupBox();
            this.groupBoxRectStatus = new System.Windows.Forms.GroupBox();
            this.panelRectStatus = new System.Windows.Forms.Panel();
            this.pnlPollToggleHint = new System.Windows.Forms.Panel();
            this.groupBoxStaticBypass = new System.Windows.Forms.GroupBox();
            this.label_OutputPower = new System.Windows.Forms.Label();
            this.textBox_STS_Power = new System.Windows.Forms.TextBox();
            this.label_ManualBypass = new System.Windows.Forms.Label();
            this.textBox_STS_MBSStatus = new System.Windows.Forms.TextBox();
            this.label_OutputPriority = new System.Windows.Forms.Label();
            this.textBox_STS_OutputPriority = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox_BatteryMonitors = new System.Windows.Forms.GroupBox();
            this.label_BattMon1 = new System.Windows.Forms.Label();
            this.label_BattMon2 = new System.Windows.Forms.Label();
            this.label_BattMon3 = new System.Windows.Forms.Label();
            this.label_BattMon4 = new System.Windows.Forms.Label();
            this.groupBox_IOBoards = new System.Windows.Forms.GroupBox();
            this.label_IOBoard1 = new System.Windows.Forms.Label();
            this.label_IOBoard2 = new System.Windows.Forms.Label();
            this.label_IOBoard3 = new System.Windows.Forms.Label();
            this.label_IOBoard4 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshThisPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBatteryTemperatureSensorFailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearPeripheralMissingAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxDCMetering.SuspendLayout();
            this.groupBoxACMeter1.SuspendLayout();
            this.groupBoxACMeter2.SuspendLayout();
            this.grpPhaseBalancing.SuspendLayout();
            this.groupBox_Converters_12V.SuspendLayout();
            this.groupBox_Converters_24V.SuspendLayout();
            this.groupBox_Converters_48V.SuspendLayout();
            this.groupBox_Converters_60V.SuspendLayout();
            this.groupBox_Inverters.SuspendLayout();
            this.groupBox_Custom.SuspendLayout();
            this.groupBox_FanControl1.SuspendLayout();
            this.groupBox_FanControl2.SuspendLayout();
            this.groupBox_TimeRemaining.SuspendLayout();
            this.groupBox_BatteryCapacity.SuspendLayout();
            this.groupBox_HybridGenerator.SuspendLayout();
            this.groupBoxAlarms.SuspendLayout();
            this.groupBoxRectStatus.SuspendLayout();
            this.groupBoxStaticBypass.SuspendLayout();
            this.groupBox_BatteryMonitors.SuspendLayout();
            this.groupBox_IOBoards.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonStartScanning
            // 
            this.buttonStartScanning.Location = new System.Drawing.Point(3, 3);
            this.buttonStartScanning.Name = "buttonStartScanning";
            this.buttonStartScanning.Size = new System.Drawing.Size(138, 25);
            this.buttonStartScanning.TabIndex = 0;
            this.buttonStartScanning.Text = "Start Scanning";
            this.buttonStartScanning.Click += new System.EventHandler(this.buttonStartScanning_Click);
            // 
            // pbPollProgress
            // 
            this.pbPollProgress.Location = new System.Drawing.Point(147, 7);
            this.pbPollProgress.Name = "pbPollProgress";
            this.pbPollProgress.Size = new System.Drawing.Size(277, 18);
            this.pbPollProgress.TabIndex = 1;
            // 
            // groupBoxDCMetering
            // 
            this.groupBoxDCMetering.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxDCMetering.Controls.Add(this.label88);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMTroom);
            this.groupBoxDCMetering.Controls.Add(this.label87);
            this.groupBoxDCMetering.Controls.Add(this.label84);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMTbatt);
            this.groupBoxDCMetering.Controls.Add(this.label83);
            this.groupBoxDCMetering.Controls.Add(this.label28);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMIWind);
            this.groupBoxDCMetering.Controls.Add(this.label26);
            this.groupBoxDCMetering.Controls.Add(this.label24);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMISolar);
            this.groupBoxDCMetering.Controls.Add(this.label23);
            this.groupBoxDCMetering.Controls.Add(this.label81);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMIload);
            this.groupBoxDCMetering.Controls.Add(this.label80);
            this.groupBoxDCMetering.Controls.Add(this.label72);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMIbatt);
            this.groupBoxDCMetering.Controls.Add(this.label70);
            this.groupBoxDCMetering.Controls.Add(this.label78);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMIrect);
            this.groupBoxDCMetering.Controls.Add(this.label77);
            this.groupBoxDCMetering.Controls.Add(this.label65);
            this.groupBoxDCMetering.Controls.Add(this.textBoxSMVSys);
            this.groupBoxDCMetering.Controls.Add(this.label60);
            this.groupBoxDCMetering.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDCMetering.Location = new System.Drawing.Point(3, 32);
            this.groupBoxDCMetering.Name = "groupBoxDCMetering";
            this.groupBoxDCMetering.Size = new System.Drawing.Size(138, 179);
            this.groupBoxDCMetering.TabIndex = 2;
            this.groupBoxDCMetering.TabStop = false;
            this.groupBoxDCMetering.Text = "DC Metering";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(3, 19);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(60, 13);
            this.label60.TabIndex = 3;
            this.label60.Text = "System";
            // 
            // textBoxSMVSys
            // 
            this.textBoxSMVSys.Location = new System.Drawing.Point(66, 16);
            this.textBoxSMVSys.Name = "textBoxSMVSys";
            this.textBoxSMVSys.ReadOnly = true;
            this.textBoxSMVSys.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMVSys.TabIndex = 4;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(114, 19);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(13, 13);
            this.label65.TabIndex = 5;
            this.label65.Text = "V";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(3, 39);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(60, 13);
            this.label77.TabIndex = 6;
            this.label77.Text = "Rectifier";
            // 
            // textBoxSMIrect
            // 
            this.textBoxSMIrect.Location = new System.Drawing.Point(66, 36);
            this.textBoxSMIrect.Name = "textBoxSMIrect";
            this.textBoxSMIrect.ReadOnly = true;
            this.textBoxSMIrect.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMIrect.TabIndex = 7;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(114, 39);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(13, 13);
            this.label78.TabIndex = 8;
            this.label78.Text = "A";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(3, 59);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(60, 13);
            this.label70.TabIndex = 9;
            this.label70.Text = "Battery";
            // 
            // textBoxSMIbatt
            // 
            this.textBoxSMIbatt.Location = new System.Drawing.Point(66, 56);
            this.textBoxSMIbatt.Name = "textBoxSMIbatt";
            this.textBoxSMIbatt.ReadOnly = true;
            this.textBoxSMIbatt.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMIbatt.TabIndex = 10;
            this.textBoxSMIbatt.MouseEnter += new System.EventHandler(this.textBoxSMIbatt_MouseEnter);
            this.textBoxSMIbatt.MouseLeave += new System.EventHandler(this.textBoxSMIbatt_MouseLeave);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(114, 59);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(13, 13);
            this.label72.TabIndex = 11;
            this.label72.Text = "A";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(3, 79);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(60, 13);
            this.label80.TabIndex = 12;
            this.label80.Text = "Load";
            // 
            // textBoxSMIload
            // 
            this.textBoxSMIload.Location = new System.Drawing.Point(66, 76);
            this.textBoxSMIload.Name = "textBoxSMIload";
            this.textBoxSMIload.ReadOnly = true;
            this.textBoxSMIload.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMIload.TabIndex = 13;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(114, 79);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(13, 13);
            this.label81.TabIndex = 14;
            this.label81.Text = "A";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 99);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "Solar";
            // 
            // textBoxSMISolar
            // 
            this.textBoxSMISolar.Location = new System.Drawing.Point(66, 96);
            this.textBoxSMISolar.Name = "textBoxSMISolar";
            this.textBoxSMISolar.ReadOnly = true;
            this.textBoxSMISolar.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMISolar.TabIndex = 16;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(114, 99);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 13);
            this.label24.TabIndex = 17;
            this.label24.Text = "A";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 119);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.TabIndex = 18;
            this.label26.Text = "Wind";
            // 
            // textBoxSMIWind
            // 
            this.textBoxSMIWind.Location = new System.Drawing.Point(66, 116);
            this.textBoxSMIWind.Name = "textBoxSMIWind";
            this.textBoxSMIWind.ReadOnly = true;
            this.textBoxSMIWind.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMIWind.TabIndex = 19;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(114, 119);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 13);
            this.label28.TabIndex = 20;
            this.label28.Text = "A";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(3, 139);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(60, 13);
            this.label83.TabIndex = 21;
            this.label83.Text = "Batt. Temp";
            // 
            // textBoxSMTbatt
            // 
            this.textBoxSMTbatt.Location = new System.Drawing.Point(66, 136);
            this.textBoxSMTbatt.Name = "textBoxSMTbatt";
            this.textBoxSMTbatt.ReadOnly = true;
            this.textBoxSMTbatt.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMTbatt.TabIndex = 22;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(114, 139);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(20, 13);
            this.label84.TabIndex = 23;
            this.label84.Text = "°C";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(3, 159);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(60, 13);
            this.label87.TabIndex = 24;
            this.label87.Text = "Ambient";
            // 
            // textBoxSMTroom
            // 
            this.textBoxSMTroom.Location = new System.Drawing.Point(66, 156);
            this.textBoxSMTroom.Name = "textBoxSMTroom";
            this.textBoxSMTroom.ReadOnly = true;
            this.textBoxSMTroom.Size = new System.Drawing.Size(46, 20);
            this.textBoxSMTroom.TabIndex = 25;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(114, 159);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(20, 13);
            this.label88.TabIndex = 26;
            this.label88.Text = "°C";
            // 
            // groupBoxACMeter1
            // 
            this.groupBoxACMeter1.ContextMenuStrip = this.contextMenuStrip2;
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase1_F);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase3_I);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase3_V);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase2_I);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase2_V);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase1_I);
            this.groupBoxACMeter1.Controls.Add(this.textBox_Phase1_V);
            this.groupBoxACMeter1.Controls.Add(this.label105);
            this.groupBoxACMeter1.Controls.Add(this.label108);
            this.groupBoxACMeter1.Controls.Add(this.label91);
            this.groupBoxACMeter1.Controls.Add(this.label97);
            this.groupBoxACMeter1.Controls.Add(this.label103);
            this.groupBoxACMeter1.Controls.Add(this.label109);
            this.groupBoxACMeter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxACMeter1.Location = new System.Drawing.Point(144, 32);
            this.groupBoxACMeter1.Name = "groupBoxACMeter1";
            this.groupBoxACMeter1.Size = new System.Drawing.Size(280, 88);
            this.groupBoxACMeter1.TabIndex = 27;
            this.groupBoxACMeter1.TabStop = false;
            this.groupBoxACMeter1.Text = "AC Mains Monitor 1";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(40, 16);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(20, 13);
            this.label109.TabIndex = 28;
            this.label109.Text = "L1";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(100, 16);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(20, 13);
            this.label103.TabIndex = 29;
            this.label103.Text = "L2";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(160, 16);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(20, 13);
            this.label97.TabIndex = 30;
            this.label97.Text = "L3";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(220, 16);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(20, 13);
            this.label91.TabIndex = 31;
            this.label91.Text = "Hz";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(6, 35);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(13, 13);
            this.label108.TabIndex = 32;
            this.label108.Text = "V";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(6, 61);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(13, 13);
            this.label105.TabIndex = 33;
            this.label105.Text = "A";
            // 
            // textBox_Phase1_V
            // 
            this.textBox_Phase1_V.Location = new System.Drawing.Point(26, 32);
            this.textBox_Phase1_V.Name = "textBox_Phase1_V";
            this.textBox_Phase1_V.ReadOnly = true;
            this.textBox_Phase1_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase1_V.TabIndex = 34;
            // 
            // textBox_Phase1_I
            // 
            this.textBox_Phase1_I.Location = new System.Drawing.Point(26, 58);
            this.textBox_Phase1_I.Name = "textBox_Phase1_I";
            this.textBox_Phase1_I.ReadOnly = true;
            this.textBox_Phase1_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase1_I.TabIndex = 35;
            // 
            // textBox_Phase2_V
            // 
            this.textBox_Phase2_V.Location = new System.Drawing.Point(86, 32);
            this.textBox_Phase2_V.Name = "textBox_Phase2_V";
            this.textBox_Phase2_V.ReadOnly = true;
            this.textBox_Phase2_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase2_V.TabIndex = 36;
            // 
            // textBox_Phase2_I
            // 
            this.textBox_Phase2_I.Location = new System.Drawing.Point(86, 58);
            this.textBox_Phase2_I.Name = "textBox_Phase2_I";
            this.textBox_Phase2_I.ReadOnly = true;
            this.textBox_Phase2_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase2_I.TabIndex = 37;
            // 
            // textBox_Phase3_V
            // 
            this.textBox_Phase3_V.Location = new System.Drawing.Point(146, 32);
            this.textBox_Phase3_V.Name = "textBox_Phase3_V";
            this.textBox_Phase3_V.ReadOnly = true;
            this.textBox_Phase3_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase3_V.TabIndex = 38;
            // 
            // textBox_Phase3_I
            // 
            this.textBox_Phase3_I.Location = new System.Drawing.Point(146, 58);
            this.textBox_Phase3_I.Name = "textBox_Phase3_I";
            this.textBox_Phase3_I.ReadOnly = true;
            this.textBox_Phase3_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase3_I.TabIndex = 39;
            // 
            // textBox_Phase1_F
            // 
            this.textBox_Phase1_F.Location = new System.Drawing.Point(206, 32);
            this.textBox_Phase1_F.Name = "textBox_Phase1_F";
            this.textBox_Phase1_F.ReadOnly = true;
            this.textBox_Phase1_F.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase1_F.TabIndex = 40;
            // 
            // groupBoxACMeter2
            // 
            this.groupBoxACMeter2.ContextMenuStrip = this.contextMenuStrip2;
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase4_F);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase6_I);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase6_V);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase5_I);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase5_V);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase4_I);
            this.groupBoxACMeter2.Controls.Add(this.textBox_Phase4_V);
            this.groupBoxACMeter2.Controls.Add(this.label4);
            this.groupBoxACMeter2.Controls.Add(this.label6);
            this.groupBoxACMeter2.Controls.Add(this.label13);
            this.groupBoxACMeter2.Controls.Add(this.label12);
            this.groupBoxACMeter2.Controls.Add(this.label9);
            this.groupBoxACMeter2.Controls.Add(this.label5);
            this.groupBoxACMeter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxACMeter2.Location = new System.Drawing.Point(144, 120);
            this.groupBoxACMeter2.Name = "groupBoxACMeter2";
            this.groupBoxACMeter2.Size = new System.Drawing.Size(280, 88);
            this.groupBoxACMeter2.TabIndex = 41;
            this.groupBoxACMeter2.TabStop = false;
            this.groupBoxACMeter2.Text = "AC Mains Monitor 2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "L1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(100, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "L2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(160, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "L3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 45;
            this.label13.Text = "Hz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "V";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "A";
            // 
            // textBox_Phase4_V
            // 
            this.textBox_Phase4_V.Location = new System.Drawing.Point(26, 32);
            this.textBox_Phase4_V.Name = "textBox_Phase4_V";
            this.textBox_Phase4_V.ReadOnly = true;
            this.textBox_Phase4_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase4_V.TabIndex = 48;
            // 
            // textBox_Phase4_I
            // 
            this.textBox_Phase4_I.Location = new System.Drawing.Point(26, 58);
            this.textBox_Phase4_I.Name = "textBox_Phase4_I";
            this.textBox_Phase4_I.ReadOnly = true;
            this.textBox_Phase4_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase4_I.TabIndex = 49;
            // 
            // textBox_Phase5_V
            // 
            this.textBox_Phase5_V.Location = new System.Drawing.Point(86, 32);
            this.textBox_Phase5_V.Name = "textBox_Phase5_V";
            this.textBox_Phase5_V.ReadOnly = true;
            this.textBox_Phase5_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase5_V.TabIndex = 50;
            // 
            // textBox_Phase5_I
            // 
            this.textBox_Phase5_I.Location = new System.Drawing.Point(86, 58);
            this.textBox_Phase5_I.Name = "textBox_Phase5_I";
            this.textBox_Phase5_I.ReadOnly = true;
            this.textBox_Phase5_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase5_I.TabIndex = 51;
            // 
            // textBox_Phase6_V
            // 
            this.textBox_Phase6_V.Location = new System.Drawing.Point(146, 32);
            this.textBox_Phase6_V.Name = "textBox_Phase6_V";
            this.textBox_Phase6_V.ReadOnly = true;
            this.textBox_Phase6_V.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase6_V.TabIndex = 52;
            // 
            // textBox_Phase6_I
            // 
            this.textBox_Phase6_I.Location = new System.Drawing.Point(146, 58);
            this.textBox_Phase6_I.Name = "textBox_Phase6_I";
            this.textBox_Phase6_I.ReadOnly = true;
            this.textBox_Phase6_I.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase6_I.TabIndex = 53;
            // 
            // textBox_Phase4_F
            // 
            this.textBox_Phase4_F.Location = new System.Drawing.Point(206, 32);
            this.textBox_Phase4_F.Name = "textBox_Phase4_F";
            this.textBox_Phase4_F.ReadOnly = true;
            this.textBox_Phase4_F.Size = new System.Drawing.Size(55, 20);
            this.textBox_Phase4_F.TabIndex = 54;
            // 
            // grpPhaseBalancing
            // 
            this.grpPhaseBalancing.Controls.Add(this.pnlPhaseBalancePoll);
            this.grpPhaseBalancing.Controls.Add(this.phaseBalanceDisplay1);
            this.grpPhaseBalancing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPhaseBalancing.Location = new System.Drawing.Point(144, 32);
            this.grpPhaseBalancing.Name = "grpPhaseBalancing";
            this.grpPhaseBalancing.Size = new System.Drawing.Size(283, 125);
            this.grpPhaseBalancing.TabIndex = 55;
            this.grpPhaseBalancing.TabStop = false;
            this.grpPhaseBalancing.Text = "Phase Balancing";
            this.grpPhaseBalancing.Visible = false;
            // 
            // phaseBalanceDisplay1
            // 
            this.phaseBalanceDisplay1.Location = new System.Drawing.Point(4, 18);
            this.phaseBalanceDisplay1.Name = "phaseBalanceDisplay1";
            this.phaseBalanceDisplay1.Size = new System.Drawing.Size(275, 100);
            this.phaseBalanceDisplay1.TabIndex = 56;
            // 
            // pnlPhaseBalancePoll
            // 
            this.pnlPhaseBalancePoll.BackColor = System.Drawing.Color.Black;
            this.pnlPhaseBalancePoll.Location = new System.Drawing.Point(270, 4);
            this.pnlPhaseBalancePoll.Name = "pnlPhaseBalancePoll";
            this.pnlPhaseBalancePoll.Size = new System.Drawing.Size(8, 8);
            this.pnlPhaseBalancePoll.TabIndex = 57;
            // 
            // groupBox_Converters_12V
            // 
            this.groupBox_Converters_12V.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Converters_12V.Controls.Add(this.label27);
            this.groupBox_Converters_12V.Controls.Add(this.textBox12V_I);
            this.groupBox_Converters_12V.Controls.Add(this.label30);
            this.groupBox_Converters_12V.Controls.Add(this.textBox12V_V);
            this.groupBox_Converters_12V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Converters_12V.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Converters_12V.Name = "groupBox_Converters_12V";
            this.groupBox_Converters_12V.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Converters_12V.TabIndex = 58;
            this.groupBox_Converters_12V.TabStop = false;
            this.groupBox_Converters_12V.Text = "12V Converters";
            this.groupBox_Converters_12V.Visible = false;
            // 
            // textBox12V_V
            // 
            this.textBox12V_V.Location = new System.Drawing.Point(6, 20);
            this.textBox12V_V.Name = "textBox12V_V";
            this.textBox12V_V.ReadOnly = true;
            this.textBox12V_V.Size = new System.Drawing.Size(45, 20);
            this.textBox12V_V.TabIndex = 59;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(52, 23);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 13);
            this.label30.TabIndex = 60;
            this.label30.Text = "V";
            // 
            // textBox12V_I
            // 
            this.textBox12V_I.Location = new System.Drawing.Point(70, 20);
            this.textBox12V_I.Name = "textBox12V_I";
            this.textBox12V_I.ReadOnly = true;
            this.textBox12V_I.Size = new System.Drawing.Size(45, 20);
            this.textBox12V_I.TabIndex = 61;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(116, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(13, 13);
            this.label27.TabIndex = 62;
            this.label27.Text = "A";
            // 
            // groupBox_Converters_24V
            // 
            this.groupBox_Converters_24V.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Converters_24V.Controls.Add(this.label3);
            this.groupBox_Converters_24V.Controls.Add(this.textBox24V_I);
            this.groupBox_Converters_24V.Controls.Add(this.label14);
            this.groupBox_Converters_24V.Controls.Add(this.textBox24V_V);
            this.groupBox_Converters_24V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Converters_24V.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Converters_24V.Name = "groupBox_Converters_24V";
            this.groupBox_Converters_24V.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Converters_24V.TabIndex = 63;
            this.groupBox_Converters_24V.TabStop = false;
            this.groupBox_Converters_24V.Text = "24V Converters";
            this.groupBox_Converters_24V.Visible = false;
            // 
            // textBox24V_V
            // 
            this.textBox24V_V.Location = new System.Drawing.Point(6, 20);
            this.textBox24V_V.Name = "textBox24V_V";
            this.textBox24V_V.ReadOnly = true;
            this.textBox24V_V.Size = new System.Drawing.Size(45, 20);
            this.textBox24V_V.TabIndex = 64;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(52, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 13);
            this.label14.TabIndex = 65;
            this.label14.Text = "V";
            // 
            // textBox24V_I
            // 
            this.textBox24V_I.Location = new System.Drawing.Point(70, 20);
            this.textBox24V_I.Name = "textBox24V_I";
            this.textBox24V_I.ReadOnly = true;
            this.textBox24V_I.Size = new System.Drawing.Size(45, 20);
            this.textBox24V_I.TabIndex = 66;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(116, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "A";
            // 
            // groupBox_Converters_48V
            // 
            this.groupBox_Converters_48V.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Converters_48V.Controls.Add(this.label1);
            this.groupBox_Converters_48V.Controls.Add(this.textBox48V_I);
            this.groupBox_Converters_48V.Controls.Add(this.label2);
            this.groupBox_Converters_48V.Controls.Add(this.textBox48V_V);
            this.groupBox_Converters_48V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Converters_48V.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Converters_48V.Name = "groupBox_Converters_48V";
            this.groupBox_Converters_48V.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Converters_48V.TabIndex = 68;
            this.groupBox_Converters_48V.TabStop = false;
            this.groupBox_Converters_48V.Text = "48V Converters";
            this.groupBox_Converters_48V.Visible = false;
            // 
            // textBox48V_V
            // 
            this.textBox48V_V.Location = new System.Drawing.Point(6, 20);
            this.textBox48V_V.Name = "textBox48V_V";
            this.textBox48V_V.ReadOnly = true;
            this.textBox48V_V.Size = new System.Drawing.Size(45, 20);
            this.textBox48V_V.TabIndex = 69;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "V";
            // 
            // textBox48V_I
            // 
            this.textBox48V_I.Location = new System.Drawing.Point(70, 20);
            this.textBox48V_I.Name = "textBox48V_I";
            this.textBox48V_I.ReadOnly = true;
            this.textBox48V_I.Size = new System.Drawing.Size(45, 20);
            this.textBox48V_I.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(116, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "A";
            // 
            // groupBox_Converters_60V
            // 
            this.groupBox_Converters_60V.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Converters_60V.Controls.Add(this.label15);
            this.groupBox_Converters_60V.Controls.Add(this.textBox60V_I);
            this.groupBox_Converters_60V.Controls.Add(this.label16);
            this.groupBox_Converters_60V.Controls.Add(this.textBox60V_V);
            this.groupBox_Converters_60V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Converters_60V.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Converters_60V.Name = "groupBox_Converters_60V";
            this.groupBox_Converters_60V.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Converters_60V.TabIndex = 73;
            this.groupBox_Converters_60V.TabStop = false;
            this.groupBox_Converters_60V.Text = "60V Converters";
            this.groupBox_Converters_60V.Visible = false;
            // 
            // textBox60V_V
            // 
            this.textBox60V_V.Location = new System.Drawing.Point(6, 20);
            this.textBox60V_V.Name = "textBox60V_V";
            this.textBox60V_V.ReadOnly = true;
            this.textBox60V_V.Size = new System.Drawing.Size(45, 20);
            this.textBox60V_V.TabIndex = 74;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(52, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 13);
            this.label16.TabIndex = 75;
            this.label16.Text = "V";
            // 
            // textBox60V_I
            // 
            this.textBox60V_I.Location = new System.Drawing.Point(70, 20);
            this.textBox60V_I.Name = "textBox60V_I";
            this.textBox60V_I.ReadOnly = true;
            this.textBox60V_I.Size = new System.Drawing.Size(45, 20);
            this.textBox60V_I.TabIndex = 76;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(116, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 13);
            this.label15.TabIndex = 77;
            this.label15.Text = "A";
            // 
            // groupBox_Inverters
            // 
            this.groupBox_Inverters.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Inverters.Controls.Add(this.label17);
            this.groupBox_Inverters.Controls.Add(this.textBox_Inv_I);
            this.groupBox_Inverters.Controls.Add(this.label18);
            this.groupBox_Inverters.Controls.Add(this.textBox_Inv_V);
            this.groupBox_Inverters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Inverters.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Inverters.Name = "groupBox_Inverters";
            this.groupBox_Inverters.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Inverters.TabIndex = 78;
            this.groupBox_Inverters.TabStop = false;
            this.groupBox_Inverters.Text = "Inverters";
            this.groupBox_Inverters.Visible = false;
            // 
            // textBox_Inv_V
            // 
            this.textBox_Inv_V.Location = new System.Drawing.Point(6, 20);
            this.textBox_Inv_V.Name = "textBox_Inv_V";
            this.textBox_Inv_V.ReadOnly = true;
            this.textBox_Inv_V.Size = new System.Drawing.Size(45, 20);
            this.textBox_Inv_V.TabIndex = 79;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(52, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 13);
            this.label18.TabIndex = 80;
            this.label18.Text = "V";
            // 
            // textBox_Inv_I
            // 
            this.textBox_Inv_I.Location = new System.Drawing.Point(70, 20);
            this.textBox_Inv_I.Name = "textBox_Inv_I";
            this.textBox_Inv_I.ReadOnly = true;
            this.textBox_Inv_I.Size = new System.Drawing.Size(45, 20);
            this.textBox_Inv_I.TabIndex = 81;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(116, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(13, 13);
            this.label17.TabIndex = 82;
            this.label17.Text = "A";
            // 
            // groupBox_Custom
            // 
            this.groupBox_Custom.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_Custom.Controls.Add(this.label_Custom);
            this.groupBox_Custom.Controls.Add(this.textBox_Custom);
            this.groupBox_Custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Custom.Location = new System.Drawing.Point(3, 212);
            this.groupBox_Custom.Name = "groupBox_Custom";
            this.groupBox_Custom.Size = new System.Drawing.Size(138, 50);
            this.groupBox_Custom.TabIndex = 83;
            this.groupBox_Custom.TabStop = false;
            this.groupBox_Custom.Text = "Custom";
            this.groupBox_Custom.Visible = false;
            // 
            // textBox_Custom
            // 
            this.textBox_Custom.Location = new System.Drawing.Point(6, 20);
            this.textBox_Custom.Name = "textBox_Custom";
            this.textBox_Custom.ReadOnly = true;
            this.textBox_Custom.Size = new System.Drawing.Size(80, 20);
            this.textBox_Custom.TabIndex = 84;
            // 
            // label_Custom
            // 
            this.label_Custom.AutoSize = true;
            this.label_Custom.Location = new System.Drawing.Point(90, 23);
            this.label_Custom.Name = "label_Custom";
            this.label_Custom.Size = new System.Drawing.Size(7, 13);
            this.label_Custom.TabIndex = 85;
            this.label_Custom.Text = "";
            // 
            // groupBox_FanControl1
            // 
            this.groupBox_FanControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_FanControl1.Controls.Add(this.label21);
            this.groupBox_FanControl1.Controls.Add(this.textBox_Fan_Speed1);
            this.groupBox_FanControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FanControl1.Location = new System.Drawing.Point(3, 212);
            this.groupBox_FanControl1.Name = "groupBox_FanControl1";
            this.groupBox_FanControl1.Size = new System.Drawing.Size(138, 50);
            this.groupBox_FanControl1.TabIndex = 86;
            this.groupBox_FanControl1.TabStop = false;
            this.groupBox_FanControl1.Text = "Fan Control 1";
            this.groupBox_FanControl1.Visible = false;
            // 
            // textBox_Fan_Speed1
            // 
            this.textBox_Fan_Speed1.Location = new System.Drawing.Point(6, 20);
            this.textBox_Fan_Speed1.Name = "textBox_Fan_Speed1";
            this.textBox_Fan_Speed1.ReadOnly = true;
            this.textBox_Fan_Speed1.Size = new System.Drawing.Size(60, 20);
            this.textBox_Fan_Speed1.TabIndex = 87;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(70, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 13);
            this.label21.TabIndex = 88;
            this.label21.Text = "%";
            // 
            // groupBox_FanControl2
            // 
            this.groupBox_FanControl2.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_FanControl2.Controls.Add(this.label20);
            this.groupBox_FanControl2.Controls.Add(this.textBox_Fan_Speed2);
            this.groupBox_FanControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_FanControl2.Location = new System.Drawing.Point(3, 212);
            this.groupBox_FanControl2.Name = "groupBox_FanControl2";
            this.groupBox_FanControl2.Size = new System.Drawing.Size(138, 50);
            this.groupBox_FanControl2.TabIndex = 89;
            this.groupBox_FanControl2.TabStop = false;
            this.groupBox_FanControl2.Text = "Fan Control 2";
            this.groupBox_FanControl2.Visible = false;
            // 
            // textBox_Fan_Speed2
            // 
            this.textBox_Fan_Speed2.Location = new System.Drawing.Point(6, 20);
            this.textBox_Fan_Speed2.Name = "textBox_Fan_Speed2";
            this.textBox_Fan_Speed2.ReadOnly = true;
            this.textBox_Fan_Speed2.Size = new System.Drawing.Size(60, 20);
            this.textBox_Fan_Speed2.TabIndex = 90;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(70, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 91;
            this.label20.Text = "%";
            // 
            // groupBox_TimeRemaining
            // 
            this.groupBox_TimeRemaining.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_TimeRemaining.Controls.Add(this.label_timeremainingminutes);
            this.groupBox_TimeRemaining.Controls.Add(this.textBox_TimeRemaining);
            this.groupBox_TimeRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_TimeRemaining.Location = new System.Drawing.Point(3, 212);
            this.groupBox_TimeRemaining.Name = "groupBox_TimeRemaining";
            this.groupBox_TimeRemaining.Size = new System.Drawing.Size(138, 50);
            this.groupBox_TimeRemaining.TabIndex = 92;
            this.groupBox_TimeRemaining.TabStop = false;
            this.groupBox_TimeRemaining.Text = "Time Remaining";
            this.groupBox_TimeRemaining.Visible = false;
            // 
            // textBox_TimeRemaining
            // 
            this.textBox_TimeRemaining.Location = new System.Drawing.Point(6, 20);
            this.textBox_TimeRemaining.Name = "textBox_TimeRemaining";
            this.textBox_TimeRemaining.ReadOnly = true;
            this.textBox_TimeRemaining.Size = new System.Drawing.Size(60, 20);
            this.textBox_TimeRemaining.TabIndex = 93;
            // 
            // label_timeremainingminutes
            // 
            this.label_timeremainingminutes.AutoSize = true;
            this.label_timeremainingminutes.Location = new System.Drawing.Point(70, 23);
            this.label_timeremainingminutes.Name = "label_timeremainingminutes";
            this.label_timeremainingminutes.Size = new System.Drawing.Size(52, 13);
            this.label_timeremainingminutes.TabIndex = 94;
            this.label_timeremainingminutes.Text = "Minutes";
            // 
            // groupBox_BatteryCapacity
            // 
            this.groupBox_BatteryCapacity.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_BatteryCapacity.Controls.Add(this.label25);
            this.groupBox_BatteryCapacity.Controls.Add(this.textBox_CapacityRemaining);
            this.groupBox_BatteryCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_BatteryCapacity.Location = new System.Drawing.Point(3, 212);
            this.groupBox_BatteryCapacity.Name = "groupBox_BatteryCapacity";
            this.groupBox_BatteryCapacity.Size = new System.Drawing.Size(138, 50);
            this.groupBox_BatteryCapacity.TabIndex = 95;
            this.groupBox_BatteryCapacity.TabStop = false;
            this.groupBox_BatteryCapacity.Text = "Battery Capacity";
            this.groupBox_BatteryCapacity.Visible = false;
            // 
            // textBox_CapacityRemaining
            // 
            this.textBox_CapacityRemaining.Location = new System.Drawing.Point(6, 20);
            this.textBox_CapacityRemaining.Name = "textBox_CapacityRemaining";
            this.textBox_CapacityRemaining.ReadOnly = true;
            this.textBox_CapacityRemaining.Size = new System.Drawing.Size(60, 20);
            this.textBox_CapacityRemaining.TabIndex = 96;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(70, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(13, 13);
            this.label25.TabIndex = 97;
            this.label25.Text = "%";
            // 
            // groupBox_HybridGenerator
            // 
            this.groupBox_HybridGenerator.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBox_HybridGenerator.Controls.Add(this.textBox_HybridGeneratorTimeRemaining);
            this.groupBox_HybridGenerator.Controls.Add(this.textBox_HybridGeneratorState);
            this.groupBox_HybridGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_HybridGenerator.Location = new System.Drawing.Point(3, 212);
            this.groupBox_HybridGenerator.Name = "groupBox_HybridGenerator";
            this.groupBox_HybridGenerator.Size = new System.Drawing.Size(279, 50);
            this.groupBox_HybridGenerator.TabIndex = 98;
            this.groupBox_HybridGenerator.TabStop = false;
            this.groupBox_HybridGenerator.Text = "Hybrid Generator";
            this.groupBox_HybridGenerator.Visible = false;
            // 
            // textBox_HybridGeneratorState
            // 
            this.textBox_HybridGeneratorState.Location = new System.Drawing.Point(6, 20);
            this.textBox_HybridGeneratorState.Name = "textBox_HybridGeneratorState";
            this.textBox_HybridGeneratorState.ReadOnly = true;
            this.textBox_HybridGeneratorState.Size = new System.Drawing.Size(130, 20);
            this.textBox_HybridGeneratorState.TabIndex = 99;
            // 
            // textBox_HybridGeneratorTimeRemaining
            // 
            this.textBox_HybridGeneratorTimeRemaining.Location = new System.Drawing.Point(142, 20);
            this.textBox_HybridGeneratorTimeRemaining.Name = "textBox_HybridGeneratorTimeRemaining";
            this.textBox_HybridGeneratorTimeRemaining.ReadOnly = true;
            this.textBox_HybridGeneratorTimeRemaining.Size = new System.Drawing.Size(130, 20);
            this.textBox_HybridGeneratorTimeRemaining.TabIndex = 100;
            // 
            // groupBoxAlarms
            // 
            this.groupBoxAlarms.ContextMenuStrip = this.contextMenuStrip4;
            this.groupBoxAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAlarms.Location = new System.Drawing.Point(3, 212);
            this.groupBoxAlarms.Name = "groupBoxAlarms";
            this.groupBoxAlarms.Size = new System.Drawing.Size(424, 300);
            this.groupBoxAlarms.TabIndex = 101;
            this.groupBoxAlarms.TabStop = false;
            this.groupBoxAlarms.Text = "Alarms";
            // 
            // groupBoxRectStatus
            // 
            this.groupBoxRectStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRectStatus.ContextMenuStrip = this.contextMenuStrip3;
            this.groupBoxRectStatus.Controls.Add(this.pnlPollToggleHint);
            this.groupBoxRectStatus.Controls.Add(this.panelRectStatus);
            this.groupBoxRectStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRectStatus.Location = new System.Drawing.Point(430, 3);
            this.groupBoxRectStatus.Name = "groupBoxRectStatus";
            this.groupBoxRectStatus.Size = new System.Drawing.Size(460, 420);
            this.groupBoxRectStatus.TabIndex = 102;
            this.groupBoxRectStatus.TabStop = false;
            this.groupBoxRectStatus.Text = "Rectifiers";
            // 
            // panelRectStatus
            // 
            this.panelRectStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRectStatus.AutoScroll = true;
            this.panelRectStatus.Location = new System.Drawing.Point(3, 18);
            this.panelRectStatus.Name = "panelRectStatus";
            this.panelRectStatus.Size = new System.Drawing.Size(454, 398);
            this.panelRectStatus.TabIndex = 103;
            // 
            // pnlPollToggleHint
            // 
            this.pnlPollToggleHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPollToggleHint.BackColor = System.Drawing.Color.Black;
            this.pnlPollToggleHint.Location = new System.Drawing.Point(448, 4);
            this.pnlPollToggleHint.Name = "pnlPollToggleHint";
            this.pnlPollToggleHint.Size = new System.Drawing.Size(8, 8);
            this.pnlPollToggleHint.TabIndex = 104;
            // 
            // groupBoxStaticBypass
            // 
            this.groupBoxStaticBypass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStaticBypass.Controls.Add(this.label29);
            this.groupBoxStaticBypass.Controls.Add(this.textBox_STS_OutputPriority);
            this.groupBoxStaticBypass.Controls.Add(this.label_OutputPriority);
            this.groupBoxStaticBypass.Controls.Add(this.textBox_STS_MBSStatus);
            this.groupBoxStaticBypass.Controls.Add(this.label_ManualBypass);
            this.groupBoxStaticBypass.Controls.Add(this.textBox_STS_Power);
            this.groupBoxStaticBypass.Controls.Add(this.label_OutputPower);
            this.groupBoxStaticBypass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStaticBypass.Location = new System.Drawing.Point(430, 426);
            this.groupBoxStaticBypass.Name = "groupBoxStaticBypass";
            this.groupBoxStaticBypass.Size = new System.Drawing.Size(460, 68);
            this.groupBoxStaticBypass.TabIndex = 105;
            this.groupBoxStaticBypass.TabStop = false;
            this.groupBoxStaticBypass.Text = "Static Bypass";
            // 
            // label_OutputPower
            // 
            this.label_OutputPower.AutoSize = true;
            this.label_OutputPower.Location = new System.Drawing.Point(6, 18);
            this.label_OutputPower.Name = "label_OutputPower";
            this.label_OutputPower.Size = new System.Drawing.Size(140, 13);
            this.label_OutputPower.TabIndex = 106;
            this.label_OutputPower.Text = "Output Power";
            // 
            // textBox_STS_Power
            // 
            this.textBox_STS_Power.Location = new System.Drawing.Point(6, 36);
            this.textBox_STS_Power.Name = "textBox_STS_Power";
            this.textBox_STS_Power.ReadOnly = true;
            this.textBox_STS_Power.Size = new System.Drawing.Size(120, 20);
            this.textBox_STS_Power.TabIndex = 107;
            // 
            // label_ManualBypass
            // 
            this.label_ManualBypass.AutoSize = true;
            this.label_ManualBypass.Location = new System.Drawing.Point(156, 18);
            this.label_ManualBypass.Name = "label_ManualBypass";
            this.label_ManualBypass.Size = new System.Drawing.Size(140, 13);
            this.label_ManualBypass.TabIndex = 108;
            this.label_ManualBypass.Text = "Manual Bypass";
            // 
            // textBox_STS_MBSStatus
            // 
            this.textBox_STS_MBSStatus.Location = new System.Drawing.Point(156, 36);
            this.textBox_STS_MBSStatus.Name = "textBox_STS_MBSStatus";
            this.textBox_STS_MBSStatus.ReadOnly = true;
            this.textBox_STS_MBSStatus.Size = new System.Drawing.Size(140, 20);
            this.textBox_STS_MBSStatus.TabIndex = 109;
            // 
            // label_OutputPriority
            // 
            this.label_OutputPriority.AutoSize = true;
            this.label_OutputPriority.Location = new System.Drawing.Point(306, 18);
            this.label_OutputPriority.Name = "label_OutputPriority";
            this.label_OutputPriority.Size = new System.Drawing.Size(140, 13);
            this.label_OutputPriority.TabIndex = 110;
            this.label_OutputPriority.Text = "Output Priority";
            // 
            // textBox_STS_OutputPriority
            // 
            this.textBox_STS_OutputPriority.Location = new System.Drawing.Point(306, 36);
            this.textBox_STS_OutputPriority.Name = "textBox_STS_OutputPriority";
            this.textBox_STS_OutputPriority.ReadOnly = true;
            this.textBox_STS_OutputPriority.Size = new System.Drawing.Size(140, 20);
            this.textBox_STS_OutputPriority.TabIndex = 111;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(128, 39);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 13);
            this.label29.TabIndex = 112;
            this.label29.Text = "W";
            // 
            // groupBox_BatteryMonitors
            // 
            this.groupBox_BatteryMonitors.ContextMenuStrip = this.contextMenuStrip5;
            this.groupBox_BatteryMonitors.Controls.Add(this.label_BattMon4);
            this.groupBox_BatteryMonitors.Controls.Add(this.label_BattMon3);
            this.groupBox_BatteryMonitors.Controls.Add(this.label_BattMon2);
            this.groupBox_BatteryMonitors.Controls.Add(this.label_BattMon1);
            this.groupBox_BatteryMonitors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_BatteryMonitors.Location = new System.Drawing.Point(430, 497);
            this.groupBox_BatteryMonitors.Name = "groupBox_BatteryMonitors";
            this.groupBox_BatteryMonitors.Size = new System.Drawing.Size(225, 45);
            this.groupBox_BatteryMonitors.TabIndex = 113;
            this.groupBox_BatteryMonitors.TabStop = false;
            this.groupBox_BatteryMonitors.Text = "Battery Monitors";
            // 
            // label_BattMon1
            // 
            this.label_BattMon1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_BattMon1.Location = new System.Drawing.Point(8, 19);
            this.label_BattMon1.Name = "label_BattMon1";
            this.label_BattMon1.Size = new System.Drawing.Size(45, 18);
            this.label_BattMon1.TabIndex = 114;
            this.label_BattMon1.Text = "1";
            this.label_BattMon1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BattMon2
            // 
            this.label_BattMon2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_BattMon2.Location = new System.Drawing.Point(61, 19);
            this.label_BattMon2.Name = "label_BattMon2";
            this.label_BattMon2.Size = new System.Drawing.Size(45, 18);
            this.label_BattMon2.TabIndex = 115;
            this.label_BattMon2.Text = "2";
            this.label_BattMon2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BattMon3
            // 
            this.label_BattMon3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_BattMon3.Location = new System.Drawing.Point(114, 19);
            this.label_BattMon3.Name = "label_BattMon3";
            this.label_BattMon3.Size = new System.Drawing.Size(45, 18);
            this.label_BattMon3.TabIndex = 116;
            this.label_BattMon3.Text = "3";
            this.label_BattMon3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BattMon4
            // 
            this.label_BattMon4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_BattMon4.Location = new System.Drawing.Point(167, 19);
            this.label_BattMon4.Name = "label_BattMon4";
            this.label_BattMon4.Size = new System.Drawing.Size(45, 18);
            this.label_BattMon4.TabIndex = 117;
            this.label_BattMon4.Text = "4";
            this.label_BattMon4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_IOBoards
            // 
            this.groupBox_IOBoards.ContextMenuStrip = this.contextMenuStrip5;
            this.groupBox_IOBoards.Controls.Add(this.label_IOBoard4);
            this.groupBox_IOBoards.Controls.Add(this.label_IOBoard3);
            this.groupBox_IOBoards.Controls.Add(this.label_IOBoard2);
            this.groupBox_IOBoards.Controls.Add(this.label_IOBoard1);
            this.groupBox_IOBoards.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_IOBoards.Location = new System.Drawing.Point(665, 497);
            this.groupBox_IOBoards.Name = "groupBox_IOBoards";
            this.groupBox_IOBoards.Size = new System.Drawing.Size(225, 45);
            this.groupBox_IOBoards.TabIndex = 118;
            this.groupBox_IOBoards.TabStop = false;
            this.groupBox_IOBoards.Text = "IO Boards";
            // 
            // label_IOBoard1
            // 
            this.label_IOBoard1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_IOBoard1.Location = new System.Drawing.Point(8, 19);
            this.label_IOBoard1.Name = "label_IOBoard1";
            this.label_IOBoard1.Size = new System.Drawing.Size(45, 18);
            this.label_IOBoard1.TabIndex = 119;
            this.label_IOBoard1.Text = "1";
            this.label_IOBoard1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IOBoard2
            // 
            this.label_IOBoard2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_IOBoard2.Location = new System.Drawing.Point(61, 19);
            this.label_IOBoard2.Name = "label_IOBoard2";
            this.label_IOBoard2.Size = new System.Drawing.Size(45, 18);
            this.label_IOBoard2.TabIndex = 120;
            this.label_IOBoard2.Text = "2";
            this.label_IOBoard2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IOBoard3
            // 
            this.label_IOBoard3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_IOBoard3.Location = new System.Drawing.Point(114, 19);
            this.label_IOBoard3.Name = "label_IOBoard3";
            this.label_IOBoard3.Size = new System.Drawing.Size(45, 18);
            this.label_IOBoard3.TabIndex = 121;
            this.label_IOBoard3.Text = "3";
            this.label_IOBoard3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IOBoard4
            // 
            this.label_IOBoard4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_IOBoard4.Location = new System.Drawing.Point(167, 19);
            this.label_IOBoard4.Name = "label_IOBoard4";
            this.label_IOBoard4.Size = new System.Drawing.Size(45, 18);
            this.label_IOBoard4.TabIndex = 122;
            this.label_IOBoard4.Text = "4";
            this.label_IOBoard4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshThisPanelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 26);
            this.contextMenuStrip1.Click += new System.EventHandler(this.contextMenuStrip1_Click);
            // 
            // refreshThisPanelToolStripMenuItem
            // 
            this.refreshThisPanelToolStripMenuItem.Name = "refreshThisPanelToolStripMenuItem";
            this.refreshThisPanelToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.refreshThisPanelToolStripMenuItem.Text = "Refresh This Panel";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(171, 26);
            this.contextMenuStrip2.Click += new System.EventHandler(this.contextMenuStrip2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem1.Text = "Refresh This Panel";
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(171, 26);
            this.contextMenuStrip3.Click += new System.EventHandler(this.contextMenuStrip3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem2.Text = "Refresh This Panel";
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.clearBatteryTemperatureSensorFailToolStripMenuItem});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(171, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem3.Text = "Refresh This Panel";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // clearBatteryTemperatureSensorFailToolStripMenuItem
            // 
            this.clearBatteryTemperatureSensorFailToolStripMenuItem.Name = "clearBatteryTemperatureSensorFailToolStripMenuItem";
            this.clearBatteryTemperatureSensorFailToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.clearBatteryTemperatureSensorFailToolStripMenuItem.Text = "Clear Battery Temperature Sensor Fail";
            this.clearBatteryTemperatureSensorFailToolStripMenuItem.Click += new System.EventHandler(this.clearBatteryTemperatureSensorFailToolStripMenuItem_Click);
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.clearPeripheralMissingAlarmToolStripMenuItem});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            this.contextMenuStrip5.Size = new System.Drawing.Size(171, 48);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem4.Text = "Refresh This Panel";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // clearPeripheralMissingAlarmToolStripMenuItem
            // 
            this.clearPeripheralMissingAlarmToolStripMenuItem.Name = "clearPeripheralMissingAlarmToolStripMenuItem";
            this.clearPeripheralMissingAlarmToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.clearPeripheralMissingAlarmToolStripMenuItem.Text = "Clear Peripheral Missing Alarm";
            this.clearPeripheralMissingAlarmToolStripMenuItem.Click += new System.EventHandler(this.clearPeripheralMissingAlarmToolStripMenuItem_Click);
            // 
            // MonitorMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox_IOBoards);
            this.Controls.Add(this.groupBox_BatteryMonitors);
            this.Controls.Add(this.groupBoxStaticBypass);
            this.Controls.Add(this.groupBoxRectStatus);
            this.Controls.Add(this.groupBoxAlarms);
            this.Controls.Add(this.groupBox_HybridGenerator);
            this.Controls.Add(this.groupBox_BatteryCapacity);
            this.Controls.Add(this.groupBox_TimeRemaining);
            this.Controls.Add(this.groupBox_FanControl2);
            this.Controls.Add(this.groupBox_FanControl1);
            this.Controls.Add(this.groupBox_Custom);
            this.Controls.Add(this.groupBox_Inverters);
            this.Controls.Add(this.groupBox_Converters_60V);
            this.Controls.Add(this.groupBox_Converters_48V);
            this.Controls.Add(this.groupBox_Converters_24V);
            this.Controls.Add(this.groupBox_Converters_12V);
            this.Controls.Add(this.grpPhaseBalancing);
            this.Controls.Add(this.groupBoxACMeter2);
            this.Controls.Add(this.groupBoxACMeter1);
            this.Controls.Add(this.groupBoxDCMetering);
            this.Controls.Add(this.pbPollProgress);
            this.Controls.Add(this.buttonStartScanning);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MonitorMain";
            this.Size = new System.Drawing.Size(893, 545);
            this.Resize += new System.EventHandler(this.MonitorMain_Resize);
            this.groupBoxDCMetering.ResumeLayout(false);
            this.groupBoxDCMetering.PerformLayout();
            this.groupBoxACMeter1.ResumeLayout(false);
            this.groupBoxACMeter1.PerformLayout();
            this.groupBoxACMeter2.ResumeLayout(false);
            this.groupBoxACMeter2.PerformLayout();
            this.grpPhaseBalancing.ResumeLayout(false);
            this.grpPhaseBalancing.PerformLayout();
            this.groupBox_Converters_12V.ResumeLayout(false);
            this.groupBox_Converters_12V.PerformLayout();
            this.groupBox_Converters_24V.ResumeLayout(false);
            this.groupBox_Converters_24V.PerformLayout();
            this.groupBox_Converters_48V.ResumeLayout(false);
            this.groupBox_Converters_48V.PerformLayout();
            this.groupBox_Converters_60V.ResumeLayout(false);
            this.groupBox_Converters_60V.PerformLayout();
            this.groupBox_Inverters.ResumeLayout(false);
            this.groupBox_Inverters.PerformLayout();
            this.groupBox_Custom.ResumeLayout(false);
            this.groupBox_Custom.PerformLayout();
            this.groupBox_FanControl1.ResumeLayout(false);
            this.groupBox_FanControl1.PerformLayout();
            this.groupBox_FanControl2.ResumeLayout(false);
            this.groupBox_FanControl2.PerformLayout();
            this.groupBox_TimeRemaining.ResumeLayout(false);
            this.groupBox_TimeRemaining.PerformLayout();
            this.groupBox_BatteryCapacity.ResumeLayout(false);
            this.groupBox_BatteryCapacity.PerformLayout();
            this.groupBox_HybridGenerator.ResumeLayout(false);
            this.groupBox_HybridGenerator.PerformLayout();
            this.groupBoxAlarms.ResumeLayout(false);
            this.groupBoxAlarms.PerformLayout();
            this.groupBoxRectStatus.ResumeLayout(false);
            this.groupBoxRectStatus.PerformLayout();
            this.groupBoxStaticBypass.ResumeLayout(false);
            this.groupBoxStaticBypass.PerformLayout();
            this.groupBox_BatteryMonitors.ResumeLayout(false);
            this.groupBox_BatteryMonitors.PerformLayout();
            this.groupBox_IOBoards.ResumeLayout(false);
            this.groupBox_IOBoards.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
