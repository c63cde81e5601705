/*
 * Reads the monitor clock variable and shows it as a date-time string, in the current culture's
 * format, in a read-only text box. RefreshControl runs at setup when auto-scan is on, and again
 * whenever the context menu item is chosen. Any value that cannot be turned into a date shows
 * "----".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// Shows the monitor clock: Var holds the date as hex byte pairs YY MM DD hh mm ss (year after
    /// 2000), the device date format. Read only.
    /// </summary>
    public partial class DPHRTCControl : UserControl
    {
        private Common _common;
        private ControlList _control;

        public DPHRTCControl()
        {
            InitializeComponent();
        }

        public DPHRTCControl(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public DPHRTCControl(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public DPHRTCControl(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public DPHRTCControl(Common common, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
        }

        public void SetUp()
        {
            Left = _control.X;
            Top = _control.Y;
            labelCaption.Text = _control.String1;
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            if (_common.mAutoScan)
                RefreshControl();
        }

        public void RefreshControl()
        {
            string value = _common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress);
            try
            {
                // The first 12 characters are read as six two-digit hex fields. For example,
                // "18030F0C1E00" gives 24, 3, 15, 12, 30 and 0, which becomes 2024-03-15 12:30:00.
                int[] b = new int[6];
                for (int i = 0; i < 6; i++)
                    b[i] = int.Parse(value.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                textBox1.Text = new DateTime(2000 + b[0], b[1], b[2], b[3], b[4], b[5]).ToString();
            }
            catch (Exception)
            {
                // A null or short reply, text that is not hex, or an impossible date such as month
                // 0 all end up here.
                textBox1.Text = "----";
            }
            // The text is set green whether or not the parse succeeded.
            textBox1.ForeColor = Color.Green;
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RefreshControl();
        }
    }
}
