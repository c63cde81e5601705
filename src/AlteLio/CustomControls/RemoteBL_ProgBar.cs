/*
 * A user control that shows a status label above a continuous progress bar, reporting an
 * operation's progress and then its outcome. Both constructors build the child controls and clear
 * them through Init. Callers then push values with SetProgress and finish with one of the two
 * completion methods, which colour the text green or red and set the bar to 100.
 */
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public class RemoteBL_ProgBar : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ProgressBar progProgressBar;
        private System.Windows.Forms.Label lblText;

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
            this.progProgressBar = new System.Windows.Forms.ProgressBar();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progProgressBar
            // 
            this.progProgressBar.Location = new System.Drawing.Point(45, 15);
            this.progProgressBar.Name = "progProgressBar";
            this.progProgressBar.Size = new System.Drawing.Size(220, 16);
            this.progProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progProgressBar.TabIndex = 0;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(45, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(89, 13);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Uploading File.....";
            // 
            // RemoteBL_ProgBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.progProgressBar);
            this.Name = "RemoteBL_ProgBar";
            this.Size = new System.Drawing.Size(400, 33);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Init()
        {
            lblText.Text = "";
            lblText.ForeColor = System.Drawing.Color.Black;
            progProgressBar.Value = 0;
        }

        private System.ComponentModel.IContainer components = null;

        public RemoteBL_ProgBar()
        {
            InitializeComponent();
            Init();
        }

        public RemoteBL_ProgBar(string newText)
        {
            InitializeComponent();
            Init();
            // The text is set after Init because Init blanks the designer's default label text.
            lblText.Text = newText;
        }

        public int GetHeight()
        {
            return this.Height;
        }

        public void SetProgress(int progress)
        {
            // A value above the bar's Maximum is dropped, and the bar keeps its previous value.
            if (progress <= progProgressBar.Maximum)
                progProgressBar.Value = progress;
        }

        public void ChangeText(string newText)
        {
            lblText.Text = newText;
            lblText.ForeColor = System.Drawing.Color.Black;
        }

        public void SetProgressCompleteSuccess(string newText)
        {
            lblText.Text = newText;
            lblText.ForeColor = System.Drawing.Color.LimeGreen;
            // 100 is the ProgressBar's default Maximum, which is never changed here, so this fills
            // the bar whatever progress was last reported.
            progProgressBar.Value = 100;
        }

        public void SetProgressCompleteFailure(string newText)
        {
            lblText.Text = newText;
            lblText.ForeColor = System.Drawing.Color.Red;
            progProgressBar.Value = 100;
        }

    }
}
