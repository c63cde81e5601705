namespace AlteLio.CustomControls
{
    partial class CustomVariables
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
            this.tableLayoutPanelVariables = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanelVariables
            // 
            this.tableLayoutPanelVariables.AutoSize = true;
            this.tableLayoutPanelVariables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelVariables.ColumnCount = 2;
            this.tableLayoutPanelVariables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelVariables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelVariables.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelVariables.Name = "tableLayoutPanelVariables";
            this.tableLayoutPanelVariables.RowCount = 1;
            this.tableLayoutPanelVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelVariables.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanelVariables.TabIndex = 0;
            // 
            // CustomVariables
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelVariables);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomVariables";
            this.Size = new System.Drawing.Size(6, 6);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVariables;
    }
}
