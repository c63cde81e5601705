namespace AlteLio.CustomControls
{
    partial class BMMain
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelStrings = new System.Windows.Forms.Label();
            this.labelSummary = new System.Windows.Forms.Label();
            this.listViewStrings = new System.Windows.Forms.ListView();
            this.columnHeaderString = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVoltage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCurrent = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTemperature = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAlarms = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(96, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Battery Monitor";
            // 
            // labelStrings
            // 
            this.labelStrings.AutoSize = true;
            this.labelStrings.Location = new System.Drawing.Point(140, 3);
            this.labelStrings.Name = "labelStrings";
            this.labelStrings.Size = new System.Drawing.Size(99, 13);
            this.labelStrings.TabIndex = 1;
            this.labelStrings.Text = "Strings x Cells :";
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new System.Drawing.Point(245, 3);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new System.Drawing.Size(31, 13);
            this.labelSummary.TabIndex = 2;
            this.labelSummary.Text = "----";
            // 
            // listViewStrings
            // 
            this.listViewStrings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderString,
            this.columnHeaderVoltage,
            this.columnHeaderCurrent,
            this.columnHeaderTemperature,
            this.columnHeaderAlarms});
            this.listViewStrings.FullRowSelect = true;
            this.listViewStrings.Location = new System.Drawing.Point(3, 20);
            this.listViewStrings.Name = "listViewStrings";
            this.listViewStrings.Size = new System.Drawing.Size(454, 150);
            this.listViewStrings.TabIndex = 3;
            this.listViewStrings.UseCompatibleStateImageBehavior = false;
            this.listViewStrings.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderString
            // 
            this.columnHeaderString.Text = "String";
            this.columnHeaderString.Width = 45;
            // 
            // columnHeaderVoltage
            // 
            this.columnHeaderVoltage.Text = "Voltage (V)";
            this.columnHeaderVoltage.Width = 75;
            // 
            // columnHeaderCurrent
            // 
            this.columnHeaderCurrent.Text = "Current (A)";
            this.columnHeaderCurrent.Width = 75;
            // 
            // columnHeaderTemperature
            // 
            this.columnHeaderTemperature.Text = "Temp. (°C)";
            this.columnHeaderTemperature.Width = 75;
            // 
            // columnHeaderAlarms
            // 
            this.columnHeaderAlarms.Text = "Alarms";
            this.columnHeaderAlarms.Width = 180;
            // 
            // BMMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listViewStrings);
            this.Controls.Add(this.labelSummary);
            this.Controls.Add(this.labelStrings);
            this.Controls.Add(this.labelTitle);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BMMain";
            this.Size = new System.Drawing.Size(460, 173);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelStrings;
        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.ListView listViewStrings;
        private System.Windows.Forms.ColumnHeader columnHeaderString;
        private System.Windows.Forms.ColumnHeader columnHeaderVoltage;
        private System.Windows.Forms.ColumnHeader columnHeaderCurrent;
        private System.Windows.Forms.ColumnHeader columnHeaderTemperature;
        private System.Windows.Forms.ColumnHeader columnHeaderAlarms;
    }
}
