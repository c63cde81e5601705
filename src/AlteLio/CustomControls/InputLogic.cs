using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// The input-logic page: the monitor's logic program, one InputLogicComboBox per line. Line i
    /// is the block "LW" + it4h(i); the first block that is empty or starts with END_TOKEN ends
    /// the program.
    /// </summary>
    public partial class InputLogic : UserControl
    {
        /// <summary>
        /// Thrown by InputLogicComboBox for a truncated token string.
        /// </summary>
        public class ReadLogicException : Exception
        {
            public ReadLogicException()
                : base()
            {
            }
        }

        public const int LOGIC_BLOCKS = 64;
        /// <summary>
        /// While dragging, the list scrolls by SCROLL_STEP pixels when the pointer is within
        /// SCROLL_MARGIN pixels of its top or bottom edge.
        /// </summary>
        private const int SCROLL_MARGIN = 20;
        private const int SCROLL_STEP = 10;

        Common _common;
        LORLEVO_ConfigReader.ControlList _control;
        VariableSelectorMenuEntry[] _menu_strings;
        List<InputLogicComboBox> lines = new List<InputLogicComboBox>();
        /// <summary>
        /// Index of the next line to print; it carries across pages and returns to zero at the end.
        /// </summary>
        int print_index = 0;

        public InputLogic()
        {
            InitializeComponent();
        }

        public InputLogic(Common common, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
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
            button_Read.Text = _common._config.getDisplayText("ReadValue");
            button_Write.Text = _common._config.getDisplayText("WriteValue");
            button_Add.Text = _common._config.getDisplayText("Add");
            if (_common.mAutoScan) RefreshControl();
        }

        /// <summary>
        /// Reads the blocks of a logic program from the monitor, up to the first empty one, the
        /// first starting with END_TOKEN or the first that cannot be read.
        /// </summary>
        internal static List<string> ReadBlocks(Common common, string name, int count)
        {
            List<string> blocks = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string block = BaseProtocol.HexDecode(common.ReadVariable(name, "H", (char)Common.SBI1, BaseProtocol.it4h(i)));
                if (string.IsNullOrEmpty(block) || block[0] == TOKENS.END_TOKEN)
                    break;
                blocks.Add(block);
            }
            return blocks;
        }

        /// <summary>
        /// Writes the blocks from 0, then an END_TOKEN block after the last when there is room,
        /// with the monitor's logic paused (LY = 0001) and resumed after (LY = 0000). Nothing is
        /// written if the pause is refused; false when any write failed.
        /// </summary>
        internal static bool WriteBlocks(Common common, string name, List<string> blocks, int count)
        {
            if (!common.WriteVariable("LY", "H", "0001"))
                return false;
            bool ok = true;
            for (int i = 0; i < Math.Min(blocks.Count + 1, count) && ok; i++)
            {
                string block = i < blocks.Count ? blocks[i] : TOKENS.END_TOKEN.ToString();
                try
                {
                    ok = common._monitor.WriteVariable(name, BaseProtocol.it4h(i), BaseProtocol.HexEncode(block), (char)Common.SBI1);
                }
                catch (DeviceAccessException)
                {
                    ok = false;
                }
            }
            ok &= common.WriteVariable("LY", "H", "0000");
            common.ShowStatusMessage(ok ? "WriteSuccess" : "WriteFail", ok ? 100 : 0);
            return ok;
        }

        public void RefreshControl()
        {
            List<InputLogicComboBox> read = new List<InputLogicComboBox>();
            try
            {
                foreach (string block in ReadBlocks(_common, "LW", LOGIC_BLOCKS))
                    read.Add(new InputLogicComboBox(_common, block, _menu_strings));
            }
            catch (ReadLogicException)
            {
                _common.ShowStatusMessage("ReadFail", 0);
                return;
            }
            panel_Lines.SuspendLayout();
            foreach (InputLogicComboBox line in lines)
                panel_Lines.Controls.Remove(line);
            lines.Clear();
            foreach (InputLogicComboBox line in read)
                InsertLine(line, lines.Count, true);
            panel_Lines.ResumeLayout();
        }

        /// <summary>
        /// Writes every line. A line with unbalanced parentheses, or an assignment whose target
        /// names no variable, stops the write before anything is sent.
        /// </summary>
        public bool WriteLogic()
        {
            List<string> blocks = new List<string>();
            for (int i = 0; i < lines.Count; i++)
            {
                string tokens;
                try
                {
                    tokens = lines[i].LineTokens;
                }
                catch (InputLogicComboBox.ParenthesesException)
                {
                    _common.ShowStatusMessage("LogicParentheses", (i + 1).ToString(), 0);
                    return false;
                }
                // The target's four characters sit between START_ASSIGN and OP_EQUALS.
                if (tokens[0] == TOKENS.START_ASSIGN && (tokens.Length < 6 || tokens[5] != TOKENS.OP_EQUALS))
                {
                    _common.ShowStatusMessage("LogicTarget", (i + 1).ToString(), 0);
                    return false;
                }
                blocks.Add(tokens);
            }
            return WriteBlocks(_common, "LW", blocks, LOGIC_BLOCKS);
        }

        /// <summary>
        /// Puts a line at position at. A copy made by Clone already carries the handlers, so
        /// subscribe is false for it.
        /// </summary>
        private void InsertLine(InputLogicComboBox line, int at, bool subscribe)
        {
            if (subscribe)
            {
                line.InputLogicComboBoxDeleteEvent += new InputLogicComboBox.InputLogicComboBoxHandler(line_Delete);
                line.InputLogicComboBoxAddEvent += new InputLogicComboBox.InputLogicComboBoxHandler(line_Add);
                line.InputLogicComboBoxCopyEvent += new InputLogicComboBox.InputLogicComboBoxHandler(line_Copy);
                line.InputLogicComboBoxScrollEvent += new InputLogicComboBox.InputLogicComboBoxHandler(line_Scroll);
                line.InputLogicComboBoxMoveEvent += new InputLogicComboBox.InputLogicDragHandler(line_Move);
            }
            lines.Insert(at, line);
            panel_Lines.Controls.Add(line);
            Relayout();
        }

        /// <summary>
        /// Stacks the lines in order, each as tall as its HeightHint.
        /// </summary>
        private void Relayout()
        {
            int top = panel_Lines.AutoScrollPosition.Y;
            for (int i = 0; i < lines.Count; i++)
            {
                lines[i].index = i;
                lines[i].Location = new Point(panel_Lines.AutoScrollPosition.X, top);
                top += lines[i].HeightHint;
            }
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
            WriteLogic();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (lines.Count < LOGIC_BLOCKS)
                InsertLine(new InputLogicComboBox(_common, null, _menu_strings), lines.Count, true);
        }

        private void line_Delete(InputLogicComboBox sender)
        {
            lines.Remove(sender);
            panel_Lines.Controls.Remove(sender);
            Relayout();
        }

        private void line_Add(InputLogicComboBox sender)
        {
            Relayout();
        }

        private void line_Copy(InputLogicComboBox sender)
        {
            if (lines.Count >= LOGIC_BLOCKS)
                return;
            InputLogicComboBox copy = new InputLogicComboBox(_common, null, _menu_strings);
            copy.Clone(sender);
            InsertLine(copy, lines.IndexOf(sender) + 1, false);
        }

        private void line_Scroll(InputLogicComboBox sender)
        {
            Point pt = panel_Lines.PointToClient(Cursor.Position);
            int y = -panel_Lines.AutoScrollPosition.Y;
            if (pt.Y < SCROLL_MARGIN)
                panel_Lines.AutoScrollPosition = new Point(0, y - SCROLL_STEP);
            else if (pt.Y > panel_Lines.Height - SCROLL_MARGIN)
                panel_Lines.AutoScrollPosition = new Point(0, y + SCROLL_STEP);
        }

        private void line_Move(object sender, InputLogicDragEvents data)
        {
            lines.Remove(data.from_input);
            int at = lines.IndexOf(data.to_input);
            if (data.drag_mode == InputLogicDragMode.Below)
                at++;
            lines.Insert(at, data.from_input);
            Relayout();
        }

        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            for (; print_index < lines.Count; print_index++)
            {
                if (!lines[print_index].PrintControl(ref e, ref baseRect))
                    return false;
            }
            print_index = 0;
            return true;
        }
    }
}
