/*
 * Edits the priority of each alarm on a device, with one tab per alarm word and one row per alarm,
 * each row holding a label and a combo box. It also converts priorities to and from hex packets.
 * Setup builds the rows, then calls RefreshControl, which reads up to three packets (Ap, Aq, Ar)
 * and loads the combo boxes. WriteVar packs the boxes back into one hex string;
 * SplitPriorityString cuts it into packets, and WritePrioritiesWithAdjustment resizes them to the
 * device's current lengths before writing. Each 12-hex-digit word holds 16 three-bit priorities,
 * the first alarm in the top three bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using LORLEVO_ConfigReader;
using System.Threading;
using Norsarix.DeviceAccess;
using System.Globalization;


namespace AlteLio.CustomControls
{
    public class AlarmPriority : UserControl
    {
        /// <summary>
        /// Values double as combo box item indices and as the three-bit field values in a packet
        /// word, so the order of load_text in Setup must match them.
        /// </summary>
        public enum AlarmPriorities
        {
            Unknown = -1,
            Information = 0,
            Warning = 1,
            Minor = 2,
            Major = 3,
            Critical = 4
        }

        private Common _common;

        private ControlList _control;

        /// <summary>
        /// Both arrays are indexed [tab row, alarm position]; an entry stays null where the alarm
        /// string is "Unused", and the loops here skip null entries.
        /// </summary>
        private Label[,] label_array;
        private ComboBox[,] combobox_array;
        private Button buttonWrite;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private TabControl tabControl1;
        private Button buttonRead;
        /// <summary>
        /// Resume position for PrintControl, kept between calls so a print run can continue on the
        /// next page; both are zero between runs.
        /// </summary>
        int print_page_index = 0;
        int print_alarm_index = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer constructor: Setup is not run, so no tabs are built and the arrays stay null.
        /// </summary>
        public AlarmPriority()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each hosting overload runs Setup after InitializeComponent, because Setup uses the menu
        /// items and tab control that InitializeComponent creates, then adds the finished control
        /// to the given container.
        /// </summary>
        public AlarmPriority(Common common, GroupBox gb, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            gb.Controls.Add(this);
        }
        public AlarmPriority(Common common, Form frm, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            frm.Controls.Add(this);
        }
        public AlarmPriority(Common common, Panel pnl, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
            pnl.Controls.Add(this);
        }
        public AlarmPriority(Common common, ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Builds a tab for each of the absolute alarm words 0 to 22 that
        /// Common.AlarmWordAbsoluteToRelative maps to a tab index; that index is both the tab
        /// position and the first array index.
        /// </summary>
        public void Setup()
        {
            this.SuspendLayout();
            Label l;
            ComboBox c;
            string[] load_text = {
                "Information",
                "Warning",
                "Minor",
                "Major",
                "Critical",
            };
            // Display texts are translated, but list position, not text, carries the priority
            // value.
            load_text[0] = _common.TranslateString("Information");
            load_text[1] = _common.TranslateString("Warning");
            load_text[2] = _common.TranslateString("Minor");
            load_text[3] = _common.TranslateString("Major");
            load_text[4] = _common.TranslateString("Critical");
            // Replaces the designer's Read/Write menu texts with configured display text.
            toolStripMenuItem1.Text = _common._config.getDisplayText("ReadValue");
            toolStripMenuItem2.Text = _common._config.getDisplayText("WriteValue");
            string[] strings;
            int tab_index;

            int tab_count = Common.AlarmWordsTotal(_common, true);
            label_array = new Label[tab_count, _common._config.NumAlarmsPerWord];
            combobox_array = new ComboBox[tab_count, _common._config.NumAlarmsPerWord];
            for (int i = 0; i < 23; i++)
            {
                tab_index = Common.AlarmWordAbsoluteToRelative(_common, i, true);
                if (tab_index == -1)
                    continue;

                tabControl1.TabPages.Add(_common._config.Alarms[i].AlarmWordTitle);
                // Looking the page up by tab_index relies on relative indices arriving as 0, 1, 2…
                // in the same order pages are appended.
                TabPage tab = tabControl1.TabPages[tab_index];
                Panel pnl = new Panel();
                pnl.AutoScroll = true;
                pnl.Location = new Point(0, 0);
                pnl.Size = new Size(tab.Width, tab.Height);
                pnl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
                tab.Controls.Add(pnl);

                strings = TOKENS.ReadAlarmStrings(_common, i, true);

                //Available Priorities
                int top = 5;
                // j is the alarm's position within the word, so skipping "Unused" leaves a gap in
                // the arrays rather than shifting later alarms; rows are 20 pixels apart.
                for (int j = 0; j < strings.Length; j++)
                {
                    if (strings[j] == "Unused")
                        continue;

                    l = new Label();
                    l.Text = strings[j];
                    l.Top = top + 3;
                    l.Width = 200;
                    label_array[tab_index, j] = l;
                    pnl.Controls.Add(l);

                    c = new ComboBox();
                    c.DropDownStyle = ComboBoxStyle.DropDown;
                    c.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    c.AutoCompleteSource = AutoCompleteSource.ListItems;
                    c.Items.AddRange(load_text);
                    c.Left = 200;
                    c.Top = l.Top;
                    c.Width = 150;
                    c.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
                    // Setting Critical as the default fires combo_SelectedIndexChanged, which
                    // shows buttonWrite; RefreshControl at the end of Setup hides it again.
                    c.SelectedIndex = 4;
                    combobox_array[tab_index, j] = c;
                    pnl.Controls.Add(c);

                    top += 20;
                }
            }

            RefreshControl();
            this.ResumeLayout();
        }

        /// <summary>
        /// Colours the box by priority and shows buttonWrite to mark unsaved changes. An index
        /// outside 0 to 4 matches no case and keeps the old colour, but still shows the button.
        /// </summary>
        void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            switch((AlarmPriorities)cb.SelectedIndex)
            {
                case AlarmPriorities.Critical: cb.BackColor = Color.Red; break;
                case AlarmPriorities.Major: cb.BackColor = Color.Orange; break;
                case AlarmPriorities.Minor: cb.BackColor = Color.Magenta; break;
                case AlarmPriorities.Warning: cb.BackColor = Color.DeepSkyBlue; break;
                case AlarmPriorities.Information: cb.BackColor = MonitorMain.PriorityColourInformational; break;
            }
            buttonWrite.Visible = true;
        }
        void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            if (!tsmi.Checked)
            {
                tsmi.Checked = true;
                buttonWrite.Visible = true;
            }
        }
        /// <summary>
        /// Builds a 48-bit word with all 16 fields set to Critical (4, binary 100); as 12 hex
        /// digits it is 924924924924. RefreshControl uses it when a word fails to parse.
        /// </summary>
        public static ulong DefaultPriorityWord()
        {
            ulong result = 0;

            for (int bit = 0; bit < 16; bit++)
            {
                result |= (ulong)AlarmPriorities.Critical << ((3 * bit));
            }

            return result;
        }
        public void RefreshControl()
        {
            this.SuspendLayout();
            AlarmPriorities[,] priorities = new AlarmPriorities[Common.AlarmWordsTotal(_common, false), _common._config.NumAlarmsPerWord];
            // Entries come in the order Ap, Aq, Ar; words from each usable packet fill consecutive
            // rows after those of the packets before it, with comboboxArrayYdim as the running row
            // offset.
            string[] priority_hex_values = ReadAlarmPriority(_common, true);

            int comboboxArrayYdim = 0;
            foreach (string priority_hex_value in priority_hex_values)
            {
                if (priority_hex_value == null || priority_hex_value == "----")
                    continue;

                // A packet must be a whole number of 12-digit words or it is skipped without
                // advancing the row offset, so the next packet's words start at the same row.
                int number_of_words = priority_hex_value.Length / 12;
                if (number_of_words * 12 != priority_hex_value.Length)
                    continue;

                for (int word_index = comboboxArrayYdim; word_index < comboboxArrayYdim + number_of_words; word_index++)
                {
                    // Words beyond the rows built by Setup are ignored.
                    if (word_index >= combobox_array.GetLength(0))
                        continue;

                    // A word that fails to parse is treated as all Critical.
                    ulong word_i = DefaultPriorityWord();
                    try { word_i = ulong.Parse(priority_hex_value.Substring((word_index - comboboxArrayYdim) * 12, 12), System.Globalization.NumberStyles.HexNumber); }
                    catch { }

                    for (int bit_index = 0; bit_index < _common._config.NumAlarmsPerWord; bit_index++)
                    {
                        // The field for alarm bit_index sits at shift (15 - bit_index) * 3, so
                        // alarm 0 is the top three bits: a word starting with hex 2 (binary 0010)
                        // gives alarm 0 the value 1, Warning. Values 5 to 7 have no enum name and
                        // are shown as Critical.
                        int x = (int)((word_i >> ((15 - bit_index) * 3)) & 0x00000007);
                        if (x > (int)AlarmPriorities.Critical)
                            x = (int)AlarmPriorities.Critical;
                        priorities[word_index, bit_index] = (AlarmPriorities)x;
                        ComboBox combobox = combobox_array[word_index, bit_index];
                        if (combobox != null)
                        {
                            // Assigning the index runs combo_SelectedIndexChanged when it changes,
                            // recolouring the box and showing buttonWrite, which is why the method
                            // hides the button at the end.
                            combobox_array[word_index, bit_index].SelectedIndex = x;
                        }
                    }
                }

                comboboxArrayYdim += number_of_words;
            }

            buttonWrite.Visible = false;
            this.ResumeLayout();
        }
        /// <summary>
        /// Prints one label/value line per built alarm row inside e's margins, continuing from
        /// where the previous call stopped. Returns false when the page is full, so the caller must
        /// request another page and call again. Returns true and resets the position once all rows
        /// are printed. baseRect carries the current line position in and out.
        /// </summary>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            int tab_count = Common.AlarmWordsTotal(_common, true);

            // Reads fresh values from the device only at the start of a run, not on continuation
            // pages.
            if (print_page_index == 0 && print_alarm_index == 0)
                RefreshControl();

            int total_page_index = label_array.GetLength(0);
            int total_alarm_index = label_array.GetLength(1);
            while (print_page_index < tab_count && print_page_index < total_page_index)
            {
                while (print_alarm_index < _common._config.NumAlarmsPerWord && print_alarm_index < total_alarm_index)
                {
                    if (label_array[print_page_index, print_alarm_index] != null)
                    {
                        // The Y step comes before the bottom check, so an entry that does not fit
                        // is not advanced past and is printed first on the next page.
                        baseRect.Y += MonitorSnR.line_height_print;
                        if (baseRect.Y > e.MarginBounds.Bottom)
                        {
                            return false;
                        }
                        // The label is drawn at line_posx and the value a further line_value_posx
                        // to the right; X is then moved back so the next line starts at the same
                        // left edge.
                        baseRect.X += MonitorSnR.line_posx;
                        e.Graphics.DrawString(label_array[print_page_index, print_alarm_index].Text, MonitorSnR.printFont, Brushes.Black, baseRect);

                        baseRect.X += MonitorSnR.line_value_posx;
                        e.Graphics.DrawString(combobox_array[print_page_index, print_alarm_index].Text, MonitorSnR.printFont, Brushes.Black, baseRect);
                        baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
                    }

                    print_alarm_index++;
                }

                print_alarm_index = 0;
                print_page_index++;
            }

            print_page_index = 0;
            print_alarm_index = 0;
            return true;
        }

        /// <summary>
        /// Packs priorities, 16 per word, into hex of exactly desiredOutputStringSize characters.
        /// The word count is size*4/48, i.e. whole 12-digit words. Entries past the array end
        /// become Critical, leftover characters are padded with '0', and surplus entries are
        /// dropped. Example: 20 entries and size 30 give two words (entries 0–15, then entries
        /// 16–19 plus twelve Critical fields) followed by six '0'. Entries must be 0 to 7, since
        /// larger values would spill into neighbouring fields.
        /// </summary>
        public static string IntArrayToString(int[] priorityIntArray, int desiredOutputStringSize)
        {
            ulong word;
            string results = "";

            int totalWords = (desiredOutputStringSize * 4) / 48;  // 48 bits is one word

            for (int word_index = 0; word_index < totalWords; word_index++)
            {
                word = 0;
                for (int bit_index = 0; bit_index < 16; bit_index++)
                {
                    if (word_index * 16 + bit_index < priorityIntArray.Length)
                        word |= ((ulong)priorityIntArray[word_index * 16 + bit_index] << ((15 - bit_index) * 3));
                    else
                        word |= ((ulong)AlarmPriorities.Critical << ((15 - bit_index) * 3));
                }

                results += word.ToString("X12");
            }

            while (results.Length < desiredOutputStringSize)
                results += '0';

            results = results.Substring(0, desiredOutputStringSize);

            return (results);
        }

        /// <summary>
        /// Inverse of IntArrayToString: each full 12-digit word yields 16 values, the first from
        /// the top three bits, and trailing characters short of a word are ignored. Null or empty
        /// input becomes 16 zero words, giving 256 Information entries. Non-hex text makes
        /// ulong.Parse throw; AdjustAlarmPriority catches that, WritePrioritiesWithAdjustment does
        /// not.
        /// </summary>
        public static int[] StringToIntArray(string priorityString)
        {
            int word_index;
            ulong word;
            string str;
            int bit_index, bits_length;
            int[] values = null;

            if (priorityString == null || priorityString == "")
            {
                priorityString = "";
                for (int x = 0; x < 16; x++)
                {
                    priorityString += "000000000000";
                }
            }

            str = priorityString;
            bits_length = priorityString.Length * 4;
            values = new int[(bits_length / 48) * 16];

            for (word_index = 0; word_index < (bits_length / 48); word_index++)
            {
                word = ulong.Parse(str.Substring(word_index * 12, 12), NumberStyles.HexNumber);
                for (bit_index = 0; bit_index < 16; bit_index++)
                {
                    values[word_index * 16 + bit_index] = (int)((word >> ((15 - bit_index) * 3)) & 0x00000007);
                }
            }

            return values;
        }

        /// <summary>
        /// Reads one packet as a hex variable, trying up to five times with a 200 ms pause after
        /// each empty or failed attempt. A variable the device lacks returns null at once; after
        /// five failures the last result (null or empty) is returned.
        /// </summary>
        private static string ReadAlarmPriorityPacket(string parameterName, Common common)
        {
            string packetValue = null;

            for (int retries = 0; retries < 5; retries++)
            {
                packetValue = null;
                try
                {
                    packetValue = common.ReadVariable(parameterName, "H", '\u0001');
                }
                catch (VariableNotPresentException)
                {
                    return null;
                }
                catch (DeviceAccessException)
                {
                    // allow to retry in this case
                }

                if (packetValue == null || packetValue == "")
                {
                    Thread.Sleep(200);
                    continue;
                }

                return (packetValue);
            }

            return packetValue;
        }

        public static string ReadAlarmPriority1(Common common)
        {
            return ReadAlarmPriorityPacket("Ap", common);
        }

        // Not all products support      
        public static string ReadAlarmPriority2(Common common, bool cached = true)
        {
            // Aq is read only on multi-stage hybrid types; otherwise null marks the packet as
            // absent.
            if (Common.WhatHybridType(common, cached) == (int)Common.HybridTypesByStageCount.MultiStage)
            {
                return ReadAlarmPriorityPacket("Aq", common);
            }

            return null;
        }

        // Not all products support      
        public static string ReadAlarmPriority3(Common common, bool cached = true)
        {
            // Ar is read only when phase balancing is supported; otherwise null.
            if (Common.PhaseBalancingSupported(common, cached))
            {
                return ReadAlarmPriorityPacket("Ar", common);
            }

            return null;
        }

        // Not all products support      
        public static string[] ReadAlarmPriority(Common common, bool cached = true)
        {
            // The fixed order Ap, Aq, Ar is the index that RefreshControl, WriteAlarmPriority and
            // the adjust methods rely on.
            return new string[] { ReadAlarmPriority1(common), ReadAlarmPriority2(common, cached), ReadAlarmPriority3(common, cached) };
        }

        /// <summary>
        /// Uses the same retry rule as ReadAlarmPriorityPacket: up to five attempts, 200 ms apart,
        /// giving up at once if the variable is not present.
        /// </summary>
        public static bool WriteAlarmPriorityPacket(Common common, string parameterName, string packetValue)
        {
            for (int retries = 0; retries < 5; retries++)
            {
                bool result = false;
                try
                {
                    result = common.WriteVariable(parameterName, "H", packetValue, '\u0001');
                }
                catch (VariableNotPresentException)
                {
                    return false;
                }
                catch (DeviceAccessException)
                {
                    // allow to retry in this case
                }

                if (result == false)
                {
                    Thread.Sleep(200);
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes each non-null entry to Ap, Aq and Ar in turn. A failed packet does not stop the
        /// later ones, but makes the result false. Any exception, such as an array with fewer than
        /// three entries, also gives false.
        /// </summary>
        public static bool WriteAlarmPriority(Common common, string[] values)
        {
            bool result;

            try
            {
                result = true;

                if (values[0] != null)
                    if (!WriteAlarmPriorityPacket(common, "Ap", values[0]))
                        result = false;

                if (values[1] != null)
                    if (!WriteAlarmPriorityPacket(common, "Aq", values[1]))
                        result = false;

                if (values[2] != null)
                    if (!WriteAlarmPriorityPacket(common, "Ar", values[2]))
                        result = false;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        // for when the original data doesnt match the parameters on the product, take only apply the squashed or size down version that fit
        // i.e. this will strip off some of the original values for any parmeter that need it
        public static string[] AdjustAlarmPriority(Common common, string[] originalValue)
        {
            // Fits each packet to the length the device currently reports. If the device packet is
            // absent or the same length, the original is kept; if the original is longer, it is
            // cut; if shorter, it is unpacked and repacked. Example: a 12-digit original against a
            // 24-digit device packet becomes the original word plus 924924924924. originalValue
            // needs at least three entries.
            string[] values = ReadAlarmPriority(common, true);
            string[] priorities = new string[3];

            for (int idx = 0; idx < values.Length; idx++)
            {
                if (values[idx] == null || values[idx] == "" || values[idx] == "----")
                {
                    priorities[idx] = originalValue[idx];
                    continue;
                }

                if (originalValue[idx] == null || values[idx].Length == originalValue[idx].Length)
                {
                    priorities[idx] = originalValue[idx];    // matches perfectly, as good as it gets
                    continue;                                // get out of here
                }

                if (originalValue[idx].Length > values[idx].Length)  // too big, strip down to size
                {
                    priorities[idx] = originalValue[idx].Substring(0, values[idx].Length);
                    continue;
                }

                // if profile is smaller than device, then widen device version here
                try
                {
                    int[] intArray = StringToIntArray(originalValue[idx]);
                    priorities[idx] = IntArrayToString(intArray, values[idx].Length);
                    continue;
                }
                catch
                {
                    // something wrong with original data, fall back and present what we have
                    priorities[idx] = originalValue[idx];
                }
            }

            return priorities;
        }

        // the purpose of this function is to take source data SOURCE and integrate it into the device version
        // into a resulting object RESULTS such that any excessive data or inadequate destination space is taken care of
        public static bool WritePrioritiesWithAdjustment(Common common, string[] priorityString)
        {
            // Unlike AdjustAlarmPriority, every packet present on both sides is repacked to the
            // device length. Packets missing on either side stay null, so WriteAlarmPriority
            // leaves them unwritten.
            string[] values = ReadAlarmPriority(common, true);
            string[] results = new string[3];

            for (int i = 0; i < values.Length; i++)
            {
                if ((values[i] == null || values[i] == "" || values[i] == "----") ||
                    (priorityString[i] == null || priorityString[i] == "" || priorityString[i] == "----"))
                {
                    continue;
                }

                int[] intArray = StringToIntArray(priorityString[i]);
                results[i] = IntArrayToString(intArray, values[i].Length);
            }

            if (WriteAlarmPriority(common, results))
                return true;

            return false;
        }

        /// <summary>
        /// Cuts a combined string into three packets. Ap gets the first 192 characters (16 words),
        /// or the whole string if it is not longer. Aq then gets 88 characters on multi-stage
        /// types, and Ar 12 when phase balancing is supported, each taken at the running offset
        /// find. A string too short makes Substring throw; this is caught and leaves that entry
        /// null without advancing find. Example: 292 characters with both supported split at 0–191,
        /// 192–279 and 280–291.
        /// </summary>
        public static string[] SplitPriorityString(Common common, string priorityString)
        {
            string[] results = new string[3];
            int find;

            find = 64 * 3;  // always start with MultiStage since all profiles have that

            if (priorityString == null)
                return results; // EMPTY SET!

            if (priorityString.Length > find)
                results[0] = priorityString.Substring(0, 192);
            else
                results[0] = priorityString;   // i.e. some sort of multistage only

            try
            {
                if (Common.WhatHybridType(common, true) == (int)Common.HybridTypesByStageCount.MultiStage)
                {
                    results[1] = priorityString.Substring(find, 32 * 2 + 6 * 4);
                    find += 32 * 2 + 6 * 4;
                }
            }
            catch
            {
            }

            try
            {
                if (Common.PhaseBalancingSupported(common, true))
                {
                    results[2] = priorityString.Substring(find, 3 * 4);
                    find += 3 * 4;
                }
            }
            catch
            {
            }

            return results;
        }

        /// <summary>
        /// Path used by WriteVar: split, then fit each packet and write.
        /// </summary>
        public static bool WritePrioritiesWithAdjustment(Common common, string priorityString)
        {
            return WritePrioritiesWithAdjustment(common, SplitPriorityString(common, priorityString));
        }

        /// <summary>
        /// Packs the combo boxes into one hex string, one 12-digit word per tab row in row order,
        /// and writes it via SplitPriorityString and WritePrioritiesWithAdjustment. Alarms with no
        /// box or no selection are written as Critical. buttonWrite is hidden only when the write
        /// succeeds, so it stays visible after a failure.
        /// </summary>
        public void WriteVar()
        {
            ulong word;
            string results = "";
            int word_index, bit_index;

            int tab_count = Common.AlarmWordsTotal(_common, true);

            for (word_index = 0; word_index < tab_count; word_index++)
            {
                if (word_index >= combobox_array.GetLength(0))
                    continue;

                word = 0;
                for (bit_index = 0; bit_index < 16; bit_index++)
                {
                    if (combobox_array[word_index, bit_index] != null && combobox_array[word_index, bit_index].SelectedIndex >= 0)
                        word |= ((ulong)combobox_array[word_index, bit_index].SelectedIndex << ((15 - bit_index) * 3));
                    else
                        word |= ((ulong)AlarmPriorities.Critical << ((15 - bit_index) * 3));
                }

                results += word.ToString("X12");
            }

            if (WritePrioritiesWithAdjustment(_common, results))
                buttonWrite.Visible = false;
        }

        /// <summary>
        /// The Read and Write context menu entries do the same as buttonRead and buttonWrite.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            WriteVar();
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            WriteVar();
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tab control sits above the Read and Write buttons, and buttonWrite
        /// starts hidden until a priority changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.buttonRead = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonWrite.Location = new System.Drawing.Point(128, 142);
            this.buttonWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(120, 21);
            this.buttonWrite.TabIndex = 23;
            this.buttonWrite.Text = "Write Alarm Priorities";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Visible = false;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem1.Text = "Read";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem2.Text = "Write";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(393, 135);
            this.tabControl1.TabIndex = 24;
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRead.Location = new System.Drawing.Point(3, 142);
            this.buttonRead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(119, 21);
            this.buttonRead.TabIndex = 25;
            this.buttonRead.Text = "Read Alarm Priorities";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // AlarmPriority
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonWrite);
            this.Name = "AlarmPriority";
            this.Size = new System.Drawing.Size(399, 168);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
