namespace AlteLio.SelroVia.SubControls
{
	partial class RENVELINMonitorConnect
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpMain = new System.Windows.Forms.GroupBox();
			this.grpUDP = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtUDPPort = new System.Windows.Forms.TextBox();
			this.txtUDPURL = new System.Windows.Forms.TextBox();
			this.rbConnUDP = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtConnect = new System.Windows.Forms.TextBox();
			this.progConnect = new System.Windows.Forms.ProgressBar();
			this.btnConnect = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbForcePhasebal = new System.Windows.Forms.CheckBox();
			this.ddMonitorType = new System.Windows.Forms.ComboBox();
			this.rbOfflineMode = new System.Windows.Forms.RadioButton();
			this.grpHTTP = new System.Windows.Forms.GroupBox();
			this.rbProxyUser = new System.Windows.Forms.RadioButton();
			this.rbProxyWindows = new System.Windows.Forms.RadioButton();
			this.rbProxyNone = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txtProxyURL = new System.Windows.Forms.TextBox();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.rbConnHTTP = new System.Windows.Forms.RadioButton();
			this.rbConnUSB = new System.Windows.Forms.RadioButton();
			this.grpMain.SuspendLayout();
			this.grpUDP.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpHTTP.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMain
			// 
			this.grpMain.Controls.Add(this.grpUDP);
			this.grpMain.Controls.Add(this.rbConnUDP);
			this.grpMain.Controls.Add(this.groupBox2);
			this.grpMain.Controls.Add(this.groupBox1);
			this.grpMain.Controls.Add(this.rbOfflineMode);
			this.grpMain.Controls.Add(this.grpHTTP);
			this.grpMain.Controls.Add(this.rbConnHTTP);
			this.grpMain.Controls.Add(this.rbConnUSB);
			this.grpMain.Location = new System.Drawing.Point(3, 3);
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size(301, 491);
			this.grpMain.TabIndex = 5;
			this.grpMain.TabStop = false;
			// 
			// grpUDP
			// 
			this.grpUDP.Controls.Add(this.label3);
			this.grpUDP.Controls.Add(this.label2);
			this.grpUDP.Controls.Add(this.txtUDPPort);
			this.grpUDP.Controls.Add(this.txtUDPURL);
			this.grpUDP.Enabled = false;
			this.grpUDP.Location = new System.Drawing.Point(33, 225);
			this.grpUDP.Name = "grpUDP";
			this.grpUDP.Size = new System.Drawing.Size(261, 63);
			this.grpUDP.TabIndex = 8;
			this.grpUDP.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(4, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "UDP Port";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(4, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "URL";
			// 
			// txtUDPPort
			// 
			this.txtUDPPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtUDPPort.Location = new System.Drawing.Point(61, 38);
			this.txtUDPPort.Name = "txtUDPPort";
			this.txtUDPPort.Size = new System.Drawing.Size(47, 20);
			this.txtUDPPort.TabIndex = 1;
			this.txtUDPPort.Text = "54321";
			this.txtUDPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtUDPURL
			// 
			this.txtUDPURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtUDPURL.Location = new System.Drawing.Point(34, 12);
			this.txtUDPURL.Name = "txtUDPURL";
			this.txtUDPURL.Size = new System.Drawing.Size(217, 20);
			this.txtUDPURL.TabIndex = 0;
			// 
			// rbConnUDP
			// 
			this.rbConnUDP.AutoSize = true;
			this.rbConnUDP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbConnUDP.Location = new System.Drawing.Point(6, 211);
			this.rbConnUDP.Name = "rbConnUDP";
			this.rbConnUDP.Size = new System.Drawing.Size(148, 17);
			this.rbConnUDP.TabIndex = 14;
			this.rbConnUDP.Text = "Remote UDP Connection:";
			this.rbConnUDP.UseVisualStyleBackColor = true;
			this.rbConnUDP.CheckedChanged += new System.EventHandler(this.rbConnUDP_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtConnect);
			this.groupBox2.Controls.Add(this.progConnect);
			this.groupBox2.Controls.Add(this.btnConnect);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(10, 405);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(284, 78);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Connect";
			// 
			// txtConnect
			// 
			this.txtConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtConnect.Location = new System.Drawing.Point(11, 48);
			this.txtConnect.Name = "txtConnect";
			this.txtConnect.Size = new System.Drawing.Size(263, 20);
			this.txtConnect.TabIndex = 13;
			this.txtConnect.Text = "Not Connected";
			this.txtConnect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// progConnect
			// 
			this.progConnect.Location = new System.Drawing.Point(92, 19);
			this.progConnect.Name = "progConnect";
			this.progConnect.Size = new System.Drawing.Size(182, 23);
			this.progConnect.TabIndex = 12;
			this.progConnect.Visible = false;
			// 
			// btnConnect
			// 
			this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConnect.Location = new System.Drawing.Point(11, 19);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 11;
			this.btnConnect.Text = "Connect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbForcePhasebal);
			this.groupBox1.Controls.Add(this.ddMonitorType);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(10, 308);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(284, 69);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Monitor Type";
			// 
			// cbForcePhasebal
			// 
			this.cbForcePhasebal.AutoSize = true;
			this.cbForcePhasebal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbForcePhasebal.Location = new System.Drawing.Point(10, 47);
			this.cbForcePhasebal.Name = "cbForcePhasebal";
			this.cbForcePhasebal.Size = new System.Drawing.Size(136, 17);
			this.cbForcePhasebal.TabIndex = 3;
			this.cbForcePhasebal.Text = "Force Phase Balancing";
			this.cbForcePhasebal.UseVisualStyleBackColor = true;
			// 
			// ddMonitorType
			// 
			this.ddMonitorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddMonitorType.FormattingEnabled = true;
			this.ddMonitorType.Location = new System.Drawing.Point(9, 18);
			this.ddMonitorType.Name = "ddMonitorType";
			this.ddMonitorType.Size = new System.Drawing.Size(265, 21);
			this.ddMonitorType.TabIndex = 2;
			// 
			// rbOfflineMode
			// 
			this.rbOfflineMode.AutoSize = true;
			this.rbOfflineMode.Checked = true;
			this.rbOfflineMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.rbOfflineMode.Location = new System.Drawing.Point(6, 9);
			this.rbOfflineMode.Name = "rbOfflineMode";
			this.rbOfflineMode.Size = new System.Drawing.Size(85, 17);
			this.rbOfflineMode.TabIndex = 11;
			this.rbOfflineMode.TabStop = true;
			this.rbOfflineMode.Text = "Offline Mode";
			this.rbOfflineMode.UseVisualStyleBackColor = true;
			// 
			// grpHTTP
			// 
			this.grpHTTP.Controls.Add(this.rbProxyUser);
			this.grpHTTP.Controls.Add(this.rbProxyWindows);
			this.grpHTTP.Controls.Add(this.rbProxyNone);
			this.grpHTTP.Controls.Add(this.label1);
			this.grpHTTP.Controls.Add(this.txtProxyURL);
			this.grpHTTP.Controls.Add(this.txtURL);
			this.grpHTTP.Enabled = false;
			this.grpHTTP.Location = new System.Drawing.Point(33, 71);
			this.grpHTTP.Name = "grpHTTP";
			this.grpHTTP.Size = new System.Drawing.Size(261, 135);
			this.grpHTTP.TabIndex = 7;
			this.grpHTTP.TabStop = false;
			// 
			// rbProxyUser
			// 
			this.rbProxyUser.AutoSize = true;
			this.rbProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbProxyUser.Location = new System.Drawing.Point(34, 84);
			this.rbProxyUser.Name = "rbProxyUser";
			this.rbProxyUser.Size = new System.Drawing.Size(79, 17);
			this.rbProxyUser.TabIndex = 5;
			this.rbProxyUser.Text = "User Proxy:";
			this.rbProxyUser.UseVisualStyleBackColor = true;
			this.rbProxyUser.CheckedChanged += new System.EventHandler(this.rbProxyUser_CheckedChanged);
			// 
			// rbProxyWindows
			// 
			this.rbProxyWindows.AutoSize = true;
			this.rbProxyWindows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbProxyWindows.Location = new System.Drawing.Point(34, 61);
			this.rbProxyWindows.Name = "rbProxyWindows";
			this.rbProxyWindows.Size = new System.Drawing.Size(98, 17);
			this.rbProxyWindows.TabIndex = 4;
			this.rbProxyWindows.Text = "Windows Proxy";
			this.rbProxyWindows.UseVisualStyleBackColor = true;
			// 
			// rbProxyNone
			// 
			this.rbProxyNone.AutoSize = true;
			this.rbProxyNone.Checked = true;
			this.rbProxyNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbProxyNone.Location = new System.Drawing.Point(34, 38);
			this.rbProxyNone.Name = "rbProxyNone";
			this.rbProxyNone.Size = new System.Drawing.Size(68, 17);
			this.rbProxyNone.TabIndex = 3;
			this.rbProxyNone.TabStop = true;
			this.rbProxyNone.Text = "No Proxy";
			this.rbProxyNone.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "URL";
			// 
			// txtProxyURL
			// 
			this.txtProxyURL.Enabled = false;
			this.txtProxyURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtProxyURL.Location = new System.Drawing.Point(34, 104);
			this.txtProxyURL.Name = "txtProxyURL";
			this.txtProxyURL.Size = new System.Drawing.Size(217, 20);
			this.txtProxyURL.TabIndex = 1;
			// 
			// txtURL
			// 
			this.txtURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtURL.Location = new System.Drawing.Point(34, 12);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(217, 20);
			this.txtURL.TabIndex = 0;
			// 
			// rbConnHTTP
			// 
			this.rbConnHTTP.AutoSize = true;
			this.rbConnHTTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbConnHTTP.Location = new System.Drawing.Point(6, 56);
			this.rbConnHTTP.Name = "rbConnHTTP";
			this.rbConnHTTP.Size = new System.Drawing.Size(154, 17);
			this.rbConnHTTP.TabIndex = 6;
			this.rbConnHTTP.Text = "Remote HTTP Connection:";
			this.rbConnHTTP.UseVisualStyleBackColor = true;
			this.rbConnHTTP.CheckedChanged += new System.EventHandler(this.rbConnHTTP_CheckedChanged);
			// 
			// rbConnUSB
			// 
			this.rbConnUSB.AutoSize = true;
			this.rbConnUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.rbConnUSB.Location = new System.Drawing.Point(6, 32);
			this.rbConnUSB.Name = "rbConnUSB";
			this.rbConnUSB.Size = new System.Drawing.Size(135, 17);
			this.rbConnUSB.TabIndex = 5;
			this.rbConnUSB.Text = "Direct USB Connection";
			this.rbConnUSB.UseVisualStyleBackColor = true;
			// 
			// RENVELINMonitorConnect
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpMain);
			this.Name = "RENVELINMonitorConnect";
			this.Size = new System.Drawing.Size(310, 500);
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			this.grpUDP.ResumeLayout(false);
			this.grpUDP.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpHTTP.ResumeLayout(false);
			this.grpHTTP.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpMain;
		private System.Windows.Forms.GroupBox grpHTTP;
		private System.Windows.Forms.RadioButton rbProxyUser;
		private System.Windows.Forms.RadioButton rbProxyWindows;
		private System.Windows.Forms.RadioButton rbProxyNone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtProxyURL;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.RadioButton rbConnHTTP;
		private System.Windows.Forms.RadioButton rbConnUSB;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbOfflineMode;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtConnect;
		private System.Windows.Forms.ProgressBar progConnect;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.ComboBox ddMonitorType;
		private System.Windows.Forms.GroupBox grpUDP;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtUDPPort;
		private System.Windows.Forms.TextBox txtUDPURL;
		private System.Windows.Forms.RadioButton rbConnUDP;
		private System.Windows.Forms.CheckBox cbForcePhasebal;
	}
}
