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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RENVELINTimeControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
