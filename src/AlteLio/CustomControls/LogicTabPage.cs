/*
 * Shows one tab of editable logic conditions for a relay output and lets the user rename the tab's
 * custom label. The title has the form "default - user text": the constructor splits it into a
 * fixed label and an editable box, and the Write button stores the edited part through `Common`
 * and rebuilds the title. The conditions are `LogicComboBox` rows kept in `alarms`; every add or
 * delete rebuilds the controls and their layout through `Redraw`. A context menu raises events
 * that ask the owner to add a tab for another relay string or remove this one. The owner keeps
 * those menu entries up to date through `DisableUsedRelayMenuItems`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace AlteLio.CustomControls
{
    class LogicTabPage : TabPage
    {
        /// <summary>
        /// Sets how many condition rows fill one column before `Redraw` moves on to the next
        /// column.
        /// </summary>
        private const int alarms_per_column = 15;
        private const int number_of_columns = 4;
        public delegate void LogicTabPageContextMenuAddHandler(object sender, String text);
        public delegate void LogicTabPageContextMenuRemoveHandler(object sender);
        private Label Label_DefaultText = new Label();
        private TextBox TextBox_UserText = new TextBox();
        private ComboBox Combobox_NE_NDE = new ComboBox();
        private Button Button_Write = new Button();
        private Button Button_Add = new Button();

        private ContextMenuStrip contextMenuStrip1 = new ContextMenuStrip();
        private ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem("Add Tab");
        private ToolStripMenuItem[] toolStripAddTabMenu;
        private ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem("Remove This Tab");

        /// <summary>
        /// The condition rows in display order. `Redraw` uses each row's position to place it, name
        /// it and hide its operator combo, so any change to this list needs a `Redraw` afterwards.
        /// </summary>
        public List<LogicComboBox> alarms = new List<LogicComboBox>();

        private Common _common;
        public VariableSelectorMenuEntry[] _menu_strings;
        public event LogicTabPageContextMenuAddHandler LogicTabPageContextMenuAddEvent;
        public event LogicTabPageContextMenuRemoveHandler LogicTabPageContextMenuRemoveEvent;
        /// <summary>
        /// Comes from the title in the constructor. `InitializeComponentNorsarix` uses it to choose
        /// between a fixed label and an editable label with a Write button.
        /// </summary>
        private bool read_only;

        public ulong NE_NDE_Value
        {
            get
            {
                // Index 0 is the first entry added, the "NDE" text, and gives 0. Otherwise the
                // mask is looked up again from the current tab text, which `Button_Write_Click`
                // may have changed since construction.
                if (Combobox_NE_NDE.SelectedIndex == 0)
                    return 0;
                else
                    return TOKENS.StringToNE_NDE_Mask(this.Text, _common);
            }
        }

        public string NE_NDE_String
        {
            get { return Combobox_NE_NDE.Text; }
        }

        public LogicTabPage(string title, Common com, UInt64 NE_NDE_value, VariableSelectorMenuEntry[] menu_strings)
        {
            // A count of 2 splits only at the first " - ". For example, "Relay 1 - Pump - A" gives
            // "Relay 1" and "Pump - A"; a title without the separator gives one element and leaves
            // the box empty.
            string[] strings = title.Split(new string[] { " - " }, 2, StringSplitOptions.None);
            Label_DefaultText.Text = strings[0];
            // This is set before `InitializeComponentNorsarix` attaches the TextChanged handler,
            // so the preset text does not turn red or show the Write button.
            if(strings.Length > 1) TextBox_UserText.Text = strings[1];
            this.Text = title;
            _menu_strings = menu_strings;
            _common = com;
            // This must come before `InitializeComponentNorsarix`, which branches on `read_only`.
            read_only = TOKENS.StringToReadOnly(title,_common);
            InitializeComponentNorsarix();
            // The items must exist before `SelectedIndex` is set below; setting an index on an
            // empty combo throws.
            Combobox_NE_NDE.Items.Add(_common._config.getDisplayText("NDE"));
            Combobox_NE_NDE.Items.Add(_common._config.getDisplayText("NE"));

            UInt64 NE_NDE_mask = TOKENS.StringToNE_NDE_Mask(title, _common);
            // `UInt64.MaxValue` is treated as "this title has no mask", so the selector is hidden
            // and left at index 0, which makes `NE_NDE_Value` return 0.
            if (NE_NDE_mask != UInt64.MaxValue)
            {
                Combobox_NE_NDE.Visible = true;

                // Any shared bit selects the second item. For example, mask 0x4 and value 0x6 give
                // 0x4, so index 1 is selected.
                if ((NE_NDE_mask & NE_NDE_value) == 0)
                    Combobox_NE_NDE.SelectedIndex = 0;
                else
                    Combobox_NE_NDE.SelectedIndex = 1;
            }
            else
            {
                Combobox_NE_NDE.SelectedIndex = 0;
                Combobox_NE_NDE.Visible = false;
            }
            // This replaces the "Add Condition" text that `InitializeComponentNorsarix` set,
            // because it runs afterwards.
            Button_Add.Text = _common._config.getDisplayText("Add");
            Redraw();
        }

        public void AddToList()
        {
            alarms.Add(new LogicComboBox(_common, "", "", _menu_strings));
            Redraw();
        }

        public void DeleteFromList(int alarm_index)
        {
            // An index outside the list throws `ArgumentOutOfRangeException`. `Redraw` then
            // renumbers the remaining rows.
            alarms.Remove(alarms[alarm_index]);
            Redraw();
        }

        public void Redraw()
        {
            // The whole control set is rebuilt each time, so a removed row drops off the page and
            // the fixed controls stay in place.
            this.Controls.Clear();
            this.Controls.Add(Button_Add);
            this.Controls.Add(Label_DefaultText);
            this.Controls.Add(TextBox_UserText);
            this.Controls.Add(Button_Write);
            this.Controls.Add(Combobox_NE_NDE);
            for (int i = 0; i < alarms.Count; i++)
            {
                // Worked example: i = 17 gives column 1, Left = 10 + 380 = 390 and Top = (17 % 15
                // + 2) * 27 = 108. Rows start at 54, below `Button_Add` at 27.
                int column = i / alarms_per_column;
                // Rows in column 4 or later, index 60 onward, are kept in the list but not added
                // to the page.
                if (column < 4)
                {
                    this.Controls.Add(alarms[i]);
                    // Names are reassigned from position on every redraw, so after a deletion they
                    // still match list indices.
                    alarms[i].Name = i.ToString();
                    alarms[i].Left = 10 + column * 380;
                    alarms[i].Top = ((i % alarms_per_column) + 2) * 27;
                }
                // Only the final row has its operator combo hidden. Adding or deleting rows
                // therefore changes which row hides it.
                if (i == alarms.Count - 1) alarms[i].comboBox_LogicOperator.Visible = false;
                else alarms[i].comboBox_LogicOperator.Visible = true;
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            AddToList();
        }

        private void Button_Write_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _common._config.NumRelayLabels; i++)
            {
                // The relay label is found by matching its full current title against the tab
                // text. The title is only rebuilt when `WriteRelayString` reports success.
                if (this.Text == _common._config.RelayLabels[i].Title)
                {
                    if (_common.WriteRelayString(TextBox_UserText.Text, _common._config.RelayLabels[i].string_index))
                    {
                        // For example, default "Relay 1" and user text "Pump" give "Relay 1 -
                        // Pump", the same form the constructor splits. Empty text leaves only the
                        // default title.
                        if (TextBox_UserText.Text != "") _common._config.RelayLabels[i].Title = _common._config.RelayLabels[i].DefaultTitle + " - " + TextBox_UserText.Text;
                        else _common._config.RelayLabels[i].Title = _common._config.RelayLabels[i].DefaultTitle;

                        this.Text = _common._config.RelayLabels[i].Title;
                        TextBox_UserText.ForeColor = Color.Green;
                    }
                }
            }
        }

        private void TextBox_UserString_TextChanged(object sender, EventArgs e)
        {
            // Red text and a visible Write button mark a label that has not been written. A
            // successful write turns the text green again.
            TextBox_UserText.ForeColor = Color.Red;
            Button_Write.Visible = true;
        }

        private void contextMenuItemAdd_Click(object sender, EventArgs e)
        {
            // A checked entry stands for an output marked as used by `DisableUsedRelayMenuItems`,
            // so clicking it raises nothing. Otherwise the handler passes the clicked item's text
            // to the owner.
            if (LogicTabPageContextMenuAddEvent != null && !((ToolStripMenuItem)sender).Checked) LogicTabPageContextMenuAddEvent(this, ((ToolStripMenuItem)sender).Text);
        }

        private void contextMenuItemRemove_Click(object sender, EventArgs e)
        {
            if (LogicTabPageContextMenuRemoveEvent != null) LogicTabPageContextMenuRemoveEvent(this);
        }

        private void InitializeComponentNorsarix()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
            this.AutoScroll = true;


            // One drop-down entry is built per relay string, and all of them share one handler
            // that tells them apart by their text.
            String[] str = TOKENS.ReadRelayStrings(_common);
            toolStripAddTabMenu = new ToolStripMenuItem[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                toolStripAddTabMenu[i] = new ToolStripMenuItem(str[i]);
                toolStripAddTabMenu[i].Click += new System.EventHandler(contextMenuItemAdd_Click);
            }
            this.toolStripMenuItem1.DropDownItems.AddRange(toolStripAddTabMenu);
            this.toolStripMenuItem2.Click += new System.EventHandler(contextMenuItemRemove_Click);

            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1, this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 48);

            this.ContextMenuStrip = contextMenuStrip1;

            // In read-only mode the text box and Write button stay hidden and no handlers are
            // attached to them, so the title cannot be edited.
            if (read_only)
            {

                Button_Add.Text = "Add Condition";
                Button_Add.Left = 10;
                Button_Add.Top = 27;
                Button_Add.Click += new EventHandler(Button_Add_Click);

                Label_DefaultText.Width = 130;
                Label_DefaultText.Left = 10;
                Label_DefaultText.Top = 2;

                Button_Write.Visible = false;

                TextBox_UserText.Visible = false;

                Combobox_NE_NDE.Left = 380;
                Combobox_NE_NDE.Top = 0;
                Combobox_NE_NDE.Width = 160;
            }
            else
            {
                Button_Add.Text = "Add Condition";
                Button_Add.Left = 10;
                Button_Add.Top = 27;
                Button_Add.Click += new EventHandler(Button_Add_Click);

                Button_Write.Text = "W";
                Button_Write.Width = 20;
                Button_Write.Height = 22;
                Button_Write.Left = 350;
                Button_Write.Visible = false;
                Button_Write.Click += new EventHandler(Button_Write_Click);

                Label_DefaultText.Width = 130;
                Label_DefaultText.Left = 10;
                Label_DefaultText.Top = 2;

                TextBox_UserText.Width = 200;
                TextBox_UserText.Left = 140;
                TextBox_UserText.Top = 0;
                // Limits the user part of the title to 25 characters.
                TextBox_UserText.MaxLength = 25;
                TextBox_UserText.ForeColor = Color.Green;
                TextBox_UserText.TextChanged += new EventHandler(TextBox_UserString_TextChanged);

                Combobox_NE_NDE.Left = 380;
                Combobox_NE_NDE.Top = 0;
                Combobox_NE_NDE.Width = 160;
            }
        }

        /// <summary>
        /// First clears every check, then checks each entry whose text equals a used output.
        /// Duplicates in `used_outputs` are harmless, and an empty array leaves every entry
        /// unchecked.
        /// </summary>
        public void DisableUsedRelayMenuItems(String[] used_outputs)
        {
            int i = 0;
            for (; i < toolStripAddTabMenu.Length; i++)
            {
                toolStripAddTabMenu[i].Checked = false;
            }
            for (int j = 0; j < used_outputs.Length; j++)
            {
                i = 0;
                for (; i < toolStripAddTabMenu.Length; i++)
                {
                    if (used_outputs[j] == toolStripAddTabMenu[i].Text)
                    {
                        toolStripAddTabMenu[i].Checked = true;
                    }
                }
            }
        }
    }
}
