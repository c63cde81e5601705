using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// The relay-logic page: one LogicTabPage per relay output that has logic. Tab i is the block
    /// "LX" + it4h(i): the relay's four-character code, NE or NDE, then
    /// VARIABLE code {operator VARIABLE code}... END_TOKEN. The first block that is empty or
    /// starts with END_TOKEN ends the list.
    /// </summary>
    public partial class RelayLogic : UserControl
    {
        public const int RELAY_BLOCKS = 48;
        /// <summary>
        /// The byte after the relay code: NE when the tab's NE/NDE selector shows NE.
        /// </summary>
        private const char NE = (char)1;
        private const char NDE = (char)0;

        Common _common;
        LORLEVO_ConfigReader.ControlList _control;
        VariableSelectorMenuEntry[] _menu_strings;
        /// <summary>
        /// The tab and its row (-1 for the tab's title) to print next; they carry across pages.
        /// </summary>
        int print_tab = 0, print_row = -1;

        public RelayLogic()
        {
            InitializeComponent();
        }

        public RelayLogic(Common common, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            pnl.Controls.Add(this);
        }

        private void SetUp()
        {
            Left = _control.X;
            Top = _control.Y;
            _menu_strings = TOKENS.GetMenuStrings(_common);
            foreach (string relay in TOKENS.ReadRelayStrings(_common))
                toolStripMenuItem_AddTab.DropDownItems.Add(relay, null, new EventHandler(addTabItem_Click));
            button_Read.Text = _common._config.getDisplayText("ReadValue");
            button_Write.Text = _common._config.getDisplayText("WriteValue");
            if (_common.mAutoScan) RefreshControl();
        }

        public void RefreshControl()
        {
            tabControl_Relays.TabPages.Clear();
            foreach (string block in InputLogic.ReadBlocks(_common, "LX", RELAY_BLOCKS))
                if (block.Length >= 5)
                    tabControl_Relays.TabPages.Add(BlockToTab(block));
            UpdateUsedRelays();
        }

        public bool WriteLogic()
        {
            List<string> blocks = new List<string>();
            foreach (LogicTabPage tab in tabControl_Relays.TabPages)
                blocks.Add(TabToBlock(tab));
            return InputLogic.WriteBlocks(_common, "LX", blocks, RELAY_BLOCKS);
        }

        private LogicTabPage BlockToTab(string block)
        {
            LogicTabPage tab = NewTab(TOKENS.VariableToString(block.Substring(0, 4), _common), block[4] == NE ? UInt64.MaxValue : 0);
            int i = 5;
            while (i + 5 <= block.Length && block[i] == TOKENS.VARIABLE)
            {
                string condition = TOKENS.VariableToString(block.Substring(i + 1, 4), _common);
                i += 5;
                int op = i < block.Length ? Array.IndexOf(LogicComboBox.OperatorTokens, block[i]) : -1;
                if (op != -1) i++;
                tab.alarms.Add(new LogicComboBox(_common, condition, op == -1 ? "" : LogicComboBox.Operators[op], _menu_strings));
            }
            tab.Redraw();
            return tab;
        }

        /// <summary>
        /// A condition that names no variable, alarm or relay is left out.
        /// </summary>
        private string TabToBlock(LogicTabPage tab)
        {
            string block = TOKENS.StringToVariable(tab.Text, _common) + (tab.NE_NDE_Value != 0 ? NE : NDE);
            string op = "";
            foreach (LogicComboBox row in tab.alarms)
            {
                string var = TOKENS.StringToVariable(row.Condition, _common);
                if (var == null) continue;
                block += op + TOKENS.VARIABLE + var;
                op = LogicComboBox.OperatorTokens[Math.Max(0, row.comboBox_LogicOperator.SelectedIndex)].ToString();
            }
            return block + TOKENS.END_TOKEN;
        }

        private LogicTabPage NewTab(string title, ulong NE_NDE_value)
        {
            LogicTabPage tab = new LogicTabPage(title, _common, NE_NDE_value, _menu_strings);
            tab.LogicTabPageContextMenuAddEvent += new LogicTabPage.LogicTabPageContextMenuAddHandler(tab_Add);
            tab.LogicTabPageContextMenuRemoveEvent += new LogicTabPage.LogicTabPageContextMenuRemoveHandler(tab_Remove);
            tab.TextChanged += new EventHandler(tab_TextChanged);
            return tab;
        }

        private void tab_Add(object sender, string text)
        {
            if (tabControl_Relays.TabPages.Count >= RELAY_BLOCKS)
                return;
            LogicTabPage tab = NewTab(text, 0);
            tabControl_Relays.TabPages.Add(tab);
            tabControl_Relays.SelectedTab = tab;
            UpdateUsedRelays();
        }

        private void tab_Remove(object sender)
        {
            tabControl_Relays.TabPages.Remove((TabPage)sender);
            UpdateUsedRelays();
        }

        /// <summary>
        /// A tab is renamed when its user relay label is written: every Add Tab menu takes the
        /// relay titles again, in the order they were built from, so that the used relay stays
        /// ticked and cannot be added under its old title.
        /// </summary>
        private void tab_TextChanged(object sender, EventArgs e)
        {
            string[] titles = TOKENS.ReadRelayStrings(_common);
            List<ToolStripItemCollection> menus = new List<ToolStripItemCollection>();
            menus.Add(toolStripMenuItem_AddTab.DropDownItems);
            foreach (TabPage tab in tabControl_Relays.TabPages)
                menus.Add(((ToolStripMenuItem)tab.ContextMenuStrip.Items[0]).DropDownItems);
            foreach (ToolStripItemCollection items in menus)
                for (int i = 0; i < titles.Length; i++)
                    items[i].Text = titles[i];
            UpdateUsedRelays();
        }

        /// <summary>
        /// Ticks, in every Add Tab menu, the relays that already have a tab.
        /// </summary>
        private void UpdateUsedRelays()
        {
            List<string> used = new List<string>();
            foreach (TabPage tab in tabControl_Relays.TabPages)
                used.Add(tab.Text);
            foreach (LogicTabPage tab in tabControl_Relays.TabPages)
                tab.DisableUsedRelayMenuItems(used.ToArray());
            foreach (ToolStripMenuItem item in toolStripMenuItem_AddTab.DropDownItems)
                item.Checked = used.Contains(item.Text);
        }

        private void addTabItem_Click(object sender, EventArgs e)
        {
            if (!((ToolStripMenuItem)sender).Checked)
                tab_Add(this, ((ToolStripMenuItem)sender).Text);
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            WriteLogic();
        }

        /// <summary>
        /// Prints each tab's title (with NE or NDE where the relay has the choice), then its
        /// conditions and their operators.
        /// </summary>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            for (; print_tab < tabControl_Relays.TabPages.Count; print_tab++, print_row = -1)
            {
                LogicTabPage tab = (LogicTabPage)tabControl_Relays.TabPages[print_tab];
                for (; print_row < tab.alarms.Count; print_row++)
                {
                    baseRect.Y += MonitorSnR.line_height_print;
                    if (baseRect.Y > e.MarginBounds.Bottom)
                        return false;
                    string text;
                    if (print_row == -1)
                        text = tab.Text + (TOKENS.StringToNE_NDE_Mask(tab.Text, _common) != UInt64.MaxValue ? "  " + tab.NE_NDE_String : "");
                    else
                        text = "    " + tab.alarms[print_row].Condition + (print_row < tab.alarms.Count - 1 ? "  " + tab.alarms[print_row].comboBox_LogicOperator.Text : "");
                    e.Graphics.DrawString(text, MonitorSnR.printFont, Brushes.Black, baseRect);
                }
            }
            print_tab = 0;
            return true;
        }
    }
}
