/*
 * Presents one line of a logic program as an editable WinForms row and converts it to and from a
 * compact token string. A left-hand selector chooses an assignment target, IF or ELSE. Below it
 * sit operand rows, each an optional "(", an operand selector, an optional ")" and an operator
 * joining it to the next row, held in four parallel lists indexed by row. TokensToDisplay builds
 * those lists from a token string, LineTokens reads them back, and context-menu handlers add,
 * remove or reorder rows by swapping row contents. The owner is told about deletes, adds, copies,
 * drag scrolling and drops through events, and PrintControl draws the same content onto a print
 * page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace AlteLio.CustomControls
{
    public partial class InputLogicComboBox : UserControl
    {
        /// <summary>
        /// Signature shared by the delete, add, copy and scroll events; the argument is the row
        /// control that raised the event.
        /// </summary>
        public delegate void InputLogicComboBoxHandler(InputLogicComboBox sender);
        /// <summary>
        /// Signature for the move event; the data carries the dragged control, the drop target and
        /// whether the drop landed above or below the target's midpoint.
        /// </summary>
        public delegate void InputLogicDragHandler(object sender, InputLogicDragEvents data);

        /// <summary>
        /// Raised by the Delete button; this control takes no other action, so removing the line is
        /// up to the subscriber.
        /// </summary>
        public event InputLogicComboBoxHandler InputLogicComboBoxDeleteEvent;
        /// <summary>
        /// Raised after a row is added or removed through the context menu, so the owner can react
        /// to the control's new height (see HeightHint).
        /// </summary>
        public event InputLogicComboBoxHandler InputLogicComboBoxAddEvent;
        /// <summary>
        /// Raised by both the Copy button and the "Copy This Expression" menu item.
        /// </summary>
        public event InputLogicComboBoxHandler InputLogicComboBoxCopyEvent;
        /// <summary>
        /// Raised on every DragOver event while a drop is allowed, so it fires many times during a
        /// single drag.
        /// </summary>
        public event InputLogicComboBoxHandler InputLogicComboBoxScrollEvent;
        /// <summary>
        /// Raised only when another control of this type is dropped onto this one.
        /// </summary>
        public event InputLogicDragHandler InputLogicComboBoxMoveEvent;

        /// <summary>
        /// Supplies display text through _config and is passed to the TOKENS helpers that map
        /// variable names to and from tokens.
        /// </summary>
        private Common _common;
        /// <summary>
        /// Full operand menu given to every operand selector; TokensToDisplay builds the left-hand
        /// menu from IF, ELSE and only the entries whose _read_only flag is false.
        /// </summary>
        private VariableSelectorMenuEntry[] _menu_strings;
        private bool conditional;
        public bool Conditional
        {
            get { return conditional; }
            set { conditional = value; }
        }
        /// <summary>
        /// Entry i of variables, operators, left_parentheses and right_parentheses together form
        /// row i; every add, remove, swap and serialization step uses the same index in all four
        /// lists, so they must stay the same length.
        /// </summary>
        private List<ComboBox> variables = new List<ComboBox>();
        private List<ComboBox> operators = new List<ComboBox>();
        private List<Label> left_parentheses = new List<Label>();
        private List<Label> right_parentheses = new List<Label>();
        public int index;

        /// <summary>
        /// Thrown by the LineTokens getter when the "(" and ")" marks across the rows do not
        /// balance in count.
        /// </summary>
        public class ParenthesesException : Exception
        {
            public ParenthesesException()
                : base()
            {
            }
        }

        /// <summary>
        /// Vertical distance between rows; label2's height also uses it, so the drag grip spans
        /// exactly one row.
        /// </summary>
        private const int TOP_INCREMENT = 24;
        /// <summary>
        /// X of each operand selector; its "(" label sits 10 pixels to the left (225) and its ")"
        /// label just after the 210-pixel-wide selector (445).
        /// </summary>
        private const int RIGHT_VAR_POSITION = 235;
        /// <summary>
        /// X of each operator dropdown, right after the ")" label.
        /// </summary>
        private const int OPERATOR_POSITION = 455;
        private const int DELETE_BUTTON_POSITION = 485;

        /// <summary>
        /// line_tokens may be null or empty, which yields one blank row; a malformed string makes
        /// TokensToDisplay throw ReadLogicException out of the constructor.
        /// </summary>
        public InputLogicComboBox(Common com, string line_tokens,VariableSelectorMenuEntry[] menu_strings)
        {
            // Must run first: TokensToDisplay writes to variableSelector_LH_Var and label_Equals,
            // which InitializeComponent creates.
            InitializeComponent();

            _common = com;
            _menu_strings = menu_strings;

            TokensToDisplay(line_tokens);

            // Set after the rows are built; these keys come from configuration and replace the
            // designer's fixed English captions.
            button_Delete.Text = _common._config.getDisplayText("Delete");
            addToExpressionToolStripMenuItem.Text = _common._config.getDisplayText("AddToExpression");
            addToExpressionToolStripMenuItem1.Text = _common._config.getDisplayText("AddToExpression");
            removeLineFromExpressionToolStripMenuItem.Text = _common._config.getDisplayText("RemoveLineFromExpression");
        }

        /// <summary>
        /// Suggested pixel height for the owner's layout: 4 for the border and first row's offset,
        /// one TOP_INCREMENT per row, plus 6 spare pixels. For 3 rows it gives 4 + 72 + 6 = 82;
        /// with no rows it is computed as for 1 row, giving 34.
        /// </summary>
        public int HeightHint
        {
            get
            {
                int Count = variables.Count;
                if (Count < 1) Count = 1;
                return (1 + 3) + (Count * TOP_INCREMENT) + 6;
            }
        }

        /// <summary>
        /// Serializes the row to a string of char tokens: a start marker, then for each row an
        /// optional PARENTHESIS, one operand, an optional RPARENTHESIS and, except after the last
        /// row, one operator, then END_TOKEN. Reading this property can throw ParenthesesException.
        /// </summary>
        public string LineTokens
        {
            get
            {
                string tokens = "";
                string token;
                int variable_value;
                // Incremented for each "(" and decremented for each ")", so only the totals are
                // checked, not their order.
                int paren_count = 0;
                // The left-hand text decides the line kind by exact string match: "IF", "ELSE", or
                // anything else, which is treated as an assignment target.
                if (variableSelector_LH_Var.Text == "IF")
                {
                    tokens += (char)TOKENS.START_IF;
                    for (int i = 0; i < variables.Count; i++)
                    {
                        // Only the exact text "(" counts; ParenthesisLeft_Click toggles the label
                        // between "(" and a space.
                        if (left_parentheses[i].Text == "(")
                        {
                            tokens += (char)TOKENS.PARENTHESIS;
                            paren_count++;
                        }

                        // An empty operand is stored as the integer 0 so that every row still
                        // produces one operand token.
                        if (variables[i].Text != "")
                        {
                            // A null result means the text is not a known variable name, so it is
                            // stored as an integer literal instead.
                            token = TOKENS.StringToVariable(variables[i].Text,_common);
                            if (token == null)
                            {
                                tokens += (char)TOKENS.INTEGER;
                                try
                                {
                                    // The value is stored as two chars, low byte then high byte,
                                    // so only its low 16 bits survive. Example: 300 becomes 44 and
                                    // 1; -1 becomes 255 and 255, which TokensToDisplay reads back
                                    // as 65535 and maps to -1.
                                    variable_value = int.Parse(variables[i].Text);
                                    tokens += (char)((byte)variable_value);
                                    tokens += (char)((byte)(variable_value >> 8));
                                }
                                catch (OverflowException)
                                {
                                    // Text that does not parse as an int, such as "abc", or that
                                    // lies outside the int range is written as the literal 0.
                                    tokens += (char)0;
                                    tokens += (char)0;
                                }
                                catch (FormatException)
                                {
                                    tokens += (char)0;
                                    tokens += (char)0;
                                }
                            }
                            else
                            {
                                tokens += (char)TOKENS.VARIABLE;
                                // TokensToDisplay reads exactly four chars after a VARIABLE
                                // marker, so the name token has to be that wide for the string to
                                // read back.
                                tokens += token;
                            }
                        }
                        else
                        {
                            tokens += (char)TOKENS.INTEGER;
                            tokens += (char)0;
                            tokens += (char)0;
                        }

                        if (right_parentheses[i].Text == ")")
                        {
                            tokens += (char)TOKENS.RPARENTHESIS;
                            paren_count--;
                        }

                        // The last row's operator is not written, because END_IF or END_TOKEN
                        // takes its place and TokensToDisplay creates a blank operator for it.
                        if (i < variables.Count-1)
                        {
                            switch (operators[i].Text)
                            {
                                case "+":
                                // Blank or unrecognized operator text falls into the default case
                                // and is encoded as OP_PLUS.
                                default: tokens += (char)TOKENS.OP_PLUS; break;
                                case "-": tokens += (char)TOKENS.OP_MINUS; break;
                                case "*": tokens += (char)TOKENS.OP_MULTIPLY; break;
                                case "/": tokens += (char)TOKENS.OP_DIVIDE; break;
                                case ">": tokens += (char)TOKENS.OP_GREATER_THAN; break;
                                case "<": tokens += (char)TOKENS.OP_LESS_THAN; break;
                                case "equals": tokens += (char)TOKENS.OP_EQUALS; break;
                                case "or": tokens += (char)TOKENS.OP_OR; break;
                                case "and": tokens += (char)TOKENS.OP_AND; break;
                                case "nor": tokens += (char)TOKENS.OP_NOR; break;
                                case "nand": tokens += (char)TOKENS.OP_NAND; break;
                            }
                        }
                    }
                    // END_IF closes the condition; END_TOKEN is still appended after the balance
                    // check, so an IF line ends with END_IF followed by END_TOKEN.
                    tokens += (char)TOKENS.END_IF;
                }
                else if (variableSelector_LH_Var.Text == "ELSE")
                {
                    // An ELSE line carries no operands, so the result is START_ELSE followed by
                    // END_TOKEN.
                    tokens += (char)TOKENS.START_ELSE;
                }
                else
                {
                    // The layout is START_ASSIGN, the four-char target name, OP_EQUALS, then the
                    // same operand and operator sequence as the IF branch.
                    tokens += (char)TOKENS.START_ASSIGN;
                    tokens += TOKENS.StringToVariable(variableSelector_LH_Var.Text,_common);
                    tokens += (char)TOKENS.OP_EQUALS;
                    // Same per-row encoding as the IF branch: integers fall back to 0 and the
                    // final row gets no operator.
                    for (int i = 0; i < variables.Count; i++)
                    {
                        if (left_parentheses[i].Text == "(")
                        {
                            tokens += (char)TOKENS.PARENTHESIS;
                            paren_count++;
                        }

                        if (variables[i].Text != "")
                        {
                            token = TOKENS.StringToVariable(variables[i].Text,_common);
                            if (token == null)
                            {
                                tokens += (char)TOKENS.INTEGER;
                                try
                                {
                                    variable_value = int.Parse(variables[i].Text);
                                    tokens += (char)((byte)variable_value);
                                    tokens += (char)((byte)(variable_value >> 8));
                                }
                                catch (OverflowException)
                                {
                                    tokens += (char)0;
                                    tokens += (char)0;
                                }
                                catch (FormatException)
                                {
                                    tokens += (char)0;
                                    tokens += (char)0;
                                }
                            }
                            else
                            {
                                tokens += (char)TOKENS.VARIABLE;
                                tokens += token;
                            }
                        }
                        else
                        {
                            tokens += (char)TOKENS.INTEGER;
                            tokens += (char)0;
                            tokens += (char)0;
                        }

                        if (right_parentheses[i].Text == ")")
                        {
                            tokens += (char)TOKENS.RPARENTHESIS;
                            paren_count--;
                        }

                        if (i < variables.Count-1)
                        {
                            switch (operators[i].Text)
                            {
                                case "+":
                                default: tokens += (char)TOKENS.OP_PLUS; break;
                                case "-": tokens += (char)TOKENS.OP_MINUS; break;
                                case "*": tokens += (char)TOKENS.OP_MULTIPLY; break;
                                case "/": tokens += (char)TOKENS.OP_DIVIDE; break;
                                case ">": tokens += (char)TOKENS.OP_GREATER_THAN; break;
                                case "<": tokens += (char)TOKENS.OP_LESS_THAN; break;
                                case "equals": tokens += (char)TOKENS.OP_EQUALS; break;
                                case "or": tokens += (char)TOKENS.OP_OR; break;
                                case "and": tokens += (char)TOKENS.OP_AND; break;
                                case "nor": tokens += (char)TOKENS.OP_NOR; break;
                                case "nand": tokens += (char)TOKENS.OP_NAND; break;
                            }
                        }
                    }
                }
                // Checked after the whole line is built, so an unbalanced line yields an exception
                // rather than a string.
                if (paren_count != 0)
                {
                    throw new ParenthesesException();
                }
                tokens += (char)TOKENS.END_TOKEN;
                return tokens;
            }
            set
            {
                // Setting the property rebuilds all rows from the given tokens, which discards any
                // unsaved edits in the current rows.
                TokensToDisplay(value);
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (InputLogicComboBoxDeleteEvent != null)
                InputLogicComboBoxDeleteEvent(this);
        }
        /// <summary>
        /// Adds the operand part of a row at the given position: a VariableSelector holding the
        /// full operand menu, plus "(" and ")" toggle labels. The caller must also add the row's
        /// operator so the four lists stay aligned.
        /// </summary>
        private void AddVariableNameComboBox(string text, int top, int left, bool show_left_parenthesis, bool show_right_parenthesis)
        {
            VariableSelector cb = new VariableSelector(_menu_strings);
            cb.Width = 210;
            cb.Top = top;
            cb.Left = left;
            cb.Text = text;
            // The row context menu (add, remove, move up and down) finds its row by looking up the
            // selector that opened it in these lists.
            cb.ContextMenuStrip = contextMenuStrip2;
            variables.Add(cb);

            this.Controls.Add(cb);
                        
            // Wheel events over an operand selector are forwarded to this control, as
            // cb_MouseWheel shows.
            cb.MouseWheel += new MouseEventHandler(cb_MouseWheel);

            Label lb = new Label();
            lb.Top = top+2;
            // The "(" label occupies the 10 pixels just left of the selector; a space means no
            // parenthesis.
            lb.Left = left - 10;
            lb.Width = 10;
            if (show_left_parenthesis) lb.Text = "(";
            else lb.Text = " ";
            lb.Click += new EventHandler(ParenthesisLeft_Click);
            left_parentheses.Add(lb);
                        
            this.Controls.Add(lb);

            Label rb = new Label();
            rb.Top = top+2;
            // The ")" label starts where the 210-pixel selector ends.
            rb.Left = left + 210;
            rb.Width = 10;
            if (show_right_parenthesis) rb.Text = ")";
            else rb.Text = " ";
            rb.Click += new EventHandler(ParenthesisRight_Click);
            right_parentheses.Add(rb);

            this.Controls.Add(rb);
        }

        /// <summary>
        /// Toggles between "(" and a space; LineTokens counts only the exact "(" text.
        /// </summary>
        private void ParenthesisLeft_Click(object sender, EventArgs e)
        {
            if (((Label)sender).Text == "(")
                ((Label)sender).Text = " ";
            else
                ((Label)sender).Text = "(";
        }
        /// <summary>
        /// Toggles between ")" and a space; LineTokens counts only the exact ")" text.
        /// </summary>
        private void ParenthesisRight_Click(object sender, EventArgs e)
        {
            if (((Label)sender).Text == ")")
                ((Label)sender).Text = " ";
            else
                ((Label)sender).Text = ")";
        }
        /// <summary>
        /// Re-raises the wheel event on this control, so anything listening to this control's
        /// MouseWheel also sees wheel input over an operand.
        /// </summary>
        private void cb_MouseWheel(object sender, MouseEventArgs e)
        {
            this.OnMouseWheel(e);
        }
        /// <summary>
        /// Adds the operator part of a row. The item order here is the index order that swap_lines
        /// moves through SelectedIndex, and the item strings must match the cases in the LineTokens
        /// switch.
        /// </summary>
        private void AddOperatorsComboBox(string text, int top, int left)
        {
            ComboBox cb = new ComboBox();
            cb.Width = 70;
            cb.Top = top;
            cb.Left = left;
            cb.Items.Add("+");
            cb.Items.Add("-");
            cb.Items.Add("*");
            cb.Items.Add("/");
            cb.Items.Add(">");
            cb.Items.Add("<");
            cb.Items.Add("equals");
            cb.Items.Add("or");
            cb.Items.Add("and");
            cb.Items.Add("nor");
            cb.Items.Add("nand");
            // DropDownList restricts the operator to the listed items; a row whose operator
            // matches no item serializes as OP_PLUS.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Text = text;
            cb.ContextMenuStrip = contextMenuStrip2;
            // The handler marks wheel events as handled, so scrolling over a closed operator box
            // does not change its value.
            cb.MouseWheel += new MouseEventHandler(comoboBox_operator_MouseWheel);
            operators.Add(cb);

            this.Controls.Add(cb);
        }

        /// <summary>
        /// Rebuilds the row controls from a token string, replacing the present ones. The read
        /// position is advanced without bounds checks; a truncated string raises
        /// IndexOutOfRangeException, which is rethrown as ReadLogicException. Layout is suspended
        /// for the whole rebuild.
        /// </summary>
        private void TokensToDisplay(string line)
        {
            SuspendLayout();
            ClearRows();

            int line_counter = 0;
            char token;
            string text;
            int variable_value;
            bool left_paren, right_paren;
            int top = 4;

            // The left-hand menu always starts with IF and ELSE, followed only by the writable
            // entries, so a read-only variable cannot be chosen as an assignment target.
            List<VariableSelectorMenuEntry> items = new List<VariableSelectorMenuEntry>();
            items.Add(new VariableSelectorMenuEntry("IF"));
            items.Add(new VariableSelectorMenuEntry("ELSE"));
            foreach(VariableSelectorMenuEntry entry in _menu_strings)
                if(!entry._read_only)
                    items.Add(entry);

            try
            {
                // Null or empty input yields an assignment-style row with no target chosen and one
                // blank operand row.
                if ((line == null) || (line == ""))
                {
                    variableSelector_LH_Var.Text = "";
                    variableSelector_LH_Var.SetMenuStrings(items.ToArray(), true);
                    AddVariableNameComboBox("", top, RIGHT_VAR_POSITION, false, false);
                    AddOperatorsComboBox("", top, OPERATOR_POSITION);
                }

                else if (line[line_counter] == TOKENS.START_ASSIGN)
                {
                    // Skips START_ASSIGN; the next four chars are the target variable's name
                    // token.
                    line_counter++;
                    text = "";
                    text += line[line_counter++];
                    text += line[line_counter++];
                    text += line[line_counter++];
                    text += line[line_counter++];
                    // Converts the four-char token back to the display name shown in the left-hand
                    // selector.
                    text = TOKENS.VariableToString(text,_common);
                    variableSelector_LH_Var.Text = text;
                    variableSelector_LH_Var.SetMenuStrings(items.ToArray(), true);
                    // Assignment lines use the normal background with an "=" label; IF and ELSE
                    // lines use ControlDark with no label.
                    BackColor = System.Drawing.SystemColors.Control;
                    label_Equals.Text = "=";
                    // If the char after the name is not OP_EQUALS, no rows are built and the row
                    // lists stay empty.
                    if (line[line_counter++] == TOKENS.OP_EQUALS)
                    {
                        // Each pass reads one token. Operand tokens add an operand and stay on the
                        // same row; operator tokens add the row's operator and move top down one
                        // row; END_TOKEN adds a blank operator for the last row and ends the loop.
                        do
                        {
                            // Left parenthesis processing
                            token = line[line_counter++];
                            // A PARENTHESIS marker only flags the next operand; the token after it
                            // is read at once and handled as the operand.
                            if (token == TOKENS.PARENTHESIS)
                            {
                                token = line[line_counter++];
                                left_paren = true;
                            }
                            else
                            {
                                left_paren = false;
                            }

                            if ((token) == TOKENS.INTEGER)
                            {
                                text = "";
                                // Rebuilds a signed 16-bit value from two chars, low then high.
                                // Example: chars 255 and 255 give 255 + 65280 = 65535, which is
                                // above 32767, so 65536 is subtracted to give -1.
                                variable_value = (Int32)line[line_counter++];
                                variable_value += ((Int32)line[line_counter++]) << 8;
                                if (variable_value > 32767) variable_value -= 65536;

                                // Right parenthesis processing
                                if (line[line_counter] == TOKENS.RPARENTHESIS)
                                {
                                    // The ")" marker is only peeked at the current position and
                                    // consumed when it matches, because otherwise that char is the
                                    // next operator token.
                                    line_counter++;
                                    right_paren = true;
                                }
                                else
                                {
                                    right_paren = false;
                                }
                                // Operands are added at the current top; top advances only when
                                // the row's operator is read.
                                AddVariableNameComboBox(variable_value.ToString(), top, RIGHT_VAR_POSITION, left_paren, right_paren);
                            }
                            else if (token == TOKENS.VARIABLE)
                            {
                                text = "";
                                text += line[line_counter++];
                                text += line[line_counter++];
                                text += line[line_counter++];
                                text += line[line_counter++];
                                text = TOKENS.VariableToString(text,_common);

                                // Right parenthesis processing
                                if (line[line_counter] == TOKENS.RPARENTHESIS)
                                {
                                    line_counter++;
                                    right_paren = true;
                                }
                                else
                                {
                                    right_paren = false;
                                }
                                AddVariableNameComboBox(text, top, RIGHT_VAR_POSITION, left_paren, right_paren);
                            }
                            else if (token == TOKENS.OP_PLUS)
                            {
                                // Each operator token completes the current row and moves to the
                                // next, so n operands produce rows at tops 4, 28, 52 and so on.
                                AddOperatorsComboBox("+", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_MINUS)
                            {
                                AddOperatorsComboBox("-", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_MULTIPLY)
                            {
                                AddOperatorsComboBox("*", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_DIVIDE)
                            {
                                AddOperatorsComboBox("/", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_GREATER_THAN)
                            {
                                AddOperatorsComboBox(">", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_LESS_THAN)
                            {
                                AddOperatorsComboBox("<", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_EQUALS)
                            {
                                AddOperatorsComboBox("equals", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_OR)
                            {
                                AddOperatorsComboBox("or", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_AND)
                            {
                                AddOperatorsComboBox("and", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_NOR)
                            {
                                AddOperatorsComboBox("nor", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.OP_NAND)
                            {
                                AddOperatorsComboBox("nand", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                            else if (token == TOKENS.END_TOKEN)
                            {
                                // The terminator adds the last row's operator as a blank, keeping
                                // operators the same length as variables.
                                AddOperatorsComboBox(" ", top, OPERATOR_POSITION);
                                top += TOP_INCREMENT;
                            }
                        } while (token != TOKENS.END_TOKEN);
                    }
                }
                else if (line[line_counter] == TOKENS.START_IF)
                {
                    // Condition rows are parsed like the assignment's right side, except that they
                    // end at END_IF instead of END_TOKEN.
                    line_counter++;
                    variableSelector_LH_Var.Text = "IF";
                    variableSelector_LH_Var.SetMenuStrings(items.ToArray(), true);
                    // Same look that variableSelector_LH_Var_InputLogicConditionalSelectedEvent
                    // applies when IF is picked by hand.
                    BackColor = System.Drawing.SystemColors.ControlDark;
                    label_Equals.Text = "";
                    // Same per-token rules as the assignment loop; END_IF adds the blank last
                    // operator and ends the loop.
                    do
                    {
                        // Left parenthesis processing
                        token = line[line_counter++];
                        if (token == TOKENS.PARENTHESIS)
                        {
                            token = line[line_counter++];
                            left_paren = true;
                        }
                        else
                        {
                            left_paren = false;
                        }

                        if ((token) == TOKENS.INTEGER)
                        {
                            text = "";
                            variable_value = (Int32)line[line_counter++];
                            variable_value += ((Int32)line[line_counter++]) << 8;
                            if (variable_value > 32767) variable_value -= 65536;

                            // Right parenthesis processing
                            if (line[line_counter] == TOKENS.RPARENTHESIS)
                            {
                                line_counter++;
                                right_paren = true;
                            }
                            else
                            {
                                right_paren = false;
                            }

                            // Negative literals appear as their signed text, for example "-1",
                            // which LineTokens parses back through int.Parse.
                            AddVariableNameComboBox(variable_value.ToString(), top, RIGHT_VAR_POSITION, left_paren, right_paren);
                        }
                        else if (token == TOKENS.VARIABLE)
                        {
                            text = "";
                            text += line[line_counter++];
                            text += line[line_counter++];
                            text += line[line_counter++];
                            text += line[line_counter++];
                            text = TOKENS.VariableToString(text,_common);

                            // Right parenthesis processing
                            if (line[line_counter] == TOKENS.RPARENTHESIS)
                            {
                                line_counter++;
                                right_paren = true;
                            }
                            else
                            {
                                right_paren = false;
                            }
                            AddVariableNameComboBox(text, top, RIGHT_VAR_POSITION, left_paren, right_paren);
                        }
                        else if (token == TOKENS.OP_PLUS)
                        {
                            AddOperatorsComboBox("+", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_MINUS)
                        {
                            AddOperatorsComboBox("-", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_MULTIPLY)
                        {
                            AddOperatorsComboBox("*", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_DIVIDE)
                        {
                            AddOperatorsComboBox("/", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_GREATER_THAN)
                        {
                            AddOperatorsComboBox(">", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_LESS_THAN)
                        {
                            AddOperatorsComboBox("<", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_EQUALS)
                        {
                            AddOperatorsComboBox("equals", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_OR)
                        {
                            AddOperatorsComboBox("or", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_AND)
                        {
                            AddOperatorsComboBox("and", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_NOR)
                        {
                            AddOperatorsComboBox("nor", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.OP_NAND)
                        {
                            AddOperatorsComboBox("nand", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                        else if (token == TOKENS.END_IF)
                        {
                            // END_IF completes the last row with a blank operator before the loop
                            // exits.
                            AddOperatorsComboBox(" ", top, OPERATOR_POSITION);
                            top += TOP_INCREMENT;
                        }
                    } while (token != TOKENS.END_IF);
                }
                else if (line[line_counter] == TOKENS.START_ELSE)
                {
                    // An ELSE line has no rows; the tokens up to END_TOKEN are read and discarded,
                    // and the row lists stay empty.
                    line_counter++;
                    variableSelector_LH_Var.Text = "ELSE";
                    variableSelector_LH_Var.SetMenuStrings(items.ToArray(), true);
                    BackColor = System.Drawing.SystemColors.ControlDark;
                    label_Equals.Text = "";
                    do
                    {
                        // Stops at the first END_TOKEN; a string without one runs past its end,
                        // and the resulting IndexOutOfRangeException becomes ReadLogicException.
                        token = line[line_counter++];
                    } while (token != TOKENS.END_TOKEN);
                }
            }
            catch (IndexOutOfRangeException)
            {
                throw new InputLogic.ReadLogicException();
            }

            ResumeLayout(false);
        }

        /// <summary>
        /// Appends a blank row at the bottom, then, when opened from a row's context menu, moves it
        /// up to sit directly below that row by swapping row contents.
        /// </summary>
        private void addToExpressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New row's top from the current row count; with 2 rows it is 4 + 2 * 24 = 52.
            int top = 4 + (variables.Count * TOP_INCREMENT);

            SuspendLayout();

            AddVariableNameComboBox("", top, RIGHT_VAR_POSITION, false, false);
            AddOperatorsComboBox("", top, OPERATOR_POSITION);

            try
            {
                // Finds which control opened the menu. A source that is not a ComboBox throws
                // InvalidCastException, and the new row then stays at the bottom.
                ComboBox x = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                // The source control is in at most one list and IndexOf returns -1 for the other,
                // so the sum plus 1 gives its row index. A control in neither list gives -2 + 1 =
                // -1.
                int index = variables.IndexOf(x) + operators.IndexOf(x) + 1;
                if (index > -1)
                {
                    // Bubbles the new last row up to index + 1. Example: rows 0 to 2 plus new row
                    // 3, opened from row 0: swaps (3,2) then (2,1), leaving the blank row at 1.
                    for (int i = variables.Count - 1; i > index + 1; i--)
                    {
                        swap_lines(i, i-1);
                    }
                }
            }
            catch (InvalidCastException)
            {
            }

            ResumeLayout(true);

            if (InputLogicComboBoxAddEvent != null)
                InputLogicComboBoxAddEvent(this);
        }

        /// <summary>
        /// Removes the row whose context menu was used. It moves that row's contents to the end
        /// with successive swaps, then deletes the last row's four controls.
        /// </summary>
        private void removeLineFromExpressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            int i = -1;
            try
            {
                ComboBox x = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                // Same row lookup as in addToExpressionToolStripMenuItem_Click; a result of -1
                // means the source is not one of the rows.
                i = variables.IndexOf(x) + operators.IndexOf(x) + 1;
            }
            catch (InvalidCastException)
            {
                return;
            }

            // The last remaining row is never removed, so a line always keeps at least one row
            // once it has one.
            if ((variables.Count <= 1) || (i == -1))
                return;

            // Shifts the contents of rows after i up by one, so the removed row's contents end up
            // in the last row. Example: 4 rows, i = 1: swaps (1,2) then (2,3).
            for (int j = i; j < variables.Count-1; j++)
            {
                swap_lines(j, j + 1);
            }
            i = variables.Count - 1;

            // Removes the controls from the form and the lists at the same index, keeping the four
            // lists aligned.
            Controls.Remove(variables[i]);
            Controls.Remove(operators[i]);
            Controls.Remove(left_parentheses[i]);
            Controls.Remove(right_parentheses[i]);
            variables.RemoveAt(i);
            operators.RemoveAt(i);
            left_parentheses.RemoveAt(i);
            right_parentheses.RemoveAt(i);
            ResumeLayout(true);

            // The change is reported through the Add event, the same one adding a row raises.
            if (InputLogicComboBoxAddEvent != null)
                InputLogicComboBoxAddEvent(this);
        }

        /// <summary>
        /// Runs when a left-hand entry is picked. IF shows the rows with a dark background, ELSE
        /// hides the operand and operator boxes (the parenthesis labels stay), and any other entry
        /// shows the rows with the normal background and an "=".
        /// </summary>
        private void variableSelector_LH_Var_InputLogicConditionalSelectedEvent(string text)
        {
            int i;
            if (text == "IF")
            {
                for (i = 0; i < variables.Count; i++)
                {
                    variables[i].Visible = true;
                    operators[i].Visible = true;
                }
                BackColor = System.Drawing.SystemColors.ControlDark;
                label_Equals.Text = "";
            }
            else if (text == "ELSE")
            {
                for (i = 0; i < variables.Count; i++)
                {
                    variables[i].Visible = false;
                    operators[i].Visible = false;
                }
                BackColor = System.Drawing.SystemColors.ControlDark;
                label_Equals.Text = "";
            }
            else
            {
                for (i = 0; i < variables.Count; i++)
                {
                    variables[i].Visible = true;
                    operators[i].Visible = true;
                }
                BackColor = System.Drawing.SystemColors.Control;
                label_Equals.Text = "=";
            }
        }

        /// <summary>
        /// Number of operand rows; PrintControl uses it to bound its loop.
        /// </summary>
        public int VariableCount()
        {
            return variables.Count;
        }

        /// <summary>
        /// Set by DragEnter and cleared by DragDrop and DragLeave; DragOver only reacts while it is
        /// true.
        /// </summary>
        private bool DropAllowed = false;

        private void InputLogicComboBox_DragEnter(object sender, DragEventArgs e)
        {
            // DoDragDrop in label2_MouseDown wraps this control as the data object, which stores
            // it under its type's full name, so this lookup accepts only drags of this control
            // type.
            if (e.Data.GetData("AlteLio.CustomControls.InputLogicComboBox") != null)
            {
                DropAllowed = true;
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                DropAllowed = false;
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Builds the move request. The dropped control comes from the drag data and the target is
        /// the control the event fired on.
        /// </summary>
        private void InputLogicComboBox_DragDrop(object sender, DragEventArgs e)
        {
            InputLogicDragEvents data = new InputLogicDragEvents();

            data.from_input = (InputLogicComboBox)e.Data.GetData("AlteLio.CustomControls.InputLogicComboBox");
            data.to_input = (InputLogicComboBox)sender;

            // Dropping a control onto itself, or data that yields null, produces no move event.
            if ((data.from_input != null) && (data.to_input != null) && (data.from_input != data.to_input))
            {
                Control c = (Control)sender;
                System.Drawing.Point pt = c.PointToScreen(new System.Drawing.Point(0, 0));

                // DragEventArgs.Y is in screen coordinates, so it is compared with the control's
                // screen top plus half its height. Example: top at 500 and height 27 give a
                // threshold of 513; Y = 510 means Above.
                if (e.Y < (pt.Y + c.Height / 2))
                    data.drag_mode = InputLogicDragMode.Above;
                else
                    data.drag_mode = InputLogicDragMode.Below;

                if (InputLogicComboBoxMoveEvent != null)
                    InputLogicComboBoxMoveEvent(this, data);
            }

            // Always clears the indicator and drop state, whether or not a move was raised.
            ShowLabel(InputLogicDragMode.None);
            DropAllowed = false;
        }

        private void InputLogicComboBox_DragLeave(object sender, EventArgs e)
        {
            ShowLabel(InputLogicDragMode.None);
            DropAllowed = false;
        }

        int counter = 0;
        /// <summary>
        /// While a valid drag hovers, shows whether a drop would land above or below and gives the
        /// owner a chance to scroll.
        /// </summary>
        private void InputLogicComboBox_DragOver(object sender, DragEventArgs e)
        {
            if (DropAllowed)
            {
                Control c = (Control)sender;
                System.Drawing.Point pt = c.PointToScreen(new System.Drawing.Point(0, 0));

                if (e.Y < (pt.Y + c.Height / 2))
                    ShowLabel(InputLogicDragMode.Above);
                else
                    ShowLabel(InputLogicDragMode.Below);
                if (InputLogicComboBoxScrollEvent != null)
                    InputLogicComboBoxScrollEvent(this);
                // Counts DragOver events; nothing in this class reads the count.
                counter++;
            }
        }

        /// <summary>
        /// Above shows the red bar along the top edge, None hides it, and Below leaves it as it is.
        /// </summary>
        private void ShowLabel(InputLogicDragMode mode)
        {
            switch (mode)
            {
                case InputLogicDragMode.Above:
                    label_top.Visible = true;
                    break;
                case InputLogicDragMode.Below:
                    break;
                default:
                    label_top.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Pressing the grip label starts a drag that carries this whole control, which other rows
        /// accept in their DragEnter.
        /// </summary>
        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(this, DragDropEffects.All);
        }

        /// <summary>
        /// Advances baseRect.Y by Y only when the new top is still above the page's bottom margin,
        /// and reports whether it did. Example: Y = 100, step 15, margin bottom 110 gives 115,
        /// which is not below 110, so the rectangle is left unchanged and false is returned.
        /// </summary>
        private bool IncrementY(ref System.Drawing.Printing.PrintPageEventArgs e, ref System.Drawing.Rectangle baseRect, int Y)
        {
            if (baseRect.Y + Y < e.MarginBounds.Bottom)
            {
                baseRect.Y += Y;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Draws the line onto the page: left-hand text at X, the "=" label at X + 200, operands
        /// with their parentheses at X + 240, and operators at X + 440, one 15-unit line per row.
        /// Returns false when the page runs out of space.
        /// </summary>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref System.Drawing.Rectangle baseRect)
        {
            // The first step reserves room for the line's first row; without room nothing is
            // drawn.
            if (IncrementY(ref e, ref baseRect, 15))
            {
                e.Graphics.DrawString(variableSelector_LH_Var.Text, MonitorSnR.printFont, System.Drawing.Brushes.Black, baseRect);
                baseRect.X += 200;

                e.Graphics.DrawString(label_Equals.Text, MonitorSnR.printFont, System.Drawing.Brushes.Black, baseRect);
                baseRect.X += 40;

                for (int i = 0; i < VariableCount(); i++)
                {
                    // Joins the parenthesis labels and the operand text, so an unmarked side
                    // prints as a space, for example "(x " or " 5)".
                    string variable = left_parentheses[i].Text + variables[i].Text + right_parentheses[i].Text;
                    e.Graphics.DrawString(variable, MonitorSnR.printFont, System.Drawing.Brushes.Black, baseRect);
                    baseRect.X += 200;
                    e.Graphics.DrawString(operators[i].Text, MonitorSnR.printFont, System.Drawing.Brushes.Black, baseRect);
                    // Back to the operand column for the next row; operators are drawn at the same
                    // Y as their operand.
                    baseRect.X -= 200;
                    // No Y step after the last row, so the next printed line's own first step
                    // provides the spacing.
                    if (i < VariableCount() - 1)
                    {
                        if (!IncrementY(ref e, ref baseRect, 15))
                        {
                            return false;
                        }
                    }
                }
                // Restores X to the line's starting column after the full loop, ready for the next
                // line.
                baseRect.X -= 240;
                return true;
            }
            return false;
        }

        private void button_Copy_Click(object sender, EventArgs e)
        {
            if (InputLogicComboBoxCopyEvent != null)
                InputLogicComboBoxCopyEvent(this);
        }

        /// <summary>
        /// Same effect as the Copy button.
        /// </summary>
        private void copyThisExpressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (InputLogicComboBoxCopyEvent != null)
                InputLogicComboBoxCopyEvent(this);
        }

        /// <summary>
        /// Makes this control a copy of another, reusing its common data, menu and event
        /// subscribers and rebuilding every row control at the other's positions with the other's
        /// texts.
        /// </summary>
        public void Clone(InputLogicComboBox other)
        {
            SuspendLayout();

            _common = other._common;
            // Assigns the other control's delegates, so both controls now notify the same
            // subscribers.
            InputLogicComboBoxDeleteEvent = other.InputLogicComboBoxDeleteEvent;
            InputLogicComboBoxAddEvent = other.InputLogicComboBoxAddEvent;
            InputLogicComboBoxCopyEvent = other.InputLogicComboBoxCopyEvent;
            InputLogicComboBoxScrollEvent = other.InputLogicComboBoxScrollEvent;
            InputLogicComboBoxMoveEvent = other.InputLogicComboBoxMoveEvent;
            _menu_strings = other._menu_strings;

            conditional = other.conditional;
            DropAllowed = other.DropAllowed;

            conditional = other.conditional;

            variableSelector_LH_Var.Text = other.variableSelector_LH_Var.Text;
            // Applies the background and "=" label that match the copied left-hand text.
            variableSelector_LH_Var_InputLogicConditionalSelectedEvent(this.variableSelector_LH_Var.Text);

            // Existing rows are removed before copying, so the result has exactly the other
            // control's row count.
            ClearRows();

            // Clone the other control
            foreach (ComboBox cb in other.operators)
            {
                // Operators are copied by text and position; the operand, "(" and ")" lists are
                // then copied in the other's order, so row i matches row i of the other.
                int top = (cb.Top);
                AddOperatorsComboBox(cb.Text, top, cb.Left);
            }

            // Copied operand selectors are built inline rather than through
            // AddVariableNameComboBox, so the width and position come from the source control.
            foreach (ComboBox cb in other.variables)
            {
                VariableSelector vbox = new VariableSelector(_menu_strings);
                vbox.Text = cb.Text;
                vbox.Top = cb.Top;
                vbox.Left = cb.Left;
                vbox.Width = cb.Width;
                vbox.ContextMenuStrip = contextMenuStrip2;
                vbox.MouseWheel += new MouseEventHandler(cb_MouseWheel);
                variables.Add(vbox);
                this.Controls.Add(vbox);
            }

            // Copied parenthesis labels get the same toggle handlers that AddVariableNameComboBox
            // attaches.
            foreach (Label lb in other.left_parentheses)
            {
                Label lbox = new Label();
                lbox.Text = lb.Text;
                lbox.Top = lb.Top;
                lbox.Left = lb.Left;
                lbox.Width = lb.Width;
                lbox.Click += new EventHandler(ParenthesisLeft_Click);
                left_parentheses.Add(lbox);
                this.Controls.Add(lbox);
            }

            foreach (Label lb in other.right_parentheses)
            {
                Label lbox = new Label();
                lbox.Text = lb.Text;
                lbox.Top = lb.Top;
                lbox.Left = lb.Left;
                lbox.Width = lb.Width;
                lbox.Click += new EventHandler(ParenthesisRight_Click);
                right_parentheses.Add(lbox);
                this.Controls.Add(lbox);
            }

            ResumeLayout();
        }

        /// <summary>
        /// Removes every operand row: its operator, operand and parenthesis controls.
        /// </summary>
        private void ClearRows()
        {
            foreach (ComboBox cb in operators)
                Controls.Remove(cb);
            operators.Clear();

            foreach (ComboBox cb in variables)
                Controls.Remove(cb);
            variables.Clear();

            foreach (Label lb in left_parentheses)
                Controls.Remove(lb);
            left_parentheses.Clear();

            foreach (Label lb in right_parentheses)
                Controls.Remove(lb);
            right_parentheses.Clear();
        }

        /// <summary>
        /// Swaps the contents of two rows (parenthesis texts, operand text and operator selection)
        /// while the controls stay in place. Indices outside the row range make it do nothing.
        /// </summary>
        private void swap_lines(int i1, int i2)
        {
            // Out-of-range requests, such as moving row 0 up to -1 or the last row down, are
            // silently ignored.
            if (i1 < 0 || i2 < 0) return;
            if (i1 >= variables.Count || i2 >= variables.Count) return;

            string lparen_text = left_parentheses[i1].Text;
            string rparen_text = right_parentheses[i1].Text;
            string text = variables[i1].Text;
            // The operator is swapped through SelectedIndex instead of Text, which suits a
            // DropDownList whose value must be one of its items.
            int sindex = operators[i1].SelectedIndex;

            left_parentheses[i1].Text = left_parentheses[i2].Text;
            right_parentheses[i1].Text = right_parentheses[i2].Text;
            variables[i1].Text = variables[i2].Text;
            operators[i1].SelectedIndex = operators[i2].SelectedIndex;

            left_parentheses[i2].Text = lparen_text;
            right_parentheses[i2].Text = rparen_text;
            variables[i2].Text = text;
            operators[i2].SelectedIndex = sindex;
        }

        /// <summary>
        /// Moves the row that opened the menu up one place by swapping it with the row above; the
        /// first row stays where it is.
        /// </summary>
        private void moveThisLineUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            try
            {
                ComboBox x;
                x = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                i = variables.IndexOf(x) + operators.IndexOf(x) + 1;
                // A lookup result of -1 gives swap_lines(-1, -2), which returns without change.
                swap_lines(i, i - 1);
            }
            catch (InvalidCastException)
            {
            }
        }

        /// <summary>
        /// Moves the row that opened the menu down one place; the last row stays where it is
        /// because swap_lines rejects an index equal to the row count.
        /// </summary>
        private void moveThisLineDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            try
            {
                ComboBox x;
                x = (ComboBox)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
                i = variables.IndexOf(x) + operators.IndexOf(x) + 1;
                swap_lines(i, i + 1);
            }
            catch (InvalidCastException)
            {
            }
        }

        /// <summary>
        /// Marks the wheel event as handled so a closed operator box keeps its value when the user
        /// scrolls over it.
        /// </summary>
        private void comoboBox_operator_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }
    }
}
