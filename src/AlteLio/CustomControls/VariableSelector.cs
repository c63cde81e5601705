using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// One entry of a variable menu: a title with values, or a submenu.
    /// </summary>
    public class VariableSelectorMenuEntry
    {
        public string Title;

        public VariableSelectorMenuEntry(string title)
        {
            Title = title;
        }
    }

    /// <summary>
    /// A combo box that picks a variable from a cascading menu.
    /// </summary>
    public class VariableSelector : ComboBox
    {
        public delegate void InputLogicConditionalSelectedHandler(object sender, System.EventArgs e);
        public event InputLogicConditionalSelectedHandler InputLogicConditionalSelectedEvent;

        private VariableSelectorMenuEntry[] _menu_strings;

        public VariableSelector()
        {
        }

        public VariableSelector(VariableSelectorMenuEntry[] menu_strings)
        {
            _menu_strings = menu_strings;
        }
    }
}
