namespace AlteLio.CustomControls
{
    public partial class InputLogic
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
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.panel_Lines = new System.Windows.Forms.Panel();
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
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(195, 3);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(90, 23);
            this.button_Add.TabIndex = 2;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // panel_Lines
            // 
            this.panel_Lines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Lines.AutoScroll = true;
            this.panel_Lines.Location = new System.Drawing.Point(3, 32);
            this.panel_Lines.Name = "panel_Lines";
            this.panel_Lines.Size = new System.Drawing.Size(694, 465);
            this.panel_Lines.TabIndex = 3;
            // 
            // InputLogic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.panel_Lines);
            this.Name = "InputLogic";
            this.Size = new System.Drawing.Size(700, 500);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Panel panel_Lines;
    }
}
