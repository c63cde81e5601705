namespace AlteLio
{
    partial class LRECLoadStatus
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
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblLoadingRecord = new System.Windows.Forms.Label();
            this.btnButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(12, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(403, 24);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Loading kWh logging data.....";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoadingRecord
            // 
            this.lblLoadingRecord.Location = new System.Drawing.Point(12, 42);
            this.lblLoadingRecord.Name = "lblLoadingRecord";
            this.lblLoadingRecord.Size = new System.Drawing.Size(403, 24);
            this.lblLoadingRecord.TabIndex = 1;
            this.lblLoadingRecord.Text = "Loading record : X";
            this.lblLoadingRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnButton
            // 
            this.btnButton.Location = new System.Drawing.Point(172, 78);
            this.btnButton.Name = "btnButton";
            this.btnButton.Size = new System.Drawing.Size(75, 23);
            this.btnButton.TabIndex = 2;
            this.btnButton.Text = "Cancel";
            this.btnButton.UseVisualStyleBackColor = true;
            this.btnButton.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // LRECLoadStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 128);
            this.ControlBox = false;
            this.Controls.Add(this.btnButton);
            this.Controls.Add(this.lblLoadingRecord);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LRECLoadStatus";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Loading Data";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LRECLoadStatus_FormClosing);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblDescription;
        public System.Windows.Forms.Label lblLoadingRecord;
        public System.Windows.Forms.Button btnButton;
    }
}
