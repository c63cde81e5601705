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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DPHNTP";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
