namespace AlteLio.CustomControls
{
    partial class RectifierLogging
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
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBoxRectifierLogging = new System.Windows.Forms.GroupBox();
            this.labelRectLog11 = new System.Windows.Forms.Label();
            this.linkLabelOpenLogFolder = new System.Windows.Forms.LinkLabel();
            this.linkLabelOpenLog = new System.Windows.Forms.LinkLabel();
            this.labelErrors = new System.Windows.Forms.Label();
            this.labelRectLog8 = new System.Windows.Forms.Label();
            this.buttonLogFile = new System.Windows.Forms.Button();
            this.labelLastSampleTime = new System.Windows.Forms.Label();
            this.labelRectLog5 = new System.Windows.Forms.Label();
            this.labelElapsedTime = new System.Windows.Forms.Label();
            this.labelRectLog4 = new System.Windows.Forms.Label();
            this.labelRecordsLogged = new System.Windows.Forms.Label();
            this.labelRectLog7 = new System.Windows.Forms.Label();
            this.labelRectifiersFound = new System.Windows.Forms.Label();
            this.labelRectLog6 = new System.Windows.Forms.Label();
            this.labelRectLog1 = new System.Windows.Forms.Label();
            this.textBoxLogFileName = new System.Windows.Forms.TextBox();
            this.checkBoxEnableTimeLimit = new System.Windows.Forms.CheckBox();
            this.labelRectLog10 = new System.Windows.Forms.Label();
            this.labelRectLog3 = new System.Windows.Forms.Label();
            this.textBoxLogTimeout = new System.Windows.Forms.TextBox();
            this.buttonStopLogging = new System.Windows.Forms.Button();
            this.labelRectLog9 = new System.Windows.Forms.Label();
            this.labelRectLog2 = new System.Windows.Forms.Label();
            this.textBoxLogPeriod = new System.Windows.Forms.TextBox();
            this.buttonStartLogging = new System.Windows.Forms.Button();
            this.groupBoxRectifierLogging.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            this.saveFileDialog1.OverwritePrompt = false;
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // groupBoxRectifierLogging
            // 
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog11);
            this.groupBoxRectifierLogging.Controls.Add(this.linkLabelOpenLogFolder);
            this.groupBoxRectifierLogging.Controls.Add(this.linkLabelOpenLog);
            this.groupBoxRectifierLogging.Controls.Add(this.labelErrors);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog8);
            this.groupBoxRectifierLogging.Controls.Add(this.buttonLogFile);
            this.groupBoxRectifierLogging.Controls.Add(this.labelLastSampleTime);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog5);
            this.groupBoxRectifierLogging.Controls.Add(this.labelElapsedTime);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog4);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRecordsLogged);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog7);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectifiersFound);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog6);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog1);
            this.groupBoxRectifierLogging.Controls.Add(this.textBoxLogFileName);
            this.groupBoxRectifierLogging.Controls.Add(this.checkBoxEnableTimeLimit);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog10);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog3);
            this.groupBoxRectifierLogging.Controls.Add(this.textBoxLogTimeout);
            this.groupBoxRectifierLogging.Controls.Add(this.buttonStopLogging);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog9);
            this.groupBoxRectifierLogging.Controls.Add(this.labelRectLog2);
            this.groupBoxRectifierLogging.Controls.Add(this.textBoxLogPeriod);
            this.groupBoxRectifierLogging.Controls.Add(this.buttonStartLogging);
            this.groupBoxRectifierLogging.Location = new System.Drawing.Point(3, 3);
            this.groupBoxRectifierLogging.Name = "groupBoxRectifierLogging";
            this.groupBoxRectifierLogging.Size = new System.Drawing.Size(512, 285);
            this.groupBoxRectifierLogging.TabIndex = 6;
            this.groupBoxRectifierLogging.TabStop = false;
            this.groupBoxRectifierLogging.Text = "Power Module Logging";
            this.groupBoxRectifierLogging.MouseHover += new System.EventHandler(this.groupBoxRectifierLogging_MouseHover);
            // 
            // labelRectLog11
            // 
            this.labelRectLog11.AutoSize = true;
            this.labelRectLog11.Location = new System.Drawing.Point(164, 143);
            this.labelRectLog11.Name = "labelRectLog11";
            this.labelRectLog11.Size = new System.Drawing.Size(49, 13);
            this.labelRectLog11.TabIndex = 55;
            this.labelRectLog11.Text = "Seconds";
            // 
            // linkLabelOpenLogFolder
            // 
            this.linkLabelOpenLogFolder.AutoSize = true;
            this.linkLabelOpenLogFolder.Location = new System.Drawing.Point(344, 172);
            this.linkLabelOpenLogFolder.Name = "linkLabelOpenLogFolder";
            this.linkLabelOpenLogFolder.Size = new System.Drawing.Size(86, 13);
            this.linkLabelOpenLogFolder.TabIndex = 54;
            this.linkLabelOpenLogFolder.TabStop = true;
            this.linkLabelOpenLogFolder.Text = "Open Log Folder";
            this.linkLabelOpenLogFolder.Visible = false;
            this.linkLabelOpenLogFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenLogFolder_LinkClicked);
            // 
            // linkLabelOpenLog
            // 
            this.linkLabelOpenLog.AutoSize = true;
            this.linkLabelOpenLog.Location = new System.Drawing.Point(344, 143);
            this.linkLabelOpenLog.Name = "linkLabelOpenLog";
            this.linkLabelOpenLog.Size = new System.Drawing.Size(54, 13);
            this.linkLabelOpenLog.TabIndex = 53;
            this.linkLabelOpenLog.TabStop = true;
            this.linkLabelOpenLog.Text = "Open Log";
            this.linkLabelOpenLog.Visible = false;
            this.linkLabelOpenLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenLog_LinkClicked);
            // 
            // labelErrors
            // 
            this.labelErrors.AutoSize = true;
            this.labelErrors.Location = new System.Drawing.Point(130, 203);
            this.labelErrors.Name = "labelErrors";
            this.labelErrors.Size = new System.Drawing.Size(13, 13);
            this.labelErrors.TabIndex = 50;
            this.labelErrors.Text = "0";
            // 
            // labelRectLog8
            // 
            this.labelRectLog8.AutoSize = true;
            this.labelRectLog8.Location = new System.Drawing.Point(19, 203);
            this.labelRectLog8.Name = "labelRectLog8";
            this.labelRectLog8.Size = new System.Drawing.Size(66, 13);
            this.labelRectLog8.TabIndex = 49;
            this.labelRectLog8.Text = "Read Errors:";
            // 
            // buttonLogFile
            // 
            this.buttonLogFile.Location = new System.Drawing.Point(467, 25);
            this.buttonLogFile.Name = "buttonLogFile";
            this.buttonLogFile.Size = new System.Drawing.Size(27, 20);
            this.buttonLogFile.TabIndex = 48;
            this.buttonLogFile.Text = "...";
            this.buttonLogFile.UseVisualStyleBackColor = true;
            this.buttonLogFile.Click += new System.EventHandler(this.buttonLogFile_Click);
            // 
            // labelLastSampleTime
            // 
            this.labelLastSampleTime.AutoSize = true;
            this.labelLastSampleTime.Location = new System.Drawing.Point(130, 143);
            this.labelLastSampleTime.Name = "labelLastSampleTime";
            this.labelLastSampleTime.Size = new System.Drawing.Size(28, 13);
            this.labelLastSampleTime.TabIndex = 47;
            this.labelLastSampleTime.Text = "0.00";
            // 
            // labelRectLog5
            // 
            this.labelRectLog5.AutoSize = true;
            this.labelRectLog5.Location = new System.Drawing.Point(19, 143);
            this.labelRectLog5.Name = "labelRectLog5";
            this.labelRectLog5.Size = new System.Drawing.Size(94, 13);
            this.labelRectLog5.TabIndex = 46;
            this.labelRectLog5.Text = "Last Sample Time:";
            // 
            // labelElapsedTime
            // 
            this.labelElapsedTime.AutoSize = true;
            this.labelElapsedTime.Location = new System.Drawing.Point(130, 124);
            this.labelElapsedTime.Name = "labelElapsedTime";
            this.labelElapsedTime.Size = new System.Drawing.Size(49, 13);
            this.labelElapsedTime.TabIndex = 43;
            this.labelElapsedTime.Text = "00:00:00";
            // 
            // labelRectLog4
            // 
            this.labelRectLog4.AutoSize = true;
            this.labelRectLog4.Location = new System.Drawing.Point(19, 124);
            this.labelRectLog4.Name = "labelRectLog4";
            this.labelRectLog4.Size = new System.Drawing.Size(74, 13);
            this.labelRectLog4.TabIndex = 42;
            this.labelRectLog4.Text = "Elapsed Time:";
            // 
            // labelRecordsLogged
            // 
            this.labelRecordsLogged.AutoSize = true;
            this.labelRecordsLogged.Location = new System.Drawing.Point(130, 183);
            this.labelRecordsLogged.Name = "labelRecordsLogged";
            this.labelRecordsLogged.Size = new System.Drawing.Size(13, 13);
            this.labelRecordsLogged.TabIndex = 41;
            this.labelRecordsLogged.Text = "0";
            // 
            // labelRectLog7
            // 
            this.labelRectLog7.AutoSize = true;
            this.labelRectLog7.Location = new System.Drawing.Point(19, 183);
            this.labelRectLog7.Name = "labelRectLog7";
            this.labelRectLog7.Size = new System.Drawing.Size(84, 13);
            this.labelRectLog7.TabIndex = 40;
            this.labelRectLog7.Text = "Records Added:";
            // 
            // labelRectifiersFound
            // 
            this.labelRectifiersFound.AutoSize = true;
            this.labelRectifiersFound.Location = new System.Drawing.Point(130, 163);
            this.labelRectifiersFound.Name = "labelRectifiersFound";
            this.labelRectifiersFound.Size = new System.Drawing.Size(13, 13);
            this.labelRectifiersFound.TabIndex = 39;
            this.labelRectifiersFound.Text = "0";
            // 
            // labelRectLog6
            // 
            this.labelRectLog6.AutoSize = true;
            this.labelRectLog6.Location = new System.Drawing.Point(19, 163);
            this.labelRectLog6.Name = "labelRectLog6";
            this.labelRectLog6.Size = new System.Drawing.Size(87, 13);
            this.labelRectLog6.TabIndex = 38;
            this.labelRectLog6.Text = "Rectifiers Found:";
            // 
            // labelRectLog1
            // 
            this.labelRectLog1.AutoSize = true;
            this.labelRectLog1.Location = new System.Drawing.Point(19, 28);
            this.labelRectLog1.Name = "labelRectLog1";
            this.labelRectLog1.Size = new System.Drawing.Size(47, 13);
            this.labelRectLog1.TabIndex = 37;
            this.labelRectLog1.Text = "Log File:";
            // 
            // textBoxLogFileName
            // 
            this.textBoxLogFileName.Location = new System.Drawing.Point(80, 25);
            this.textBoxLogFileName.Name = "textBoxLogFileName";
            this.textBoxLogFileName.Size = new System.Drawing.Size(385, 20);
            this.textBoxLogFileName.TabIndex = 36;
            // 
            // checkBoxEnableTimeLimit
            // 
            this.checkBoxEnableTimeLimit.AutoSize = true;
            this.checkBoxEnableTimeLimit.Location = new System.Drawing.Point(175, 80);
            this.checkBoxEnableTimeLimit.Name = "checkBoxEnableTimeLimit";
            this.checkBoxEnableTimeLimit.Size = new System.Drawing.Size(109, 17);
            this.checkBoxEnableTimeLimit.TabIndex = 35;
            this.checkBoxEnableTimeLimit.Text = "Enable Time Limit";
            this.checkBoxEnableTimeLimit.UseVisualStyleBackColor = true;
            this.checkBoxEnableTimeLimit.CheckedChanged += new System.EventHandler(this.checkBoxEnableTimeLimit_CheckedChanged);
            // 
            // labelRectLog10
            // 
            this.labelRectLog10.AutoSize = true;
            this.labelRectLog10.Location = new System.Drawing.Point(126, 80);
            this.labelRectLog10.Name = "labelRectLog10";
            this.labelRectLog10.Size = new System.Drawing.Size(44, 13);
            this.labelRectLog10.TabIndex = 34;
            this.labelRectLog10.Text = "Minutes";
            // 
            // labelRectLog3
            // 
            this.labelRectLog3.AutoSize = true;
            this.labelRectLog3.Location = new System.Drawing.Point(19, 80);
            this.labelRectLog3.Name = "labelRectLog3";
            this.labelRectLog3.Size = new System.Drawing.Size(46, 13);
            this.labelRectLog3.TabIndex = 33;
            this.labelRectLog3.Text = "Log For:";
            // 
            // textBoxLogTimeout
            // 
            this.textBoxLogTimeout.Enabled = false;
            this.textBoxLogTimeout.Location = new System.Drawing.Point(80, 77);
            this.textBoxLogTimeout.Name = "textBoxLogTimeout";
            this.textBoxLogTimeout.Size = new System.Drawing.Size(44, 20);
            this.textBoxLogTimeout.TabIndex = 32;
            this.textBoxLogTimeout.Text = "60";
            // 
            // buttonStopLogging
            // 
            this.buttonStopLogging.Enabled = false;
            this.buttonStopLogging.Location = new System.Drawing.Point(150, 240);
            this.buttonStopLogging.Name = "buttonStopLogging";
            this.buttonStopLogging.Size = new System.Drawing.Size(112, 23);
            this.buttonStopLogging.TabIndex = 31;
            this.buttonStopLogging.Text = "Stop Logging";
            this.buttonStopLogging.UseVisualStyleBackColor = true;
            this.buttonStopLogging.Click += new System.EventHandler(this.buttonStopLogging_Click);
            // 
            // labelRectLog9
            // 
            this.labelRectLog9.AutoSize = true;
            this.labelRectLog9.Location = new System.Drawing.Point(126, 54);
            this.labelRectLog9.Name = "labelRectLog9";
            this.labelRectLog9.Size = new System.Drawing.Size(49, 13);
            this.labelRectLog9.TabIndex = 30;
            this.labelRectLog9.Text = "Seconds";
            // 
            // labelRectLog2
            // 
            this.labelRectLog2.AutoSize = true;
            this.labelRectLog2.Location = new System.Drawing.Point(19, 54);
            this.labelRectLog2.Name = "labelRectLog2";
            this.labelRectLog2.Size = new System.Drawing.Size(58, 13);
            this.labelRectLog2.TabIndex = 29;
            this.labelRectLog2.Text = "Log Every:";
            // 
            // textBoxLogPeriod
            // 
            this.textBoxLogPeriod.Location = new System.Drawing.Point(80, 51);
            this.textBoxLogPeriod.Name = "textBoxLogPeriod";
            this.textBoxLogPeriod.Size = new System.Drawing.Size(44, 20);
            this.textBoxLogPeriod.TabIndex = 28;
            this.textBoxLogPeriod.Text = "30";
            // 
            // buttonStartLogging
            // 
            this.buttonStartLogging.Location = new System.Drawing.Point(22, 240);
            this.buttonStartLogging.Name = "buttonStartLogging";
            this.buttonStartLogging.Size = new System.Drawing.Size(112, 23);
            this.buttonStartLogging.TabIndex = 27;
            this.buttonStartLogging.Text = "Start Logging";
            this.buttonStartLogging.UseVisualStyleBackColor = true;
            this.buttonStartLogging.Click += new System.EventHandler(this.buttonStartLogging_Click);
            // 
            // RectifierLogging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxRectifierLogging);
            this.Name = "RectifierLogging";
            this.Size = new System.Drawing.Size(864, 501);
            this.groupBoxRectifierLogging.ResumeLayout(false);
            this.groupBoxRectifierLogging.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBoxRectifierLogging;
        private System.Windows.Forms.Label labelElapsedTime;
        private System.Windows.Forms.Label labelRectLog4;
        private System.Windows.Forms.Label labelRecordsLogged;
        private System.Windows.Forms.Label labelRectLog7;
        private System.Windows.Forms.Label labelRectifiersFound;
        private System.Windows.Forms.Label labelRectLog6;
        private System.Windows.Forms.Label labelRectLog1;
        private System.Windows.Forms.TextBox textBoxLogFileName;
        private System.Windows.Forms.CheckBox checkBoxEnableTimeLimit;
        private System.Windows.Forms.Label labelRectLog10;
        private System.Windows.Forms.Label labelRectLog3;
        private System.Windows.Forms.TextBox textBoxLogTimeout;
        private System.Windows.Forms.Button buttonStopLogging;
        private System.Windows.Forms.Label labelRectLog9;
        private System.Windows.Forms.Label labelRectLog2;
        private System.Windows.Forms.TextBox textBoxLogPeriod;
        private System.Windows.Forms.Button buttonStartLogging;
        private System.Windows.Forms.Label labelLastSampleTime;
        private System.Windows.Forms.Label labelRectLog5;
        private System.Windows.Forms.Button buttonLogFile;
        private System.Windows.Forms.Label labelErrors;
        private System.Windows.Forms.Label labelRectLog8;
        private System.Windows.Forms.LinkLabel linkLabelOpenLogFolder;
        private System.Windows.Forms.LinkLabel linkLabelOpenLog;
        private System.Windows.Forms.Label labelRectLog11;
    }
}
