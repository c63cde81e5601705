/*
 * Draws a fixed 72x110 vertical gauge: a coloured foreground panel inside a dark background panel,
 * with a title, a percentage readout, a "(Shared)" tag and three alarm captions. Setup sets the
 * title and chooses which labels are visible. UpdateValues clamps the percentage, stores it with
 * four flags in fields, and calls UpdateUI. UpdateUI resizes the bar from the bottom and recolours
 * the bar and captions from those fields alone. Until the first UpdateValues call, the gauge keeps
 * its designer look: a half-height green bar reading "100.0%".
 */
using System.Windows.Forms;
using System.Drawing;

namespace AlteLio.CustomControls
{
    public class VerticalFuelGauge : UserControl
    {
        private System.Windows.Forms.Panel pnlBackgroundPanel;
        private System.Windows.Forms.Panel pnlForegroundPanel;
        private System.Windows.Forms.Label lblFuelTitle;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.Label lblShared;
        private System.Windows.Forms.Label lblRefillLevel;
        private System.Windows.Forms.Label lblUrgentLow;
        private System.Windows.Forms.Label lblLogicError;

        /// <summary>
        /// These flags hold the last values passed to UpdateValues, and UpdateUI reads only these
        /// fields, never its caller's arguments.
        /// </summary>
        private bool urgentAlarm = false;
        private bool nonUrgentAlarm = false;
        private bool shared = false;
        private bool logicError = false;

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
            this.pnlBackgroundPanel = new System.Windows.Forms.Panel();
            this.pnlForegroundPanel = new System.Windows.Forms.Panel();
            this.lblFuelTitle = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.lblShared = new System.Windows.Forms.Label();
            this.lblRefillLevel = new System.Windows.Forms.Label();
            this.lblUrgentLow = new System.Windows.Forms.Label();
            this.lblLogicError = new System.Windows.Forms.Label();

            this.pnlBackgroundPanel.SuspendLayout();

            this.SuspendLayout();


            //pnlBackgroundPanel
            this.pnlBackgroundPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBackgroundPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBackgroundPanel.Controls.Add(this.pnlForegroundPanel);
            this.pnlBackgroundPanel.Location = new System.Drawing.Point(41, 15);
            this.pnlBackgroundPanel.Name = "pnlBackgroundPanel";
            this.pnlBackgroundPanel.Size = new System.Drawing.Size(20, 65);
            this.pnlBackgroundPanel.TabIndex = 0;

            //pnlForegroundPanel
            this.pnlForegroundPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlForegroundPanel.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.pnlForegroundPanel.Location = new System.Drawing.Point(0, 32);
            this.pnlForegroundPanel.Name = "pnlForegroundPanel";
            this.pnlForegroundPanel.Size = new System.Drawing.Size(20, 32);
            this.pnlForegroundPanel.TabIndex = 1;

            //lblFuelTitle
            this.lblFuelTitle.Location = new System.Drawing.Point(28, 0);
            this.lblFuelTitle.Name = "lblFuelTitle";
            this.lblFuelTitle.Size = new System.Drawing.Size(48, 14);
            this.lblFuelTitle.TabIndex = 1;
            this.lblFuelTitle.Text = "Fuel";
            this.lblFuelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //lblPercentage
            this.lblPercentage.Location = new System.Drawing.Point(28, 81);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(48, 14);
            this.lblPercentage.TabIndex = 2;
            this.lblPercentage.Text = "100.0%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //lblShared
            this.lblShared.Location = new System.Drawing.Point(28, 94);
            this.lblShared.Name = "lblShared";
            this.lblShared.Size = new System.Drawing.Size(48, 14);
            this.lblShared.TabIndex = 3;
            this.lblShared.Text = "(Shared)";
            this.lblShared.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //lblRefillLevel
            this.lblRefillLevel.ForeColor = SystemColors.ControlDark;
            this.lblRefillLevel.Location = new System.Drawing.Point(-1, 4);
            this.lblRefillLevel.Name = "lblRefillLevel";
            this.lblRefillLevel.Size = new System.Drawing.Size(39, 30);
            this.lblRefillLevel.TabIndex = 4;
            this.lblRefillLevel.Text = "Refill\r\nLevel\r\n";
            this.lblRefillLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //lblUrgentLow
            this.lblUrgentLow.ForeColor = SystemColors.ControlDark;
            this.lblUrgentLow.Location = new System.Drawing.Point(-1, 32);
            this.lblUrgentLow.Name = "lblUrgentLow";
            this.lblUrgentLow.Size = new System.Drawing.Size(39, 35);
            this.lblUrgentLow.TabIndex = 5;
            this.lblUrgentLow.Text = "Urgent\r\nLow";
            this.lblUrgentLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            //lblLogicError
            this.lblLogicError.ForeColor = SystemColors.ControlDark;
            this.lblLogicError.Location = new System.Drawing.Point(-1, 66);
            this.lblLogicError.Name = "lblLogicError";
            this.lblLogicError.Size = new System.Drawing.Size(39, 35);
            this.lblLogicError.TabIndex = 6;
            this.lblLogicError.Text = "Logic\r\nError";
            this.lblLogicError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


            //VerticalFuelGauge
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUrgentLow);
            this.Controls.Add(this.lblRefillLevel);
            this.Controls.Add(this.lblShared);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.lblFuelTitle);
            this.Controls.Add(this.pnlBackgroundPanel);
            this.Controls.Add(this.lblLogicError);
            this.MaximumSize = new System.Drawing.Size(72, 110);
            this.MinimumSize = new System.Drawing.Size(72, 110);
            this.Name = "VerticalFuelGauge";
            this.Size = new System.Drawing.Size(72, 110);

            this.pnlBackgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private double fuelPercentage = 0;

        public VerticalFuelGauge()
        {
            InitializeComponent();
        }

        private void UpdateUI()
        {
            // Three pixels are kept as a floor so an empty tank still shows a sliver. With the
            // 65-pixel background, 50% gives 62*50/100 = 31, so the height is 34 and the top is
            // 31. 0% gives a height of 3.
            double barSize = this.pnlBackgroundPanel.Height - 3;
            barSize = barSize * fuelPercentage / 100;

            this.pnlForegroundPanel.Height = (int)(barSize) + 3;
            // Deriving Top from the new height pins the bar to the bottom of the background, so it
            // grows upward.
            this.pnlForegroundPanel.Top = this.pnlBackgroundPanel.Height - this.pnlForegroundPanel.Height;

            //reset to normal state.
            if (!nonUrgentAlarm && !urgentAlarm)
            {
                // Green is restored only when neither low-fuel alarm is set. The checks below
                // override the colour in order, so red from logicError or urgentAlarm beats
                // orange, and a logic error turns the bar red even with no alarm set.
                this.pnlForegroundPanel.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            }

            //non urgent alarm
            if (nonUrgentAlarm)
            {
                this.pnlForegroundPanel.BackColor = System.Drawing.Color.Orange;
                this.lblRefillLevel.ForeColor = System.Drawing.Color.Orange;
            }
            else
            {
                this.lblRefillLevel.ForeColor = System.Drawing.SystemColors.ControlDark;
            }

            //logic error
            if (logicError)
            {
                this.pnlForegroundPanel.BackColor = System.Drawing.Color.Red;
                this.lblLogicError.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.lblLogicError.ForeColor = System.Drawing.SystemColors.ControlDark;
            }

            //urgent alarm
            if (urgentAlarm)
            {
                this.pnlForegroundPanel.BackColor = System.Drawing.Color.Red;
                this.lblUrgentLow.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.lblUrgentLow.ForeColor = System.Drawing.SystemColors.ControlDark;
            }

            this.lblShared.Visible = shared;
            // The readout rounds to one decimal, e.g. 42.26 shows "42.3%".
            this.lblPercentage.Text = this.fuelPercentage.ToString("0.0") + "%";
        }

        public void Setup(string title, bool showPercentage, bool ShowAlarms)
        {
            // Setup neither stores anything nor calls UpdateUI, so hidden captions are still
            // recoloured by later updates and reappear with the current colours if shown again.
            this.lblFuelTitle.Text = title;
            this.lblPercentage.Visible = showPercentage;
            this.lblRefillLevel.Visible = ShowAlarms;
            this.lblUrgentLow.Visible = ShowAlarms;
            this.lblLogicError.Visible = ShowAlarms;
        }

        public void UpdateValues(double percentage, bool urgentAlarm, bool nonUrgentAlarm, bool shared, bool logicError)
        {
            fuelPercentage = percentage;
            // Out-of-range input is clamped before storing, e.g. 120 becomes 100 and -5 becomes 0.
            if (fuelPercentage > 100)
                fuelPercentage = 100;
            if (fuelPercentage < 0)
                fuelPercentage = 0;
            this.urgentAlarm = urgentAlarm;
            this.nonUrgentAlarm = nonUrgentAlarm;
            this.shared = shared;
            this.logicError = logicError;
            UpdateUI();
        }

    }
}
