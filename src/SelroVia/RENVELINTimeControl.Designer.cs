namespace SelroVia
{
    partial class RENVELINTimeControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RENVELINTimeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "RENVELINTimeControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
