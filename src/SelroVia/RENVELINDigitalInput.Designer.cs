namespace SelroVia
{
    partial class RENVELINDigitalInput
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RENVELINDigitalInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "RENVELINDigitalInput";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
