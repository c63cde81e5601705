using System;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// One entry of a variable menu: a title with values, or (Values null) a submenu. A read-only
    /// entry can be tested but not assigned.
    /// </summary>
    public class VariableSelectorMenuEntry
    {
        public string Title;
        public string[] Values;
        public VariableSelectorMenuEntry[] SubMenu;
        public bool _read_only;

        public VariableSelectorMenuEntry(string title)
        {
            Title = title;
        }
    }

    /// <summary>
    /// A combo box that picks a variable from a cascading menu instead of its own list (the
    /// designers set DropDownHeight to 1). Typing stays possible, since operands may be numbers.
    /// The menu is not the ContextMenuStrip, which the logic rows set for themselves.
    /// </summary>
    public class VariableSelector : ComboBox
    {
        public delegate void InputLogicConditionalSelectedHandler(string text);
        /// <summary>
        /// Raised on every pick with the picked text ("IF", "ELSE" or a variable name).
        /// </summary>
        public event InputLogicConditionalSelectedHandler InputLogicConditionalSelectedEvent;

        private ContextMenuStrip menu = new ContextMenuStrip();

        public VariableSelector()
        {
            DropDownHeight = 1;
            IntegralHeight = false;
        }

        public VariableSelector(VariableSelectorMenuEntry[] menu_strings)
            : this()
        {
            SetMenuStrings(menu_strings, true);
        }

        /// <summary>
        /// Sets the menu; clear false adds the items after the present ones. "Unused" values are
        /// left out, since no logic can use them.
        /// </summary>
        public void SetMenuStrings(VariableSelectorMenuEntry[] items, bool clear)
        {
            if (clear) menu.Items.Clear();
            foreach (VariableSelectorMenuEntry entry in items)
                menu.Items.Add(MenuItem(entry));
        }

        private ToolStripMenuItem MenuItem(VariableSelectorMenuEntry entry)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(entry.Title);
            if (entry.SubMenu != null)
            {
                foreach (VariableSelectorMenuEntry sub in entry.SubMenu)
                    item.DropDownItems.Add(MenuItem(sub));
            }
            else if (entry.Values != null)
            {
                foreach (string value in entry.Values)
                    if (value != null && value != "Unused")
                        item.DropDownItems.Add(value, null, item_Click);
            }
            else
                item.Click += new EventHandler(item_Click);
            return item;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            menu.Show(this, 0, Height);
        }

        private void item_Click(object sender, EventArgs e)
        {
            Text = ((ToolStripItem)sender).Text;
            if (InputLogicConditionalSelectedEvent != null)
                InputLogicConditionalSelectedEvent(Text);
        }
    }
}
