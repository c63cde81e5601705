namespace SelroVia
{
    partial class CustomScreen
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.MaxLength = 13;
            // 
            // CustomScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CustomScreen";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
