/*
 * Callers show the window, then feed it percentages through UpdateScroll in their own loop. Each
 * call repaints and pumps pending messages, and a false return tells the loop the window has been
 * closed or was never shown.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using AlteLio;

namespace AlteLio
{
    /// <summary>
    /// Progress window that disables the parent while it is shown. Closing it, by the Cancel
    /// button (also triggered by Esc), the close box or the caller, re-enables the parent.
    /// </summary>
    public class ScanningPort : Form
    {
        private Form _parent;
        private ProgressBar progressBarSD;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        public ScanningPort(Form Parent)
        {
            InitializeComponent();
            _parent = Parent;
            _parent.Enabled = false;
        }

        /// <summary>
        /// Returns false without touching the bar while the window is hidden, which includes before
        /// Show and after Close. Values above 100 are clamped to 100; values below 0 are passed on,
        /// and ProgressBar.Value throws for them with its default Minimum of 0.
        /// </summary>
        public bool UpdateScroll(int perc)
        {
            if (!this.Visible)
                return false;

            if (perc > 100) perc = 100;
            _parent.Enabled = false;
            progressBarSD.Value = perc;
            Update();
            // Lets a Cancel click or Esc be handled during the caller's loop; the close it causes
            // shows up as false on the next call.
            Application.DoEvents();
            return true;
        }

        public bool UpdateScroll(int perc, string What)
        {
            if (!this.Visible)
                return false;

            if (perc > 100) perc = 100;
            _parent.Enabled = false;
            progressBarSD.Value = perc;
            Text = What;
            Update();
            Application.DoEvents();
            return true;
           
        }

        public bool UpdateScroll(int perc, string What, bool close)
        {
            if (!this.Visible)
                return false;

            if (perc > 100) perc = 100;
            _parent.Enabled = false;
            progressBarSD.Value = perc;
            Text = What;
            Update();
            Application.DoEvents();
            // The bar is drawn at perc before closing, and OnFormClosed then re-enables the
            // parent.
            if (close)
                Close();
            return true;

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _parent.Enabled = true;
            base.OnFormClosed(e);
        }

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
            this.progressBarSD = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBarSD
            // 
            this.progressBarSD.Location = new System.Drawing.Point(11, 12);
            this.progressBarSD.Name = "progressBarSD";
            this.progressBarSD.Size = new System.Drawing.Size(315, 23);
            this.progressBarSD.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(332, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ScanningPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(413, 47);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBarSD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanningPort";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scanning Port - please wait";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
