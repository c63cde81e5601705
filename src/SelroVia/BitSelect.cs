/*
 * Shows one integer variable as a set of check boxes, one for each bit mask, and writes back the
 * combination the user picks. SetUp parses the masks and captions from the ControlList and lays
 * out the boxes. RefreshControl reads the value and ticks each box whose mask overlaps it; the
 * refreshing flag keeps these changes from counting as edits. A user change is passed to
 * Common.SimpleTextChanged along with the Write button, and a click on that button ORs the ticked
 * masks and writes the result.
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
    /// The editable twin of AlarmStatus: one check box per hex mask of Data2, captioned from Data,
    /// checked when the mask is set in the value. The write sends the OR of the checked masks.
    /// Like AlarmStatus, the value is read as a decimal int (VarType I or IU).
    /// </summary>
    public partial class BitSelect : UserControl
    {
        private Common _common;
        private ControlList _control;
        /// <summary>
        /// Parallel to BitCheckBoxes: masks[i] is the bit pattern for box i, so both arrays have
        /// one entry for each Data2 item.
        /// </summary>
        private int[] masks = new int[0];
        private CheckBox[] BitCheckBoxes = new CheckBox[0];
        /// <summary>
        /// True only while RefreshControl is setting the boxes, so BitCheckBox_CheckedChanged
        /// ignores those changes.
        /// </summary>
        private bool refreshing = false;

        public BitSelect()
        {
            InitializeComponent();
        }

        public BitSelect(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public BitSelect(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public BitSelect(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public BitSelect(Common common, ControlList cont)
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
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");

            // Captions are matched to masks by position, so Data needs at least as many items as
            // Data2 or the caption lookup throws.
            string[] strArrText = _control.Data.Split(',');
            string[] strArrMask = _control.Data2.Split(',');
            masks = new int[strArrMask.Length];
            BitCheckBoxes = new CheckBox[strArrMask.Length];

            // The caption takes the first row; the boxes fill columns of three rows below it.
            int x = 0;
            int y = 18;
            for (int index = 0; index < strArrMask.Length; index++)
            {
                // Masks are hex without a prefix: Data2 "01,02,04" gives 1, 2 and 4. An item that
                // is not hex makes int.Parse throw.
                masks[index] = int.Parse(strArrMask[index], System.Globalization.NumberStyles.HexNumber);

                BitCheckBoxes[index] = new CheckBox();
                BitCheckBoxes[index].AutoSize = true;
                BitCheckBoxes[index].Location = new Point(x, y);
                BitCheckBoxes[index].Text = strArrText[index];
                // For read-only variables the boxes cannot be toggled, so no edit can start.
                BitCheckBoxes[index].AutoCheck = _control.ReadType != "R";
                BitCheckBoxes[index].CheckedChanged += new EventHandler(BitCheckBox_CheckedChanged);
                Controls.Add(BitCheckBoxes[index]);

                // After every third box the column moves right by a quarter of the width (325 / 4
                // = 81 pixels at the designer size) and starts again at y 18. Boxes 0 to 2 sit at
                // x 0, boxes 3 to 5 at x 81, and so on.
                if (index % 3 == 2)
                {
                    x += Width / 4;
                    y = 18;
                }
                else
                {
                    y += 18;
                }
            }

            // Reads at once only when auto-scan is on; otherwise the boxes stay unchecked until
            // Read Value is chosen.
            if (_common.mAutoScan)
                RefreshControl();
        }

        public void RefreshControl()
        {
            string value = _common.ReadVariable(_control.Var, _control.VarType, _control.VarAddress);
            int x;
            refreshing = true;
            // A value that is not a decimal int leaves the boxes as they were, but labelValue
            // still shows the raw text. For example, value 5 with masks 1, 2 and 4 checks the
            // first and third boxes.
            if (int.TryParse(value, out x))
            {
                for (int i = 0; i < masks.Length; i++)
                {
                    BitCheckBoxes[i].Checked = (x & masks[i]) != 0;
                    BitCheckBoxes[i].ForeColor = Color.Green;
                }
            }
            labelValue.Text = value;
            // A refresh drops any pending edit from view, whether or not the read succeeded.
            buttonWrite.Visible = false;
            refreshing = false;
        }

        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            // Prints one line for the caption and value, then one line per box. Before each line
            // it checks the bottom margin and returns false if the line would cross it, leaving
            // baseRect where it stopped.
            baseRect.Y += MonitorSnR.line_height_print;
            if (baseRect.Y > e.MarginBounds.Bottom)
                return false;
            baseRect.X += MonitorSnR.line_posx;
            e.Graphics.DrawString(labelCaption.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            e.Graphics.DrawString(labelValue.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
            for (int i = 0; i < BitCheckBoxes.Length; i++)
            {
                baseRect.Y += MonitorSnR.line_height_print;
                if (baseRect.Y > e.MarginBounds.Bottom)
                    return false;
                // Box text is indented 15 and its state drawn 340 further on; subtracting 355
                // returns X to where it was for the next line.
                baseRect.X += 15;
                e.Graphics.DrawString(BitCheckBoxes[i].Text, MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X += 340;
                e.Graphics.DrawString(BitCheckBoxes[i].Checked ? "TRUE" : "FALSE", MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X -= 355;
            }
            return true;
        }

        private void BitCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Box changes made by RefreshControl are skipped here.
            if (!refreshing)
                _common.SimpleTextChanged((CheckBox)sender, buttonWrite);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The value starts at zero, so it holds only the bits of ticked masks. Ticking the
            // boxes for 1 and 4 writes "5".
            int value = 0;
            for (int i = 0; i < masks.Length; i++)
                if (BitCheckBoxes[i].Checked)
                    value |= masks[i];
            // If the write fails, the label, colours and button stay as they were.
            if (_common.WriteVariable(_control.Var, _control.VarType, value.ToString(), _control.VarAddress))
            {
                labelValue.Text = value.ToString();
                foreach (CheckBox cb in BitCheckBoxes)
                    cb.ForeColor = Color.Green;
                buttonWrite.Visible = false;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RefreshControl();
        }
    }
}
