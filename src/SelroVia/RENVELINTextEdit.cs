/*
 * Shows one device variable in a text box with caption and units. SetUp applies position and
 * configured texts, RefreshControl fills the box from ReadValue, and Write sends the typed text
 * through WriteValue. Subclasses override these two virtual methods to change how the value is
 * read and written, keeping layout, refresh, printing and edit tracking. SetUp runs inside this
 * base constructor, so with auto scan an override of ReadValue is called before the derived
 * constructor's body.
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
    /// One value: caption String1, the value of Var formatted by VarType, units String2 and
    /// ToolTipText as its tool tip.
    /// </summary>
    public partial class RENVELINTextEdit : UserControl
    {
        protected Common _common;
        protected ControlList _control;
        /// <summary>
        /// True only while RefreshControl sets the text, so that change is not treated as an edit.
        /// </summary>
        private bool refreshing = false;

        public RENVELINTextEdit()
        {
            InitializeComponent();
        }

        public RENVELINTextEdit(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public RENVELINTextEdit(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public RENVELINTextEdit(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public RENVELINTextEdit(Common common, ControlList cont)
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
            labelUnits.Text = _control.String2;
            if (_control.ReadType == "R")
                textBox1.ReadOnly = true;
            if (!string.IsNullOrEmpty(_control.ToolTipText))
                toolTip1.SetToolTip(textBox1, _control.ToolTipText);
            buttonWrite.Text = _common._config.getDisplayText("Write");
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            if (_common.mAutoScan)
                RefreshControl();
        }

        public void RefreshControl()
        {
            refreshing = true;
            textBox1.Text = ReadValue();
            textBox1.ForeColor = Color.Green;
            buttonWrite.Visible = false;
            refreshing = false;
        }

        protected virtual string ReadValue()
        {
            return _common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress);
        }

        protected virtual bool WriteValue(string text)
        {
            return _common.WriteVariable(_control.Var, _control.VarType, text, _control.VarAddress);
        }

        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            // As in the combo box: false means past the bottom margin with nothing drawn, and X is
            // restored afterwards.
            baseRect.Y += MonitorSnR.line_height_print;
            if (baseRect.Y > e.MarginBounds.Bottom)
                return false;
            baseRect.X += MonitorSnR.line_posx;
            e.Graphics.DrawString(labelCaption.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            // Value and units are joined by one space, e.g. "12" and "V" print as "12 V".
            e.Graphics.DrawString(textBox1.Text + " " + labelUnits.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
            return true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The "R" check repeats the ReadOnly setting so a read-only value never reaches
            // SimpleTextChanged.
            if (!refreshing && _control.ReadType != "R")
                _common.SimpleTextChanged(textBox1, buttonWrite);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The raw text is passed as typed; any parsing is left to WriteValue and its
            // overrides.
            if (WriteValue(textBox1.Text))
            {
                textBox1.ForeColor = Color.Green;
                buttonWrite.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RefreshControl();
        }
    }
}
