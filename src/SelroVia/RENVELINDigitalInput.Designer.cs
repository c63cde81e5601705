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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RENVELINDigitalInput";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
