using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// A window for stepping between power modules, shown from the rectifier page.
    /// </summary>
    public partial class RectNavigator : Form
    {
        private Common _common;

        public RectNavigator(Common common, int start)
        {
            _common = common;
        }
    }
}
