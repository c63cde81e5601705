using System;
using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// Sets the monitor clock (Var) from the PC's clock, in the device date format: hex byte pairs
    /// YY MM DD hh mm ss, year after 2000.
    /// </summary>
    public partial class RENVELINSetTimeControl : UserControl
    {
        private Common _common;
        private ControlList _control;

        public RENVELINSetTimeControl()
        {
            InitializeComponent();
        }

        public RENVELINSetTimeControl(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public RENVELINSetTimeControl(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public RENVELINSetTimeControl(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public RENVELINSetTimeControl(Common common, ControlList cont)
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
            buttonWrite.Text = _common._config.getDisplayText("Write");
            buttonWrite.Enabled = _control.ReadType != "R";
        }

        /// <summary>
        /// The control shows no device value, so there is nothing to read.
        /// </summary>
        public void RefreshControl()
        {
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            _common.WriteVariable(_control.Var, "H", String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}",
                now.Year - 2000, now.Month, now.Day, now.Hour, now.Minute, now.Second), _control.VarAddress);
        }
    }
}
