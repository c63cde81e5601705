/*
 * Builds three stacked single-value editor rows from one ControlList entry and passes refresh and
 * print calls on to them. SetUp gives each row a variable (Var, String2 and String3 in turn), a
 * numbered caption and a vertical slot, then creates a RENVELINTextEdit for it. RefreshControl and
 * PrintControl then walk the rows from top to bottom.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// Three battery capacity rows, one value each: the variables are Var, String2 and String3,
    /// captioned String1 and the row number; VarType, VarAddress and ReadType apply to all three.
    /// Each row reads, edits and writes as RENVELINTextEdit does.
    /// </summary>
    public partial class BatteryCapacity : UserControl
    {
        private Common _common;
        private ControlList _control;
        /// <summary>
        /// Empty until SetUp runs, so with the parameterless constructor refresh does nothing and
        /// print returns true.
        /// </summary>
        private RENVELINTextEdit[] rows = new RENVELINTextEdit[0];

        public BatteryCapacity()
        {
            InitializeComponent();
        }

        public BatteryCapacity(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public BatteryCapacity(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public BatteryCapacity(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public BatteryCapacity(Common common, ControlList cont)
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
            // The three names are taken before the loop changes any row settings, so each row gets
            // the variable as configured.
            string[] vars = { _control.Var, _control.String2, _control.String3 };
            rows = new RENVELINTextEdit[vars.Length];
            for (int i = 0; i < vars.Length; i++)
            {
                ControlList row = _control;
                row.Var = vars[i];
                row.String1 = _control.String1 + " " + (i + 1);
                // String2 holds the second row's variable here, so it is not passed on to the
                // rows.
                row.String2 = "";
                row.X = 0;
                // Rows sit 22 pixels apart at Y 0, 22 and 44, which fills the 66-pixel height set
                // in the designer.
                row.Y = i * 22;
                rows[i] = new RENVELINTextEdit(_common, row);
                Controls.Add(rows[i]);
            }
        }

        public void RefreshControl()
        {
            foreach (RENVELINTextEdit row in rows)
                row.RefreshControl();
        }

        /// <summary>
        /// Each row moves the shared baseRect on in turn. The first row that finds no room stops
        /// the walk, and the method returns false without printing the rows below it.
        /// </summary>
        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            foreach (RENVELINTextEdit row in rows)
                if (!row.PrintControl(ref e, ref baseRect))
                    return false;
            return true;
        }
    }
}
