namespace AlteLio.CustomControls
{
    partial class RectifierSnR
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonLoadVariables = new System.Windows.Forms.Button();
            this.buttonWriteVariables = new System.Windows.Forms.Button();
            this.buttonGenerateList = new System.Windows.Forms.Button();
            this.groupBoxUploadFilters = new System.Windows.Forms.GroupBox();
            this.checkBoxFactory = new System.Windows.Forms.CheckBox();
            this.checkBoxControl = new System.Windows.Forms.CheckBox();
            this.checkBoxCalibration = new System.Windows.Forms.CheckBox();
            this.buttonUploadVariables = new System.Windows.Forms.Button();
            this.dataGridViewSnR = new System.Windows.Forms.DataGridView();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxLegacy = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ColumnFilter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxUploadFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSnR)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonLoadVariables
            // 
            this.buttonLoadVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadVariables.Location = new System.Drawing.Point(8, 202);
            this.buttonLoadVariables.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonLoadVariables.Name = "buttonLoadVariables";
            this.buttonLoadVariables.Size = new System.Drawing.Size(175, 25);
            this.buttonLoadVariables.TabIndex = 26;
            this.buttonLoadVariables.Text = "Load Variables from File";
            this.buttonLoadVariables.UseVisualStyleBackColor = true;
            this.buttonLoadVariables.Click += new System.EventHandler(this.buttonLoadVariables_Click);
            // 
            // buttonWriteVariables
            // 
            this.buttonWriteVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWriteVariables.Location = new System.Drawing.Point(8, 147);
            this.buttonWriteVariables.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonWriteVariables.Name = "buttonWriteVariables";
            this.buttonWriteVariables.Size = new System.Drawing.Size(175, 25);
            this.buttonWriteVariables.TabIndex = 27;
            this.buttonWriteVariables.Text = "Write Variables to File";
            this.buttonWriteVariables.UseVisualStyleBackColor = true;
            this.buttonWriteVariables.Click += new System.EventHandler(this.buttonWriteVariables_Click);
            // 
            // buttonGenerateList
            // 
            this.buttonGenerateList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGenerateList.Location = new System.Drawing.Point(8, 121);
            this.buttonGenerateList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonGenerateList.Name = "buttonGenerateList";
            this.buttonGenerateList.Size = new System.Drawing.Size(175, 25);
            this.buttonGenerateList.TabIndex = 29;
            this.buttonGenerateList.Text = "Generate List";
            this.buttonGenerateList.UseVisualStyleBackColor = true;
            this.buttonGenerateList.Click += new System.EventHandler(this.buttonGenerateList_Click);
            // 
            // groupBoxUploadFilters
            // 
            this.groupBoxUploadFilters.Controls.Add(this.checkBoxFactory);
            this.groupBoxUploadFilters.Controls.Add(this.checkBoxControl);
            this.groupBoxUploadFilters.Controls.Add(this.checkBoxCalibration);
            this.groupBoxUploadFilters.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUploadFilters.Name = "groupBoxUploadFilters";
            this.groupBoxUploadFilters.Size = new System.Drawing.Size(188, 112);
            this.groupBoxUploadFilters.TabIndex = 30;
            this.groupBoxUploadFilters.TabStop = false;
            this.groupBoxUploadFilters.Text = "Upload Filters";
            // 
            // checkBoxFactory
            // 
            this.checkBoxFactory.AutoSize = true;
            this.checkBoxFactory.Enabled = false;
            this.checkBoxFactory.Location = new System.Drawing.Point(8, 77);
            this.checkBoxFactory.Name = "checkBoxFactory";
            this.checkBoxFactory.Size = new System.Drawing.Size(108, 20);
            this.checkBoxFactory.TabIndex = 2;
            this.checkBoxFactory.Text = "Factory Values";
            this.checkBoxFactory.UseVisualStyleBackColor = true;
            this.checkBoxFactory.CheckedChanged += new System.EventHandler(this.checkBoxFactory_CheckedChanged);
            // 
            // checkBoxControl
            // 
            this.checkBoxControl.AutoSize = true;
            this.checkBoxControl.Checked = true;
            this.checkBoxControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxControl.Location = new System.Drawing.Point(8, 50);
            this.checkBoxControl.Name = "checkBoxControl";
            this.checkBoxControl.Size = new System.Drawing.Size(108, 20);
            this.checkBoxControl.TabIndex = 1;
            this.checkBoxControl.Text = "Control Values";
            this.checkBoxControl.UseVisualStyleBackColor = true;
            this.checkBoxControl.CheckedChanged += new System.EventHandler(this.checkBoxControl_CheckedChanged);
            // 
            // checkBoxCalibration
            // 
            this.checkBoxCalibration.AutoSize = true;
            this.checkBoxCalibration.Checked = true;
            this.checkBoxCalibration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCalibration.Location = new System.Drawing.Point(8, 23);
            this.checkBoxCalibration.Name = "checkBoxCalibration";
            this.checkBoxCalibration.Size = new System.Drawing.Size(128, 20);
            this.checkBoxCalibration.TabIndex = 0;
            this.checkBoxCalibration.Text = "Calibration Values";
            this.checkBoxCalibration.UseVisualStyleBackColor = true;
            this.checkBoxCalibration.CheckedChanged += new System.EventHandler(this.checkBoxCalibration_CheckedChanged);
            // 
            // buttonUploadVariables
            // 
            this.buttonUploadVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUploadVariables.Location = new System.Drawing.Point(8, 228);
            this.buttonUploadVariables.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonUploadVariables.Name = "buttonUploadVariables";
            this.buttonUploadVariables.Size = new System.Drawing.Size(175, 25);
            this.buttonUploadVariables.TabIndex = 31;
            this.buttonUploadVariables.Text = "Upload Variables to Monitor";
            this.buttonUploadVariables.UseVisualStyleBackColor = true;
            this.buttonUploadVariables.Click += new System.EventHandler(this.buttonUploadVariables_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // checkBoxLegacy
            // 
            this.checkBoxLegacy.AutoSize = true;
            this.checkBoxLegacy.Checked = true;
            this.checkBoxLegacy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLegacy.Location = new System.Drawing.Point(8, 180);
            this.checkBoxLegacy.Name = "checkBoxLegacy";
            this.checkBoxLegacy.Size = new System.Drawing.Size(109, 20);
            this.checkBoxLegacy.TabIndex = 3;
            this.checkBoxLegacy.Text = "Legacy Format";
            this.checkBoxLegacy.UseVisualStyleBackColor = true;
            this.checkBoxLegacy.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // ColumnFilter
            // 
            this.ColumnFilter.HeaderText = "Filter";
            this.ColumnFilter.Name = "ColumnFilter";
            this.ColumnFilter.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Type";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            this.Column2.Width = 40;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Div";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            this.Column1.Width = 40;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Value";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 200;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Description";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 200;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Variable";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 70;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Upload";
            this.Column3.Name = "Column3";
            this.Column3.Width = 50;
            // 
            // dataGridViewSnR
            // 
            this.dataGridViewSnR.AllowUserToAddRows = false;
            this.dataGridViewSnR.AllowUserToDeleteRows = false;
            this.dataGridViewSnR.AllowUserToResizeColumns = false;
            this.dataGridViewSnR.AllowUserToResizeRows = false;
            this.dataGridViewSnR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSnR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSnR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.Column1,
            this.Column2,
            this.ColumnFilter});
            this.dataGridViewSnR.Location = new System.Drawing.Point(195, 0);
            this.dataGridViewSnR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGridViewSnR.MultiSelect = false;
            this.dataGridViewSnR.Name = "dataGridViewSnR";
            this.dataGridViewSnR.RowHeadersVisible = false;
            this.dataGridViewSnR.RowHeadersWidth = 181;
            this.dataGridViewSnR.RowTemplate.Height = 20;
            this.dataGridViewSnR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSnR.Size = new System.Drawing.Size(622, 460);
            this.dataGridViewSnR.TabIndex = 25;
            // 
            // RectifierSnR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxLegacy);
            this.Controls.Add(this.buttonUploadVariables);
            this.Controls.Add(this.groupBoxUploadFilters);
            this.Controls.Add(this.buttonGenerateList);
            this.Controls.Add(this.buttonLoadVariables);
            this.Controls.Add(this.buttonWriteVariables);
            this.Controls.Add(this.dataGridViewSnR);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RectifierSnR";
            this.Size = new System.Drawing.Size(825, 465);
            this.groupBoxUploadFilters.ResumeLayout(false);
            this.groupBoxUploadFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSnR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonLoadVariables;
        private System.Windows.Forms.Button buttonWriteVariables;
        private System.Windows.Forms.Button buttonGenerateList;
        private System.Windows.Forms.GroupBox groupBoxUploadFilters;
        private System.Windows.Forms.CheckBox checkBoxControl;
        private System.Windows.Forms.CheckBox checkBoxCalibration;
        private System.Windows.Forms.Button buttonUploadVariables;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox checkBoxLegacy;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkBoxFactory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridView dataGridViewSnR;
    }
}
