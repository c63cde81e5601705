using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteLio
{
	partial class SplashScreenConnection
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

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



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenConnection));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnQuickConnect = new System.Windows.Forms.Button();
            this.renvelinMonitorConnect1 = new AlteLio.SelroVia.SubControls.RENVELINMonitorConnect();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AlteLio.Properties.Resources.NorsarixEnergyVert1;
            this.pictureBox1.Location = new System.Drawing.Point(-1, -4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(204, 497);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnQuickConnect
            // 
            this.btnQuickConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuickConnect.Location = new System.Drawing.Point(38, 430);
            this.btnQuickConnect.Name = "btnQuickConnect";
            this.btnQuickConnect.Size = new System.Drawing.Size(116, 56);
            this.btnQuickConnect.TabIndex = 2;
            this.btnQuickConnect.Text = "Quick\r\nConnect";
            this.btnQuickConnect.UseVisualStyleBackColor = true;
            this.btnQuickConnect.Click += new System.EventHandler(this.btnQuickConnect_Click);
            // 
            // renvelinMonitorConnect1
            // 
            this.renvelinMonitorConnect1.Location = new System.Drawing.Point(206, -4);
            this.renvelinMonitorConnect1.Name = "renvelinMonitorConnect1";
            this.renvelinMonitorConnect1.Size = new System.Drawing.Size(335, 497);
            this.renvelinMonitorConnect1.TabIndex = 1;
            this.renvelinMonitorConnect1.Load += new System.EventHandler(this.renvelinMonitorConnect1_Load);
            // 
            // SplashScreenConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 493);
            this.Controls.Add(this.btnQuickConnect);
            this.Controls.Add(this.renvelinMonitorConnect1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SplashScreenConnection";
            this.Text = "Monitor Connect";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SplashScreenConnection_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private PictureBox pictureBox1;
        private SelroVia.SubControls.RENVELINMonitorConnect renvelinMonitorConnect1;
		private Button btnQuickConnect;
	}
}
