using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// A timer value (Var in 0.5 s units) through Common.ReadTimer and WriteTimer, in the text
    /// form they use; units String2 and ToolTipText as in RENVELINTextEdit.
    /// </summary>
    public partial class RENVELINTimeControl : RENVELINTextEdit
    {
        public RENVELINTimeControl()
        {
            InitializeComponent();
        }

        public RENVELINTimeControl(Common common, GroupBox gb, ControlList cont)
            : base(common, gb, cont)
        {
            InitializeComponent();
        }

        public RENVELINTimeControl(Common common, Form frm, ControlList cont)
            : base(common, frm, cont)
        {
            InitializeComponent();
        }

        public RENVELINTimeControl(Common common, Panel pnl, ControlList cont)
            : base(common, pnl, cont)
        {
            InitializeComponent();
        }

        public RENVELINTimeControl(Common common, ControlList cont)
            : base(common, cont)
        {
            InitializeComponent();
        }

        protected override string ReadValue()
        {
            return _common.ReadTimer(_control.Var, null, _control.VarAddress) ?? "----";
        }

        protected override bool WriteValue(string text)
        {
            // The login prompt that Common.WriteVariable gives; this write does not go through it.
            if (_common._mainapp != null && !_common._mainapp.security.Authorised("Customer", _control.Var)
                && !_common._mainapp.LoginPrompt())
                return false;
            bool written = _common.WriteTimer(_control.Var, text, _control.VarAddress);
            _common.ShowStatusMessage(written ? "WriteSuccess" : "WriteFail", written ? 100 : 0);
            return written;
        }
    }
}
