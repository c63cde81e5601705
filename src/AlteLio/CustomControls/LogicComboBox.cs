using System;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// One condition of a relay output's logic: an alarm or variable from the menu, and the
    /// operator that joins it to the next condition. The hosting LogicTabPage names each row by
    /// its index, which Delete hands back to it.
    /// </summary>
    public partial class LogicComboBox : UserControl
    {
        private Common _common;

        /// <summary>
        /// The operator texts, in the order of their tokens in OperatorTokens.
        /// </summary>
        public static readonly string[] Operators = { "and", "or", "nand", "nor" };
        public static readonly char[] OperatorTokens = { TOKENS.OP_AND, TOKENS.OP_OR, TOKENS.OP_NAND, TOKENS.OP_NOR };

        public LogicComboBox(Common common, string condition, string logic_operator, VariableSelectorMenuEntry[] menu_strings)
        {
            _common = common;
            InitializeComponent();
            variableSelector_Condition.SetMenuStrings(menu_strings, true);
            variableSelector_Condition.Text = condition;
            comboBox_LogicOperator.Items.AddRange(Operators);
            comboBox_LogicOperator.SelectedIndex = Math.Max(0, Array.IndexOf(Operators, logic_operator));
            button_Delete.Text = _common._config.getDisplayText("Delete");
        }

        public string Condition
        {
            get { return variableSelector_Condition.Text; }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            LogicTabPage tab = Parent as LogicTabPage;
            if (tab != null)
                tab.DeleteFromList(int.Parse(Name));
        }
    }
}
