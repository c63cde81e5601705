namespace AlteLio.Dialogs
{
    partial class HybridSolarOptDebug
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
            this.lblEnabled = new System.Windows.Forms.Label();
            this.txtEnabled = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblInhibitStart = new System.Windows.Forms.Label();
            this.txtInhibitStart = new System.Windows.Forms.TextBox();
            this.lblInhibitStop = new System.Windows.Forms.Label();
            this.txtInhibitStop = new System.Windows.Forms.TextBox();
            this.lblInhibiting = new System.Windows.Forms.Label();
            this.txtInhibiting = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblEnabled
            // 
            this.lblEnabled.Location = new System.Drawing.Point(8, 15);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(96, 13);
            this.lblEnabled.TabIndex = 0;
            this.lblEnabled.Text = "Enabled";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEnabled
            // 
            this.txtEnabled.Location = new System.Drawing.Point(108, 12);
            this.txtEnabled.Name = "txtEnabled";
            this.txtEnabled.ReadOnly = true;
            this.txtEnabled.Size = new System.Drawing.Size(160, 20);
            this.txtEnabled.TabIndex = 1;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(8, 41);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(96, 13);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "State";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtState
            // 
            this.txtState.Location = new System.Drawing.Point(108, 38);
            this.txtState.Name = "txtState";
            this.txtState.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(160, 20);
            this.txtState.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(8, 67);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(96, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(108, 64);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(160, 20);
            this.txtStatus.TabIndex = 5;
            // 
            // lblInhibitStart
            // 
            this.lblInhibitStart.Location = new System.Drawing.Point(8, 93);
            this.lblInhibitStart.Name = "lblInhibitStart";
            this.lblInhibitStart.Size = new System.Drawing.Size(96, 13);
            this.lblInhibitStart.TabIndex = 6;
            this.lblInhibitStart.Text = "Inhibit Start";
            this.lblInhibitStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInhibitStart
            // 
            this.txtInhibitStart.Location = new System.Drawing.Point(108, 90);
            this.txtInhibitStart.Name = "txtInhibitStart";
            this.txtInhibitStart.ReadOnly = true;
            this.txtInhibitStart.Size = new System.Drawing.Size(160, 20);
            this.txtInhibitStart.TabIndex = 7;
            // 
            // lblInhibitStop
            // 
            this.lblInhibitStop.Location = new System.Drawing.Point(8, 119);
            this.lblInhibitStop.Name = "lblInhibitStop";
            this.lblInhibitStop.Size = new System.Drawing.Size(96, 13);
            this.lblInhibitStop.TabIndex = 8;
            this.lblInhibitStop.Text = "Inhibit Stop";
            this.lblInhibitStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInhibitStop
            // 
            this.txtInhibitStop.Location = new System.Drawing.Point(108, 116);
            this.txtInhibitStop.Name = "txtInhibitStop";
            this.txtInhibitStop.ReadOnly = true;
            this.txtInhibitStop.Size = new System.Drawing.Size(160, 20);
            this.txtInhibitStop.TabIndex = 9;
            // 
            // lblInhibiting
            // 
            this.lblInhibiting.Location = new System.Drawing.Point(8, 145);
            this.lblInhibiting.Name = "lblInhibiting";
            this.lblInhibiting.Size = new System.Drawing.Size(96, 13);
            this.lblInhibiting.TabIndex = 10;
            this.lblInhibiting.Text = "Inhibiting Cycles";
            this.lblInhibiting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInhibiting
            // 
            this.txtInhibiting.Location = new System.Drawing.Point(108, 142);
            this.txtInhibiting.Name = "txtInhibiting";
            this.txtInhibiting.ReadOnly = true;
            this.txtInhibiting.Size = new System.Drawing.Size(160, 20);
            this.txtInhibiting.TabIndex = 11;
            // 
            // HybridSolarOptDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 170);
            this.Controls.Add(this.txtInhibiting);
            this.Controls.Add(this.lblInhibiting);
            this.Controls.Add(this.txtInhibitStop);
            this.Controls.Add(this.lblInhibitStop);
            this.Controls.Add(this.txtInhibitStart);
            this.Controls.Add(this.lblInhibitStart);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtEnabled);
            this.Controls.Add(this.lblEnabled);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HybridSolarOptDebug";
            this.Text = "Solar Optimisation";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.TextBox txtEnabled;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblInhibitStart;
        private System.Windows.Forms.TextBox txtInhibitStart;
        private System.Windows.Forms.Label lblInhibitStop;
        private System.Windows.Forms.TextBox txtInhibitStop;
        private System.Windows.Forms.Label lblInhibiting;
        private System.Windows.Forms.TextBox txtInhibiting;
    }
}
