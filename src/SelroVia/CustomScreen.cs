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
    /// The label of a custom variable, through Common.ReadCustomScreenString and
    /// WriteCustomScreenString. Var names the slot by its setup parameter (CustomVariableData
    /// param_config, "X0" to "X?"); the label read or written is kept in Common.CustomVariables.
    /// </summary>
    public partial class CustomScreen : UserControl
    {
        private Common _common;
        private ControlList _control;
        private bool refreshing = false;
        private int index;

        public CustomScreen()
        {
            InitializeComponent();
        }

        public CustomScreen(Common common, GroupBox gb, ControlList cont)
            : this(common, cont)
        {
            gb.Controls.Add(this);
        }

        public CustomScreen(Common common, Form frm, ControlList cont)
            : this(common, cont)
        {
            frm.Controls.Add(this);
        }

        public CustomScreen(Common common, Panel pnl, ControlList cont)
            : this(common, cont)
        {
            pnl.Controls.Add(this);
        }

        public CustomScreen(Common common, ControlList cont)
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
            index = Array.IndexOf(_common.CustomVariables.param_config, _control.Var);
            labelCaption.Text = _control.String1;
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
            string label = _common.ReadCustomScreenString(index);
            if (label != null)
                _common.CustomVariables.SetLabel(index, label);
            refreshing = true;
            textBox1.Text = label ?? "----";
            textBox1.ForeColor = Color.Green;
            buttonWrite.Visible = false;
            refreshing = false;
        }

        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect)
        {
            baseRect.Y += 15;
            if (baseRect.Y > e.MarginBounds.Bottom)
                return false;
            baseRect.X += 5;
            e.Graphics.DrawString(labelCaption.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 350;
            e.Graphics.DrawString(textBox1.Text, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 355;
            return true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (!refreshing && _control.ReadType != "R")
                _common.SimpleTextChanged(textBox1, buttonWrite);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // The login prompt that Common.WriteVariable gives; this write does not go through it.
            if (_common._mainapp != null && !_common._mainapp.security.Authorised("Customer", _control.Var)
                && !_common._mainapp.LoginPrompt())
                return;
            bool written = _common.WriteCustomScreenString(textBox1.Text, index);
            _common.ShowStatusMessage(written ? "WriteSuccess" : "WriteFail", written ? 100 : 0);
            if (written)
            {
                _common.CustomVariables.SetLabel(index, textBox1.Text);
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
