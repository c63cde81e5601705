/*
 * Shows a device variable as one choice from a list of labels. SetUp fills the list from Data and
 * the matching values from Data2, RefreshControl reads the variable and selects the item at the
 * same index as the value read, and the Write button sends values[SelectedIndex] back. Items and
 * values are paired only by position, so Data and Data2 must list them in the same order. The
 * refreshing flag stops selections made by code from counting as user edits.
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
    /// A value picked from a list: the items are Data, the values they stand for are Data2 (both
    /// comma separated, as AlarmStatus splits them). The box is a DropDown so that a failed read
    /// can show "----"; typed text selects nothing and is never written.
    /// </summary>
    public partial class RENVELINComboBox : UserControl
    {
        private Common _common;
        private ControlList _control;
        /// <summary>
        /// values[i] is the device value for comboBox1.Items[i]; with the parameterless constructor
        /// it stays empty, so Write does nothing.
        /// </summary>
        private string[] values = new string[0];
        /// <summary>
        /// Set only while RefreshControl changes the selection, so the SelectedIndexChanged this
        /// raises is not passed to SimpleTextChanged.
        /// </summary>
        private bool refreshing = false;

        public RENVELINComboBox()
        {
            InitializeComponent();
        }

        public RENVELINComboBox(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public RENVELINComboBox(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public RENVELINComboBox(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public RENVELINComboBox(Common common, ControlList cont)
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
            comboBox1.Items.Clear();
            // Items are added untrimmed and only values are trimmed below: Data "Off, On" shows "
            // On" with its leading space.
            if (!string.IsNullOrEmpty(_control.Data))
                comboBox1.Items.AddRange(_control.Data.Split(','));
            // A null Data2 gives a single empty value. Worked example: Data2 "0, 1" gives
            // {"0","1"}, so a read of "1" selects item 1.
            values = (_control.Data2 ?? "").Split(',');
            for (int i = 0; i < values.Length; i++)
                values[i] = values[i].Trim();
            // A disabled box takes no user selection, so Write never appears for read-only
            // settings.
            if (_control.ReadType == "R")
                comboBox1.Enabled = false;
            if (!string.IsNullOrEmpty(_control.ToolTipText))
                toolTip1.SetToolTip(comboBox1, _control.ToolTipText);
            buttonWrite.Text = _common._config.getDisplayText("Write");
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            // Without auto scan, the box stays empty until "Read Value" is chosen.
            if (_common.mAutoScan)
                RefreshControl();
        }

        /// <summary>
        /// Reads the value and shows the item that stands for it ("----" when none does).
        /// </summary>
        public void RefreshControl()
        {
            string value = _common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress);
            refreshing = true;
            // The match is exact and case-sensitive against the trimmed values. The index is also
            // checked against Items because Data2 may list more values than Data has items.
            int index = Array.IndexOf(values, value);
            if (index >= 0 && index < comboBox1.Items.Count)
                comboBox1.SelectedIndex = index;
            else
            {
                // Clearing the selection before setting Text lets "----" show as plain text with
                // no item selected.
                comboBox1.SelectedIndex = -1;
                comboBox1.Text = "----";
            }
            comboBox1.ForeColor = Color.Green;
            buttonWrite.Visible = false;
            refreshing = false;
        }

        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            // Moves down one print line and returns false without drawing when this would pass the
            // bottom margin. After drawing, X is put back so the next control starts in the same
            // column.
            baseRect.Y += MonitorSnR.line_height_print;
            if (baseRect.Y > e.MarginBounds.Bottom)
                return false;
            baseRect.X += MonitorSnR.line_posx;
            e.Graphics.DrawString(labelCaption.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            e.Graphics.DrawString(comboBox1.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
            return true;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!refreshing)
                _common.SimpleTextChanged(comboBox1, buttonWrite);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Typed text and "----" both leave SelectedIndex at -1, so nothing is written. The
            // values bound also covers Data having more items than Data2 has values.
            int index = comboBox1.SelectedIndex;
            if (index < 0 || index >= values.Length)
                return;
            // On a failed write, the red text and visible button stay, so the edit remains
            // pending.
            if (_common.WriteVariable(_control.Var, _control.VarType, values[index], _control.VarAddress))
            {
                comboBox1.ForeColor = Color.Green;
                buttonWrite.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RefreshControl();
        }
    }
}
