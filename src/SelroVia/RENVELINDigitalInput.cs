using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// One digital input setting: the plainest form of the page-control pattern, one value read,
    /// edited and written as RENVELINTextEdit does.
    /// </summary>
    public partial class RENVELINDigitalInput : RENVELINTextEdit
    {
        public RENVELINDigitalInput()
        {
            InitializeComponent();
        }

        public RENVELINDigitalInput(Common common, GroupBox gb, ControlList cont)
            : base(common, gb, cont)
        {
            InitializeComponent();
        }

        public RENVELINDigitalInput(Common common, Form frm, ControlList cont)
            : base(common, frm, cont)
        {
            InitializeComponent();
        }

        public RENVELINDigitalInput(Common common, Panel pnl, ControlList cont)
            : base(common, pnl, cont)
        {
            InitializeComponent();
        }

        public RENVELINDigitalInput(Common common, ControlList cont)
            : base(common, cont)
        {
            InitializeComponent();
        }
    }
}
