namespace AlteLio.CustomControls
{
    partial class MonitorSnR
    {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorSnR));
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonSaveVariablesToFileComplete = new System.Windows.Forms.Button();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDocument2 = new System.Drawing.Printing.PrintDocument();
			this.button_PrintSettings = new System.Windows.Forms.Button();
			this.button_ReloadFactorySettings = new System.Windows.Forms.Button();
			this.button_Remove_Association = new System.Windows.Forms.Button();
			this.button_Add_Association = new System.Windows.Forms.Button();
			this.buttonLoadVariablesFromFileComplete = new System.Windows.Forms.Button();
			this.buttonLoadVariablesAndEnterOfflineMode = new System.Windows.Forms.Button();
			this.buttonLoadVariablesFromFileNoNetworkIdentity = new System.Windows.Forms.Button();
			this.buttonSaveVariablesToFileNoNetworkIdentity = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonSaveVariablesToFileComplete
			// 
			this.buttonSaveVariablesToFileComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSaveVariablesToFileComplete.Image = global::AlteLio.Properties.Resources.FileSave23x23;
			this.buttonSaveVariablesToFileComplete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSaveVariablesToFileComplete.Location = new System.Drawing.Point(3, 2);
			this.buttonSaveVariablesToFileComplete.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonSaveVariablesToFileComplete.Name = "buttonSaveVariablesToFileComplete";
			this.buttonSaveVariablesToFileComplete.Size = new System.Drawing.Size(150, 34);
			this.buttonSaveVariablesToFileComplete.TabIndex = 33;
			this.buttonSaveVariablesToFileComplete.Text = "Save Variables To File (Complete)";
			this.buttonSaveVariablesToFileComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSaveVariablesToFileComplete.UseVisualStyleBackColor = true;
			this.buttonSaveVariablesToFileComplete.Click += new System.EventHandler(this.buttonSaveVariablesToFileComplete_Click);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// printDocument1
			// 
			this.printDocument1.DocumentName = "SM3x Monitor Settings";
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDocument2
			// 
			this.printDocument2.DocumentName = "test print";
			// 
			// button_PrintSettings
			// 
			this.button_PrintSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_PrintSettings.Image = global::AlteLio.Properties.Resources.Printer23x23;
			this.button_PrintSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_PrintSettings.Location = new System.Drawing.Point(202, 143);
			this.button_PrintSettings.Name = "button_PrintSettings";
			this.button_PrintSettings.Size = new System.Drawing.Size(117, 30);
			this.button_PrintSettings.TabIndex = 39;
			this.button_PrintSettings.Text = "Print Settings";
			this.button_PrintSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_PrintSettings.UseVisualStyleBackColor = true;
			this.button_PrintSettings.Click += new System.EventHandler(this.button_PrintSettings_Click);
			// 
			// button_ReloadFactorySettings
			// 
			this.button_ReloadFactorySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_ReloadFactorySettings.Image = global::AlteLio.Properties.Resources.Factory23x23;
			this.button_ReloadFactorySettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_ReloadFactorySettings.Location = new System.Drawing.Point(202, 113);
			this.button_ReloadFactorySettings.Name = "button_ReloadFactorySettings";
			this.button_ReloadFactorySettings.Size = new System.Drawing.Size(117, 30);
			this.button_ReloadFactorySettings.TabIndex = 38;
			this.button_ReloadFactorySettings.Text = "Factory Settings";
			this.button_ReloadFactorySettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_ReloadFactorySettings.UseVisualStyleBackColor = true;
			this.button_ReloadFactorySettings.Click += new System.EventHandler(this.button_ReloadFactorySettings_Click);
			// 
			// button_Remove_Association
			// 
			this.button_Remove_Association.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_Remove_Association.Image = global::AlteLio.Properties.Resources.FileRemove23x23;
			this.button_Remove_Association.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Remove_Association.Location = new System.Drawing.Point(3, 113);
			this.button_Remove_Association.Name = "button_Remove_Association";
			this.button_Remove_Association.Size = new System.Drawing.Size(182, 30);
			this.button_Remove_Association.TabIndex = 37;
			this.button_Remove_Association.Text = "Remove .sm3x file association";
			this.button_Remove_Association.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_Remove_Association.UseVisualStyleBackColor = true;
			this.button_Remove_Association.Click += new System.EventHandler(this.button_Remove_Association_Click);
			// 
			// button_Add_Association
			// 
			this.button_Add_Association.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button_Add_Association.Image = global::AlteLio.Properties.Resources.FileAdd23x23;
			this.button_Add_Association.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Add_Association.Location = new System.Drawing.Point(3, 143);
			this.button_Add_Association.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.button_Add_Association.Name = "button_Add_Association";
			this.button_Add_Association.Size = new System.Drawing.Size(182, 30);
			this.button_Add_Association.TabIndex = 36;
			this.button_Add_Association.Text = "Add .sm3x file association";
			this.button_Add_Association.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button_Add_Association.UseVisualStyleBackColor = true;
			this.button_Add_Association.Click += new System.EventHandler(this.button_Add_Association_Click);
			// 
			// buttonLoadVariablesFromFileComplete
			// 
			this.buttonLoadVariablesFromFileComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLoadVariablesFromFileComplete.Image = global::AlteLio.Properties.Resources.FilePlay23x23;
			this.buttonLoadVariablesFromFileComplete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoadVariablesFromFileComplete.Location = new System.Drawing.Point(167, 1);
			this.buttonLoadVariablesFromFileComplete.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonLoadVariablesFromFileComplete.Name = "buttonLoadVariablesFromFileComplete";
			this.buttonLoadVariablesFromFileComplete.Size = new System.Drawing.Size(150, 34);
			this.buttonLoadVariablesFromFileComplete.TabIndex = 26;
			this.buttonLoadVariablesFromFileComplete.Text = "Load file into monitor (Complete)";
			this.buttonLoadVariablesFromFileComplete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLoadVariablesFromFileComplete.UseVisualStyleBackColor = true;
			this.buttonLoadVariablesFromFileComplete.Click += new System.EventHandler(this.buttonLoadVariablesFromFileComplete_Click);
			// 
			// buttonLoadVariablesAndEnterOfflineMode
			// 
			this.buttonLoadVariablesAndEnterOfflineMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLoadVariablesAndEnterOfflineMode.Image = global::AlteLio.Properties.Resources.Disconnected23x23;
			this.buttonLoadVariablesAndEnterOfflineMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoadVariablesAndEnterOfflineMode.Location = new System.Drawing.Point(167, 69);
			this.buttonLoadVariablesAndEnterOfflineMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonLoadVariablesAndEnterOfflineMode.Name = "buttonLoadVariablesAndEnterOfflineMode";
			this.buttonLoadVariablesAndEnterOfflineMode.Size = new System.Drawing.Size(150, 34);
			this.buttonLoadVariablesAndEnterOfflineMode.TabIndex = 32;
			this.buttonLoadVariablesAndEnterOfflineMode.Text = "Load file and go offline";
			this.buttonLoadVariablesAndEnterOfflineMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLoadVariablesAndEnterOfflineMode.UseVisualStyleBackColor = true;
			this.buttonLoadVariablesAndEnterOfflineMode.Click += new System.EventHandler(this.buttonLoadVariablesAndEnterOfflineMode_Click);
			// 
			// buttonLoadVariablesFromFileNoNetworkIdentity
			// 
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Image = global::AlteLio.Properties.Resources.FilePlay23x23;
			this.buttonLoadVariablesFromFileNoNetworkIdentity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Location = new System.Drawing.Point(167, 35);
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Name = "buttonLoadVariablesFromFileNoNetworkIdentity";
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Size = new System.Drawing.Size(150, 34);
			this.buttonLoadVariablesFromFileNoNetworkIdentity.TabIndex = 40;
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Text = "Load file into monitor (No network identity)";
			this.buttonLoadVariablesFromFileNoNetworkIdentity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonLoadVariablesFromFileNoNetworkIdentity.UseVisualStyleBackColor = true;
			this.buttonLoadVariablesFromFileNoNetworkIdentity.Click += new System.EventHandler(this.buttonLoadVariablesFromFileNoNetworkIdentity_Click);
			// 
			// buttonSaveVariablesToFileNoNetworkIdentity
			// 
			this.buttonSaveVariablesToFileNoNetworkIdentity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSaveVariablesToFileNoNetworkIdentity.Image = global::AlteLio.Properties.Resources.FileSave23x23;
			this.buttonSaveVariablesToFileNoNetworkIdentity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSaveVariablesToFileNoNetworkIdentity.Location = new System.Drawing.Point(3, 36);
			this.buttonSaveVariablesToFileNoNetworkIdentity.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.buttonSaveVariablesToFileNoNetworkIdentity.Name = "buttonSaveVariablesToFileNoNetworkIdentity";
			this.buttonSaveVariablesToFileNoNetworkIdentity.Size = new System.Drawing.Size(150, 34);
			this.buttonSaveVariablesToFileNoNetworkIdentity.TabIndex = 41;
			this.buttonSaveVariablesToFileNoNetworkIdentity.Text = "Save Variables To File (No network identity)";
			this.buttonSaveVariablesToFileNoNetworkIdentity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSaveVariablesToFileNoNetworkIdentity.UseVisualStyleBackColor = true;
			this.buttonSaveVariablesToFileNoNetworkIdentity.Click += new System.EventHandler(this.buttonSaveVariablesToFileNoNetworkIdentity_Click);
			// 
			// MonitorSnR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonSaveVariablesToFileNoNetworkIdentity);
			this.Controls.Add(this.buttonLoadVariablesFromFileNoNetworkIdentity);
			this.Controls.Add(this.button_PrintSettings);
			this.Controls.Add(this.button_ReloadFactorySettings);
			this.Controls.Add(this.button_Remove_Association);
			this.Controls.Add(this.button_Add_Association);
			this.Controls.Add(this.buttonSaveVariablesToFileComplete);
			this.Controls.Add(this.buttonLoadVariablesFromFileComplete);
			this.Controls.Add(this.buttonLoadVariablesAndEnterOfflineMode);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MonitorSnR";
			this.Size = new System.Drawing.Size(320, 177);
			this.ResumeLayout(false);

        }

		#endregion

		public const int line_height_head = 25;
        public const int line_height_sub = 20;
        public const int line_height_print = 15;
        public const int line_spacer = 7;
        public const int line_value_posx = 350;
        public const int line_units_posx = 40;
        public const int line_posx = 5;
        public const int line_variable_selector_posx = 200;

		private System.Windows.Forms.Button buttonLoadVariablesFromFileComplete;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonLoadVariablesAndEnterOfflineMode;
		private System.Windows.Forms.Button buttonSaveVariablesToFileComplete;
		private System.Windows.Forms.Button button_Add_Association;
		private System.Windows.Forms.Button button_Remove_Association;
		private System.Windows.Forms.Button button_ReloadFactorySettings;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Drawing.Printing.PrintDocument printDocument2;
		private System.Windows.Forms.Button button_PrintSettings;
        private System.Windows.Forms.Button buttonLoadVariablesFromFileNoNetworkIdentity;
		private System.Windows.Forms.Button buttonSaveVariablesToFileNoNetworkIdentity;

        private Common _common;
        private LORLEVO_ConfigReader.ControlList _control;

        private System.ComponentModel.IContainer components = null;


        public static System.Drawing.Font printFont = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font Italics = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font headFont = new System.Drawing.Font("Microsoft Sans Serif", 14, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font subFontB = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Font subFont = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        public static System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
        private int page_no = 0;
        private int printed_page_no = 0;
        private int num_printable_pages = 0;
        private int previous_page_no = -1;

        private System.Collections.Generic.List<string> networkSettingsExclusions = new System.Collections.Generic.List<string>();
    }
}
