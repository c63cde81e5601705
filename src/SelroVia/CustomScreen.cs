using System;
using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// The label of a custom variable, through Common.ReadCustomScreenString and
    /// WriteCustomScreenString. Var names the slot by its setup parameter (CustomVariableData
    /// param_config, "X0" to "X?"); the label read or written is kept in Common.CustomVariables.
    /// </summary>
    public partial class CustomScreen : RENVELINTextEdit
    {
        public CustomScreen()
        {
            InitializeComponent();
        }

        public CustomScreen(Common common, GroupBox gb, ControlList cont)
            : base(common, gb, cont)
        {
            InitializeComponent();
        }

        public CustomScreen(Common common, Form frm, ControlList cont)
            : base(common, frm, cont)
        {
            InitializeComponent();
        }

        public CustomScreen(Common common, Panel pnl, ControlList cont)
            : base(common, pnl, cont)
        {
            InitializeComponent();
        }

        public CustomScreen(Common common, ControlList cont)
            : base(common, cont)
        {
            InitializeComponent();
        }

        private int Index
        {
            get { return Array.IndexOf(_common.CustomVariables.param_config, _control.Var); }
        }

        protected override string ReadValue()
        {
            string label = _common.ReadCustomScreenString(Index);
            if (label != null)
                _common.CustomVariables.SetLabel(Index, label);
            return label ?? "----";
        }

        protected override bool WriteValue(string text)
        {
            // The login prompt that Common.WriteVariable gives; this write does not go through it.
            if (_common._mainapp != null && !_common._mainapp.security.Authorised("Customer", _control.Var)
                && !_common._mainapp.LoginPrompt())
                return false;
            bool written = _common.WriteCustomScreenString(text, Index);
            _common.ShowStatusMessage(written ? "WriteSuccess" : "WriteFail", written ? 100 : 0);
            if (written)
                _common.CustomVariables.SetLabel(Index, text);
            return written;
        }
    }
}
