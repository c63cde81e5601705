/*
 * Shows a group of alarm lamps, each a small coloured panel with a label, driven by the bits of
 * one variable read through Common. Each constructor stores the shared Common and ControlList,
 * builds the designer parts, then calls SetUp, which makes one lamp per hex mask and places the
 * control. RefreshControl reads the variable and colours each lamp by its mask. It runs at setup
 * when auto-scan is on, and again from the context menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using AlteLio;
using LORLEVO_ConfigReader;
using System.Globalization;
using System.Data.SqlClient;


namespace SelroVia
{
    public partial class AlarmStatus : System.Windows.Forms.UserControl
    {
        protected ControlList _control;
        protected Common _common;
        /// <summary>
        /// One mask per lamp, kept at the same index as AlarmPanels and AlarmLabels.
        /// </summary>
        private int[] masks;

        public System.Windows.Forms.Panel[] AlarmPanels;
        public System.Windows.Forms.Label[] AlarmLabels;

        /// <summary>
        /// Builds only the designer parts and never calls SetUp, so there are no lamps or masks.
        /// </summary>
        public AlarmStatus()
        {
            InitializeComponent();
        }

        public AlarmStatus(Common common, GroupBox gb, ControlList cont)
        {
            this._common = common;
            this._control = cont;

            // Must come before SetUp and the menu text, because the menu item and the container
            // exist only after this call.
            InitializeComponent();

            this.SetUp();
            gb.Controls.Add(this);

            //used for placing the groupbox
            this.Width = gb.Width - 30;

            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
        }

        //' alternate controll
        public AlarmStatus(Common common, System.Windows.Forms.Form frm, ControlList cont)
        {
            this._common = common;
            this._control = cont;

            InitializeComponent();

            this.SetUp();
            frm.Controls.Add(this);

            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
        }

        //' alternate controll for a panel
        public AlarmStatus(Common common, System.Windows.Forms.Panel pnl, ControlList cont)
        {
            this._common = common;
            this._control = cont;

            InitializeComponent();

            this.SetUp();
            pnl.Controls.Add(this);

            //used for placing the groupbox
            this.Width = pnl.Width - 30;

            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
        }

        public AlarmStatus(Common common, ControlList cont)
        {
            this._common = common;
            this._control = cont;

            InitializeComponent();

            this.SetUp();

            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
        }

        /// <summary>
        /// Data holds the label texts and Data2 the masks, both comma-separated. The mask count
        /// sets the lamp count, so Data needs at least as many entries as Data2.
        /// </summary>
        public void SetUp()
        {
            //SET BASIC PROPERTIES

            string DispText = _control.Data;
            string[] strArrText;

            strArrText = DispText.Split(',');

            string MaskText = _control.Data2;
            string[] strArrMask;

            strArrMask = MaskText.Split(',');

            this.Left = _control.X;
            this.Top = _control.Y;

            int x = 0;
            int y = 0;

            int control_count = strArrMask.Length;
            masks = new int[control_count];
            AlarmPanels = new System.Windows.Forms.Panel[control_count];
            AlarmLabels = new System.Windows.Forms.Label[control_count];

            for (int index = 0; index < control_count; index++)
            {
                // Masks are hex without a prefix, so "10" is 16 and "1A" is 26.
                masks[index] = int.Parse(strArrMask[index], System.Globalization.NumberStyles.HexNumber);

                AlarmPanels[index] = new System.Windows.Forms.Panel();
                AlarmPanels[index].BackColor = System.Drawing.SystemColors.ControlDark;
                AlarmPanels[index].Location = new System.Drawing.Point(x, y);
                AlarmPanels[index].Size = new System.Drawing.Size(12, 13);

                AlarmLabels[index] = new System.Windows.Forms.Label();
                AlarmLabels[index].AutoSize = true;
                AlarmLabels[index].Location = new System.Drawing.Point(14 + x, y);
                AlarmLabels[index].Size = new System.Drawing.Size(39, 13);
                AlarmLabels[index].Text = strArrText[index];

                this.Controls.Add(AlarmPanels[index]);
                this.Controls.Add(AlarmLabels[index]);

                // Only indexes 3, 7 and 11 start a new column. Each column holds four lamps 18 px
                // apart, and lamps from index 12 on keep stacking down the fourth column. With the
                // designer width of 325, each column is 81 px wide.
                if (!(index != 3 && index != 7 && index != 11)) //format text based upon 4 lables in a row
                {
                    x += (int)Math.Ceiling((double)(Width / 4));
                    y = 0;
                }
                else
                {
                    y += 18;
                }
            }

            // Without auto-scan, the lamps stay grey until the user reads the value from the menu.
            if (_common.mAutoScan)
            {
                RefreshControl();
            }
        }

        public void RefreshControl()
        {
            try
            {
                // The status is parsed as a decimal int. Example: 5 with masks 1,2,4 gives red,
                // green, red. On any failure every lamp turns grey, the same as before the first
                // good read, so an old state is not shown as current.
                int x = int.Parse(_common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress));

                for (int i = 0; i < masks.Length; i++)
                {
                    // A set bit under the mask means the alarm is active. With several bits in one
                    // mask, any one of them turns the lamp red.
                    if ((x & masks[i]) != 0) AlarmPanels[i].BackColor = System.Drawing.Color.Red;
                    else AlarmPanels[i].BackColor = System.Drawing.Color.LimeGreen;
                }
            }
            catch
            {
                for (int i = 0; i < AlarmPanels.Length; i++)
                    AlarmPanels[i].BackColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        protected void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu has only this item, but the check keeps other items from triggering a read.
            if (e.ClickedItem == toolStripMenuItem1) RefreshControl();
        }
    }
}
