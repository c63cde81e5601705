using System;
using System.Drawing;
using System.Windows.Forms;
namespace AlteLio.CustomControls
{
	public partial class WindModuleProfileEditor : System.Windows.Forms.UserControl
	{
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpWindProfile;
		private System.Windows.Forms.Label lblP0_volt_unit;
		private System.Windows.Forms.TextBox txtP0_watts;
		private System.Windows.Forms.Label lblPowerColumn;
		private System.Windows.Forms.Label lblP0_num;
		private System.Windows.Forms.TextBox txtP0_volts;
		private System.Windows.Forms.Label lblP1_num;
		private System.Windows.Forms.Label lblVoltageColumn;
		private System.Windows.Forms.TextBox txtP1_volts;
		private System.Windows.Forms.Label lblP0_watt_unit;
		private System.Windows.Forms.Label lblP1_volt_unit;
		private System.Windows.Forms.Label lblP6_watt_unit;
		private System.Windows.Forms.TextBox txtP6_watts;
		private System.Windows.Forms.Label lblP6_volt_unit;
		private System.Windows.Forms.Label lblP6_num;
		private System.Windows.Forms.TextBox txtP6_volts;
		private System.Windows.Forms.Label lblP5_watt_unit;
		private System.Windows.Forms.TextBox txtP5_watts;
		private System.Windows.Forms.Label lblP5_volt_unit;
		private System.Windows.Forms.Label lblP5_num;
		private System.Windows.Forms.TextBox txtP5_volts;
		private System.Windows.Forms.Label lblP4_watt_unit;
		private System.Windows.Forms.TextBox txtP4_watts;
		private System.Windows.Forms.Label lblP4_volt_unit;
		private System.Windows.Forms.Label lblP4_num;
		private System.Windows.Forms.TextBox txtP4_volts;
		private System.Windows.Forms.Label lblP3_watt_unit;
		private System.Windows.Forms.TextBox txtP3_watts;
		private System.Windows.Forms.Label lblP3_volt_unit;
		private System.Windows.Forms.Label lblP3_num;
		private System.Windows.Forms.TextBox txtP3_volts;
		private System.Windows.Forms.Label lblP2_watt_unit;
		private System.Windows.Forms.TextBox txtP2_watts;
		private System.Windows.Forms.Label lblP2_volt_unit;
		private System.Windows.Forms.Label lblP2_num;
		private System.Windows.Forms.TextBox txtP2_volts;
		private System.Windows.Forms.Label lblP1_watt_unit;
		private System.Windows.Forms.TextBox txtP1_watts;
		private System.Windows.Forms.Button btnWriteOne;
		private System.Windows.Forms.Label lblWriteProgress;
		private System.Windows.Forms.ProgressBar prgWriteProgress;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.grpWindProfile = new System.Windows.Forms.GroupBox();
			this.checkWindVersionNew = new System.Windows.Forms.CheckBox();
			this.lbl_pr2_dec = new System.Windows.Forms.Label();
			this.lbl_pr2_dec_unit = new System.Windows.Forms.Label();
			this.txt_pr2_dec = new System.Windows.Forms.TextBox();
			this.lbl_pr1_inc = new System.Windows.Forms.Label();
			this.lbl_pr1_inc_unit = new System.Windows.Forms.Label();
			this.txt_pr1_inc = new System.Windows.Forms.TextBox();
			this.btnBroadcast = new System.Windows.Forms.Button();
			this.btnReadOne = new System.Windows.Forms.Button();
			this.lblWriteProgress = new System.Windows.Forms.Label();
			this.prgWriteProgress = new System.Windows.Forms.ProgressBar();
			this.btnWriteOne = new System.Windows.Forms.Button();
			this.lblP6_watt_unit = new System.Windows.Forms.Label();
			this.txtP6_watts = new System.Windows.Forms.TextBox();
			this.lblP6_volt_unit = new System.Windows.Forms.Label();
			this.lblP6_num = new System.Windows.Forms.Label();
			this.txtP6_volts = new System.Windows.Forms.TextBox();
			this.lblP5_watt_unit = new System.Windows.Forms.Label();
			this.txtP5_watts = new System.Windows.Forms.TextBox();
			this.lblP5_volt_unit = new System.Windows.Forms.Label();
			this.lblP5_num = new System.Windows.Forms.Label();
			this.txtP5_volts = new System.Windows.Forms.TextBox();
			this.lblP4_watt_unit = new System.Windows.Forms.Label();
			this.txtP4_watts = new System.Windows.Forms.TextBox();
			this.lblP4_volt_unit = new System.Windows.Forms.Label();
			this.lblP4_num = new System.Windows.Forms.Label();
			this.txtP4_volts = new System.Windows.Forms.TextBox();
			this.lblP3_watt_unit = new System.Windows.Forms.Label();
			this.txtP3_watts = new System.Windows.Forms.TextBox();
			this.lblP3_volt_unit = new System.Windows.Forms.Label();
			this.lblP3_num = new System.Windows.Forms.Label();
			this.txtP3_volts = new System.Windows.Forms.TextBox();
			this.lblP2_watt_unit = new System.Windows.Forms.Label();
			this.txtP2_watts = new System.Windows.Forms.TextBox();
			this.lblP2_volt_unit = new System.Windows.Forms.Label();
			this.lblP2_num = new System.Windows.Forms.Label();
			this.txtP2_volts = new System.Windows.Forms.TextBox();
			this.lblP1_watt_unit = new System.Windows.Forms.Label();
			this.txtP1_watts = new System.Windows.Forms.TextBox();
			this.lblP1_volt_unit = new System.Windows.Forms.Label();
			this.lblP0_watt_unit = new System.Windows.Forms.Label();
			this.lblP0_volt_unit = new System.Windows.Forms.Label();
			this.txtP0_watts = new System.Windows.Forms.TextBox();
			this.lblPowerColumn = new System.Windows.Forms.Label();
			this.lblP0_num = new System.Windows.Forms.Label();
			this.txtP0_volts = new System.Windows.Forms.TextBox();
			this.lblP1_num = new System.Windows.Forms.Label();
			this.lblVoltageColumn = new System.Windows.Forms.Label();
			this.txtP1_volts = new System.Windows.Forms.TextBox();
			this.grpWindProfile.SuspendLayout();
			this.SuspendLayout();
			//
			//grpWindProfile
			//
			this.grpWindProfile.Controls.Add(this.checkWindVersionNew);
			this.grpWindProfile.Controls.Add(this.lbl_pr2_dec);
			this.grpWindProfile.Controls.Add(this.lbl_pr2_dec_unit);
			this.grpWindProfile.Controls.Add(this.txt_pr2_dec);
			this.grpWindProfile.Controls.Add(this.lbl_pr1_inc);
			this.grpWindProfile.Controls.Add(this.lbl_pr1_inc_unit);
			this.grpWindProfile.Controls.Add(this.txt_pr1_inc);
			this.grpWindProfile.Controls.Add(this.btnBroadcast);
			this.grpWindProfile.Controls.Add(this.btnReadOne);
			this.grpWindProfile.Controls.Add(this.lblWriteProgress);
			this.grpWindProfile.Controls.Add(this.prgWriteProgress);
			this.grpWindProfile.Controls.Add(this.btnWriteOne);
			this.grpWindProfile.Controls.Add(this.lblP6_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP6_watts);
			this.grpWindProfile.Controls.Add(this.lblP6_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP6_num);
			this.grpWindProfile.Controls.Add(this.txtP6_volts);
			this.grpWindProfile.Controls.Add(this.lblP5_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP5_watts);
			this.grpWindProfile.Controls.Add(this.lblP5_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP5_num);
			this.grpWindProfile.Controls.Add(this.txtP5_volts);
			this.grpWindProfile.Controls.Add(this.lblP4_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP4_watts);
			this.grpWindProfile.Controls.Add(this.lblP4_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP4_num);
			this.grpWindProfile.Controls.Add(this.txtP4_volts);
			this.grpWindProfile.Controls.Add(this.lblP3_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP3_watts);
			this.grpWindProfile.Controls.Add(this.lblP3_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP3_num);
			this.grpWindProfile.Controls.Add(this.txtP3_volts);
			this.grpWindProfile.Controls.Add(this.lblP2_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP2_watts);
			this.grpWindProfile.Controls.Add(this.lblP2_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP2_num);
			this.grpWindProfile.Controls.Add(this.txtP2_volts);
			this.grpWindProfile.Controls.Add(this.lblP1_watt_unit);
			this.grpWindProfile.Controls.Add(this.txtP1_watts);
			this.grpWindProfile.Controls.Add(this.lblP1_volt_unit);
			this.grpWindProfile.Controls.Add(this.lblP0_watt_unit);
			this.grpWindProfile.Controls.Add(this.lblP0_volt_unit);
			this.grpWindProfile.Controls.Add(this.txtP0_watts);
			this.grpWindProfile.Controls.Add(this.lblPowerColumn);
			this.grpWindProfile.Controls.Add(this.lblP0_num);
			this.grpWindProfile.Controls.Add(this.txtP0_volts);
			this.grpWindProfile.Controls.Add(this.lblP1_num);
			this.grpWindProfile.Controls.Add(this.lblVoltageColumn);
			this.grpWindProfile.Controls.Add(this.txtP1_volts);
			this.grpWindProfile.Location = new System.Drawing.Point(10, 5);
			this.grpWindProfile.Name = "grpWindProfile";
			this.grpWindProfile.Size = new System.Drawing.Size(217, 366);
			this.grpWindProfile.TabIndex = 0;
			this.grpWindProfile.TabStop = false;
			this.grpWindProfile.Text = "Wind Converter Profile";
			//
			//checkWindVersionNew
			//
			this.checkWindVersionNew.AutoSize = true;
			this.checkWindVersionNew.Checked = true;
			this.checkWindVersionNew.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkWindVersionNew.Location = new System.Drawing.Point(9, 232);
			this.checkWindVersionNew.Name = "checkWindVersionNew";
			this.checkWindVersionNew.Size = new System.Drawing.Size(184, 17);
			this.checkWindVersionNew.TabIndex = 48;
			this.checkWindVersionNew.Text = "Wind Converter Firmware > 00.20";
			this.checkWindVersionNew.UseVisualStyleBackColor = true;
			this.checkWindVersionNew.CheckedChanged += new System.EventHandler(this.checkWindVersionNew_CheckedChanged);
			//
			//lbl_pr2_dec
			//
			this.lbl_pr2_dec.AutoSize = true;
			this.lbl_pr2_dec.Location = new System.Drawing.Point(6, 213);
			this.lbl_pr2_dec.Name = "lbl_pr2_dec";
			this.lbl_pr2_dec.Size = new System.Drawing.Size(94, 13);
			this.lbl_pr2_dec.TabIndex = 47;
			this.lbl_pr2_dec.Text = "Decrementing rate";
			this.lbl_pr2_dec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbl_pr2_dec_unit
			//
			this.lbl_pr2_dec_unit.AutoSize = true;
			this.lbl_pr2_dec_unit.Location = new System.Drawing.Point(164, 213);
			this.lbl_pr2_dec_unit.Name = "lbl_pr2_dec_unit";
			this.lbl_pr2_dec_unit.Size = new System.Drawing.Size(28, 13);
			this.lbl_pr2_dec_unit.TabIndex = 46;
			this.lbl_pr2_dec_unit.Text = "W/s";
			//
			//txt_pr2_dec
			//
			this.txt_pr2_dec.Location = new System.Drawing.Point(120, 210);
			this.txt_pr2_dec.Name = "txt_pr2_dec";
			this.txt_pr2_dec.Size = new System.Drawing.Size(43, 20);
			this.txt_pr2_dec.TabIndex = 45;
			this.txt_pr2_dec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lbl_pr1_inc
			//
			this.lbl_pr1_inc.AutoSize = true;
			this.lbl_pr1_inc.Location = new System.Drawing.Point(6, 192);
			this.lbl_pr1_inc.Name = "lbl_pr1_inc";
			this.lbl_pr1_inc.Size = new System.Drawing.Size(89, 13);
			this.lbl_pr1_inc.TabIndex = 44;
			this.lbl_pr1_inc.Text = "Incrementing rate";
			this.lbl_pr1_inc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lbl_pr1_inc_unit
			//
			this.lbl_pr1_inc_unit.AutoSize = true;
			this.lbl_pr1_inc_unit.Location = new System.Drawing.Point(164, 192);
			this.lbl_pr1_inc_unit.Name = "lbl_pr1_inc_unit";
			this.lbl_pr1_inc_unit.Size = new System.Drawing.Size(28, 13);
			this.lbl_pr1_inc_unit.TabIndex = 43;
			this.lbl_pr1_inc_unit.Text = "W/s";
			//
			//txt_pr1_inc
			//
			this.txt_pr1_inc.Location = new System.Drawing.Point(120, 189);
			this.txt_pr1_inc.Name = "txt_pr1_inc";
			this.txt_pr1_inc.Size = new System.Drawing.Size(43, 20);
			this.txt_pr1_inc.TabIndex = 42;
			this.txt_pr1_inc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//btnBroadcast
			//
			this.btnBroadcast.Location = new System.Drawing.Point(110, 334);
			this.btnBroadcast.Name = "btnBroadcast";
			this.btnBroadcast.Size = new System.Drawing.Size(98, 23);
			this.btnBroadcast.TabIndex = 41;
			this.btnBroadcast.Text = "Broadcast Write";
			this.btnBroadcast.UseVisualStyleBackColor = true;
			this.btnBroadcast.Click += new System.EventHandler(this.btnBroadcast_Click);
			//
			//btnReadOne
			//
			this.btnReadOne.Location = new System.Drawing.Point(9, 297);
			this.btnReadOne.Name = "btnReadOne";
			this.btnReadOne.Size = new System.Drawing.Size(98, 36);
			this.btnReadOne.TabIndex = 40;
			this.btnReadOne.Text = "Read from Selected Module";
			this.btnReadOne.UseVisualStyleBackColor = true;
			this.btnReadOne.Click += new System.EventHandler(this.btnReadOne_Click);
			//
			//lblWriteProgress
			//
			this.lblWriteProgress.Location = new System.Drawing.Point(9, 255);
			this.lblWriteProgress.Name = "lblWriteProgress";
			this.lblWriteProgress.Size = new System.Drawing.Size(199, 16);
			this.lblWriteProgress.TabIndex = 39;
			//
			//prgWriteProgress
			//
			this.prgWriteProgress.Location = new System.Drawing.Point(9, 274);
			this.prgWriteProgress.Name = "prgWriteProgress";
			this.prgWriteProgress.Size = new System.Drawing.Size(199, 17);
			this.prgWriteProgress.TabIndex = 38;
			//
			//btnWriteOne
			//
			this.btnWriteOne.Location = new System.Drawing.Point(110, 297);
			this.btnWriteOne.Name = "btnWriteOne";
			this.btnWriteOne.Size = new System.Drawing.Size(98, 36);
			this.btnWriteOne.TabIndex = 37;
			this.btnWriteOne.Text = "Write to Selected Module";
			this.btnWriteOne.UseVisualStyleBackColor = true;
			this.btnWriteOne.Click += new System.EventHandler(this.btnWriteOne_Click);
			//
			//lblP6_watt_unit
			//
			this.lblP6_watt_unit.AutoSize = true;
			this.lblP6_watt_unit.Location = new System.Drawing.Point(164, 173);
			this.lblP6_watt_unit.Name = "lblP6_watt_unit";
			this.lblP6_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP6_watt_unit.TabIndex = 36;
			this.lblP6_watt_unit.Text = "W";
			//
			//txtP6_watts
			//
			this.txtP6_watts.Location = new System.Drawing.Point(120, 168);
			this.txtP6_watts.Name = "txtP6_watts";
			this.txtP6_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP6_watts.TabIndex = 35;
			this.txtP6_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP6_volt_unit
			//
			this.lblP6_volt_unit.AutoSize = true;
			this.lblP6_volt_unit.Location = new System.Drawing.Point(100, 172);
			this.lblP6_volt_unit.Name = "lblP6_volt_unit";
			this.lblP6_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP6_volt_unit.TabIndex = 34;
			this.lblP6_volt_unit.Text = "V";
			//
			//lblP6_num
			//
			this.lblP6_num.AutoSize = true;
			this.lblP6_num.Location = new System.Drawing.Point(6, 172);
			this.lblP6_num.Name = "lblP6_num";
			this.lblP6_num.Size = new System.Drawing.Size(40, 13);
			this.lblP6_num.TabIndex = 33;
			this.lblP6_num.Text = "Entry 6";
			this.lblP6_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP6_volts
			//
			this.txtP6_volts.Location = new System.Drawing.Point(50, 168);
			this.txtP6_volts.Name = "txtP6_volts";
			this.txtP6_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP6_volts.TabIndex = 32;
			this.txtP6_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP5_watt_unit
			//
			this.lblP5_watt_unit.AutoSize = true;
			this.lblP5_watt_unit.Location = new System.Drawing.Point(164, 152);
			this.lblP5_watt_unit.Name = "lblP5_watt_unit";
			this.lblP5_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP5_watt_unit.TabIndex = 31;
			this.lblP5_watt_unit.Text = "W";
			//
			//txtP5_watts
			//
			this.txtP5_watts.Location = new System.Drawing.Point(120, 147);
			this.txtP5_watts.Name = "txtP5_watts";
			this.txtP5_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP5_watts.TabIndex = 30;
			this.txtP5_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP5_volt_unit
			//
			this.lblP5_volt_unit.AutoSize = true;
			this.lblP5_volt_unit.Location = new System.Drawing.Point(100, 151);
			this.lblP5_volt_unit.Name = "lblP5_volt_unit";
			this.lblP5_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP5_volt_unit.TabIndex = 29;
			this.lblP5_volt_unit.Text = "V";
			//
			//lblP5_num
			//
			this.lblP5_num.AutoSize = true;
			this.lblP5_num.Location = new System.Drawing.Point(6, 151);
			this.lblP5_num.Name = "lblP5_num";
			this.lblP5_num.Size = new System.Drawing.Size(40, 13);
			this.lblP5_num.TabIndex = 28;
			this.lblP5_num.Text = "Entry 5";
			this.lblP5_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP5_volts
			//
			this.txtP5_volts.Location = new System.Drawing.Point(50, 147);
			this.txtP5_volts.Name = "txtP5_volts";
			this.txtP5_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP5_volts.TabIndex = 27;
			this.txtP5_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP4_watt_unit
			//
			this.lblP4_watt_unit.AutoSize = true;
			this.lblP4_watt_unit.Location = new System.Drawing.Point(164, 131);
			this.lblP4_watt_unit.Name = "lblP4_watt_unit";
			this.lblP4_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP4_watt_unit.TabIndex = 26;
			this.lblP4_watt_unit.Text = "W";
			//
			//txtP4_watts
			//
			this.txtP4_watts.Location = new System.Drawing.Point(120, 126);
			this.txtP4_watts.Name = "txtP4_watts";
			this.txtP4_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP4_watts.TabIndex = 25;
			this.txtP4_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP4_volt_unit
			//
			this.lblP4_volt_unit.AutoSize = true;
			this.lblP4_volt_unit.Location = new System.Drawing.Point(100, 130);
			this.lblP4_volt_unit.Name = "lblP4_volt_unit";
			this.lblP4_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP4_volt_unit.TabIndex = 24;
			this.lblP4_volt_unit.Text = "V";
			//
			//lblP4_num
			//
			this.lblP4_num.AutoSize = true;
			this.lblP4_num.Location = new System.Drawing.Point(6, 130);
			this.lblP4_num.Name = "lblP4_num";
			this.lblP4_num.Size = new System.Drawing.Size(40, 13);
			this.lblP4_num.TabIndex = 23;
			this.lblP4_num.Text = "Entry 4";
			this.lblP4_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP4_volts
			//
			this.txtP4_volts.Location = new System.Drawing.Point(50, 126);
			this.txtP4_volts.Name = "txtP4_volts";
			this.txtP4_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP4_volts.TabIndex = 22;
			this.txtP4_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP3_watt_unit
			//
			this.lblP3_watt_unit.AutoSize = true;
			this.lblP3_watt_unit.Location = new System.Drawing.Point(164, 110);
			this.lblP3_watt_unit.Name = "lblP3_watt_unit";
			this.lblP3_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP3_watt_unit.TabIndex = 21;
			this.lblP3_watt_unit.Text = "W";
			//
			//txtP3_watts
			//
			this.txtP3_watts.Location = new System.Drawing.Point(120, 105);
			this.txtP3_watts.Name = "txtP3_watts";
			this.txtP3_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP3_watts.TabIndex = 20;
			this.txtP3_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP3_volt_unit
			//
			this.lblP3_volt_unit.AutoSize = true;
			this.lblP3_volt_unit.Location = new System.Drawing.Point(100, 109);
			this.lblP3_volt_unit.Name = "lblP3_volt_unit";
			this.lblP3_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP3_volt_unit.TabIndex = 19;
			this.lblP3_volt_unit.Text = "V";
			//
			//lblP3_num
			//
			this.lblP3_num.AutoSize = true;
			this.lblP3_num.Location = new System.Drawing.Point(6, 109);
			this.lblP3_num.Name = "lblP3_num";
			this.lblP3_num.Size = new System.Drawing.Size(40, 13);
			this.lblP3_num.TabIndex = 18;
			this.lblP3_num.Text = "Entry 3";
			this.lblP3_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP3_volts
			//
			this.txtP3_volts.Location = new System.Drawing.Point(50, 105);
			this.txtP3_volts.Name = "txtP3_volts";
			this.txtP3_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP3_volts.TabIndex = 17;
			this.txtP3_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP2_watt_unit
			//
			this.lblP2_watt_unit.AutoSize = true;
			this.lblP2_watt_unit.Location = new System.Drawing.Point(164, 89);
			this.lblP2_watt_unit.Name = "lblP2_watt_unit";
			this.lblP2_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP2_watt_unit.TabIndex = 16;
			this.lblP2_watt_unit.Text = "W";
			//
			//txtP2_watts
			//
			this.txtP2_watts.Location = new System.Drawing.Point(120, 84);
			this.txtP2_watts.Name = "txtP2_watts";
			this.txtP2_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP2_watts.TabIndex = 15;
			this.txtP2_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP2_volt_unit
			//
			this.lblP2_volt_unit.AutoSize = true;
			this.lblP2_volt_unit.Location = new System.Drawing.Point(100, 88);
			this.lblP2_volt_unit.Name = "lblP2_volt_unit";
			this.lblP2_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP2_volt_unit.TabIndex = 14;
			this.lblP2_volt_unit.Text = "V";
			//
			//lblP2_num
			//
			this.lblP2_num.AutoSize = true;
			this.lblP2_num.Location = new System.Drawing.Point(6, 88);
			this.lblP2_num.Name = "lblP2_num";
			this.lblP2_num.Size = new System.Drawing.Size(40, 13);
			this.lblP2_num.TabIndex = 13;
			this.lblP2_num.Text = "Entry 2";
			this.lblP2_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP2_volts
			//
			this.txtP2_volts.Location = new System.Drawing.Point(50, 84);
			this.txtP2_volts.Name = "txtP2_volts";
			this.txtP2_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP2_volts.TabIndex = 12;
			this.txtP2_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP1_watt_unit
			//
			this.lblP1_watt_unit.AutoSize = true;
			this.lblP1_watt_unit.Location = new System.Drawing.Point(164, 68);
			this.lblP1_watt_unit.Name = "lblP1_watt_unit";
			this.lblP1_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP1_watt_unit.TabIndex = 11;
			this.lblP1_watt_unit.Text = "W";
			//
			//txtP1_watts
			//
			this.txtP1_watts.Location = new System.Drawing.Point(120, 63);
			this.txtP1_watts.Name = "txtP1_watts";
			this.txtP1_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP1_watts.TabIndex = 10;
			this.txtP1_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP1_volt_unit
			//
			this.lblP1_volt_unit.AutoSize = true;
			this.lblP1_volt_unit.Location = new System.Drawing.Point(100, 67);
			this.lblP1_volt_unit.Name = "lblP1_volt_unit";
			this.lblP1_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP1_volt_unit.TabIndex = 9;
			this.lblP1_volt_unit.Text = "V";
			//
			//lblP0_watt_unit
			//
			this.lblP0_watt_unit.AutoSize = true;
			this.lblP0_watt_unit.Location = new System.Drawing.Point(163, 46);
			this.lblP0_watt_unit.Name = "lblP0_watt_unit";
			this.lblP0_watt_unit.Size = new System.Drawing.Size(18, 13);
			this.lblP0_watt_unit.TabIndex = 8;
			this.lblP0_watt_unit.Text = "W";
			//
			//lblP0_volt_unit
			//
			this.lblP0_volt_unit.AutoSize = true;
			this.lblP0_volt_unit.Location = new System.Drawing.Point(100, 46);
			this.lblP0_volt_unit.Name = "lblP0_volt_unit";
			this.lblP0_volt_unit.Size = new System.Drawing.Size(14, 13);
			this.lblP0_volt_unit.TabIndex = 7;
			this.lblP0_volt_unit.Text = "V";
			//
			//txtP0_watts
			//
			this.txtP0_watts.Location = new System.Drawing.Point(120, 42);
			this.txtP0_watts.Name = "txtP0_watts";
			this.txtP0_watts.ReadOnly = true;
			this.txtP0_watts.Size = new System.Drawing.Size(43, 20);
			this.txtP0_watts.TabIndex = 6;
			this.txtP0_watts.Text = "0";
			this.txtP0_watts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblPowerColumn
			//
			this.lblPowerColumn.AutoSize = true;
			this.lblPowerColumn.Location = new System.Drawing.Point(118, 23);
			this.lblPowerColumn.Name = "lblPowerColumn";
			this.lblPowerColumn.Size = new System.Drawing.Size(57, 13);
			this.lblPowerColumn.TabIndex = 5;
			this.lblPowerColumn.Text = "Power (W)";
			//
			//lblP0_num
			//
			this.lblP0_num.AutoSize = true;
			this.lblP0_num.Location = new System.Drawing.Point(6, 46);
			this.lblP0_num.Name = "lblP0_num";
			this.lblP0_num.Size = new System.Drawing.Size(40, 13);
			this.lblP0_num.TabIndex = 4;
			this.lblP0_num.Text = "Entry 0";
			this.lblP0_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtP0_volts
			//
			this.txtP0_volts.Location = new System.Drawing.Point(50, 42);
			this.txtP0_volts.Name = "txtP0_volts";
			this.txtP0_volts.ReadOnly = true;
			this.txtP0_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP0_volts.TabIndex = 3;
			this.txtP0_volts.Text = "0";
			this.txtP0_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//lblP1_num
			//
			this.lblP1_num.AutoSize = true;
			this.lblP1_num.Location = new System.Drawing.Point(6, 67);
			this.lblP1_num.Name = "lblP1_num";
			this.lblP1_num.Size = new System.Drawing.Size(40, 13);
			this.lblP1_num.TabIndex = 2;
			this.lblP1_num.Text = "Entry 1";
			this.lblP1_num.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblVoltageColumn
			//
			this.lblVoltageColumn.AutoSize = true;
			this.lblVoltageColumn.Location = new System.Drawing.Point(48, 23);
			this.lblVoltageColumn.Name = "lblVoltageColumn";
			this.lblVoltageColumn.Size = new System.Drawing.Size(59, 13);
			this.lblVoltageColumn.TabIndex = 1;
			this.lblVoltageColumn.Text = "Voltage (V)";
			//
			//txtP1_volts
			//
			this.txtP1_volts.Location = new System.Drawing.Point(50, 63);
			this.txtP1_volts.Name = "txtP1_volts";
			this.txtP1_volts.Size = new System.Drawing.Size(50, 20);
			this.txtP1_volts.TabIndex = 0;
			this.txtP1_volts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//WindModuleProfileEditor
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpWindProfile);
			this.Name = "WindModuleProfileEditor";
			this.Size = new System.Drawing.Size(235, 378);
			this.grpWindProfile.ResumeLayout(false);
			this.grpWindProfile.PerformLayout();
			this.ResumeLayout(false);

		}
	}

}
