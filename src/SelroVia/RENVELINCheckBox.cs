/*
 * Edits a single on/off variable with a check box and a Write button. RefreshControl maps the text
 * it reads to a box state: "1" is checked, "0" is unchecked and anything else is indeterminate;
 * the refreshing flag stops these changes counting as edits. Later user changes pass the box and
 * the button to Common.SimpleTextChanged. A click on the button writes "1" or "0".
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AlteLio;
using AlteLio.CustomControls;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// A 1/0 value as a check box captioned String1 (VarType CHECKBOX). A failed read shows the box
    /// indeterminate.
    /// </summary>
    public partial class RENVELINCheckBox : UserControl
    {
        private Common _common;
        private ControlList _control;
        /// <summary>
        /// Set only during RefreshControl, so the state changes it makes are not treated as user
        /// edits.
        /// </summary>
        private bool refreshing = false;

        public RENVELINCheckBox()
        {
            InitializeComponent();
        }

        public RENVELINCheckBox(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public RENVELINCheckBox(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public RENVELINCheckBox(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public RENVELINCheckBox(Common common, ControlList cont)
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
            checkBox1.Text = _control.String1;
            // For read-only variables, clicks no longer change the box, so the user cannot start
            // an edit.
            if (_control.ReadType == "R")
                checkBox1.AutoCheck = false;
            if (!string.IsNullOrEmpty(_control.ToolTipText))
                toolTip1.SetToolTip(checkBox1, _control.ToolTipText);
            buttonWrite.Text = _common._config.getDisplayText("Write");
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            // Without auto-scan the box starts unchecked until Read Value is chosen.
            if (_common.mAutoScan)
                RefreshControl();
        }

        public void RefreshControl()
        {
            string value = _common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress);
            refreshing = true;
            // Only exact matches count: a null reply, " 1" or "true" all give the indeterminate
            // state.
            if (value == "1")
                checkBox1.CheckState = CheckState.Checked;
            else if (value == "0")
                checkBox1.CheckState = CheckState.Unchecked;
            else
                checkBox1.CheckState = CheckState.Indeterminate;
            checkBox1.ForeColor = Color.Green;
            // A refresh discards any edit in progress, so the Write button is hidden.
            buttonWrite.Visible = false;
            refreshing = false;
        }

        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            baseRect.Y += MonitorSnR.line_height_print;
            if (baseRect.Y > e.MarginBounds.Bottom)
                return false;
            baseRect.X += MonitorSnR.line_posx;
            e.Graphics.DrawString(checkBox1.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            // Indeterminate is tested first because CheckBox.Checked is also true in that state;
            // without this, an unread box would print TRUE.
            if (checkBox1.CheckState == CheckState.Indeterminate)
                e.Graphics.DrawString("----", MonitorSnR.printFont, Brushes.Black, baseRect);
            else if (checkBox1.Checked)
                e.Graphics.DrawString("TRUE", MonitorSnR.printFont, Brushes.Black, baseRect);
            else
                e.Graphics.DrawString("FALSE", MonitorSnR.printFont, Brushes.Black, baseRect);
            // Puts X back so the next control starts at the left, while Y stays one line further
            // down.
            baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
            return true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!refreshing)
                _common.SimpleTextChanged(checkBox1, buttonWrite);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Checked is also true for an indeterminate box, so that state is written as "1".
            if (_common.WriteVariable(_control.Var, _control.VarType, checkBox1.Checked ? "1" : "0", _control.VarAddress))
            {
                // Only a successful write clears the pending state; if the write fails, the button
                // stays visible.
                checkBox1.ForeColor = Color.Green;
                buttonWrite.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RefreshControl();
        }
    }
}
