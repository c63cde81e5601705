namespace AlteLio.CustomControls
{
    partial class RectifierMain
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
            this.labelRectifierAddress = new System.Windows.Forms.Label();
            this.groupBoxRectAlarmStatus = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshThisPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxRectifierStatus = new System.Windows.Forms.GroupBox();
            this.label_Unit9 = new System.Windows.Forms.Label();
            this.textBox_Value9 = new System.Windows.Forms.TextBox();
            this.label_Value9 = new System.Windows.Forms.Label();
            this.label_debug = new System.Windows.Forms.Label();
            this.textBox_debug = new System.Windows.Forms.TextBox();
            this.textBox_Value8 = new System.Windows.Forms.TextBox();
            this.label_Value8 = new System.Windows.Forms.Label();
            this.label_Unit8 = new System.Windows.Forms.Label();
            this.label_h_addr_volts_unit = new System.Windows.Forms.Label();
            this.label_v_addr_volts_unit = new System.Windows.Forms.Label();
            this.label_h_addr_volts = new System.Windows.Forms.Label();
            this.label_v_addr_volts = new System.Windows.Forms.Label();
            this.textBox_h_addr_volts = new System.Windows.Forms.TextBox();
            this.textBox_v_addr_volts = new System.Windows.Forms.TextBox();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.textBoxRectSV = new System.Windows.Forms.TextBox();
            this.textBoxRectSN = new System.Windows.Forms.TextBox();
            this.textBox_Value7 = new System.Windows.Forms.TextBox();
            this.textBox_Value6 = new System.Windows.Forms.TextBox();
            this.textBox_Value5 = new System.Windows.Forms.TextBox();
            this.textBox_Value4 = new System.Windows.Forms.TextBox();
            this.textBox_Value3 = new System.Windows.Forms.TextBox();
            this.textBox_Value2 = new System.Windows.Forms.TextBox();
            this.textBox_Value1 = new System.Windows.Forms.TextBox();
            this.label_Unit2 = new System.Windows.Forms.Label();
            this.label_Unit1 = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.buttonStartScanning = new System.Windows.Forms.Button();
            this.labelSV = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.textBoxRectifierAddress = new System.Windows.Forms.TextBox();
            this.label_Value7 = new System.Windows.Forms.Label();
            this.label_Unit7 = new System.Windows.Forms.Label();
            this.label_Value6 = new System.Windows.Forms.Label();
            this.label_Unit6 = new System.Windows.Forms.Label();
            this.label_Value5 = new System.Windows.Forms.Label();
            this.label_Unit5 = new System.Windows.Forms.Label();
            this.label_Value4 = new System.Windows.Forms.Label();
            this.label_Unit4 = new System.Windows.Forms.Label();
            this.label_Value3 = new System.Windows.Forms.Label();
            this.label_Unit3 = new System.Windows.Forms.Label();
            this.label_Value2 = new System.Windows.Forms.Label();
            this.label_Value1 = new System.Windows.Forms.Label();
            this.buttonSelectRect = new System.Windows.Forms.Button();
            this.comboBox_SBI_Select = new System.Windows.Forms.ComboBox();
            this.comboBoxShelfAddress = new System.Windows.Forms.ComboBox();
            this.textBoxDeviceNo = new System.Windows.Forms.TextBox();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBoxRectifierStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRectifierAddress
            // 
            this.labelRectifierAddress.AutoSize = true;
            this.labelRectifierAddress.Location = new System.Drawing.Point(3, 2);
            this.labelRectifierAddress.Name = "labelRectifierAddress";
            this.labelRectifierAddress.Size = new System.Drawing.Size(97, 15);
            this.labelRectifierAddress.TabIndex = 269;
            this.labelRectifierAddress.Text = "Device Address :";
            // 
            // groupBoxRectAlarmStatus
            // 
            this.groupBoxRectAlarmStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRectAlarmStatus.ContextMenuStrip = this.contextMenuStrip2;
            this.groupBoxRectAlarmStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxRectAlarmStatus.Location = new System.Drawing.Point(3, 351);
            this.groupBoxRectAlarmStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxRectAlarmStatus.Name = "groupBoxRectAlarmStatus";
            this.groupBoxRectAlarmStatus.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxRectAlarmStatus.Size = new System.Drawing.Size(399, 243);
            this.groupBoxRectAlarmStatus.TabIndex = 267;
            this.groupBoxRectAlarmStatus.TabStop = false;
            this.groupBoxRectAlarmStatus.MouseHover += new System.EventHandler(this.groupBoxRectifierStatus_MouseHover);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(171, 26);
            this.contextMenuStrip2.Click += new System.EventHandler(this.contextMenuStrip2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem1.Text = "Refresh This Panel";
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
            // groupBoxRectifierStatus
            // 
            this.groupBoxRectifierStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRectifierStatus.ContextMenuStrip = this.contextMenuStrip1;
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit9);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value9);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value9);
            this.groupBoxRectifierStatus.Controls.Add(this.label_debug);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_debug);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value8);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value8);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit8);
            this.groupBoxRectifierStatus.Controls.Add(this.label_h_addr_volts_unit);
            this.groupBoxRectifierStatus.Controls.Add(this.label_v_addr_volts_unit);
            this.groupBoxRectifierStatus.Controls.Add(this.label_h_addr_volts);
            this.groupBoxRectifierStatus.Controls.Add(this.label_v_addr_volts);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_h_addr_volts);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_v_addr_volts);
            this.groupBoxRectifierStatus.Controls.Add(this.textBoxDeviceName);
            this.groupBoxRectifierStatus.Controls.Add(this.textBoxRectSV);
            this.groupBoxRectifierStatus.Controls.Add(this.textBoxRectSN);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value7);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value6);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value5);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value4);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value3);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value2);
            this.groupBoxRectifierStatus.Controls.Add(this.textBox_Value1);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit2);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit1);
            this.groupBoxRectifierStatus.Controls.Add(this.labelDeviceName);
            this.groupBoxRectifierStatus.Controls.Add(this.buttonStartScanning);
            this.groupBoxRectifierStatus.Controls.Add(this.labelSV);
            this.groupBoxRectifierStatus.Controls.Add(this.labelSerial);
            this.groupBoxRectifierStatus.Controls.Add(this.textBoxRectifierAddress);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value7);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit7);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value6);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit6);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value5);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit5);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value4);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit4);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value3);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Unit3);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value2);
            this.groupBoxRectifierStatus.Controls.Add(this.label_Value1);
            this.groupBoxRectifierStatus.Location = new System.Drawing.Point(3, 51);
            this.groupBoxRectifierStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxRectifierStatus.Name = "groupBoxRectifierStatus";
            this.groupBoxRectifierStatus.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxRectifierStatus.Size = new System.Drawing.Size(399, 290);
            this.groupBoxRectifierStatus.TabIndex = 266;
            this.groupBoxRectifierStatus.TabStop = false;
            this.groupBoxRectifierStatus.MouseHover += new System.EventHandler(this.groupBoxRectifierStatus_MouseHover);
            // 
            // label_Unit9
            // 
            this.label_Unit9.AutoSize = true;
            this.label_Unit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit9.Location = new System.Drawing.Point(181, 269);
            this.label_Unit9.Name = "label_Unit9";
            this.label_Unit9.Size = new System.Drawing.Size(13, 13);
            this.label_Unit9.TabIndex = 289;
            this.label_Unit9.Text = "_";
            // 
            // textBox_Value9
            // 
            this.textBox_Value9.Enabled = false;
            this.textBox_Value9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value9.Location = new System.Drawing.Point(109, 266);
            this.textBox_Value9.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value9.Name = "textBox_Value9";
            this.textBox_Value9.ReadOnly = true;
            this.textBox_Value9.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value9.TabIndex = 288;
            // 
            // label_Value9
            // 
            this.label_Value9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value9.Location = new System.Drawing.Point(6, 270);
            this.label_Value9.Name = "label_Value9";
            this.label_Value9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label_Value9.Size = new System.Drawing.Size(105, 17);
            this.label_Value9.TabIndex = 287;
            this.label_Value9.Text = "MPP Mode :";
            this.label_Value9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_debug
            // 
            this.label_debug.AutoSize = true;
            this.label_debug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_debug.Location = new System.Drawing.Point(230, 133);
            this.label_debug.Name = "label_debug";
            this.label_debug.Size = new System.Drawing.Size(39, 13);
            this.label_debug.TabIndex = 286;
            this.label_debug.Text = "Debug";
            // 
            // textBox_debug
            // 
            this.textBox_debug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_debug.Location = new System.Drawing.Point(230, 150);
            this.textBox_debug.Multiline = true;
            this.textBox_debug.Name = "textBox_debug";
            this.textBox_debug.ReadOnly = true;
            this.textBox_debug.Size = new System.Drawing.Size(159, 127);
            this.textBox_debug.TabIndex = 285;
            // 
            // textBox_Value8
            // 
            this.textBox_Value8.Enabled = false;
            this.textBox_Value8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value8.Location = new System.Drawing.Point(109, 245);
            this.textBox_Value8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value8.Name = "textBox_Value8";
            this.textBox_Value8.ReadOnly = true;
            this.textBox_Value8.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value8.TabIndex = 282;
            // 
            // label_Value8
            // 
            this.label_Value8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value8.Location = new System.Drawing.Point(6, 248);
            this.label_Value8.Name = "label_Value8";
            this.label_Value8.Size = new System.Drawing.Size(105, 17);
            this.label_Value8.TabIndex = 284;
            this.label_Value8.Text = "Input Voltage :";
            this.label_Value8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit8
            // 
            this.label_Unit8.AutoSize = true;
            this.label_Unit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit8.Location = new System.Drawing.Point(181, 248);
            this.label_Unit8.Name = "label_Unit8";
            this.label_Unit8.Size = new System.Drawing.Size(14, 13);
            this.label_Unit8.TabIndex = 283;
            this.label_Unit8.Text = "V";
            // 
            // label_h_addr_volts_unit
            // 
            this.label_h_addr_volts_unit.AutoSize = true;
            this.label_h_addr_volts_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_h_addr_volts_unit.Location = new System.Drawing.Point(378, 91);
            this.label_h_addr_volts_unit.Name = "label_h_addr_volts_unit";
            this.label_h_addr_volts_unit.Size = new System.Drawing.Size(14, 13);
            this.label_h_addr_volts_unit.TabIndex = 281;
            this.label_h_addr_volts_unit.Text = "V";
            // 
            // label_v_addr_volts_unit
            // 
            this.label_v_addr_volts_unit.AutoSize = true;
            this.label_v_addr_volts_unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_v_addr_volts_unit.Location = new System.Drawing.Point(378, 69);
            this.label_v_addr_volts_unit.Name = "label_v_addr_volts_unit";
            this.label_v_addr_volts_unit.Size = new System.Drawing.Size(14, 13);
            this.label_v_addr_volts_unit.TabIndex = 280;
            this.label_v_addr_volts_unit.Text = "V";
            // 
            // label_h_addr_volts
            // 
            this.label_h_addr_volts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_h_addr_volts.AutoSize = true;
            this.label_h_addr_volts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_h_addr_volts.Location = new System.Drawing.Point(235, 90);
            this.label_h_addr_volts.Name = "label_h_addr_volts";
            this.label_h_addr_volts.Size = new System.Drawing.Size(72, 13);
            this.label_h_addr_volts.TabIndex = 277;
            this.label_h_addr_volts.Text = "H Addr Volts :";
            this.label_h_addr_volts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_v_addr_volts
            // 
            this.label_v_addr_volts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_v_addr_volts.AutoSize = true;
            this.label_v_addr_volts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_v_addr_volts.Location = new System.Drawing.Point(236, 69);
            this.label_v_addr_volts.Name = "label_v_addr_volts";
            this.label_v_addr_volts.Size = new System.Drawing.Size(71, 13);
            this.label_v_addr_volts.TabIndex = 276;
            this.label_v_addr_volts.Text = "V Addr Volts :";
            this.label_v_addr_volts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_h_addr_volts
            // 
            this.textBox_h_addr_volts.Enabled = false;
            this.textBox_h_addr_volts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_h_addr_volts.Location = new System.Drawing.Point(308, 88);
            this.textBox_h_addr_volts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_h_addr_volts.Name = "textBox_h_addr_volts";
            this.textBox_h_addr_volts.ReadOnly = true;
            this.textBox_h_addr_volts.Size = new System.Drawing.Size(66, 20);
            this.textBox_h_addr_volts.TabIndex = 275;
            // 
            // textBox_v_addr_volts
            // 
            this.textBox_v_addr_volts.Enabled = false;
            this.textBox_v_addr_volts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_v_addr_volts.Location = new System.Drawing.Point(308, 66);
            this.textBox_v_addr_volts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_v_addr_volts.Name = "textBox_v_addr_volts";
            this.textBox_v_addr_volts.ReadOnly = true;
            this.textBox_v_addr_volts.Size = new System.Drawing.Size(66, 20);
            this.textBox_v_addr_volts.TabIndex = 274;
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Enabled = false;
            this.textBoxDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDeviceName.Location = new System.Drawing.Point(114, 39);
            this.textBoxDeviceName.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.ReadOnly = true;
            this.textBoxDeviceName.Size = new System.Drawing.Size(155, 20);
            this.textBoxDeviceName.TabIndex = 263;
            // 
            // textBoxRectSV
            // 
            this.textBoxRectSV.Enabled = false;
            this.textBoxRectSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRectSV.Location = new System.Drawing.Point(109, 69);
            this.textBoxRectSV.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxRectSV.Name = "textBoxRectSV";
            this.textBoxRectSV.ReadOnly = true;
            this.textBoxRectSV.Size = new System.Drawing.Size(66, 20);
            this.textBoxRectSV.TabIndex = 57;
            this.textBoxRectSV.Text = "00.00";
            this.textBoxRectSV.DoubleClick += new System.EventHandler(this.textBoxRectSV_DoubleClick);
            // 
            // textBoxRectSN
            // 
            this.textBoxRectSN.Enabled = false;
            this.textBoxRectSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRectSN.Location = new System.Drawing.Point(114, 18);
            this.textBoxRectSN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBoxRectSN.Name = "textBoxRectSN";
            this.textBoxRectSN.ReadOnly = true;
            this.textBoxRectSN.Size = new System.Drawing.Size(155, 20);
            this.textBoxRectSN.TabIndex = 55;
            this.textBoxRectSN.Text = "0000000000";
            // 
            // textBox_Value7
            // 
            this.textBox_Value7.Enabled = false;
            this.textBox_Value7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value7.Location = new System.Drawing.Point(109, 223);
            this.textBox_Value7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value7.Name = "textBox_Value7";
            this.textBox_Value7.ReadOnly = true;
            this.textBox_Value7.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value7.TabIndex = 52;
            // 
            // textBox_Value6
            // 
            this.textBox_Value6.Enabled = false;
            this.textBox_Value6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value6.Location = new System.Drawing.Point(109, 201);
            this.textBox_Value6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value6.Name = "textBox_Value6";
            this.textBox_Value6.ReadOnly = true;
            this.textBox_Value6.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value6.TabIndex = 48;
            // 
            // textBox_Value5
            // 
            this.textBox_Value5.Enabled = false;
            this.textBox_Value5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value5.Location = new System.Drawing.Point(109, 179);
            this.textBox_Value5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value5.Name = "textBox_Value5";
            this.textBox_Value5.ReadOnly = true;
            this.textBox_Value5.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value5.TabIndex = 44;
            // 
            // textBox_Value4
            // 
            this.textBox_Value4.Enabled = false;
            this.textBox_Value4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value4.Location = new System.Drawing.Point(109, 157);
            this.textBox_Value4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value4.Name = "textBox_Value4";
            this.textBox_Value4.ReadOnly = true;
            this.textBox_Value4.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value4.TabIndex = 40;
            // 
            // textBox_Value3
            // 
            this.textBox_Value3.Enabled = false;
            this.textBox_Value3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value3.Location = new System.Drawing.Point(109, 135);
            this.textBox_Value3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value3.Name = "textBox_Value3";
            this.textBox_Value3.ReadOnly = true;
            this.textBox_Value3.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value3.TabIndex = 36;
            // 
            // textBox_Value2
            // 
            this.textBox_Value2.Enabled = false;
            this.textBox_Value2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value2.Location = new System.Drawing.Point(109, 113);
            this.textBox_Value2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value2.Name = "textBox_Value2";
            this.textBox_Value2.ReadOnly = true;
            this.textBox_Value2.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value2.TabIndex = 32;
            // 
            // textBox_Value1
            // 
            this.textBox_Value1.Enabled = false;
            this.textBox_Value1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value1.Location = new System.Drawing.Point(109, 91);
            this.textBox_Value1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Value1.Name = "textBox_Value1";
            this.textBox_Value1.ReadOnly = true;
            this.textBox_Value1.Size = new System.Drawing.Size(66, 20);
            this.textBox_Value1.TabIndex = 28;
            // 
            // label_Unit2
            // 
            this.label_Unit2.AutoSize = true;
            this.label_Unit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit2.Location = new System.Drawing.Point(179, 118);
            this.label_Unit2.Name = "label_Unit2";
            this.label_Unit2.Size = new System.Drawing.Size(31, 13);
            this.label_Unit2.TabIndex = 273;
            this.label_Unit2.Text = "RPM";
            // 
            // label_Unit1
            // 
            this.label_Unit1.AutoSize = true;
            this.label_Unit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit1.Location = new System.Drawing.Point(179, 96);
            this.label_Unit1.Name = "label_Unit1";
            this.label_Unit1.Size = new System.Drawing.Size(31, 13);
            this.label_Unit1.TabIndex = 272;
            this.label_Unit1.Text = "RPM";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.Location = new System.Drawing.Point(35, 42);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(78, 13);
            this.labelDeviceName.TabIndex = 264;
            this.labelDeviceName.Text = "Device Name :";
            this.labelDeviceName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonStartScanning
            // 
            this.buttonStartScanning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStartScanning.Location = new System.Drawing.Point(278, 19);
            this.buttonStartScanning.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonStartScanning.Name = "buttonStartScanning";
            this.buttonStartScanning.Size = new System.Drawing.Size(114, 24);
            this.buttonStartScanning.TabIndex = 262;
            this.buttonStartScanning.Text = "Start Scanning";
            this.buttonStartScanning.UseVisualStyleBackColor = true;
            this.buttonStartScanning.Click += new System.EventHandler(this.buttonStartScanning_Click);
            this.buttonStartScanning.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonStartScanning_KeyPress);
            // 
            // labelSV
            // 
            this.labelSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSV.Location = new System.Drawing.Point(6, 73);
            this.labelSV.Name = "labelSV";
            this.labelSV.Size = new System.Drawing.Size(105, 17);
            this.labelSV.TabIndex = 58;
            this.labelSV.Text = "Firmware :";
            this.labelSV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSV.DoubleClick += new System.EventHandler(this.labelSV_DoubleClick);
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSerial.Location = new System.Drawing.Point(34, 22);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new System.Drawing.Size(79, 13);
            this.labelSerial.TabIndex = 56;
            this.labelSerial.Text = "Serial Number :";
            this.labelSerial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRectifierAddress
            // 
            this.textBoxRectifierAddress.Enabled = false;
            this.textBoxRectifierAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRectifierAddress.Location = new System.Drawing.Point(6, 18);
            this.textBoxRectifierAddress.Name = "textBoxRectifierAddress";
            this.textBoxRectifierAddress.Size = new System.Drawing.Size(22, 24);
            this.textBoxRectifierAddress.TabIndex = 271;
            this.textBoxRectifierAddress.Text = "64";
            this.textBoxRectifierAddress.Visible = false;
            // 
            // label_Value7
            // 
            this.label_Value7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value7.Location = new System.Drawing.Point(6, 226);
            this.label_Value7.Name = "label_Value7";
            this.label_Value7.Size = new System.Drawing.Size(105, 17);
            this.label_Value7.TabIndex = 54;
            this.label_Value7.Text = "Output Voltage :";
            this.label_Value7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit7
            // 
            this.label_Unit7.AutoSize = true;
            this.label_Unit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit7.Location = new System.Drawing.Point(181, 226);
            this.label_Unit7.Name = "label_Unit7";
            this.label_Unit7.Size = new System.Drawing.Size(14, 13);
            this.label_Unit7.TabIndex = 53;
            this.label_Unit7.Text = "V";
            // 
            // label_Value6
            // 
            this.label_Value6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value6.Location = new System.Drawing.Point(6, 205);
            this.label_Value6.Name = "label_Value6";
            this.label_Value6.Size = new System.Drawing.Size(105, 17);
            this.label_Value6.TabIndex = 50;
            this.label_Value6.Text = "Temperature 2 :";
            this.label_Value6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit6
            // 
            this.label_Unit6.AutoSize = true;
            this.label_Unit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit6.Location = new System.Drawing.Point(178, 205);
            this.label_Unit6.Name = "label_Unit6";
            this.label_Unit6.Size = new System.Drawing.Size(18, 13);
            this.label_Unit6.TabIndex = 49;
            this.label_Unit6.Text = "°C";
            // 
            // label_Value5
            // 
            this.label_Value5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value5.Location = new System.Drawing.Point(6, 182);
            this.label_Value5.Name = "label_Value5";
            this.label_Value5.Size = new System.Drawing.Size(105, 17);
            this.label_Value5.TabIndex = 46;
            this.label_Value5.Text = "Temperature 1 :";
            this.label_Value5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit5
            // 
            this.label_Unit5.AutoSize = true;
            this.label_Unit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit5.Location = new System.Drawing.Point(177, 183);
            this.label_Unit5.Name = "label_Unit5";
            this.label_Unit5.Size = new System.Drawing.Size(18, 13);
            this.label_Unit5.TabIndex = 45;
            this.label_Unit5.Text = "°C";
            // 
            // label_Value4
            // 
            this.label_Value4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value4.Location = new System.Drawing.Point(6, 160);
            this.label_Value4.Name = "label_Value4";
            this.label_Value4.Size = new System.Drawing.Size(105, 17);
            this.label_Value4.TabIndex = 42;
            this.label_Value4.Text = "Load Share  :";
            this.label_Value4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit4
            // 
            this.label_Unit4.AutoSize = true;
            this.label_Unit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit4.Location = new System.Drawing.Point(180, 162);
            this.label_Unit4.Name = "label_Unit4";
            this.label_Unit4.Size = new System.Drawing.Size(14, 13);
            this.label_Unit4.TabIndex = 41;
            this.label_Unit4.Text = "A";
            // 
            // label_Value3
            // 
            this.label_Value3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value3.Location = new System.Drawing.Point(6, 139);
            this.label_Value3.Name = "label_Value3";
            this.label_Value3.Size = new System.Drawing.Size(105, 17);
            this.label_Value3.TabIndex = 38;
            this.label_Value3.Text = "Output Current :";
            this.label_Value3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit3
            // 
            this.label_Unit3.AutoSize = true;
            this.label_Unit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Unit3.Location = new System.Drawing.Point(180, 140);
            this.label_Unit3.Name = "label_Unit3";
            this.label_Unit3.Size = new System.Drawing.Size(14, 13);
            this.label_Unit3.TabIndex = 37;
            this.label_Unit3.Text = "A";
            // 
            // label_Value2
            // 
            this.label_Value2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value2.Location = new System.Drawing.Point(6, 117);
            this.label_Value2.Name = "label_Value2";
            this.label_Value2.Size = new System.Drawing.Size(105, 17);
            this.label_Value2.TabIndex = 34;
            this.label_Value2.Text = "Fan Speed 2 :";
            this.label_Value2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Value1
            // 
            this.label_Value1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Value1.Location = new System.Drawing.Point(6, 95);
            this.label_Value1.Name = "label_Value1";
            this.label_Value1.Size = new System.Drawing.Size(105, 17);
            this.label_Value1.TabIndex = 30;
            this.label_Value1.Text = "Fan Speed 1 :";
            this.label_Value1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonSelectRect
            // 
            this.buttonSelectRect.Location = new System.Drawing.Point(281, 19);
            this.buttonSelectRect.Name = "buttonSelectRect";
            this.buttonSelectRect.Size = new System.Drawing.Size(114, 23);
            this.buttonSelectRect.TabIndex = 270;
            this.buttonSelectRect.Text = "Select Device";
            this.buttonSelectRect.UseVisualStyleBackColor = true;
            this.buttonSelectRect.Click += new System.EventHandler(this.buttonSelectRect_Click);
            // 
            // comboBox_SBI_Select
            // 
            this.comboBox_SBI_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBI_Select.FormattingEnabled = true;
            this.comboBox_SBI_Select.Items.AddRange(new object[] {
            "BUS 1",
            "BUS 2"});
            this.comboBox_SBI_Select.Location = new System.Drawing.Point(6, 20);
            this.comboBox_SBI_Select.Name = "comboBox_SBI_Select";
            this.comboBox_SBI_Select.Size = new System.Drawing.Size(76, 23);
            this.comboBox_SBI_Select.TabIndex = 272;
            // 
            // comboBoxShelfAddress
            // 
            this.comboBoxShelfAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShelfAddress.FormattingEnabled = true;
            this.comboBoxShelfAddress.Items.AddRange(new object[] {
            "SHELF 1",
            "SHELF 2",
            "SHELF 3",
            "SHELF 4",
            "SHELF 5",
            "SHELF 6",
            "SHELF 7",
            "SHELF 8"});
            this.comboBoxShelfAddress.Location = new System.Drawing.Point(96, 19);
            this.comboBoxShelfAddress.Name = "comboBoxShelfAddress";
            this.comboBoxShelfAddress.Size = new System.Drawing.Size(98, 23);
            this.comboBoxShelfAddress.TabIndex = 273;
            // 
            // textBoxDeviceNo
            // 
            this.textBoxDeviceNo.Enabled = false;
            this.textBoxDeviceNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDeviceNo.Location = new System.Drawing.Point(206, 19);
            this.textBoxDeviceNo.Name = "textBoxDeviceNo";
            this.textBoxDeviceNo.Size = new System.Drawing.Size(66, 24);
            this.textBoxDeviceNo.TabIndex = 274;
            this.textBoxDeviceNo.Text = "1";
            // 
            // RectifierMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSelectRect);
            this.Controls.Add(this.textBoxDeviceNo);
            this.Controls.Add(this.labelRectifierAddress);
            this.Controls.Add(this.groupBoxRectifierStatus);
            this.Controls.Add(this.comboBox_SBI_Select);
            this.Controls.Add(this.comboBoxShelfAddress);
            this.Controls.Add(this.groupBoxRectAlarmStatus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RectifierMain";
            this.Size = new System.Drawing.Size(405, 599);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBoxRectifierStatus.ResumeLayout(false);
            this.groupBoxRectifierStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelRectifierAddress;
        private System.Windows.Forms.GroupBox groupBoxRectAlarmStatus;
        private System.Windows.Forms.GroupBox groupBoxRectifierStatus;
        private System.Windows.Forms.Button buttonStartScanning;
        private System.Windows.Forms.Label labelSV;
        private System.Windows.Forms.TextBox textBoxRectSV;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.TextBox textBoxRectSN;
        private System.Windows.Forms.Label label_Value7;
        private System.Windows.Forms.Label label_Unit7;
        private System.Windows.Forms.TextBox textBox_Value7;
        private System.Windows.Forms.Label label_Value6;
        private System.Windows.Forms.Label label_Unit6;
        private System.Windows.Forms.TextBox textBox_Value6;
        private System.Windows.Forms.Label label_Value5;
        private System.Windows.Forms.Label label_Unit5;
        private System.Windows.Forms.TextBox textBox_Value5;
        private System.Windows.Forms.Label label_Value4;
        private System.Windows.Forms.Label label_Unit4;
        private System.Windows.Forms.TextBox textBox_Value4;
        private System.Windows.Forms.Label label_Value3;
        private System.Windows.Forms.Label label_Unit3;
        private System.Windows.Forms.TextBox textBox_Value3;
        private System.Windows.Forms.Label label_Value2;
        private System.Windows.Forms.TextBox textBox_Value2;
        private System.Windows.Forms.Label label_Value1;
        private System.Windows.Forms.TextBox textBox_Value1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem refreshThisPanelToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button buttonSelectRect;
        private System.Windows.Forms.ComboBox comboBox_SBI_Select;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.ComboBox comboBoxShelfAddress;
        private System.Windows.Forms.TextBox textBoxDeviceNo;
        private System.Windows.Forms.Label label_Unit2;
        private System.Windows.Forms.Label label_Unit1;
        private System.Windows.Forms.TextBox textBoxRectifierAddress;
        private System.Windows.Forms.TextBox textBox_v_addr_volts;
        private System.Windows.Forms.TextBox textBox_h_addr_volts;
        private System.Windows.Forms.Label label_h_addr_volts;
        private System.Windows.Forms.Label label_v_addr_volts;
        private System.Windows.Forms.TextBox textBox_Value8;
        private System.Windows.Forms.Label label_Value8;
        private System.Windows.Forms.Label label_Unit8;
        private System.Windows.Forms.Label label_h_addr_volts_unit;
        private System.Windows.Forms.Label label_v_addr_volts_unit;
        private System.Windows.Forms.Label label_debug;
        private System.Windows.Forms.TextBox textBox_debug;
        private System.Windows.Forms.Label label_Unit9;
        private System.Windows.Forms.TextBox textBox_Value9;
        private System.Windows.Forms.Label label_Value9;
    }
}
