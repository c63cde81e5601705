using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public class PhaseBalanceBarGraph : UserControl
    {
        /// <summary>
        /// Pixels per ampere across the width of pnlBackgroundBar. CalculateCurrentToPixelsRatio
        /// sets it, and every BarPixels call depends on it, so UpdateInformation recomputes it
        /// before placing anything.
        /// </summary>
        double currentToPixels;

        private Panel pnlLoadNorsarix;
        private Panel pnlLoadExternal;
        private Panel pnlBackgroundBar;
        private Panel pnlBalance;
        private Label lblLoadNorsarix;
        private Label lblLoadExternal;
        private Label lblLoadTotal;
        private Label lblPhaseTitle;
        private Label lblVoltage;
        private Panel pnlThreshold;
        private Label lblBackoffCounter;
        private IContainer components = null;
        
        public PhaseBalanceBarGraph()
        {
            InitializeComponent();
        }

        private void PhaseBalanceBarGraph_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// At or below 0.1 A the ratio becomes 0, which avoids dividing by zero and collapses every
        /// bar and marker to the bar's left edge. Example: a 190 px bar and 38 A give 5 px per
        /// ampere.
        /// </summary>
        private void CalculateCurrentToPixelsRatio(double totalCurrent)
        {
            if (totalCurrent <= 0.1)
            {
                currentToPixels = 0;
            }
            else
                currentToPixels = pnlBackgroundBar.Width / totalCurrent;
        }

        /// <summary>
        /// The cast truncates toward zero, so at 5 px/A a current of 12.9 A gives 64 px, not 65.
        /// </summary>
        private int BarPixels(double current)
        {
            return (int)(current * currentToPixels);
        }

        /// <summary>
        /// Returns an X position in this control's coordinates that centres lblMain over pnlBar
        /// without overlapping lblleft.
        /// </summary>
        private int PositionTextCentred(Label lblMain, Panel pnlBar, Label lblleft)
        {
            int left;
            int rightOfLeft;
            int lblPos;

            if (lblleft == null)
            {
                rightOfLeft = 0;
            }
            else
            {
                rightOfLeft = lblleft.Left + lblleft.Width;
            }

            // pnlBar sits inside pnlBackgroundBar, so its Left is relative to that panel and needs
            // pnlBackgroundBar.Left added. Example: 43 + 0 + 52/2 - 35/2 = 43 + 26 - 17 = 52.
            left = pnlBackgroundBar.Left + pnlBar.Left + pnlBar.Width/2 - lblMain.Width / 2;
            
            if (left < 0) 
                left = 0;
            
            // When the centred position does not clear the left label, including when it exactly
            // touches it, the label is pushed one pixel past the left label's right edge.
            if (left > rightOfLeft)
            {
                lblPos = left;
            }
            else
            {
                lblPos = rightOfLeft + 1;
            }
            return lblPos;
        }

        public void UpdateTitle(string title)
        {
            lblPhaseTitle.Text = title;
        }

        public void UpdateInformation(double norsarixCurrent, double externalCurrent, double balanceCurrent, double totalCurrent, double limitCurrent, double backoffThresholdCurrent,
            double voltage, int backoffCounterValue, int backoffCounterMaximum, bool backoffAlarm, bool isBalanced)
        {
            // The scale uses limitCurrent, so the full grey bar stands for the limit, and loads
            // above it draw past the bar's width.
            CalculateCurrentToPixelsRatio(limitCurrent);

            pnlLoadNorsarix.Left = 0;
            pnlLoadNorsarix.Width = BarPixels(norsarixCurrent);
            lblLoadNorsarix.Text = norsarixCurrent.ToString("0.0") + "A";
            lblLoadNorsarix.Left = PositionTextCentred(lblLoadNorsarix, pnlLoadNorsarix, null);
            
            // The external segment starts where the Norsarix segment ends, so the two segments
            // stack end to end.
            pnlLoadExternal.Left = pnlLoadNorsarix.Left + pnlLoadNorsarix.Width;
            pnlLoadExternal.Width = BarPixels(externalCurrent);
            lblLoadExternal.Text = externalCurrent.ToString("0.0") + "A";
            // lblLoadNorsarix must be placed first, since its right edge limits this label.
            lblLoadExternal.Left = PositionTextCentred(lblLoadExternal, pnlLoadExternal, lblLoadNorsarix);

            if (backoffAlarm)
            {
                pnlLoadExternal.BackColor = Color.Red;
                lblBackoffCounter.Visible = true;
            }
            else
            {
                pnlLoadExternal.BackColor = Color.FromArgb(192, 0, 192);
                lblBackoffCounter.Visible = false;
            }

            if (backoffCounterValue == backoffCounterMaximum)
            {
                lblBackoffCounter.Text = "Backoff";
            }
            else
            {
                // Integer division halves the counter and drops any remainder, for example 7 shows
                // as "3".
                lblBackoffCounter.Text = "" + (backoffCounterValue / 2);
            }

            if (isBalanced)
            {
                pnlBalance.BackColor = Color.Lime;
            }
            else
            {
                pnlBalance.BackColor = Color.Black;
            }
            // Subtracting half the marker's width centres the 3 px marker on the current's pixel,
            // so its Left moves back 1 px.
            pnlBalance.Left = pnlBackgroundBar.Left + BarPixels(balanceCurrent) - pnlBalance.Width / 2;

            pnlThreshold.Left = pnlBackgroundBar.Left + BarPixels(backoffThresholdCurrent) - pnlThreshold.Width / 2;

            // The counter label is centred under the threshold marker, so the label and the marker
            // move together.
            lblBackoffCounter.Left = pnlBackgroundBar.Left + BarPixels(backoffThresholdCurrent) - lblBackoffCounter.Width / 2;

            lblLoadExternal.Text = externalCurrent.ToString("0.0") + "A";
            
            lblVoltage.Text = voltage.ToString("0.0") + "V";

            lblLoadTotal.Text = totalCurrent.ToString("0.0") + "A";

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.None keeps these pixel positions fixed. The two load panels are children
        /// of pnlBackgroundBar, while the markers and labels are children of this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLoadNorsarix = new Panel();
            this.pnlLoadExternal = new Panel();
            this.pnlBackgroundBar = new Panel();
            this.pnlBalance = new Panel();
            this.lblLoadNorsarix = new Label();
            this.lblLoadExternal = new Label();
            this.lblLoadTotal = new Label();
            this.lblPhaseTitle = new Label();
            this.lblVoltage = new Label();
            this.pnlThreshold = new Panel();
            this.lblBackoffCounter = new Label();
            this.pnlBackgroundBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLoadNorsarix
            // 
            this.pnlLoadNorsarix.BackColor = Color.Blue;
            this.pnlLoadNorsarix.Location = new Point(0, 0);
            this.pnlLoadNorsarix.Name = "pnlLoadNorsarix";
            this.pnlLoadNorsarix.Size = new Size(52, 8);
            this.pnlLoadNorsarix.TabIndex = 0;
            // 
            // pnlLoadExternal
            // 
            this.pnlLoadExternal.BackColor = Color.FromArgb(192, 0, 192);
            this.pnlLoadExternal.Location = new Point(53, 0);
            this.pnlLoadExternal.Name = "pnlLoadExternal";
            this.pnlLoadExternal.Size = new Size(75, 8);
            this.pnlLoadExternal.TabIndex = 1;
            // 
            // pnlBackgroundBar
            // 
            this.pnlBackgroundBar.BackColor = Color.Gray;
            this.pnlBackgroundBar.Controls.Add(this.pnlLoadNorsarix);
            this.pnlBackgroundBar.Controls.Add(this.pnlLoadExternal);
            this.pnlBackgroundBar.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.pnlBackgroundBar.Location = new Point(43, 16);
            this.pnlBackgroundBar.Name = "pnlBackgroundBar";
            this.pnlBackgroundBar.Size = new Size(190, 8);
            this.pnlBackgroundBar.TabIndex = 2;
            // 
            // pnlBalance
            // 
            this.pnlBalance.BackColor = Color.Lime;
            this.pnlBalance.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.pnlBalance.Location = new Point(217, 12);
            this.pnlBalance.Name = "pnlBalance";
            this.pnlBalance.Size = new Size(3, 16);
            this.pnlBalance.TabIndex = 2;
            // 
            // lblLoadNorsarix
            // 
            this.lblLoadNorsarix.AutoSize = true;
            this.lblLoadNorsarix.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLoadNorsarix.Location = new Point(50, 0);
            this.lblLoadNorsarix.Name = "lblLoadNorsarix";
            this.lblLoadNorsarix.Size = new Size(35, 13);
            this.lblLoadNorsarix.TabIndex = 3;
            this.lblLoadNorsarix.Text = "32.5A";
            this.lblLoadNorsarix.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLoadExternal
            // 
            this.lblLoadExternal.AutoSize = true;
            this.lblLoadExternal.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLoadExternal.Location = new Point(117, 0);
            this.lblLoadExternal.Name = "lblLoadExternal";
            this.lblLoadExternal.Size = new Size(35, 13);
            this.lblLoadExternal.TabIndex = 4;
            this.lblLoadExternal.Text = "12.9A";
            this.lblLoadExternal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLoadTotal
            // 
            this.lblLoadTotal.AutoSize = true;
            this.lblLoadTotal.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblLoadTotal.Location = new Point(236, 6);
            this.lblLoadTotal.Name = "lblLoadTotal";
            this.lblLoadTotal.Size = new Size(35, 13);
            this.lblLoadTotal.TabIndex = 5;
            this.lblLoadTotal.Text = "45.4A";
            this.lblLoadTotal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPhaseTitle
            // 
            this.lblPhaseTitle.AutoSize = true;
            this.lblPhaseTitle.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblPhaseTitle.Location = new Point(-2, 13);
            this.lblPhaseTitle.Name = "lblPhaseTitle";
            this.lblPhaseTitle.Size = new Size(46, 13);
            this.lblPhaseTitle.TabIndex = 6;
            this.lblPhaseTitle.Text = "Phase 1";
            this.lblPhaseTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblVoltage.Location = new Point(236, 22);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(41, 13);
            this.lblVoltage.TabIndex = 7;
            this.lblVoltage.Text = "238.8V";
            this.lblVoltage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlThreshold
            // 
            this.pnlThreshold.BackColor = Color.Red;
            this.pnlThreshold.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.pnlThreshold.Location = new Point(195, 12);
            this.pnlThreshold.Name = "pnlThreshold";
            this.pnlThreshold.Size = new Size(3, 16);
            this.pnlThreshold.TabIndex = 3;
            // 
            // lblBackoffCounter
            // 
            this.lblBackoffCounter.AutoSize = true;
            this.lblBackoffCounter.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBackoffCounter.ForeColor = Color.Red;
            this.lblBackoffCounter.Location = new Point(182, 26);
            this.lblBackoffCounter.Name = "lblBackoffCounter";
            this.lblBackoffCounter.Size = new Size(30, 9);
            this.lblBackoffCounter.TabIndex = 8;
            this.lblBackoffCounter.Text = "Backoff";
            // 
            // PhaseBalanceBarGraph
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblBackoffCounter);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.lblPhaseTitle);
            this.Controls.Add(this.lblLoadTotal);
            this.Controls.Add(this.lblLoadExternal);
            this.Controls.Add(this.lblLoadNorsarix);
            this.Controls.Add(this.pnlBalance);
            this.Controls.Add(this.pnlBackgroundBar);
            this.Controls.Add(this.pnlThreshold);
            this.Name = "PhaseBalanceBarGraph";
            this.Size = new Size(280, 34);
            this.Load += new EventHandler(this.PhaseBalanceBarGraph_Load);
            this.pnlBackgroundBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
