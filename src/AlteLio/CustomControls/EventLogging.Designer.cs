namespace AlteLio.CustomControls
{
    partial class EventLogging
    {
        private System.ComponentModel.IContainer components = null;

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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.labelLogRecordsFound = new System.Windows.Forms.Label();
            this.labelRecords = new System.Windows.Forms.Label();
            this.labelLogRecords = new System.Windows.Forms.Label();
            this.radioButtonReadLast = new System.Windows.Forms.RadioButton();
            this.radioButtonReadAll = new System.Windows.Forms.RadioButton();
            this.buttonExportLog = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.textBoxLoad = new System.Windows.Forms.TextBox();
            this.buttonEraseLog = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.panelHidePeriodic = new System.Windows.Forms.Panel();
            this.buttonIntervalWrite = new System.Windows.Forms.Button();
            this.labelPeriodicLogIntervalUnits = new System.Windows.Forms.Label();
            this.checkBoxPeriodicLogEnable = new System.Windows.Forms.CheckBox();
            this.labelPeriodicLogInterval = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.checkBox_PhaseBal = new System.Windows.Forms.CheckBox();
            this.checkBox_HybridRenewables = new System.Windows.Forms.CheckBox();
            this.checkBox_Hybrid = new System.Windows.Forms.CheckBox();
            this.checkBox_Renewables = new System.Windows.Forms.CheckBox();
            this.checkBox_CustomVariables13to16 = new System.Windows.Forms.CheckBox();
            this.checkBox_CustomVariables9to12 = new System.Windows.Forms.CheckBox();
            this.checkBox_CustomVariables5to8 = new System.Windows.Forms.CheckBox();
            this.checkBox_CustomVariables1to4 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord11 = new System.Windows.Forms.CheckBox();
            this.checkBoxInverterStats = new System.Windows.Forms.CheckBox();
            this.checkBox60VConverterStats = new System.Windows.Forms.CheckBox();
            this.checkBox48VConverterStats = new System.Windows.Forms.CheckBox();
            this.checkBox24VConverterStats = new System.Windows.Forms.CheckBox();
            this.labelMaxRecordsLabel = new System.Windows.Forms.Label();
            this.labelMaxRecords = new System.Windows.Forms.Label();
            this.labelLogging4 = new System.Windows.Forms.Label();
            this.labelStorageKey = new System.Windows.Forms.Label();
            this.labelLogging3 = new System.Windows.Forms.Label();
            this.labelRecordsPerPage = new System.Windows.Forms.Label();
            this.labelTotalBytes = new System.Windows.Forms.Label();
            this.labelLogging2 = new System.Windows.Forms.Label();
            this.labelLogging1 = new System.Windows.Forms.Label();
            this.labelStoredBytes = new System.Windows.Forms.Label();
            this.checkBoxAmbientTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxBatteryTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxBatteryCurrent = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadCurrent = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord10 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord9 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord8 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord7 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord6 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord5 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord4 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord3 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmWord1 = new System.Windows.Forms.CheckBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.checkBox12VConverterStats = new System.Windows.Forms.CheckBox();
            this.checkBoxRectifierStats = new System.Windows.Forms.CheckBox();
            this.checkBoxAC2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAC1 = new System.Windows.Forms.CheckBox();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.comboBoxLog = new System.Windows.Forms.ComboBox();
            this.btnDebugSend = new System.Windows.Forms.Button();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPageSetup.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.Controls.Add(this.tabPageSetup);
            this.tabControl1.Location = new System.Drawing.Point(3, 39);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(921, 464);
            this.tabControl1.TabIndex = 57;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.buttonCancel);
            this.tabPageLog.Controls.Add(this.labelLogRecordsFound);
            this.tabPageLog.Controls.Add(this.labelRecords);
            this.tabPageLog.Controls.Add(this.labelLogRecords);
            this.tabPageLog.Controls.Add(this.radioButtonReadLast);
            this.tabPageLog.Controls.Add(this.radioButtonReadAll);
            this.tabPageLog.Controls.Add(this.buttonExportLog);
            this.tabPageLog.Controls.Add(this.buttonLoad);
            this.tabPageLog.Controls.Add(this.textBoxLoad);
            this.tabPageLog.Controls.Add(this.buttonEraseLog);
            this.tabPageLog.Controls.Add(this.dataGridView1);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(913, 438);
            this.tabPageLog.TabIndex = 3;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // labelLogRecordsFound
            // 
            this.labelLogRecordsFound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLogRecordsFound.AutoSize = true;
            this.labelLogRecordsFound.Location = new System.Drawing.Point(443, 411);
            this.labelLogRecordsFound.Name = "labelLogRecordsFound";
            this.labelLogRecordsFound.Size = new System.Drawing.Size(72, 13);
            this.labelLogRecordsFound.TabIndex = 81;
            this.labelLogRecordsFound.Text = "records found";
            // 
            // labelRecords
            // 
            this.labelRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRecords.Location = new System.Drawing.Point(403, 411);
            this.labelRecords.Name = "labelRecords";
            this.labelRecords.Size = new System.Drawing.Size(42, 13);
            this.labelRecords.TabIndex = 80;
            this.labelRecords.Text = "0";
            this.labelRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLogRecords
            // 
            this.labelLogRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLogRecords.AutoSize = true;
            this.labelLogRecords.Location = new System.Drawing.Point(341, 411);
            this.labelLogRecords.Name = "labelLogRecords";
            this.labelLogRecords.Size = new System.Drawing.Size(47, 13);
            this.labelLogRecords.TabIndex = 79;
            this.labelLogRecords.Text = "Records";
            // 
            // radioButtonReadLast
            // 
            this.radioButtonReadLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonReadLast.AutoSize = true;
            this.radioButtonReadLast.Checked = true;
            this.radioButtonReadLast.Location = new System.Drawing.Point(254, 409);
            this.radioButtonReadLast.Name = "radioButtonReadLast";
            this.radioButtonReadLast.Size = new System.Drawing.Size(45, 17);
            this.radioButtonReadLast.TabIndex = 78;
            this.radioButtonReadLast.TabStop = true;
            this.radioButtonReadLast.Text = "Last";
            this.radioButtonReadLast.UseVisualStyleBackColor = true;
            // 
            // radioButtonReadAll
            // 
            this.radioButtonReadAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonReadAll.AutoSize = true;
            this.radioButtonReadAll.Location = new System.Drawing.Point(169, 409);
            this.radioButtonReadAll.Name = "radioButtonReadAll";
            this.radioButtonReadAll.Size = new System.Drawing.Size(79, 17);
            this.radioButtonReadAll.TabIndex = 77;
            this.radioButtonReadAll.TabStop = true;
            this.radioButtonReadAll.Text = "All Records";
            this.radioButtonReadAll.UseVisualStyleBackColor = true;
            // 
            // buttonExportLog
            // 
            this.buttonExportLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExportLog.Location = new System.Drawing.Point(834, 406);
            this.buttonExportLog.Name = "buttonExportLog";
            this.buttonExportLog.Size = new System.Drawing.Size(74, 23);
            this.buttonExportLog.TabIndex = 76;
            this.buttonExportLog.Text = "Export";
            this.buttonExportLog.UseVisualStyleBackColor = true;
            this.buttonExportLog.Click += new System.EventHandler(this.buttonExportLog_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLoad.Location = new System.Drawing.Point(6, 406);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(74, 23);
            this.buttonLoad.TabIndex = 75;
            this.buttonLoad.Text = "Read";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // textBoxLoad
            // 
            this.textBoxLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxLoad.Location = new System.Drawing.Point(305, 408);
            this.textBoxLoad.Name = "textBoxLoad";
            this.textBoxLoad.Size = new System.Drawing.Size(30, 20);
            this.textBoxLoad.TabIndex = 74;
            this.textBoxLoad.Text = "20";
            // 
            // buttonEraseLog
            // 
            this.buttonEraseLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEraseLog.Location = new System.Drawing.Point(754, 406);
            this.buttonEraseLog.Name = "buttonEraseLog";
            this.buttonEraseLog.Size = new System.Drawing.Size(74, 23);
            this.buttonEraseLog.TabIndex = 73;
            this.buttonEraseLog.Text = "Erase Log";
            this.buttonEraseLog.UseVisualStyleBackColor = true;
            this.buttonEraseLog.Click += new System.EventHandler(this.buttonEraseLog_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(901, 394);
            this.dataGridView1.TabIndex = 65;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.AutoScroll = true;
            this.tabPageSetup.Controls.Add(this.panelHidePeriodic);
            this.tabPageSetup.Controls.Add(this.buttonIntervalWrite);
            this.tabPageSetup.Controls.Add(this.labelPeriodicLogIntervalUnits);
            this.tabPageSetup.Controls.Add(this.checkBoxPeriodicLogEnable);
            this.tabPageSetup.Controls.Add(this.labelPeriodicLogInterval);
            this.tabPageSetup.Controls.Add(this.textBoxInterval);
            this.tabPageSetup.Controls.Add(this.groupBoxLogging);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(913, 438);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // panelHidePeriodic
            // 
            this.panelHidePeriodic.Location = new System.Drawing.Point(15, 370);
            this.panelHidePeriodic.Name = "panelHidePeriodic";
            this.panelHidePeriodic.Size = new System.Drawing.Size(282, 47);
            this.panelHidePeriodic.TabIndex = 75;
            // 
            // buttonIntervalWrite
            // 
            this.buttonIntervalWrite.Location = new System.Drawing.Point(236, 393);
            this.buttonIntervalWrite.Name = "buttonIntervalWrite";
            this.buttonIntervalWrite.Size = new System.Drawing.Size(27, 21);
            this.buttonIntervalWrite.TabIndex = 73;
            this.buttonIntervalWrite.Text = "W";
            this.buttonIntervalWrite.UseVisualStyleBackColor = true;
            this.buttonIntervalWrite.Click += new System.EventHandler(this.buttonIntervalWrite_Click);
            // 
            // labelPeriodicLogIntervalUnits
            // 
            this.labelPeriodicLogIntervalUnits.AutoSize = true;
            this.labelPeriodicLogIntervalUnits.Location = new System.Drawing.Point(181, 396);
            this.labelPeriodicLogIntervalUnits.Name = "labelPeriodicLogIntervalUnits";
            this.labelPeriodicLogIntervalUnits.Size = new System.Drawing.Size(49, 13);
            this.labelPeriodicLogIntervalUnits.TabIndex = 74;
            this.labelPeriodicLogIntervalUnits.Text = "Seconds";
            // 
            // checkBoxPeriodicLogEnable
            // 
            this.checkBoxPeriodicLogEnable.Location = new System.Drawing.Point(20, 374);
            this.checkBoxPeriodicLogEnable.Name = "checkBoxPeriodicLogEnable";
            this.checkBoxPeriodicLogEnable.Size = new System.Drawing.Size(135, 18);
            this.checkBoxPeriodicLogEnable.TabIndex = 76;
            this.checkBoxPeriodicLogEnable.Text = "Periodic Log Enable";
            this.checkBoxPeriodicLogEnable.UseVisualStyleBackColor = true;
            this.checkBoxPeriodicLogEnable.Click += new System.EventHandler(this.checkBoxEnable_Click);
            // 
            // labelPeriodicLogInterval
            // 
            this.labelPeriodicLogInterval.AutoSize = true;
            this.labelPeriodicLogInterval.Location = new System.Drawing.Point(17, 396);
            this.labelPeriodicLogInterval.Name = "labelPeriodicLogInterval";
            this.labelPeriodicLogInterval.Size = new System.Drawing.Size(107, 13);
            this.labelPeriodicLogInterval.TabIndex = 71;
            this.labelPeriodicLogInterval.Text = "Periodic Log Interval:";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(137, 393);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(42, 20);
            this.textBoxInterval.TabIndex = 70;
            this.textBoxInterval.TextChanged += new System.EventHandler(this.textBoxInterval_TextChanged);
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Controls.Add(this.checkBox_PhaseBal);
            this.groupBoxLogging.Controls.Add(this.checkBox_HybridRenewables);
            this.groupBoxLogging.Controls.Add(this.checkBox_Hybrid);
            this.groupBoxLogging.Controls.Add(this.checkBox_Renewables);
            this.groupBoxLogging.Controls.Add(this.checkBox_CustomVariables13to16);
            this.groupBoxLogging.Controls.Add(this.checkBox_CustomVariables9to12);
            this.groupBoxLogging.Controls.Add(this.checkBox_CustomVariables5to8);
            this.groupBoxLogging.Controls.Add(this.checkBox_CustomVariables1to4);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord11);
            this.groupBoxLogging.Controls.Add(this.checkBoxInverterStats);
            this.groupBoxLogging.Controls.Add(this.checkBox60VConverterStats);
            this.groupBoxLogging.Controls.Add(this.checkBox48VConverterStats);
            this.groupBoxLogging.Controls.Add(this.checkBox24VConverterStats);
            this.groupBoxLogging.Controls.Add(this.labelMaxRecordsLabel);
            this.groupBoxLogging.Controls.Add(this.labelMaxRecords);
            this.groupBoxLogging.Controls.Add(this.labelLogging4);
            this.groupBoxLogging.Controls.Add(this.labelStorageKey);
            this.groupBoxLogging.Controls.Add(this.labelLogging3);
            this.groupBoxLogging.Controls.Add(this.labelRecordsPerPage);
            this.groupBoxLogging.Controls.Add(this.labelTotalBytes);
            this.groupBoxLogging.Controls.Add(this.labelLogging2);
            this.groupBoxLogging.Controls.Add(this.labelLogging1);
            this.groupBoxLogging.Controls.Add(this.labelStoredBytes);
            this.groupBoxLogging.Controls.Add(this.checkBoxAmbientTemp);
            this.groupBoxLogging.Controls.Add(this.checkBoxBatteryTemp);
            this.groupBoxLogging.Controls.Add(this.checkBoxBatteryCurrent);
            this.groupBoxLogging.Controls.Add(this.checkBoxLoadCurrent);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord10);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord9);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord8);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord7);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord6);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord5);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord4);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord3);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord2);
            this.groupBoxLogging.Controls.Add(this.checkBoxAlarmWord1);
            this.groupBoxLogging.Controls.Add(this.buttonRead);
            this.groupBoxLogging.Controls.Add(this.buttonWrite);
            this.groupBoxLogging.Controls.Add(this.checkBox12VConverterStats);
            this.groupBoxLogging.Controls.Add(this.checkBoxRectifierStats);
            this.groupBoxLogging.Controls.Add(this.checkBoxAC2);
            this.groupBoxLogging.Controls.Add(this.checkBoxAC1);
            this.groupBoxLogging.Location = new System.Drawing.Point(15, 15);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.Size = new System.Drawing.Size(676, 349);
            this.groupBoxLogging.TabIndex = 37;
            this.groupBoxLogging.TabStop = false;
            this.groupBoxLogging.Text = "Storage Flags";
            // 
            // checkBox_PhaseBal
            // 
            this.checkBox_PhaseBal.AutoSize = true;
            this.checkBox_PhaseBal.Location = new System.Drawing.Point(346, 185);
            this.checkBox_PhaseBal.Name = "checkBox_PhaseBal";
            this.checkBox_PhaseBal.Size = new System.Drawing.Size(106, 17);
            this.checkBox_PhaseBal.TabIndex = 65;
            this.checkBox_PhaseBal.Text = "Phase Balancing";
            this.checkBox_PhaseBal.UseVisualStyleBackColor = true;
            this.checkBox_PhaseBal.Visible = false;
            this.checkBox_PhaseBal.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_HybridRenewables
            // 
            this.checkBox_HybridRenewables.AutoSize = true;
            this.checkBox_HybridRenewables.Location = new System.Drawing.Point(346, 163);
            this.checkBox_HybridRenewables.Name = "checkBox_HybridRenewables";
            this.checkBox_HybridRenewables.Size = new System.Drawing.Size(118, 17);
            this.checkBox_HybridRenewables.TabIndex = 64;
            this.checkBox_HybridRenewables.Text = "Hybrid Renewables";
            this.checkBox_HybridRenewables.UseVisualStyleBackColor = true;
            this.checkBox_HybridRenewables.Visible = false;
            this.checkBox_HybridRenewables.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_Hybrid
            // 
            this.checkBox_Hybrid.AutoSize = true;
            this.checkBox_Hybrid.Location = new System.Drawing.Point(346, 140);
            this.checkBox_Hybrid.Name = "checkBox_Hybrid";
            this.checkBox_Hybrid.Size = new System.Drawing.Size(56, 17);
            this.checkBox_Hybrid.TabIndex = 63;
            this.checkBox_Hybrid.Text = "Hybrid";
            this.checkBox_Hybrid.UseVisualStyleBackColor = true;
            this.checkBox_Hybrid.Visible = false;
            this.checkBox_Hybrid.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_Renewables
            // 
            this.checkBox_Renewables.AutoSize = true;
            this.checkBox_Renewables.Location = new System.Drawing.Point(346, 117);
            this.checkBox_Renewables.Name = "checkBox_Renewables";
            this.checkBox_Renewables.Size = new System.Drawing.Size(85, 17);
            this.checkBox_Renewables.TabIndex = 62;
            this.checkBox_Renewables.Text = "Renewables";
            this.checkBox_Renewables.UseVisualStyleBackColor = true;
            this.checkBox_Renewables.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_CustomVariables13to16
            // 
            this.checkBox_CustomVariables13to16.AutoSize = true;
            this.checkBox_CustomVariables13to16.Location = new System.Drawing.Point(346, 94);
            this.checkBox_CustomVariables13to16.Name = "checkBox_CustomVariables13to16";
            this.checkBox_CustomVariables13to16.Size = new System.Drawing.Size(180, 17);
            this.checkBox_CustomVariables13to16.TabIndex = 61;
            this.checkBox_CustomVariables13to16.Text = "Custom Screen Variables (13-16)";
            this.checkBox_CustomVariables13to16.UseVisualStyleBackColor = true;
            this.checkBox_CustomVariables13to16.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_CustomVariables9to12
            // 
            this.checkBox_CustomVariables9to12.AutoSize = true;
            this.checkBox_CustomVariables9to12.Location = new System.Drawing.Point(346, 71);
            this.checkBox_CustomVariables9to12.Name = "checkBox_CustomVariables9to12";
            this.checkBox_CustomVariables9to12.Size = new System.Drawing.Size(174, 17);
            this.checkBox_CustomVariables9to12.TabIndex = 60;
            this.checkBox_CustomVariables9to12.Text = "Custom Screen Variables (9-12)";
            this.checkBox_CustomVariables9to12.UseVisualStyleBackColor = true;
            this.checkBox_CustomVariables9to12.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_CustomVariables5to8
            // 
            this.checkBox_CustomVariables5to8.AutoSize = true;
            this.checkBox_CustomVariables5to8.Location = new System.Drawing.Point(346, 48);
            this.checkBox_CustomVariables5to8.Name = "checkBox_CustomVariables5to8";
            this.checkBox_CustomVariables5to8.Size = new System.Drawing.Size(168, 17);
            this.checkBox_CustomVariables5to8.TabIndex = 59;
            this.checkBox_CustomVariables5to8.Text = "Custom Screen Variables (5-8)";
            this.checkBox_CustomVariables5to8.UseVisualStyleBackColor = true;
            this.checkBox_CustomVariables5to8.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox_CustomVariables1to4
            // 
            this.checkBox_CustomVariables1to4.AutoSize = true;
            this.checkBox_CustomVariables1to4.Location = new System.Drawing.Point(346, 25);
            this.checkBox_CustomVariables1to4.Name = "checkBox_CustomVariables1to4";
            this.checkBox_CustomVariables1to4.Size = new System.Drawing.Size(168, 17);
            this.checkBox_CustomVariables1to4.TabIndex = 58;
            this.checkBox_CustomVariables1to4.Text = "Custom Screen Variables (1-4)";
            this.checkBox_CustomVariables1to4.UseVisualStyleBackColor = true;
            this.checkBox_CustomVariables1to4.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord11
            // 
            this.checkBoxAlarmWord11.AutoSize = true;
            this.checkBoxAlarmWord11.Location = new System.Drawing.Point(158, 255);
            this.checkBoxAlarmWord11.Name = "checkBoxAlarmWord11";
            this.checkBoxAlarmWord11.Size = new System.Drawing.Size(124, 17);
            this.checkBoxAlarmWord11.TabIndex = 57;
            this.checkBoxAlarmWord11.Text = "Static Bypass Alarms";
            this.checkBoxAlarmWord11.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord11.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxInverterStats
            // 
            this.checkBoxInverterStats.AutoSize = true;
            this.checkBoxInverterStats.Location = new System.Drawing.Point(19, 186);
            this.checkBoxInverterStats.Name = "checkBoxInverterStats";
            this.checkBoxInverterStats.Size = new System.Drawing.Size(89, 17);
            this.checkBoxInverterStats.TabIndex = 56;
            this.checkBoxInverterStats.Text = "Inverter Stats";
            this.checkBoxInverterStats.UseVisualStyleBackColor = true;
            this.checkBoxInverterStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox60VConverterStats
            // 
            this.checkBox60VConverterStats.AutoSize = true;
            this.checkBox60VConverterStats.Location = new System.Drawing.Point(19, 163);
            this.checkBox60VConverterStats.Name = "checkBox60VConverterStats";
            this.checkBox60VConverterStats.Size = new System.Drawing.Size(121, 17);
            this.checkBox60VConverterStats.TabIndex = 55;
            this.checkBox60VConverterStats.Text = "60V Converter Stats";
            this.checkBox60VConverterStats.UseVisualStyleBackColor = true;
            this.checkBox60VConverterStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox48VConverterStats
            // 
            this.checkBox48VConverterStats.AutoSize = true;
            this.checkBox48VConverterStats.Location = new System.Drawing.Point(19, 140);
            this.checkBox48VConverterStats.Name = "checkBox48VConverterStats";
            this.checkBox48VConverterStats.Size = new System.Drawing.Size(121, 17);
            this.checkBox48VConverterStats.TabIndex = 54;
            this.checkBox48VConverterStats.Text = "48V Converter Stats";
            this.checkBox48VConverterStats.UseVisualStyleBackColor = true;
            this.checkBox48VConverterStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBox24VConverterStats
            // 
            this.checkBox24VConverterStats.AutoSize = true;
            this.checkBox24VConverterStats.Location = new System.Drawing.Point(19, 117);
            this.checkBox24VConverterStats.Name = "checkBox24VConverterStats";
            this.checkBox24VConverterStats.Size = new System.Drawing.Size(121, 17);
            this.checkBox24VConverterStats.TabIndex = 53;
            this.checkBox24VConverterStats.Text = "24V Converter Stats";
            this.checkBox24VConverterStats.UseVisualStyleBackColor = true;
            this.checkBox24VConverterStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // labelMaxRecordsLabel
            // 
            this.labelMaxRecordsLabel.AutoSize = true;
            this.labelMaxRecordsLabel.Location = new System.Drawing.Point(528, 25);
            this.labelMaxRecordsLabel.Name = "labelMaxRecordsLabel";
            this.labelMaxRecordsLabel.Size = new System.Drawing.Size(97, 13);
            this.labelMaxRecordsLabel.TabIndex = 52;
            this.labelMaxRecordsLabel.Text = "Maximum Records:";
            // 
            // labelMaxRecords
            // 
            this.labelMaxRecords.AutoSize = true;
            this.labelMaxRecords.Location = new System.Drawing.Point(637, 25);
            this.labelMaxRecords.Name = "labelMaxRecords";
            this.labelMaxRecords.Size = new System.Drawing.Size(13, 13);
            this.labelMaxRecords.TabIndex = 51;
            this.labelMaxRecords.Text = "0";
            // 
            // labelLogging4
            // 
            this.labelLogging4.AutoSize = true;
            this.labelLogging4.Location = new System.Drawing.Point(528, 117);
            this.labelLogging4.Name = "labelLogging4";
            this.labelLogging4.Size = new System.Drawing.Size(68, 13);
            this.labelLogging4.TabIndex = 50;
            this.labelLogging4.Text = "Storage Key:";
            this.labelLogging4.Visible = false;
            // 
            // labelStorageKey
            // 
            this.labelStorageKey.AutoSize = true;
            this.labelStorageKey.Location = new System.Drawing.Point(637, 117);
            this.labelStorageKey.Name = "labelStorageKey";
            this.labelStorageKey.Size = new System.Drawing.Size(13, 13);
            this.labelStorageKey.TabIndex = 49;
            this.labelStorageKey.Text = "0";
            this.labelStorageKey.Visible = false;
            // 
            // labelLogging3
            // 
            this.labelLogging3.AutoSize = true;
            this.labelLogging3.Location = new System.Drawing.Point(528, 94);
            this.labelLogging3.Name = "labelLogging3";
            this.labelLogging3.Size = new System.Drawing.Size(80, 13);
            this.labelLogging3.TabIndex = 48;
            this.labelLogging3.Text = "Records/Page:";
            this.labelLogging3.Visible = false;
            // 
            // labelRecordsPerPage
            // 
            this.labelRecordsPerPage.AutoSize = true;
            this.labelRecordsPerPage.Location = new System.Drawing.Point(637, 94);
            this.labelRecordsPerPage.Name = "labelRecordsPerPage";
            this.labelRecordsPerPage.Size = new System.Drawing.Size(13, 13);
            this.labelRecordsPerPage.TabIndex = 47;
            this.labelRecordsPerPage.Text = "0";
            this.labelRecordsPerPage.Visible = false;
            // 
            // labelTotalBytes
            // 
            this.labelTotalBytes.AutoSize = true;
            this.labelTotalBytes.Location = new System.Drawing.Point(637, 48);
            this.labelTotalBytes.Name = "labelTotalBytes";
            this.labelTotalBytes.Size = new System.Drawing.Size(13, 13);
            this.labelTotalBytes.TabIndex = 46;
            this.labelTotalBytes.Text = "0";
            this.labelTotalBytes.Visible = false;
            // 
            // labelLogging2
            // 
            this.labelLogging2.AutoSize = true;
            this.labelLogging2.Location = new System.Drawing.Point(528, 71);
            this.labelLogging2.Name = "labelLogging2";
            this.labelLogging2.Size = new System.Drawing.Size(76, 13);
            this.labelLogging2.TabIndex = 45;
            this.labelLogging2.Text = "Bytes/Record:";
            this.labelLogging2.Visible = false;
            // 
            // labelLogging1
            // 
            this.labelLogging1.AutoSize = true;
            this.labelLogging1.Location = new System.Drawing.Point(528, 48);
            this.labelLogging1.Name = "labelLogging1";
            this.labelLogging1.Size = new System.Drawing.Size(63, 13);
            this.labelLogging1.TabIndex = 44;
            this.labelLogging1.Text = "Total Bytes:";
            this.labelLogging1.Visible = false;
            // 
            // labelStoredBytes
            // 
            this.labelStoredBytes.AutoSize = true;
            this.labelStoredBytes.Location = new System.Drawing.Point(637, 71);
            this.labelStoredBytes.Name = "labelStoredBytes";
            this.labelStoredBytes.Size = new System.Drawing.Size(13, 13);
            this.labelStoredBytes.TabIndex = 43;
            this.labelStoredBytes.Text = "0";
            this.labelStoredBytes.Visible = false;
            // 
            // checkBoxAmbientTemp
            // 
            this.checkBoxAmbientTemp.AutoSize = true;
            this.checkBoxAmbientTemp.Location = new System.Drawing.Point(19, 278);
            this.checkBoxAmbientTemp.Name = "checkBoxAmbientTemp";
            this.checkBoxAmbientTemp.Size = new System.Drawing.Size(94, 17);
            this.checkBoxAmbientTemp.TabIndex = 41;
            this.checkBoxAmbientTemp.Text = "Ambient Temp";
            this.checkBoxAmbientTemp.UseVisualStyleBackColor = true;
            this.checkBoxAmbientTemp.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxBatteryTemp
            // 
            this.checkBoxBatteryTemp.AutoSize = true;
            this.checkBoxBatteryTemp.Location = new System.Drawing.Point(19, 255);
            this.checkBoxBatteryTemp.Name = "checkBoxBatteryTemp";
            this.checkBoxBatteryTemp.Size = new System.Drawing.Size(89, 17);
            this.checkBoxBatteryTemp.TabIndex = 40;
            this.checkBoxBatteryTemp.Text = "Battery Temp";
            this.checkBoxBatteryTemp.UseVisualStyleBackColor = true;
            this.checkBoxBatteryTemp.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxBatteryCurrent
            // 
            this.checkBoxBatteryCurrent.AutoSize = true;
            this.checkBoxBatteryCurrent.Location = new System.Drawing.Point(19, 232);
            this.checkBoxBatteryCurrent.Name = "checkBoxBatteryCurrent";
            this.checkBoxBatteryCurrent.Size = new System.Drawing.Size(96, 17);
            this.checkBoxBatteryCurrent.TabIndex = 39;
            this.checkBoxBatteryCurrent.Text = "Battery Current";
            this.checkBoxBatteryCurrent.UseVisualStyleBackColor = true;
            this.checkBoxBatteryCurrent.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxLoadCurrent
            // 
            this.checkBoxLoadCurrent.AutoSize = true;
            this.checkBoxLoadCurrent.Location = new System.Drawing.Point(19, 209);
            this.checkBoxLoadCurrent.Name = "checkBoxLoadCurrent";
            this.checkBoxLoadCurrent.Size = new System.Drawing.Size(87, 17);
            this.checkBoxLoadCurrent.TabIndex = 38;
            this.checkBoxLoadCurrent.Text = "Load Current";
            this.checkBoxLoadCurrent.UseVisualStyleBackColor = true;
            this.checkBoxLoadCurrent.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord10
            // 
            this.checkBoxAlarmWord10.AutoSize = true;
            this.checkBoxAlarmWord10.Location = new System.Drawing.Point(158, 232);
            this.checkBoxAlarmWord10.Name = "checkBoxAlarmWord10";
            this.checkBoxAlarmWord10.Size = new System.Drawing.Size(74, 17);
            this.checkBoxAlarmWord10.TabIndex = 37;
            this.checkBoxAlarmWord10.Text = "AC Alarms";
            this.checkBoxAlarmWord10.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord10.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord9
            // 
            this.checkBoxAlarmWord9.AutoSize = true;
            this.checkBoxAlarmWord9.Location = new System.Drawing.Point(158, 209);
            this.checkBoxAlarmWord9.Name = "checkBoxAlarmWord9";
            this.checkBoxAlarmWord9.Size = new System.Drawing.Size(95, 17);
            this.checkBoxAlarmWord9.TabIndex = 36;
            this.checkBoxAlarmWord9.Text = "Monitor Alarms";
            this.checkBoxAlarmWord9.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord9.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord8
            // 
            this.checkBoxAlarmWord8.AutoSize = true;
            this.checkBoxAlarmWord8.Location = new System.Drawing.Point(158, 186);
            this.checkBoxAlarmWord8.Name = "checkBoxAlarmWord8";
            this.checkBoxAlarmWord8.Size = new System.Drawing.Size(165, 17);
            this.checkBoxAlarmWord8.TabIndex = 35;
            this.checkBoxAlarmWord8.Text = "Current / Temperature Alarms";
            this.checkBoxAlarmWord8.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord8.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord7
            // 
            this.checkBoxAlarmWord7.AutoSize = true;
            this.checkBoxAlarmWord7.Location = new System.Drawing.Point(158, 163);
            this.checkBoxAlarmWord7.Name = "checkBoxAlarmWord7";
            this.checkBoxAlarmWord7.Size = new System.Drawing.Size(96, 17);
            this.checkBoxAlarmWord7.TabIndex = 34;
            this.checkBoxAlarmWord7.Text = "Voltage Alarms";
            this.checkBoxAlarmWord7.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord7.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord6
            // 
            this.checkBoxAlarmWord6.AutoSize = true;
            this.checkBoxAlarmWord6.Location = new System.Drawing.Point(158, 140);
            this.checkBoxAlarmWord6.Name = "checkBoxAlarmWord6";
            this.checkBoxAlarmWord6.Size = new System.Drawing.Size(185, 17);
            this.checkBoxAlarmWord6.TabIndex = 33;
            this.checkBoxAlarmWord6.Text = "Monitor Generated Device Alarms";
            this.checkBoxAlarmWord6.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord6.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord5
            // 
            this.checkBoxAlarmWord5.AutoSize = true;
            this.checkBoxAlarmWord5.Location = new System.Drawing.Point(158, 117);
            this.checkBoxAlarmWord5.Name = "checkBoxAlarmWord5";
            this.checkBoxAlarmWord5.Size = new System.Drawing.Size(96, 17);
            this.checkBoxAlarmWord5.TabIndex = 32;
            this.checkBoxAlarmWord5.Text = "Inverter Alarms";
            this.checkBoxAlarmWord5.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord5.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord4
            // 
            this.checkBoxAlarmWord4.AutoSize = true;
            this.checkBoxAlarmWord4.Location = new System.Drawing.Point(158, 94);
            this.checkBoxAlarmWord4.Name = "checkBoxAlarmWord4";
            this.checkBoxAlarmWord4.Size = new System.Drawing.Size(106, 17);
            this.checkBoxAlarmWord4.TabIndex = 31;
            this.checkBoxAlarmWord4.Text = "Converter Alarms";
            this.checkBoxAlarmWord4.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord4.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord3
            // 
            this.checkBoxAlarmWord3.AutoSize = true;
            this.checkBoxAlarmWord3.Location = new System.Drawing.Point(158, 71);
            this.checkBoxAlarmWord3.Name = "checkBoxAlarmWord3";
            this.checkBoxAlarmWord3.Size = new System.Drawing.Size(99, 17);
            this.checkBoxAlarmWord3.TabIndex = 30;
            this.checkBoxAlarmWord3.Text = "Rectifier Alarms";
            this.checkBoxAlarmWord3.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord3.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord2
            // 
            this.checkBoxAlarmWord2.AutoSize = true;
            this.checkBoxAlarmWord2.Location = new System.Drawing.Point(158, 48);
            this.checkBoxAlarmWord2.Name = "checkBoxAlarmWord2";
            this.checkBoxAlarmWord2.Size = new System.Drawing.Size(91, 17);
            this.checkBoxAlarmWord2.TabIndex = 29;
            this.checkBoxAlarmWord2.Text = "User Alarms 2";
            this.checkBoxAlarmWord2.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord2.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAlarmWord1
            // 
            this.checkBoxAlarmWord1.AutoSize = true;
            this.checkBoxAlarmWord1.Location = new System.Drawing.Point(158, 25);
            this.checkBoxAlarmWord1.Name = "checkBoxAlarmWord1";
            this.checkBoxAlarmWord1.Size = new System.Drawing.Size(91, 17);
            this.checkBoxAlarmWord1.TabIndex = 28;
            this.checkBoxAlarmWord1.Text = "User Alarms 1";
            this.checkBoxAlarmWord1.UseVisualStyleBackColor = true;
            this.checkBoxAlarmWord1.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(19, 318);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.TabIndex = 27;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(100, 318);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.TabIndex = 26;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // checkBox12VConverterStats
            // 
            this.checkBox12VConverterStats.AutoSize = true;
            this.checkBox12VConverterStats.Location = new System.Drawing.Point(19, 94);
            this.checkBox12VConverterStats.Name = "checkBox12VConverterStats";
            this.checkBox12VConverterStats.Size = new System.Drawing.Size(121, 17);
            this.checkBox12VConverterStats.TabIndex = 25;
            this.checkBox12VConverterStats.Text = "12V Converter Stats";
            this.checkBox12VConverterStats.UseVisualStyleBackColor = true;
            this.checkBox12VConverterStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxRectifierStats
            // 
            this.checkBoxRectifierStats.AutoSize = true;
            this.checkBoxRectifierStats.Location = new System.Drawing.Point(19, 71);
            this.checkBoxRectifierStats.Name = "checkBoxRectifierStats";
            this.checkBoxRectifierStats.Size = new System.Drawing.Size(92, 17);
            this.checkBoxRectifierStats.TabIndex = 24;
            this.checkBoxRectifierStats.Text = "Rectifier Stats";
            this.checkBoxRectifierStats.UseVisualStyleBackColor = true;
            this.checkBoxRectifierStats.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAC2
            // 
            this.checkBoxAC2.AutoSize = true;
            this.checkBoxAC2.Location = new System.Drawing.Point(19, 48);
            this.checkBoxAC2.Name = "checkBoxAC2";
            this.checkBoxAC2.Size = new System.Drawing.Size(87, 17);
            this.checkBoxAC2.TabIndex = 23;
            this.checkBoxAC2.Text = "AC Monitor 2";
            this.checkBoxAC2.UseVisualStyleBackColor = true;
            this.checkBoxAC2.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // checkBoxAC1
            // 
            this.checkBoxAC1.AutoSize = true;
            this.checkBoxAC1.Location = new System.Drawing.Point(19, 25);
            this.checkBoxAC1.Name = "checkBoxAC1";
            this.checkBoxAC1.Size = new System.Drawing.Size(87, 17);
            this.checkBoxAC1.TabIndex = 22;
            this.checkBoxAC1.Text = "AC Monitor 1";
            this.checkBoxAC1.UseVisualStyleBackColor = true;
            this.checkBoxAC1.CheckStateChanged += new System.EventHandler(this.update_sizes);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Column1";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Column2";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Column3";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML Files|*.xml";
            this.saveFileDialog1.OverwritePrompt = false;
            // 
            // comboBoxLog
            // 
            this.comboBoxLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLog.FormattingEnabled = true;
            this.comboBoxLog.Items.AddRange(new object[] {
            "PERIODIC LOG",
            "EVENT LOG"});
            this.comboBoxLog.Location = new System.Drawing.Point(7, 5);
            this.comboBoxLog.Name = "comboBoxLog";
            this.comboBoxLog.Size = new System.Drawing.Size(179, 28);
            this.comboBoxLog.TabIndex = 58;
            this.comboBoxLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxLog_SelectedIndexChanged);
            // 
            // btnDebugSend
            // 
            this.btnDebugSend.Location = new System.Drawing.Point(254, 5);
            this.btnDebugSend.Name = "btnDebugSend";
            this.btnDebugSend.Size = new System.Drawing.Size(81, 23);
            this.btnDebugSend.TabIndex = 59;
            this.btnDebugSend.Text = "Send";
            this.btnDebugSend.UseVisualStyleBackColor = true;
            this.btnDebugSend.Visible = false;
            this.btnDebugSend.Click += new System.EventHandler(this.btnDebugSend_Click);
            // 
            // txtDebug
            // 
            this.txtDebug.Location = new System.Drawing.Point(341, 8);
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.Size = new System.Drawing.Size(74, 20);
            this.txtDebug.TabIndex = 60;
            this.txtDebug.Text = "100";
            this.txtDebug.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(86, 406);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 82;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // EventLogging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.txtDebug);
            this.Controls.Add(this.btnDebugSend);
            this.Controls.Add(this.comboBoxLog);
            this.Controls.Add(this.tabControl1);
            this.Name = "EventLogging";
            this.Size = new System.Drawing.Size(927, 506);
            this.Load += new System.EventHandler(this.EventLogging_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.Label labelLogging4;
        private System.Windows.Forms.Label labelStorageKey;
        private System.Windows.Forms.Label labelLogging3;
        private System.Windows.Forms.Label labelRecordsPerPage;
        private System.Windows.Forms.Label labelTotalBytes;
        private System.Windows.Forms.Label labelLogging2;
        private System.Windows.Forms.Label labelLogging1;
        private System.Windows.Forms.Label labelStoredBytes;
        private System.Windows.Forms.CheckBox checkBoxAmbientTemp;
        private System.Windows.Forms.CheckBox checkBoxBatteryTemp;
        private System.Windows.Forms.CheckBox checkBoxBatteryCurrent;
        private System.Windows.Forms.CheckBox checkBoxLoadCurrent;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord10;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord9;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord8;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord7;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord6;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord5;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord4;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord3;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord2;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord1;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.CheckBox checkBox12VConverterStats;
        private System.Windows.Forms.CheckBox checkBoxRectifierStats;
        private System.Windows.Forms.CheckBox checkBoxAC2;
        private System.Windows.Forms.CheckBox checkBoxAC1;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.Label labelPeriodicLogIntervalUnits;
        private System.Windows.Forms.Button buttonIntervalWrite;
        private System.Windows.Forms.Label labelPeriodicLogInterval;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonEraseLog;
        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.TextBox textBoxLoad;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Windows.Forms.Button buttonExportLog;
        private System.Windows.Forms.Label labelMaxRecordsLabel;
        private System.Windows.Forms.Label labelMaxRecords;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label labelLogRecords;
        private System.Windows.Forms.RadioButton radioButtonReadLast;
        private System.Windows.Forms.RadioButton radioButtonReadAll;
        private System.Windows.Forms.Label labelLogRecordsFound;
        private System.Windows.Forms.Label labelRecords;
        private System.Windows.Forms.ComboBox comboBoxLog;
        private System.Windows.Forms.Panel panelHidePeriodic;
        private System.Windows.Forms.CheckBox checkBoxPeriodicLogEnable;
        private System.Windows.Forms.CheckBox checkBox60VConverterStats;
        private System.Windows.Forms.CheckBox checkBox48VConverterStats;
        private System.Windows.Forms.CheckBox checkBox24VConverterStats;
        private System.Windows.Forms.CheckBox checkBoxInverterStats;
        private System.Windows.Forms.CheckBox checkBoxAlarmWord11;
        private System.Windows.Forms.CheckBox checkBox_CustomVariables1to4;
        private System.Windows.Forms.CheckBox checkBox_CustomVariables13to16;
        private System.Windows.Forms.CheckBox checkBox_CustomVariables9to12;
        private System.Windows.Forms.CheckBox checkBox_CustomVariables5to8;
        private System.Windows.Forms.CheckBox checkBox_Renewables;
        private System.Windows.Forms.Button btnDebugSend;
        private System.Windows.Forms.TextBox txtDebug;
        private System.Windows.Forms.CheckBox checkBox_Hybrid;
        private System.Windows.Forms.CheckBox checkBox_HybridRenewables;
        private System.Windows.Forms.CheckBox checkBox_PhaseBal;
        private System.Windows.Forms.Button buttonCancel;
    }
}
