namespace AlteLio.CustomControls
{
    public partial class InputLogicComboBox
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
            this.label_Equals = new System.Windows.Forms.Label();
            this.button_Delete = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToExpressionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeLineFromExpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToExpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyThisExpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label_top = new System.Windows.Forms.Label();
            this.button_Copy = new System.Windows.Forms.Button();
            this.variableSelector_LH_Var = new VariableSelector();
            this.moveThisLineUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveThisLineDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Equals
            // 
            this.label_Equals.AutoSize = true;
            this.label_Equals.Location = new System.Drawing.Point(215, 7);
            this.label_Equals.Name = "label_Equals";
            this.label_Equals.Size = new System.Drawing.Size(13, 13);
            this.label_Equals.TabIndex = 2;
            this.label_Equals.Text = "=";
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(600, 3);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(0);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(60, 23);
            this.button_Delete.TabIndex = 3;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToExpressionToolStripMenuItem1,
            this.removeLineFromExpressionToolStripMenuItem,
            this.moveThisLineUpToolStripMenuItem,
            this.moveThisLineDownToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(232, 114);
            // 
            // addToExpressionToolStripMenuItem1
            // 
            this.addToExpressionToolStripMenuItem1.Name = "addToExpressionToolStripMenuItem1";
            this.addToExpressionToolStripMenuItem1.Size = new System.Drawing.Size(231, 22);
            this.addToExpressionToolStripMenuItem1.Text = "Add To Expression";
            this.addToExpressionToolStripMenuItem1.Click += new System.EventHandler(this.addToExpressionToolStripMenuItem_Click);
            // 
            // removeLineFromExpressionToolStripMenuItem
            // 
            this.removeLineFromExpressionToolStripMenuItem.Name = "removeLineFromExpressionToolStripMenuItem";
            this.removeLineFromExpressionToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.removeLineFromExpressionToolStripMenuItem.Text = "Remove Line From Expression";
            this.removeLineFromExpressionToolStripMenuItem.Click += new System.EventHandler(this.removeLineFromExpressionToolStripMenuItem_Click);
            // 
            // addToExpressionToolStripMenuItem
            // 
            this.addToExpressionToolStripMenuItem.Name = "addToExpressionToolStripMenuItem";
            this.addToExpressionToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.addToExpressionToolStripMenuItem.Text = "Add To Expression";
            this.addToExpressionToolStripMenuItem.Click += new System.EventHandler(this.addToExpressionToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToExpressionToolStripMenuItem,
            this.copyThisExpressionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 48);
            // 
            // copyThisExpressionToolStripMenuItem
            // 
            this.copyThisExpressionToolStripMenuItem.Name = "copyThisExpressionToolStripMenuItem";
            this.copyThisExpressionToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.copyThisExpressionToolStripMenuItem.Text = "Copy This Expression";
            this.copyThisExpressionToolStripMenuItem.Click += new System.EventHandler(this.copyThisExpressionToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, TOP_INCREMENT);
            this.label2.TabIndex = 7;
            this.label2.Text = "↕";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            // 
            // label_top
            // 
            this.label_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_top.BackColor = System.Drawing.Color.Red;
            this.label_top.Location = new System.Drawing.Point(0, 0);
            this.label_top.Margin = new System.Windows.Forms.Padding(0);
            this.label_top.Name = "label_top";
            this.label_top.Size = new System.Drawing.Size(662, 2);
            this.label_top.TabIndex = 8;
            this.label_top.Visible = false;
            // 
            // button_Copy
            // 
            this.button_Copy.Location = new System.Drawing.Point(536, 3);
            this.button_Copy.Margin = new System.Windows.Forms.Padding(0);
            this.button_Copy.Name = "button_Copy";
            this.button_Copy.Size = new System.Drawing.Size(60, 23);
            this.button_Copy.TabIndex = 9;
            this.button_Copy.Text = "Copy";
            this.button_Copy.UseVisualStyleBackColor = true;
            this.button_Copy.Click += new System.EventHandler(this.button_Copy_Click);
            // 
            // variableSelector_LH_Var
            // 
            this.variableSelector_LH_Var.DropDownHeight = 1;
            this.variableSelector_LH_Var.FormattingEnabled = true;
            this.variableSelector_LH_Var.IntegralHeight = false;
            this.variableSelector_LH_Var.Location = new System.Drawing.Point(23, 3);
            this.variableSelector_LH_Var.Name = "variableSelector_LH_Var";
            this.variableSelector_LH_Var.Size = new System.Drawing.Size(189, 21);
            this.variableSelector_LH_Var.TabIndex = 4;
            this.variableSelector_LH_Var.InputLogicConditionalSelectedEvent += new VariableSelector.InputLogicConditionalSelectedHandler(this.variableSelector_LH_Var_InputLogicConditionalSelectedEvent);
            // 
            // moveThisLineUpToolStripMenuItem
            // 
            this.moveThisLineUpToolStripMenuItem.Name = "moveThisLineUpToolStripMenuItem";
            this.moveThisLineUpToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.moveThisLineUpToolStripMenuItem.Text = "Move This Line Up";
            this.moveThisLineUpToolStripMenuItem.Click += new System.EventHandler(this.moveThisLineUpToolStripMenuItem_Click);
            // 
            // moveThisLineDownToolStripMenuItem
            // 
            this.moveThisLineDownToolStripMenuItem.Name = "moveThisLineDownToolStripMenuItem";
            this.moveThisLineDownToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.moveThisLineDownToolStripMenuItem.Text = "Move This Line Down";
            this.moveThisLineDownToolStripMenuItem.Click += new System.EventHandler(this.moveThisLineDownToolStripMenuItem_Click);
            // 
            // InputLogicComboBox
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.button_Copy);
            this.Controls.Add(this.label_top);
            this.Controls.Add(this.label_Equals);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.variableSelector_LH_Var);
            this.Controls.Add(this.label2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InputLogicComboBox";
            this.Size = new System.Drawing.Size(663, 27);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.InputLogicComboBox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.InputLogicComboBox_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.InputLogicComboBox_DragOver);
            this.DragLeave += new System.EventHandler(this.InputLogicComboBox_DragLeave);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Equals;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem addToExpressionToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeLineFromExpressionToolStripMenuItem;
        private VariableSelector variableSelector_LH_Var;
        private System.Windows.Forms.ToolStripMenuItem addToExpressionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_top;
        private System.Windows.Forms.ToolStripMenuItem copyThisExpressionToolStripMenuItem;
        private System.Windows.Forms.Button button_Copy;
        private System.Windows.Forms.ToolStripMenuItem moveThisLineUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveThisLineDownToolStripMenuItem;
    }
}
