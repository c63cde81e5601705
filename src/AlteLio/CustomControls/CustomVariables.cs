using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// Shows the monitor's custom variables.
    /// </summary>
    public partial class CustomVariables : UserControl
    {
        private Common _common;

        public CustomVariables(Common common)
        {
            _common = common;
        }

        public void UpdateDisplay()
        {
        }
    }
}
