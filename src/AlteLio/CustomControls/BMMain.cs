using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// The battery monitor panel.
    /// </summary>
    public partial class BMMain : UserControl
    {
        private Common _common;

        public BMMain(Common common, Form frm, bool a, bool b)
        {
            _common = common;
        }

        public void StopScanningThread()
        {
        }
    }
}
