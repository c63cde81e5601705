namespace AlteLio.CustomControls
{
    public partial class RelayLogic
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
            this.components = new System.ComponentModel.Container();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.tabControl_Relays = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_AddTab = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(3, 3);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(90, 23);
            this.button_Read.TabIndex = 0;
            this.button_Read.Text = "Read";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(99, 3);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(90, 23);
            this.button_Write.TabIndex = 1;
            this.button_Write.Text = "Write";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // tabControl_Relays
            // 
            this.tabControl_Relays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Relays.ContextMenuStrip = this.contextMenuStrip1;
            this.tabControl_Relays.Location = new System.Drawing.Point(3, 32);
            this.tabControl_Relays.Name = "tabControl_Relays";
            this.tabControl_Relays.SelectedIndex = 0;
            this.tabControl_Relays.Size = new System.Drawing.Size(1544, 515);
            this.tabControl_Relays.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_AddTab});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 26);
            // 
            // toolStripMenuItem_AddTab
            // 
            this.toolStripMenuItem_AddTab.Name = "toolStripMenuItem_AddTab";
            this.toolStripMenuItem_AddTab.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItem_AddTab.Text = "Add Tab";
            // 
            // RelayLogic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.tabControl_Relays);
            this.Name = "RelayLogic";
            this.Size = new System.Drawing.Size(1550, 550);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.TabControl tabControl_Relays;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddTab;
    }
}
