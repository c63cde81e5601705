namespace SelroVia
{
    partial class DPHNTP
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DPHNTP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DPHNTP";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
