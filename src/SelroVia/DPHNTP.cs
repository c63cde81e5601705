using System.Windows.Forms;
using AlteLio;
using LORLEVO_ConfigReader;

namespace SelroVia
{
    /// <summary>
    /// An NTP setting: the plainest form of the page-control pattern, one value read, edited and
    /// written as RENVELINTextEdit does.
    /// </summary>
    public partial class DPHNTP : RENVELINTextEdit
    {
        public DPHNTP()
        {
            InitializeComponent();
        }

        public DPHNTP(Common common, GroupBox gb, ControlList cont)
            : base(common, gb, cont)
        {
            InitializeComponent();
        }

        public DPHNTP(Common common, Form frm, ControlList cont)
            : base(common, frm, cont)
        {
            InitializeComponent();
        }

        public DPHNTP(Common common, Panel pnl, ControlList cont)
            : base(common, pnl, cont)
        {
            InitializeComponent();
        }

        public DPHNTP(Common common, ControlList cont)
            : base(common, cont)
        {
            InitializeComponent();
        }
    }
}
