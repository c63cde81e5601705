namespace AlteLio.CustomControls
{
    public partial class LogicComboBox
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
            this.variableSelector_Condition = new VariableSelector();
            this.comboBox_LogicOperator = new System.Windows.Forms.ComboBox();
            this.button_Delete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // variableSelector_Condition
            // 
            this.variableSelector_Condition.DropDownHeight = 1;
            this.variableSelector_Condition.FormattingEnabled = true;
            this.variableSelector_Condition.IntegralHeight = false;
            this.variableSelector_Condition.Location = new System.Drawing.Point(0, 2);
            this.variableSelector_Condition.Name = "variableSelector_Condition";
            this.variableSelector_Condition.Size = new System.Drawing.Size(220, 21);
            this.variableSelector_Condition.TabIndex = 0;
            // 
            // comboBox_LogicOperator
            // 
            this.comboBox_LogicOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LogicOperator.FormattingEnabled = true;
            this.comboBox_LogicOperator.Location = new System.Drawing.Point(225, 2);
            this.comboBox_LogicOperator.Name = "comboBox_LogicOperator";
            this.comboBox_LogicOperator.Size = new System.Drawing.Size(70, 21);
            this.comboBox_LogicOperator.TabIndex = 1;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(300, 1);
            this.button_Delete.Margin = new System.Windows.Forms.Padding(0);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(60, 23);
            this.button_Delete.TabIndex = 2;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // LogicComboBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.variableSelector_Condition);
            this.Controls.Add(this.comboBox_LogicOperator);
            this.Controls.Add(this.button_Delete);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LogicComboBox";
            this.Size = new System.Drawing.Size(365, 25);
            this.ResumeLayout(false);
        }

        private VariableSelector variableSelector_Condition;
        public System.Windows.Forms.ComboBox comboBox_LogicOperator;
        private System.Windows.Forms.Button button_Delete;
    }
}
