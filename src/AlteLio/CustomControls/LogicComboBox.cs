using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// One condition of a relay output's logic.
    /// </summary>
    public partial class LogicComboBox : UserControl
    {
        private Common _common;

        public LogicComboBox(Common common, string line_tokens, string mask, VariableSelectorMenuEntry[] menu_strings)
        {
            _common = common;
        }
    }
}
