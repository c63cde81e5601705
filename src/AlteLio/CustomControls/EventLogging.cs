/*
 * Configures what a monitor stores in its periodic and event logs, and downloads and shows those
 * logs. The Setup tab reads the storage-flag words and interval from the monitor into checkboxes,
 * and writes them back. Every checkbox change recomputes how many bytes a record needs and how
 * many records fit. On the Log tab, a background thread tells the monitor which log and how many
 * records to send. It then fetches records one at a time in standard, packed or split form and
 * decodes fixed hex offsets into a 58-column DataTable. Columns that never received a value are
 * dropped before the table is bound to the grid and can be exported as XML. The fields whatHybrid,
 * table and visible_columns are shared between these paths, so init_table must run before each
 * load.
 */
#define DEBUG
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    public partial class EventLogging : UserControl
    {
        /// <summary>
        /// Passed as the micro argument to every monitor read and write in this control.
        /// </summary>
        private const char SM3XMICRO = '\x01';
        /// <summary>
        /// Used only by update_sizes: the maximum record count shown is records per page times this
        /// page count.
        /// </summary>
        private int number_of_pages = 1024;
        /// <summary>
        /// Chooses the split two-fragment transfer in get_log_record. It takes precedence over
        /// packedLogTransfer. It is set by requiresSplitLogRecord, BenignAutoDetectOptions and
        /// autoDetectOptions, and is forced off when the connection is not USB.
        /// </summary>
        private bool requiresSplitLogPacket = false;
        /// <summary>
        /// When true and split transfer is off, records are read through the packed "LP" variable
        /// and padded back to the standard layout by get_log_record_string_packed.
        /// </summary>
        private bool packedLogTransfer = false;
        /// <summary>
        /// Attempts per record read in get_log_record_with_retries. With its 100 ms sleep between
        /// attempts, 50 attempts wait about five seconds before the user is asked to retry.
        /// </summary>
        private const int log_retries = 50;

        /// <summary>
        /// Matches the 58 columns built by init_table: 32 translated columns, 16 custom-variable
        /// columns and 10 more translated columns.
        /// </summary>
        public const int LOGGING_COLUMN_QTY = 58;
        /// <summary>
        /// Indices 48 to 57 are the ten columns that follow the sixteen custom-variable columns (32
        /// to 47). The hybrid, renewable and extension decoders write to these positions.
        /// </summary>
        private const int COL_HYBRID_FLAGS = 48;
        private const int COL_HYBRID_ALARMS = 49;
        private const int COL_BAT_CAP = 50;
        private const int COL_FUEL_TANK_1 = 51;
        private const int COL_FUEL_TANK_2 = 52;
        private const int COL_SOLAR_AMPS = 53;
        private const int COL_WIND_AMPS = 54;
        private const int COL_PHASEBAL_I1 = 55;
        private const int COL_PHASEBAL_I2 = 56;
        private const int COL_PHASEBAL_I3 = 57;

        /// <summary>
        /// Allowed stored record sizes in bytes, largest first; the array index is the storage key.
        /// A 256-byte page holds 256 / size records, so 85 gives 3 per page and 16 gives 16 per
        /// page.
        /// </summary>
        int[] storage_sizes = { 85, 64, 51, 42, 36, 32, 28, 25, 23, 21, 19, 18, 17, 16 };
        /// <summary>
        /// Only one loader runs at a time: buttonLoad_Click starts a new thread only when this one
        /// is null or finished. Cancel and form closing interrupt it and join it.
        /// </summary>
        Thread load_thread = null;
        Common _common;
        LORLEVO_ConfigReader.ControlList _control;
        /// <summary>
        /// Rebuilt by init_table for each load, filled on the loader thread, then bound to
        /// dataGridView1. Erase clears its rows and export writes it to a file.
        /// </summary>
        DataTable table;
        /// <summary>
        /// One flag per column of table. A decoder sets a flag to true when it stores a real value
        /// in that column. LoadThread removes every column whose flag is still false.
        /// </summary>
        bool[] visible_columns;

        /// <summary>
        /// Hybrid layout selector. It stays -1 until RefreshControl, PopulateGrid or an auto-detect
        /// method reads it from the monitor. Values 0, 1 and 2 pick the checkbox set, the
        /// record-size rules and the record decoder; -1 matches none of the switch cases.
        /// </summary>
        int whatHybrid = -1;

        public EventLogging()
        {
            // Without a Common there is nothing to read, so Setup is left out and the designer's
            // log names stay.
            InitializeComponent();

            // The subscription happens only when the control already sits inside a form at this
            // point.
            Form pf = this.FindForm();
            if (pf != null)
                pf.FormClosing += new FormClosingEventHandler(parentForm_Closing);
        }

        /// <summary>
        /// This constructor adds the control to no container. Setting SelectedIndex inside Setup
        /// already raises comboBoxLog_SelectedIndexChanged, and because _common is assigned first,
        /// the storage flags are read from the monitor during construction.
        /// </summary>
        public EventLogging(Common com)
        {
            InitializeComponent();
            _common = com;
            Setup();
            // All 58 columns start visible here; init_table replaces this array before any load.
            visible_columns = new bool[LOGGING_COLUMN_QTY];
            for (int idx = 0; idx < LOGGING_COLUMN_QTY; ++idx)
                visible_columns[idx] = true;

            Form pf = this.FindForm();
            if (pf != null)
                pf.FormClosing += new FormClosingEventHandler(parentForm_Closing);
        }

        /// <summary>
        /// The control is added to frm before Setup, so FindForm below returns that form and the
        /// closing handler is attached. Translation runs after Setup, so it sees the combo items
        /// Setup just loaded.
        /// </summary>
        public EventLogging(Common com, Form frm, LORLEVO_ConfigReader.ControlList cont)
        {
            InitializeComponent();
            _common = com;
            _control = cont;

            frm.Controls.Add(this);

            Setup();
            _common.TranslateComponents(this.Controls);

            Form pf = this.FindForm();
            if (pf != null)
                pf.FormClosing += new FormClosingEventHandler(parentForm_Closing);
        }

        /// <summary>
        /// Docked to fill the given panel. The closing handler is attached only when that panel is
        /// already inside a form.
        /// </summary>
        public EventLogging(Common com, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            InitializeComponent();
            _common = com;
            _control = cont;

            this.Dock = DockStyle.Fill;
            pnl.Controls.Add(this);
            Setup();
            _common.TranslateComponents(this.Controls);

            Form pf = this.FindForm();
            if (pf != null)
                pf.FormClosing += new FormClosingEventHandler(parentForm_Closing);
        }

        /// <summary>
        /// Replaces the designer's item texts with display texts. The order matters: everywhere
        /// else, index 0 is the periodic log ("00", LC/LD/LG) and index 1 is the event log ("01",
        /// LE/LF/LH).
        /// </summary>
        void Setup()
        {
            comboBoxLog.Items.Clear();
            comboBoxLog.Items.Add(_common._config.getDisplayText("PeriodicLog"));
            comboBoxLog.Items.Add(_common._config.getDisplayText("EventLog"));
            comboBoxLog.SelectedIndex = 0;
        }

        /// <summary>
        /// Stops a running load before the form closes. Interrupt raises ThreadInterruptedException
        /// in the loader at its next blocking call, such as the retry sleep, and Join waits for the
        /// thread to end.
        /// </summary>
        private void parentForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (load_thread != null && load_thread.IsAlive)
            {
                load_thread.Interrupt();
                load_thread.Join();
            }
        }

        /// <summary>
        /// Adds exactly one column per call, which keeps column positions in line with the fixed
        /// indices used by the record decoders. An empty name becomes "BLANK". A name already
        /// present gets a counter suffix tried in turn: a third "Current" checks "Current" and
        /// "Current (1)", then adds "Current (2)".
        /// </summary>
        void AddColumnWithoutDuplicateNames(DataTable table, string nonUniqueString, ref int iterationCount)
        {
            if ("" == nonUniqueString)
            {
                nonUniqueString = "BLANK";
            }
            string uniqueString;
            if (iterationCount == 0)
            {
                uniqueString = nonUniqueString;
            }
            else
            {
                uniqueString = nonUniqueString + " (" + iterationCount + ")";
            }
            // Recursion raises the counter until an unused name is found.
            if (table.Columns.Contains(uniqueString))
            {
                iterationCount += 1;
                AddColumnWithoutDuplicateNames(table, nonUniqueString, ref iterationCount);
            }
            else
            {
                table.Columns.Add(uniqueString);
            }
        }
        /// <summary>
        /// Starts the suffix search at zero, so the plain name is tried first.
        /// </summary>
        void AddColumnWithoutDuplicateNames(DataTable table, string nonUniqueString)
        {
            int iterationCount = 0;
            AddColumnWithoutDuplicateNames(table, nonUniqueString, ref iterationCount);
        }

        /// <summary>
        /// Builds the 58 log columns in fixed order. Translations 1 to 32 fill columns 0 to 31,
        /// custom-variable labels 0 to 15 fill columns 32 to 47, and translations 49 to 58 fill
        /// columns 48 to 57. Duplicate or blank labels never shift these positions.
        /// </summary>
        void init_table()
        {
            table = new DataTable("Log");
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn1"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn2"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn3"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn4"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn5"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn6"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn7"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn8"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn9"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn10"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn11"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn12"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn13"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn14"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn15"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn16"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn17"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn18"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn19"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn20"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn21"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn22"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn23"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn24"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn25"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn26"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn27"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn28"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn29"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn30"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn31"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn32"));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(0, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(1, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(2, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(3, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(4, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(5, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(6, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(7, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(8, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(9, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(10, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(11, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(12, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(13, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(14, false));
            AddColumnWithoutDuplicateNames(table, _common.CustomVariables.GetLabel(15, false));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn49"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn50"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn51"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn52"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn53"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn54"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn55"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn56"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn57"));
            AddColumnWithoutDuplicateNames(table, _common.getTranslation("LoggingColumn58"));
            // The type can still be changed because the table has no rows yet. Unspecified mode
            // keeps the record timestamps from being treated as local or UTC when the table is
            // written to XML.
            table.Columns[0].DataType = typeof(System.DateTime);
            table.Columns[0].DateTimeMode = DataSetDateTime.Unspecified;

            // Only the date and alarm columns start visible; each record decoder turns on the
            // columns it fills.
            visible_columns = new bool[table.Columns.Count];
            visible_columns[0] = true;
            visible_columns[1] = true;
            for (int i = 2; i < table.Columns.Count; ++i)
                visible_columns[i] = false;

        }

        /// <summary>
        /// Packs the checkboxes into one 64-bit mask. For example, AC Monitor 1 plus Load Current
        /// gives 0x2 | 0x10000 = 0x10002. Bit 0x1 is never set here, although calc_record_size
        /// counts it. Phase balancing is the only bit above 31.
        /// </summary>
        ulong get_storage_flags()
        {
            ulong storage_flags = 0x0;

            if (checkBoxAC1.Checked)
                storage_flags |= 0x2;
            if (checkBoxAC2.Checked)
                storage_flags |= 0x4;
            if (checkBoxAlarmWord1.Checked)
                storage_flags |= 0x8;
            if (checkBoxAlarmWord2.Checked)
                storage_flags |= 0x10;
            if (checkBoxAlarmWord3.Checked)
                storage_flags |= 0x20;
            if (checkBoxAlarmWord4.Checked)
                storage_flags |= 0x40;
            if (checkBoxAlarmWord5.Checked)
                storage_flags |= 0x80;
            if (checkBoxAlarmWord6.Checked)
                storage_flags |= 0x100;
            if (checkBoxAlarmWord7.Checked)
                storage_flags |= 0x200;
            if (checkBoxAlarmWord8.Checked)
                storage_flags |= 0x400;
            if (checkBoxAlarmWord9.Checked)
                storage_flags |= 0x800;
            if (checkBoxAlarmWord10.Checked)
                storage_flags |= 0x1000;
            if (checkBoxAlarmWord11.Checked)
                storage_flags |= 0x800000;
            if (checkBoxRectifierStats.Checked)
                storage_flags |= 0x2000;
            if (checkBox12VConverterStats.Checked)
                storage_flags |= 0x4000;
            if (checkBoxInverterStats.Checked)
                storage_flags |= 0x8000;
            if (checkBoxLoadCurrent.Checked)
                storage_flags |= 0x10000;
            if (checkBoxBatteryCurrent.Checked)
                storage_flags |= 0x20000;
            if (checkBoxBatteryTemp.Checked)
                storage_flags |= 0x40000;
            if (checkBoxAmbientTemp.Checked)
                storage_flags |= 0x80000;
            if (checkBox24VConverterStats.Checked)
                storage_flags |= 0x100000;
            if (checkBox48VConverterStats.Checked)
                storage_flags |= 0x200000;
            if (checkBox60VConverterStats.Checked)
                storage_flags |= 0x400000;
            if (checkBox_CustomVariables1to4.Checked)
                storage_flags |= 0x1000000;
            if (checkBox_CustomVariables5to8.Checked)
                storage_flags |= 0x2000000;
            if (checkBox_CustomVariables9to12.Checked)
                storage_flags |= 0x4000000;
            if (checkBox_CustomVariables13to16.Checked)
                storage_flags |= 0x8000000;
            // The three hybrid and renewable bits count only while their box is visible.
            // RefreshControl hides and clears the boxes that do not apply to the detected hybrid
            // type, so a hidden box never reaches the monitor.
            if (checkBox_Hybrid.Checked && checkBox_Hybrid.Visible)
                storage_flags |= 0x10000000;
            if (checkBox_HybridRenewables.Checked && checkBox_HybridRenewables.Visible)
                storage_flags |= 0x20000000;
            if (checkBox_Renewables.Checked && checkBox_Renewables.Visible)
                storage_flags |= 0x40000000;
            // Support is queried from the monitor on each call, so phase balancing is written only
            // when the monitor currently reports it.
            if (Common.PhaseBalancingSupported(_common, false))
                if (checkBox_PhaseBal.Checked && checkBox_PhaseBal.Visible)
                    storage_flags |= 0x100000000;

            return storage_flags;
        }

        /// <summary>
        /// Draws both logs' settings onto a print page. Each line moves baseRect.Y down, and every
        /// X offset added for a value or unit column is subtracted again, so the next line starts
        /// at the left edge. The method always returns true.
        /// </summary>
        public bool PrintControl(ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            baseRect.Y += MonitorSnR.line_height_sub;
            e.Graphics.DrawString("Periodic Logging", MonitorSnR.subFont, Brushes.Black, baseRect);
            baseRect.Y += MonitorSnR.line_spacer;
            baseRect.X += MonitorSnR.line_posx;
            baseRect.Y += MonitorSnR.line_height_print;
            e.Graphics.DrawString("Enabled", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            // A zero LM value prints FALSE and any other value prints TRUE. This read sits outside
            // the try, so a failure here reaches the caller.
            if (Convert.ToUInt16(_common._monitor.ReadVariable("LM", "", SM3XMICRO)) == 0)
                e.Graphics.DrawString("FALSE", MonitorSnR.printFont, Brushes.Black, baseRect);
            else
                e.Graphics.DrawString("TRUE", MonitorSnR.printFont, Brushes.Black, baseRect);
            // Undoes both X offsets added above.
            baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx;
            try
            {
                // Print output mirrors RefreshControl: LI:LJ is the interval, LC:LD:LG the periodic
                // flags and LE:LF:LH the event flags. A read error stops the printing quietly at that
                // point, and what was drawn is kept.
                UInt32 interval = ((UInt32)UInt16.Parse(_common._monitor.ReadVariable("LI", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber)) << 16;
                interval |= UInt16.Parse(_common._monitor.ReadVariable("LJ", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber);
                baseRect.X += MonitorSnR.line_posx;
                baseRect.Y += MonitorSnR.line_height_print;
                e.Graphics.DrawString("Interval", MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X += MonitorSnR.line_value_posx;
                e.Graphics.DrawString(interval.ToString(), MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X += MonitorSnR.line_units_posx;
                e.Graphics.DrawString("Seconds", MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X -= MonitorSnR.line_posx + MonitorSnR.line_value_posx + MonitorSnR.line_units_posx;

                // LC supplies bits 16 to 31, LD bits 0 to 15 and LG bits 32 to 47. With LC "0001",
                // LD "0002" and LG "0001" the mask is 0x100010002: AC Monitor 1, Load Current and
                // Phase Balancing.
                ulong storage_flags = ((UInt32)UInt16.Parse(_common._monitor.ReadVariable("LC", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber)) << 16;
                storage_flags |= UInt16.Parse(_common._monitor.ReadVariable("LD", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber);
                storage_flags |= (ulong)UInt16.Parse(_common._monitor.ReadVariable("LG", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber) << 32;
                baseRect.Y += MonitorSnR.line_spacer;
                baseRect.Y += MonitorSnR.line_height_print;
                baseRect.X += MonitorSnR.line_posx;
                e.Graphics.DrawString("Alarm Flags", MonitorSnR.Italics, Brushes.Black, baseRect);
                baseRect.X += MonitorSnR.line_value_posx;
                e.Graphics.DrawString("Logged", MonitorSnR.Italics, Brushes.Black, baseRect);
                baseRect.X -= MonitorSnR.line_value_posx;
                // PrintAllAlarms returns with X where it found it, so only line_posx is removed
                // afterwards.
                PrintAllAlarms(storage_flags, ref e, ref baseRect);
                baseRect.X -= MonitorSnR.line_posx;


                baseRect.Y += MonitorSnR.line_spacer;
                baseRect.Y += MonitorSnR.line_height_sub;
                e.Graphics.DrawString("Event Logging", MonitorSnR.subFont, Brushes.Black, baseRect);
                baseRect.Y += MonitorSnR.line_spacer;
                // Same composition as for the periodic log, from the event-log words LE, LF and
                // LH.
                storage_flags = ((UInt32)UInt16.Parse(_common._monitor.ReadVariable("LE", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber)) << 16;
                storage_flags |= UInt16.Parse(_common._monitor.ReadVariable("LF", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber);
                storage_flags |= (ulong)UInt16.Parse(_common._monitor.ReadVariable("LH", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber) << 32;
                baseRect.Y += MonitorSnR.line_height_print;
                baseRect.X += MonitorSnR.line_posx;
                e.Graphics.DrawString("Alarm Flags", MonitorSnR.Italics, Brushes.Black, baseRect);
                baseRect.X += MonitorSnR.line_value_posx;
                e.Graphics.DrawString("Logged", MonitorSnR.Italics, Brushes.Black, baseRect);
                baseRect.X -= MonitorSnR.line_value_posx;
                PrintAllAlarms(storage_flags, ref e, ref baseRect);
            }
            catch
            {
                //
                // ignore exceptions in the hopes that whatever portion of the screen printed
                // above is correct, and that we can...well...move on..
                //
            }
            return true;
        }

        /// <summary>
        /// Prints one TRUE/FALSE line per flag, using the same masks as get_storage_flags. The bits
        /// 0x10000000 and 0x20000000 have no line here.
        /// </summary>
        private void PrintAllAlarms(ulong ul_flags, ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            PrintAlarm("AC Monitor 1", ul_flags, 0x2, ref e, ref baseRect);
            PrintAlarm("AC Monitor 2", ul_flags, 0x4, ref e, ref baseRect);
            PrintAlarm("User Alarms 1", ul_flags, 0x8, ref e, ref baseRect);
            PrintAlarm("User Alarms 2", ul_flags, 0x10, ref e, ref baseRect);
            PrintAlarm("Rectifier Alarms", ul_flags, 0x20, ref e, ref baseRect);
            PrintAlarm("Converter Alarms", ul_flags, 0x40, ref e, ref baseRect);
            PrintAlarm("Inverter Alarms", ul_flags, 0x80, ref e, ref baseRect);
            PrintAlarm("Monitor Generated Rect/Inv/Conv Alarms", ul_flags, 0x100, ref e, ref baseRect);
            PrintAlarm("Voltage Alarms", ul_flags, 0x200, ref e, ref baseRect);
            PrintAlarm("Current/Temperature Alarms", ul_flags, 0x400, ref e, ref baseRect);
            PrintAlarm("Monitor Alarms", ul_flags, 0x800, ref e, ref baseRect);
            PrintAlarm("A/C Alarms", ul_flags, 0x1000, ref e, ref baseRect);
            PrintAlarm("Static Bypass Alarms", ul_flags, 0x800000, ref e, ref baseRect);
            PrintAlarm("Rectifier Stats", ul_flags, 0x2000, ref e, ref baseRect);
            PrintAlarm("12V Converter Stats", ul_flags, 0x4000, ref e, ref baseRect);
            PrintAlarm("24V Converter Stats", ul_flags, 0x100000, ref e, ref baseRect);
            PrintAlarm("48V Converter Stats", ul_flags, 0x200000, ref e, ref baseRect);
            PrintAlarm("60V Converter Stats", ul_flags, 0x400000, ref e, ref baseRect);
            PrintAlarm("Inverter Stats", ul_flags, 0x8000, ref e, ref baseRect);
            PrintAlarm("Load Current", ul_flags, 0x10000, ref e, ref baseRect);
            PrintAlarm("Battery Current", ul_flags, 0x20000, ref e, ref baseRect);
            PrintAlarm("Battery Temperature", ul_flags, 0x40000, ref e, ref baseRect);
            PrintAlarm("Ambient Temperature", ul_flags, 0x80000, ref e, ref baseRect);
            PrintAlarm("Custom Screen Variables (1-4)", ul_flags, 0x1000000, ref e, ref baseRect);
            PrintAlarm("Custom Screen Variables (5-8)", ul_flags, 0x2000000, ref e, ref baseRect);
            PrintAlarm("Custom Screen Variables (9-12)", ul_flags, 0x4000000, ref e, ref baseRect);
            PrintAlarm("Custom Screen Variables (13-15)", ul_flags, 0x8000000, ref e, ref baseRect);
            PrintAlarm("Renewables", ul_flags, 0x40000000, ref e, ref baseRect);
            PrintAlarm("Phase Balancing", ul_flags, 0x100000000, ref e, ref baseRect);
        }

        /// <summary>
        /// Any overlap between the flags and the mask prints TRUE. Y advances one line, and X is
        /// restored before returning.
        /// </summary>
        private void PrintAlarm(string DisplayText, ulong ul_flags, ulong ul_mask, ref System.Drawing.Printing.PrintPageEventArgs e, ref Rectangle baseRect)
        {
            baseRect.Y += MonitorSnR.line_height_print;
            e.Graphics.DrawString(DisplayText, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += MonitorSnR.line_value_posx;
            if ((ul_flags & ul_mask) != 0)
                e.Graphics.DrawString("TRUE", MonitorSnR.printFont, Brushes.Black, baseRect);
            else
                e.Graphics.DrawString("FALSE", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= MonitorSnR.line_value_posx;
        }

        /// <summary>
        /// Splits the checkbox mask into three four-digit hex words and writes them to the log
        /// selected in the combo box. A mask of 0x100010002 gives upper "0001", lower "0002" and
        /// ext "0001". Device errors are swallowed, and nothing tells the user whether the write
        /// succeeded.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            ulong storage_flags = get_storage_flags();

            // The UInt16 casts keep 16 bits each: the upper word gets bits 16 to 31 and the ext
            // word bits 32 to 47.
            string sflags_upper = ((UInt16)(storage_flags >> 16)).ToString("X4");
            string sflags_lower = ((UInt16)(storage_flags & 0x0000FFFF)).ToString("X4");
            string sflags_ext = ((UInt16)(storage_flags >> 32)).ToString("X4");

            try
            {
                if (comboBoxLog.SelectedIndex == 0)
                {
                    _common._monitor.WriteVariable("LC", null, sflags_upper, SM3XMICRO);
                    _common._monitor.WriteVariable("LD", null, sflags_lower, SM3XMICRO);
                    _common._monitor.WriteVariable("LG", null, sflags_ext, SM3XMICRO);
                }
                else
                {
                    _common._monitor.WriteVariable("LE", null, sflags_upper, SM3XMICRO);
                    _common._monitor.WriteVariable("LF", null, sflags_lower, SM3XMICRO);
                    _common._monitor.WriteVariable("LH", null, sflags_ext, SM3XMICRO);
                }
            }
            catch (DeviceAccessException)
            {

            }
        }

        /// <summary>
        /// Reads both logs' flag words in two batched calls and shows the selected log's flags in
        /// the checkboxes, then refreshes the size labels, the interval and the periodic enable
        /// box. If the first batch fails, the method returns before changing anything.
        /// </summary>
        public void RefreshControl()
        {
            // read storage flags, batched into one response
            string s1 = "";
            string s2 = "";
            string s2_ext = "";
            ulong storage_flags = 0x0;

            string[] multi_response = null;
            string[] multi_response_ext = null;
            try
            {
                // Responses come back in request order: [0] LE, [1] LF, [2] LC, [3] LD.
                multi_response = _common._monitor.ReadVariableMulti(
                    new string[] {
                        "LE",
                        "LF",
                        "LC",
                        "LD"},
                    SM3XMICRO);

                // Here [0] is LH (event) and [1] is LG (periodic).
                multi_response_ext = _common._monitor.ReadVariableMulti(
                    new string[] {
                        "LH",
                        "LG",
                    },
                    SM3XMICRO);
            }
            catch (DeviceAccessException)
            {

            }
            if (multi_response == null || multi_response.Length == 0) return;

            try
            {
                // When only the second batch failed, indexing the null array throws after s1 and
                // s2 are set. The catch leaves s2_ext empty, so the extension bits read as zero.
                if (comboBoxLog.SelectedIndex == 1)
                {
                    s1 = multi_response[0];
                    s2 = multi_response[1];
                    s2_ext = multi_response_ext[0];
                }
                else
                {
                    s1 = multi_response[2];
                    s2 = multi_response[3];
                    s2_ext = multi_response_ext[1];
                }
            }
            catch (Exception)
            {

            }
            try
            {
                // If s1 does not parse, the mask stays 0. If only s2 fails, the upper half read
                // from s1 is kept.
                storage_flags = (UInt32)UInt16.Parse(s1, System.Globalization.NumberStyles.HexNumber) << 16;
                storage_flags |= UInt16.Parse(s2, System.Globalization.NumberStyles.HexNumber);
            }
            catch { }
            try { storage_flags |= (UInt64)UInt64.Parse(s2_ext, System.Globalization.NumberStyles.HexNumber) << 32; }
            catch { }

            // Each assignment that changes a box raises CheckStateChanged. update_sizes therefore
            // runs after each change, against the mix of already-updated and not-yet-updated
            // boxes.
            if ((storage_flags & 0x2) != 0)
                checkBoxAC1.Checked = true;
            else
                checkBoxAC1.Checked = false;
            if ((storage_flags & 0x4) != 0)
                checkBoxAC2.Checked = true;
            else
                checkBoxAC2.Checked = false;
            if ((storage_flags & 0x8) != 0)
                checkBoxAlarmWord1.Checked = true;
            else
                checkBoxAlarmWord1.Checked = false;
            if ((storage_flags & 0x10) != 0)
                checkBoxAlarmWord2.Checked = true;
            else
                checkBoxAlarmWord2.Checked = false;
            if ((storage_flags & 0x20) != 0)
                checkBoxAlarmWord3.Checked = true;
            else
                checkBoxAlarmWord3.Checked = false;
            if ((storage_flags & 0x40) != 0)
                checkBoxAlarmWord4.Checked = true;
            else
                checkBoxAlarmWord4.Checked = false;
            if ((storage_flags & 0x80) != 0)
                checkBoxAlarmWord5.Checked = true;
            else
                checkBoxAlarmWord5.Checked = false;
            if ((storage_flags & 0x100) != 0)
                checkBoxAlarmWord6.Checked = true;
            else
                checkBoxAlarmWord6.Checked = false;
            if ((storage_flags & 0x200) != 0)
                checkBoxAlarmWord7.Checked = true;
            else
                checkBoxAlarmWord7.Checked = false;
            if ((storage_flags & 0x400) != 0)
                checkBoxAlarmWord8.Checked = true;
            else
                checkBoxAlarmWord8.Checked = false;
            if ((storage_flags & 0x800) != 0)
                checkBoxAlarmWord9.Checked = true;
            else
                checkBoxAlarmWord9.Checked = false;
            if ((storage_flags & 0x1000) != 0)
                checkBoxAlarmWord10.Checked = true;
            else
                checkBoxAlarmWord10.Checked = false;
            if ((storage_flags & 0x800000) != 0)
                checkBoxAlarmWord11.Checked = true;
            else
                checkBoxAlarmWord11.Checked = false;
            if ((storage_flags & 0x2000) != 0)
                checkBoxRectifierStats.Checked = true;
            else
                checkBoxRectifierStats.Checked = false;
            if ((storage_flags & 0x4000) != 0)
                checkBox12VConverterStats.Checked = true;
            else
                checkBox12VConverterStats.Checked = false;
            if ((storage_flags & 0x8000) != 0)
                checkBoxInverterStats.Checked = true;
            else
                checkBoxInverterStats.Checked = false;
            if ((storage_flags & 0x10000) != 0)
                checkBoxLoadCurrent.Checked = true;
            else
                checkBoxLoadCurrent.Checked = false;
            if ((storage_flags & 0x20000) != 0)
                checkBoxBatteryCurrent.Checked = true;
            else
                checkBoxBatteryCurrent.Checked = false;
            if ((storage_flags & 0x40000) != 0)
                checkBoxBatteryTemp.Checked = true;
            else
                checkBoxBatteryTemp.Checked = false;
            if ((storage_flags & 0x80000) != 0)
                checkBoxAmbientTemp.Checked = true;
            else
                checkBoxAmbientTemp.Checked = false;
            if ((storage_flags & 0x100000) != 0)
                checkBox24VConverterStats.Checked = true;
            else
                checkBox24VConverterStats.Checked = false;
            if ((storage_flags & 0x200000) != 0)
                checkBox48VConverterStats.Checked = true;
            else
                checkBox48VConverterStats.Checked = false;
            if ((storage_flags & 0x400000) != 0)
                checkBox60VConverterStats.Checked = true;
            else
                checkBox60VConverterStats.Checked = false;
            if ((storage_flags & 0x1000000) != 0)
                checkBox_CustomVariables1to4.Checked = true;
            else
                checkBox_CustomVariables1to4.Checked = false;
            if ((storage_flags & 0x2000000) != 0)
                checkBox_CustomVariables5to8.Checked = true;
            else
                checkBox_CustomVariables5to8.Checked = false;
            if ((storage_flags & 0x4000000) != 0)
                checkBox_CustomVariables9to12.Checked = true;
            else
                checkBox_CustomVariables9to12.Checked = false;
            if ((storage_flags & 0x8000000) != 0)
                checkBox_CustomVariables13to16.Checked = true;
            else
                checkBox_CustomVariables13to16.Checked = false;

            // The hybrid type is re-read on every refresh. Later record sizes and decoding use
            // this same value. A value other than 0, 1 or 2 leaves the three hybrid and renewable
            // boxes as they were.
            whatHybrid = Common.WhatHybridType(_common, false);
            switch (whatHybrid)
            {
                
                case 0:
                    // non hybrid drive, buy renewable stats exist
                    checkBox_Renewables.Visible = true;
                    if ((storage_flags & 0x40000000) != 0)
                        checkBox_Renewables.Checked = true;
                    else
                        checkBox_Renewables.Checked = false;
                    checkBox_Hybrid.Checked = false;
                    checkBox_Hybrid.Visible = false;
                    checkBox_HybridRenewables.Checked = false;
                    checkBox_HybridRenewables.Visible = false;
                    break;
                case 1:
                    // original hybrid config.  no renewables info.  Just hybrid.  But, 
                    //    even though Renewables stats (14h bytes) can't be saved into the 
                    //    log and aren't reported in the log, we still allow the user to 
                    //    provide a checkbox checkmark requesting them - but just don't
                    //    show the box.
                    checkBox_Renewables.Checked = false;
                    checkBox_Renewables.Visible = false;
                    checkBox_Hybrid.Visible = true;
                    if ((storage_flags & 0x10000000) != 0)
                        checkBox_Hybrid.Checked = true;
                    else
                        checkBox_Hybrid.Checked = false;
                    checkBox_HybridRenewables.Visible = true;
                    if ((storage_flags & 0x20000000) != 0)
                        checkBox_HybridRenewables.Checked = true;
                    else
                        checkBox_HybridRenewables.Checked = false;
                    break;
                // HybridRenewables is cleared and hidden for this type, so get_storage_flags never
                // writes 0x20000000 here.
                case 2:

                    // hybrid monitor 1.93+
                    checkBox_Renewables.Visible = true;
                    if ((storage_flags & 0x40000000) != 0)
                        checkBox_Renewables.Checked = true;
                    else
                        checkBox_Renewables.Checked = false;
                    checkBox_Hybrid.Visible = true;
                    if ((storage_flags & 0x10000000) != 0)
                        checkBox_Hybrid.Checked = true;
                    else
                        checkBox_Hybrid.Checked = false;
                    checkBox_HybridRenewables.Checked = false;
                    checkBox_HybridRenewables.Visible = false;
                    break;
            }

            // When phase balancing is unsupported, the box is only hidden and keeps its checked
            // state. get_storage_flags checks support again before using it.
            if (Common.PhaseBalancingSupported(_common, false))
            {
                checkBox_PhaseBal.Visible = true;
                if ((storage_flags & 0x100000000) != 0)
                    checkBox_PhaseBal.Checked = true;
                else
                    checkBox_PhaseBal.Checked = false;
            }
            else
                checkBox_PhaseBal.Visible = false;
            // Mono raises no CheckStateChanged when Checked is set in code, so the sizes are
            // refreshed here for the flags just read.
            update_sizes(checkBoxAC1, EventArgs.Empty);

            // LI is the high word and LJ the low word: "0000" and "003C" give 60, shown in
            // seconds. A failed read shows 0.
            UInt32 interval = 0;
            try
            {
                interval = ((UInt32)UInt16.Parse(_common._monitor.ReadVariable("LI", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber)) << 16;
                interval |= UInt16.Parse(_common._monitor.ReadVariable("LJ", "", SM3XMICRO), System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
            }
            textBoxInterval.Text = interval.ToString();
            // Setting Text raises TextChanged, which turns the box red. Setting green afterwards
            // marks the shown value as matching the monitor.
            textBoxInterval.ForeColor = Color.DarkGreen;

            // Only a value of exactly 1 checks the box. Setting Checked in code does not raise
            // Click, so checkBoxEnable_Click does not write the value back.
            UInt16 enable = 0;
            try
            {
                string s = _common._monitor.ReadVariable("LM", "", SM3XMICRO);
                enable = UInt16.Parse(s, System.Globalization.NumberStyles.HexNumber);
                if (enable == 1)
                    checkBoxPeriodicLogEnable.Checked = true;
                else
                    checkBoxPeriodicLogEnable.Checked = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-reads the flags of the log currently selected in the combo box.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// Recomputes the record-size labels from the current checkboxes. A record of 30 bytes gets
        /// storage key 5, is stored in 32 bytes, fits 256 / 32 = 8 per page, and allows 8 × 1024 =
        /// 8192 records.
        /// </summary>
        private void update_sizes(object sender, EventArgs e)
        {
            int record_size;
            int storage_key;
            int records_per_page;
            ulong storage_flags = get_storage_flags();
            record_size = calc_record_size(storage_flags);
            // Unchecking the sender raises CheckStateChanged again, so this method runs once more
            // with the smaller set. The early return keeps find_storage_key from being used with a
            // size it cannot place.
            if (record_size > 85)
            {
                MessageBox.Show("Maximum log record size of " + 85.ToString() + " bytes exceeded.");
                ((System.Windows.Forms.CheckBox)sender).Checked = false;
                return;
            }

            // The storage key indexes storage_sizes; the labels show the computed size, the stored
            // size, and the per-page and total record counts.
            storage_key = find_storage_key(record_size);
            records_per_page = 256 / storage_sizes[storage_key];
            labelTotalBytes.Text = record_size.ToString();
            labelStoredBytes.Text = storage_sizes[storage_key].ToString();
            labelRecordsPerPage.Text = records_per_page.ToString();
            labelStorageKey.Text = storage_key.ToString();
            labelMaxRecords.Text = (records_per_page * number_of_pages).ToString();
        }

        /// <summary>
        /// Adds up the bytes one record needs: 8 fixed bytes plus a fixed amount per set flag. AC
        /// Monitor 1 plus Load Current gives 8 + 14 + 2 = 24 bytes. That is stored in the 25-byte
        /// slot (key 7), at 256 / 25 = 10 records per page.
        /// </summary>
        private int calc_record_size(ulong ul_flags)
        {
            int size;

            size = 8;

            if ((ul_flags & 0x1) != 0)
                size += 16;
            if ((ul_flags & 0x2) != 0)
                size += 14;
            if ((ul_flags & 0x4) != 0)
                size += 14;
            if ((ul_flags & 0x8) != 0)
                size += 2;
            if ((ul_flags & 0x10) != 0)
                size += 2;
            if ((ul_flags & 0x20) != 0)
                size += 2;
            if ((ul_flags & 0x40) != 0)
                size += 2;
            if ((ul_flags & 0x80) != 0)
                size += 2;
            if ((ul_flags & 0x100) != 0)
                size += 2;
            if ((ul_flags & 0x200) != 0)
                size += 2;
            if ((ul_flags & 0x400) != 0)
                size += 2;
            if ((ul_flags & 0x800) != 0)
                size += 2;
            if ((ul_flags & 0x1000) != 0)
                size += 2;
            if ((ul_flags & 0x2000) != 0)
                size += 4;
            if ((ul_flags & 0x4000) != 0)
                size += 4;
            if ((ul_flags & 0x8000) != 0)
                size += 4;
            if ((ul_flags & 0x10000) != 0)
                size += 2;
            if ((ul_flags & 0x20000) != 0)
                size += 2;
            if ((ul_flags & 0x40000) != 0)
                size += 2;
            if ((ul_flags & 0x80000) != 0)
                size += 2;
            if ((ul_flags & 0x100000) != 0)
                size += 4;
            if ((ul_flags & 0x200000) != 0)
                size += 4;
            if ((ul_flags & 0x400000) != 0)
                size += 4;
            if ((ul_flags & 0x800000) != 0)
                size += 2;
            if ((ul_flags & 0x1000000) != 0)
                size += 8;
            if ((ul_flags & 0x2000000) != 0)
                size += 8;
            if ((ul_flags & 0x4000000) != 0)
                size += 8;
            if ((ul_flags & 0x8000000) != 0)
                size += 8;

            // The renewable and hybrid sizes depend on the hybrid type read earlier. With
            // whatHybrid still -1, these flags add nothing.
            switch (whatHybrid)
            {
                
                case 0:
                    // renewables is independent
                    if ((ul_flags & 0x40000000) != 0)
                        size += 14;
                    break;
                case 1:
                    // old hybrid monitor, hybrid can be measured, but renewables information not present
                    if ((ul_flags & 0x10000000) != 0)
                        size += 12;
                    if ((ul_flags & 0x20000000) != 0)
                        size += 8; // 4 x 16 bit custom variables
                    break;
                case 2:
                    // new hybrid monitor, both hybrid and renewables, but no other renewable variable
                    if ((ul_flags & 0x10000000) != 0)
                        size += 18;
                    if ((ul_flags & 0x40000000) != 0)
                        size += 14;
                    break;
                
            }

            // Any flag in bits 32 to 47 adds a 2-byte extension word. Phase balancing adds 8 bytes
            // on top, so it costs 10 bytes in total.
            if ((ul_flags & 0xFFFF00000000) != 0)
            {
                size += 2;
                if ((ul_flags & 0x100000000) != 0)
                    size += 8;
            }

            return size;
        }

        /// <summary>
        /// Scans from the smallest size upward and returns the first index whose size is at least
        /// the record size. For 24 bytes it passes 16 through 23 and stops at 25, index 7. A size
        /// above 85 runs the loop out to -1, which update_sizes prevents by returning first.
        /// </summary>
        private int find_storage_key(int size)
        {
            int i;
            for (i = 13; i >= 0; --i)
            {
                if (size > storage_sizes[i])
                    continue;
                break;
            }
            return i;
        }

        /// <summary>
        /// Click fires after the box has toggled, so Checked is already the new state; "0001" or
        /// "0000" goes to LM. A failed write is ignored and the box stays toggled.
        /// </summary>
        private void checkBoxEnable_Click(object sender, EventArgs e)
        {
            try
            {
                string write;
                if (checkBoxPeriodicLogEnable.Checked)
                    write = "0001";
                else
                    write = "0000";
                _common._monitor.WriteVariable("LM", null, write, SM3XMICRO);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the text as a decimal number and writes it as two hex words, high word first.
        /// 70000 (0x11170) is sent as LI "0001" and LJ "1170". LJ is written only if the LI write
        /// returned true, and the text turns green only when both writes do. Non-numeric or
        /// negative text throws, is ignored, and stays red.
        /// </summary>
        private void buttonIntervalWrite_Click(object sender, EventArgs e)
        {
            UInt32 interval = 0;
            try
            {
                interval = Convert.ToUInt32(textBoxInterval.Text);
                if (_common._monitor.WriteVariable("LI", null, ((UInt16)(interval >> 16)).ToString("X4"), SM3XMICRO))
                    if (_common._monitor.WriteVariable("LJ", null, ((UInt16)(interval)).ToString("X4"), SM3XMICRO))
                        textBoxInterval.ForeColor = Color.DarkGreen;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Red marks a value typed but not yet written. RefreshControl and a successful interval
        /// write set it back to green.
        /// </summary>
        private void textBoxInterval_TextChanged(object sender, EventArgs e)
        {
            textBoxInterval.ForeColor = Color.Red;
        }

        /// <summary>
        /// If the index is already 0, no SelectedIndexChanged is raised, so no second read occurs.
        /// </summary>
        private void EventLogging_Load(object sender, EventArgs e)
        {
            comboBoxLog.SelectedIndex = 0;
        }

        /// <summary>
        /// Switching logs re-reads that log's flags before the periodic-only controls are shown or
        /// covered.
        /// </summary>
        private void comboBoxLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_common == null)
                return;
            RefreshControl();

            //
            // Hide the periodic log enable options.  We don't want to enable or disable the periodic log from here.
            // 
            if (comboBoxLog.SelectedIndex == 0)
            {
                //
                // The periodic log is not something that we want to turn off.
                //
                panelHidePeriodic.Visible = false;
            }
            else
            {
                // The panel is added to the Setup tab before the periodic enable and interval
                // controls, so it lies on top of them and hides them while visible.
                panelHidePeriodic.Visible = true;
            }
        }

        /// <summary>
        /// Asks for confirmation, then writes "00" (periodic) or "01" (event) to LL. The read
        /// timeout is raised to 5000 ms for this write and restored afterwards. Rows already shown
        /// are cleared whether or not the write succeeded.
        /// </summary>
        private void buttonEraseLog_Click(object sender, System.EventArgs e)
        {
            string variable;
            if (comboBoxLog.SelectedIndex == 0)
                variable = "00";
            else
                variable = "01";
            DialogResult result = MessageBox.Show(_common._config.getDisplayText("EraseLog"),
                _common._config.getDisplayText("EraseLog"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                //
                // This sometimes triggers a "transaction aborted" exception even when the
                // log verifiably was erased.  So, we just won't throw a warning to the user for it.
                //
                bool write_ok = false;
                // The value returned here is assigned back to ReadTimeout once the write is done.
                int timeout_ms = _common._monitor.SetReadTimeout(5000);
                try
                {
                    write_ok = _common._monitor.WriteVariable("LL", null, variable, SM3XMICRO);
                }
                catch (DeviceAccessException)
                {
                }
                _common._monitor.ReadTimeout = timeout_ms;
                try
                {
                    // Before the first load, table is still null; the catch covers that case.
                    table.Rows.Clear();
                }
                catch (System.NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// Reads one record string, retrying up to the given count with 100 ms sleeps. End-of-log
        /// and variable-not-present return null at once. Device errors and empty responses count as
        /// failed attempts. On the last attempt, if the control is in a form, the user can choose
        /// Retry, which restarts the count. After Cancel, the last response (null or empty) is
        /// returned, and callers treat both as the end of the log.
        /// </summary>
        string get_log_record_with_retries(
            string parameterName, string parameterNameExtension, char micro,
            int retries, // = 10
            bool isReadRaw // = false
            )
        {
          string logString = null;
          for (int retries_remaining = retries; retries_remaining > 0; --retries_remaining)
          {
            logString = null;
            try
            {
              if (isReadRaw)
                logString = _common._monitor.ReadVariable_Raw(parameterName, parameterNameExtension, micro);
              else
                logString = _common._monitor.ReadVariable(parameterName, parameterNameExtension, micro);
            }
            catch (EndOfLogException)
            {
              return null;
            }
            catch (VariableNotPresentException)
            {
              return null;
            }
            catch (DeviceAccessException)
            {
            }
            if (logString != null && logString != "")
            {
              return logString;
            }
            if (1 == retries_remaining)
            {
              Form pf = this.FindForm();
              if (pf != null)
              {
                string caption = "Communication error?";
                string message = "Connection to the monitor has been lost.\n" +
                  "If you are using USB, try unplugging the cable and plugging it back in again.\n" +
                  "Would you like to try again?";
                DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Retry)
                {
                  // The decrement at the end of the loop still runs, so a Retry grants retries − 1
                  // more attempts: 49 with log_retries.
                  retries_remaining = retries;
                }
              }
            }
            // This sleep is also where an Interrupt from Cancel or form closing usually reaches
            // the loader thread.
            Thread.Sleep(100);
          }
          return logString;
        }
        /// <summary>
        /// The standard record comes from the "LB" variable.
        /// </summary>
        string get_log_record_string_standard()
        {
          string s = get_log_record_with_retries("LB", null, SM3XMICRO, log_retries, false);
          return s;
        }
        /// <summary>
        /// Concatenates str count times: repeated("7FFF", 3) gives "7FFF7FFF7FFF". A count of zero
        /// or less returns an empty string.
        /// </summary>
        static string repeated(string str, int count)
        {
          string r = "";
          while (count-- > 0)
          {
              r += str;
          }
          return r;
        }
        /// <summary>
        /// Reads a packed record, which leaves out sections whose flag bits are clear. It then pads
        /// those gaps so every field sits at the same character offset as in a standard record. The
        /// flags are characters 8 to 15. The inserts run in ascending offset order, and each offset
        /// refers to the string already widened by the inserts before it.
        /// </summary>
        string get_log_record_string_packed()
        {
            string s = get_log_record_with_retries("LP", null, SM3XMICRO, log_retries, false);
            if (s == null || s=="----")
                return null;

            UInt32 flags = UInt32.Parse(s.Substring(8, 8), System.Globalization.NumberStyles.HexNumber);


            // With AC Monitor 1 absent, seven 7FFF words (28 characters) go in at 16. The decoder
            // reads each of them as 32767 and leaves those columns empty.
            if ((flags & 0x00000002) == 0)
                s = s.Substring(0, 16) + repeated("7FFF", 7) + s.Substring(16);
            if ((flags & 0x00000004) == 0)
                s = s.Substring(0, 44) + repeated("7FFF", 7) + s.Substring(44);
            // Any of the alarm-word bits 0x8 to 0x1000 keeps the whole 40-character alarm block.
            // The block is only padded when all of those bits are clear.
            if ((flags & 0x00001FF8) == 0)
                s = s.Substring(0, 72) + repeated("0000", 10) + s.Substring(72);
            // If any bit in 0x000F6000 is set, the 32 characters at 112 are kept. Otherwise eight
            // filler words are inserted.
            if ((flags & 0x000F6000) == 0)
                s = s.Substring(0, 112) + repeated("7FFF", 8) + s.Substring(112);
            // Inserts 36 characters: eight filler words and one zero word.
            if ((flags & 0x00F08000) == 0)
                s = s.Substring(0, 144) + repeated("7FFF", 8) + "0000" + s.Substring(144);
            if ((flags & 0x01000000) == 0)
                s = s.Substring(0, 180) + repeated("7FFF", 4) + s.Substring(180);
            if ((flags & 0x02000000) == 0)
                s = s.Substring(0, 196) + repeated("7FFF", 4) + s.Substring(196);
            if ((flags & 0x04000000) == 0)
                s = s.Substring(0, 212) + repeated("7FFF", 4) + s.Substring(212);
            if ((flags & 0x08000000) == 0)
                s = s.Substring(0, 228) + repeated("7FFF", 4) + s.Substring(228);
            // Without 0x10000000, three filler words and six zero words (36 characters) go in at
            // 244.
            if ((flags & 0x10000000) == 0)
                s = s.Substring(0, 244) + repeated("7FFF", 3) + repeated("0000", 6) + s.Substring(244);
            // Without 0x40000000, 28 characters go in at 280: two "7FFF00000000" groups and one
            // zero word.
            if ((flags & 0x40000000) == 0)
                s = s.Substring(0, 280) + repeated("7FFF00000000", 2) + "0000" + s.Substring(280);
            // Both of these inserts depend on bit 0x80000000, so when it is clear, two zero words
            // go in, at 308 and then at 312.
            if ((flags & 0x80000000) == 0)
                s = s.Substring(0, 308) + "0000" + s.Substring(308);
            if ((flags & 0x80000000) == 0)
                s = s.Substring(0, 312) + "0000" + s.Substring(312);

            return s;
        }
        /// <summary>
        /// Reads the control record, then the two raw fragments of the record. It strips their
        /// leading characters, joins them and hex-encodes the result, so the decoder gets the same
        /// kind of string as the other modes. The control response is checked only for being
        /// non-empty; its content is not used.
        /// </summary>
        string get_log_record_string_split()
        {
            //
            // First, read the control record to retrieve the records stored in our log
            //
            // Note that the direct transfer of raw data from the monitor could theoreitcally contain
            // a ',' or '\r', foiling the privelaged comma-deliminator and legacy ignored-chance \r-deliminator
            // schemes of our digital comm model.  So, we created a split read that breaks up the packet
            // into two raw fragments, which are joined and hex-encoded here.
            //
            string result = null;
            string s1 = null, s2 = null;
            string s2_ext = null;
            string s3 = null;


            s1 = get_log_record_with_retries("L\0", null, SM3XMICRO, log_retries, false);
            if (s1 == null || s1 == "") { return null; }
            s3 = "";
            s3 = s3 + '\x0';
            // The extension string is a single character with code 0 for the first fragment and
            // code 1 for the second; both are read raw.
            s2 = get_log_record_with_retries("L\x01", s3, SM3XMICRO, log_retries, true);
            if (s2 == null || s2 == "") { return null; }
                      

            s3 = "";
            s3 = s3 + '\x1';
            s2_ext = get_log_record_with_retries("L\x01", s3, SM3XMICRO, log_retries, true);
            if (s2_ext == null || s2_ext == "") { return null; }

            // One leading character of the first fragment and nine of the second are dropped
            // before joining, so only the rest of each fragment becomes record data.
            s2 = s2.Substring(1, s2.Length - 1);
            s2_ext = s2_ext.Substring(9, s2_ext.Length - 9);

            s1 = s2 + s2_ext;
            result = Norsarix.DeviceAccess.BaseProtocol.HexEncode(s1);

            return result;
        }

        /// <summary>
        /// Layout 0: the hybrid flags, hybrid alarms, battery capacity and fuel-tank columns are
        /// emptied and hidden. Solar current is read at 268 and wind current at 280. Exactly 11
        /// alarm words are appended: five read from the record (or "0000" when the string is too
        /// short) and six zero words. That keeps the extension alarm word at index 22.
        /// </summary>
        void get_log_record_hybrid_and_renewables_0(ref DataRow row, ref ulong storage_flags, string s, ref string alarms, ref string hybridFlags)
        {
            //
            // We can't store the hybrid flags or hybrid alarms for pre hybrid monitors
            //
            row[COL_HYBRID_FLAGS] = "";
            visible_columns[COL_HYBRID_FLAGS] = false;

            row[COL_HYBRID_ALARMS] = "";
            visible_columns[COL_HYBRID_ALARMS] = false;

            row[COL_BAT_CAP] = "";
            visible_columns[COL_BAT_CAP] = false;

            row[COL_FUEL_TANK_1] = "";
            visible_columns[COL_FUEL_TANK_1] = false;

            row[COL_FUEL_TANK_2] = "";
            visible_columns[COL_FUEL_TANK_2] = false;

            // Solar and wind both sit in one try, so a short string empties and hides both
            // columns.
            try
            {
                // Solar Current
                double d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(268, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[COL_SOLAR_AMPS] = d;
                    visible_columns[COL_SOLAR_AMPS] = true;
                }

                // Wind Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(280, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[COL_WIND_AMPS] = d;
                    visible_columns[COL_WIND_AMPS] = true;
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                row[COL_SOLAR_AMPS] = "";
                row[COL_WIND_AMPS] = "";
                visible_columns[COL_SOLAR_AMPS] = false;
                visible_columns[COL_WIND_AMPS] = false;

            }


            try { alarms += s.Substring(292, 4); }   // Hybrid
            catch (System.ArgumentOutOfRangeException) { alarms += "0000"; }
            try { alarms += s.Substring(272, 4); }   // LE
            catch (System.ArgumentOutOfRangeException) { alarms += "0000"; }
            try { alarms += s.Substring(276, 4); }   // LF
            catch (System.ArgumentOutOfRangeException) { alarms += "0000"; }
            try { alarms += s.Substring(284, 4); }   // LA
            catch (System.ArgumentOutOfRangeException) { alarms += "0000"; }
            try { alarms += s.Substring(288, 4); }   // LB
            catch (System.ArgumentOutOfRangeException) { alarms += "0000"; }


            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
        }
        /// <summary>
        /// Layout 1: two flag words at 260 and 264 are named through lookup bases 1 and 2, and two
        /// alarm words at 252 and 256 through bases 13 and 14. The remaining fields are battery
        /// capacity (244), fuel tank 1 (248), solar (268) and wind (280). No alarm words come from
        /// the record; eleven zero words keep the alarm indices aligned.
        /// </summary>
        void get_log_record_hybrid_and_renewables_1(ref DataRow row, 
            ref ulong storage_flags, string s, ref string alarms, ref string hybridFlags)
        {
            //
            // Hybrid flags
            //
            double d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(260, 4));
            String hf1 = process_legacy_hybrid_flags(1, (long)d);
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(264, 4));
            String hf2 = process_legacy_hybrid_flags(2, (long)d);
            string resultString;
            // The two name lists are joined with ", " only when the first one has names.
            if (hf1 != "")
                resultString = hf1 + ", " + hf2;
            else
                resultString = hf2;
            row[COL_HYBRID_FLAGS] = resultString;
            visible_columns[COL_HYBRID_FLAGS] = true;

            //
            // Hybrid Alarms
            //
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(252, 4));
            hf1 = process_legacy_hybrid_flags(13, (long)d);
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(256, 4));
            hf2 = process_legacy_hybrid_flags(14, (long)d);
            if (hf1 != "")
                resultString = hf1 + ", " + hf2;
            else
                resultString = hf2;
            row[COL_HYBRID_ALARMS] = resultString;
            visible_columns[COL_HYBRID_ALARMS] = true;


            // Battery Capacity Used
            d = Norsarix.DeviceAccess.BaseProtocol.Divide10(s.Substring(244, 4));
            if (d != 3276.7)
            {
                row[COL_BAT_CAP] = d;
                visible_columns[COL_BAT_CAP] = true;
            }

            // Fuel Tank 1
            d = Norsarix.DeviceAccess.BaseProtocol.Divide10(s.Substring(248, 4));
            if (d != 3276.7)
            {
                row[COL_FUEL_TANK_1] = d;
                visible_columns[COL_FUEL_TANK_1] = true;
            }

            // Fuel Tank 2
            row[COL_FUEL_TANK_2] = "";
            visible_columns[COL_FUEL_TANK_2] = false;

            // Solar Current
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(268, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_SOLAR_AMPS] = d;
                visible_columns[COL_SOLAR_AMPS] = true;
            }

            // Wind Current
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(280, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_WIND_AMPS] = d;
                visible_columns[COL_WIND_AMPS] = true;
            }

            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";
            alarms += "0000";

        }
        /// <summary>
        /// Layout 2: battery capacity and two fuel tanks at 244, 248 and 252, solar at 280, wind at
        /// 292. Eleven alarm words are appended straight from the record, from offsets 256 to 304.
        /// A string too short for any of them throws to the caller's catch, which also skips the
        /// extension decode.
        /// </summary>
        void get_log_record_hybrid_and_renewables_2(ref DataRow row,
            ref ulong storage_flags, string s, ref string alarms, ref string hybridFlags)
        {
            // Battery Capacity Used
            double d = Norsarix.DeviceAccess.BaseProtocol.Divide10(s.Substring(244, 4));
            if (d != 3276.7)
            {
                row[COL_BAT_CAP] = d;
                visible_columns[COL_BAT_CAP] = true;
            }

            // Fuel Tank 1
            d = Norsarix.DeviceAccess.BaseProtocol.Divide10(s.Substring(248, 4));
            if (d != 3276.7)
            {
                row[COL_FUEL_TANK_1] = d;
                visible_columns[COL_FUEL_TANK_1] = true;
            }

            // Fuel Tank 2
            d = Norsarix.DeviceAccess.BaseProtocol.Divide10(s.Substring(252, 4));
            if (d != 3276.7)
            {
                row[COL_FUEL_TANK_2] = d;
                visible_columns[COL_FUEL_TANK_2] = true;
            }


            // Solar Current
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(280, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_SOLAR_AMPS] = d;
                visible_columns[COL_SOLAR_AMPS] = true;
            }

            // Wind Current
            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(292, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_WIND_AMPS] = d;
                visible_columns[COL_WIND_AMPS] = true;
            }

            alarms += s.Substring(304, 4);                 // LIMTA
            alarms += s.Substring(284, 4);           // LE
            alarms += s.Substring(288, 4);           // LF
            alarms += s.Substring(296, 4);            // LA
            alarms += s.Substring(300, 4);            // LB
            alarms += s.Substring(256, 4);        // Hybrid Alarm 1
            alarms += s.Substring(260, 4);        // Hybrid Alarm 2
            alarms += s.Substring(264, 4);        // Hybrid Alarm 3
            alarms += s.Substring(268, 4);        // Renewable Alarm 1
            alarms += s.Substring(272, 4);        // Renewable Alarm 2
            alarms += s.Substring(276, 4);        // Renewable Alarm 3
        }
        /// <summary>
        /// Runs the decoder for the current hybrid type. Type 0 on a monitor that reports
        /// packed-log support is decoded with layout 2. Any other value adds no alarm words, which
        /// moves the extension alarm word from index 22 to index 11.
        /// </summary>
        void get_log_record_hybrid_and_renewables(ref DataRow row,
            ref ulong storage_flags, string s, ref string alarms, ref string hybridFlags)
        {
            int localWhatHybrid = whatHybrid;
            if (localWhatHybrid == 0)
                if (Common.PackedLogSupported(_common, false))
                    localWhatHybrid = 2;

            switch (localWhatHybrid)
            {
                case 0:
                    get_log_record_hybrid_and_renewables_0(ref row, 
                        ref storage_flags, s, ref alarms, ref hybridFlags);
                    break;
                case 1:
                    get_log_record_hybrid_and_renewables_1(ref row, 
                        ref storage_flags, s, ref alarms, ref hybridFlags);
                    break;
                case 2:
                    get_log_record_hybrid_and_renewables_2(ref row, 
                        ref storage_flags, s, ref alarms, ref hybridFlags);
                    break;
            }
        }

        /// <summary>
        /// Records shorter than 328 characters have no extension and are skipped, leaving the three
        /// phase-balancing columns hidden. Otherwise the word at 312 becomes the last alarm word,
        /// and the currents at 316, 320 and 324 are divided by CurrentDivider.
        /// </summary>
        void get_log_record_extension(ref DataRow row, ref ulong storage_flags, string s, ref string alarms)
        {
            if (s.Length < (328))
                return;

            alarms += s.Substring(312, 4);
            double d;


            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(316, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_PHASEBAL_I1] = d;
                visible_columns[COL_PHASEBAL_I1] = true;
            }

            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(320, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_PHASEBAL_I2] = d;
                visible_columns[COL_PHASEBAL_I2] = true;
            }

            d = Norsarix.DeviceAccess.BaseProtocol.Divide1(s.Substring(324, 4));
            if (d != 32767)
            {
                d = d / _common.CurrentDivider;
                row[COL_PHASEBAL_I3] = d;
                visible_columns[COL_PHASEBAL_I3] = true;
            }

        }

        // load the log to the table, returning false when we have reached the end and all logs are processed
        public bool get_log_record(ref DataRow row, ref ulong storage_flags)
        {
            // Fetches one record in the selected transfer form and decodes it into row. It returns
            // false only when no record came back, which ends PopulateGrid's loop. Each field is
            // skipped when it equals the marker constant it is compared with, so a column appears
            // only once some record holds a value for it.
            string resp;
            string alarms = "";
            double d;
            string hybridFlags = "";
            uint log_record_num;

            try
            {
                // Split transfer wins over packed; standard "LB" reads are used when neither
                // applies.
                if (packedLogTransfer && !requiresSplitLogPacket)
                    resp = get_log_record_string_packed();
                else if (requiresSplitLogPacket)
                    resp = get_log_record_string_split();
                else
                    resp = get_log_record_string_standard();

                if (resp == null || resp == "")
                    return false;


                //
                // Log record number.  Required.
                //
                log_record_num = UInt32.Parse(resp.Substring(0, 8), System.Globalization.NumberStyles.HexNumber);

                // For efficiency, we're using this to convert from int32 to a date, and considering that we long-fail if the log can not be parsed, that is okay.
                row[0] = (new DateTime(2000, 1, 1)).AddSeconds(log_record_num);

                // System Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(16, 4));
                if (d != 32767)
                {
                    row[24] = d;
                    visible_columns[24] = true;
                }

                // Rectifier Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(20, 4));
                if (d != 3276.7)
                {
                    row[19] = d;
                    visible_columns[19] = true;
                }

                // 12V Conv Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(24, 4));
                if (d != 3276.7)
                {
                    row[21] = d;
                    visible_columns[21] = true;
                }

                // 12V Conv Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(28, 4));
                if (d != 3276.7)
                {
                    row[23] = d;
                    visible_columns[23] = true;
                }

                // 24V Conv Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(32, 4));
                if (d != 3276.7)
                {
                    row[18] = d;
                    visible_columns[18] = true;
                }

                // 24V Conv Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(36, 4));
                if (d != 3276.7)
                {
                    row[20] = d;
                    visible_columns[20] = true;
                }

                // 48V Conv Volt
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(40, 4));
                if (d != 3276.7)
                {
                    row[22] = d;
                    visible_columns[22] = true;
                }

                // Inverter Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(44, 4));
                if (d != 32767)
                {
                    row[31] = d;
                    visible_columns[31] = true;
                }

                // Inverter Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(48, 4));
                if (d != 3276.7)
                {
                    row[26] = d;
                    visible_columns[26] = true;
                }

                // Load Curr
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(52, 4));
                if (d != 3276.7)
                {
                    row[28] = d;
                    visible_columns[28] = true;
                }

                // Battery Curr
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(56, 4));
                if (d != 3276.7)
                {
                    row[30] = d;
                    visible_columns[30] = true;
                }

                // Battery Temp
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(60, 4));
                if (d != 3276.7)
                {
                    row[25] = d;
                    visible_columns[25] = true;
                }

                // Ambient Temp
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(64, 4));
                if (d != 3276.7)
                {
                    row[27] = d;
                    visible_columns[27] = true;
                }

                // AC Monitor 1 Flags
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(68, 4));
                if (d != 3276.7)
                {
                    row[29] = d;
                    visible_columns[29] = true;
                }


                // Alarms
                alarms += resp.Substring(72, 40);

                // 
                // AC Monitor 1 Data
                // 
                // Phase 1 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(112, 4));
                if (d != 327.67)
                {
                    row[2] = d;
                    visible_columns[2] = true;
                }

                // Phase 1 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(116, 4));
                if (d != 32767)
                {
                    // Currents are divided by CurrentDivider after the marker check, so the check
                    // is made on the undivided value.
                    d = d / _common.CurrentDivider;
                    row[3] = d;
                    visible_columns[3] = true;
                }

                // Phase 2 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(120, 4));
                if (d != 327.67)
                {
                    row[4] = d;
                    visible_columns[4] = true;
                }

                // Phase 2 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(124, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[5] = d;
                    visible_columns[5] = true;
                }

                // Phase 3 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(128, 4));
                if (d != 327.67)
                {
                    row[14] = d;
                    visible_columns[14] = true;
                }

                // Phase 3 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(132, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[15] = d;
                    visible_columns[15] = true;
                }

                //
                // AC Monitor 1 Generator Engine Temperature
                // 
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(136, 4));
                // These two generator temperatures are kept only within -40 to 100 rather than
                // tested against the marker. The matching AC Monitor 2 fields below use the marker
                // test.
                if (d<=100 && d>=-40)
                {
                    row[16] = d;
                    visible_columns[16] = true;
                }
                //
                // AC Monitor 1 Generator Alternater Temperature
                //
                d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(140, 4));
                if (d<=100 && d >=-40)
                {
                    row[17] = d;
                    visible_columns[17] = true;
                }


                //
                // AC Monitor 2 Data
                //
                // Phase 1 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(144, 4));
                if (d != 327.67)
                {
                    row[6] = d;
                    visible_columns[6] = true;
                }

                // Phase 1 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(148, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[7] = d;
                    visible_columns[7] = true;
                }

                // Phase 2 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(152, 4));
                if (d != 327.67)
                {
                    row[8] = d;
                    visible_columns[8] = true;
                }

                // Phase 2 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(156, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[9] = d;
                    visible_columns[9] = true;
                }

                // Phase 3 Voltage
                d = Norsarix.DeviceAccess.BaseProtocol.Divide100(resp.Substring(160, 4));
                if (d != 327.67)
                {
                    row[10] = d;
                    visible_columns[10] = true;
                }

                // Phase 3 Current
                d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(164, 4));
                if (d != 32767)
                {
                    d = d / _common.CurrentDivider;
                    row[11] = d;
                    visible_columns[11] = true;
                }


                // The fields from here on sit in their own try, so a short record still keeps the
                // fields decoded above and still gets its alarm text.
                try
                {
                    //
                    // AC Monitor 2 Generator Engine Temperature
                    //
                    d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(168, 4));
                    if (d != 3276.7)
                    {
                        row[12] = d;
                        visible_columns[12] = true;
                    }

                    //
                    // AC Monitor 2 Generator Alternater Temperature
                    //
                    d = Norsarix.DeviceAccess.BaseProtocol.Divide10(resp.Substring(172, 4));
                    if (d != 3276.7)
                    {
                        row[13] = d;
                        visible_columns[13] = true;
                    }


                    // This word becomes alarm group 10; the hybrid decoder appends groups 11 to 21
                    // and the extension adds group 22.
                    alarms += resp.Substring(176, 4);        // LIMTB

                    //
                    // Custom Variables 1-16
                    //
                    for (int i = 0; i < 16; ++i)
                    {
                        // Characters 180 to 243 hold the sixteen custom variables; each is scaled
                        // by its own divisor into columns 32 to 47.
                        d = Norsarix.DeviceAccess.BaseProtocol.Divide1(resp.Substring(180 + i * 4, 4));
                        if (d != 32767)
                        {
                            d = d / _common.CustomVariables.GetDivisor(i);
                            row[32 + i] = d;
                            visible_columns[32 + i] = true;
                        }
                    }


                    get_log_record_hybrid_and_renewables(ref row, ref storage_flags, resp, ref alarms, ref hybridFlags);
                    get_log_record_extension(ref row, ref storage_flags, resp, ref alarms);
                }
                catch (ThreadInterruptedException)
                {
                    // Interrupts are rethrown rather than logged, so Cancel reaches PopulateGrid's
                    // catch and stops the loop.
                    throw;
                }
                catch (Exception e)
                {
                    // The file defines DEBUG at its top, so these Debug.Write calls are compiled
                    // in whatever the build configuration.
                    System.Diagnostics.Debug.Write("Exception 2 : ");
                    System.Diagnostics.Debug.Write(e.ToString());
                    System.Diagnostics.Debug.Write("\r\n");
                }
                //
                // Build Alarm list
                //
                row[1] = process_alarms(alarms);

            }
            catch (ThreadInterruptedException)
            {
                throw;
            }
            catch (Exception e)
            {
                // After any other failure, the method still returns true, so PopulateGrid adds the
                // row with whatever had been filled in.
                System.Diagnostics.Debug.Write("Exception 2 : ");
                System.Diagnostics.Debug.Write(e.ToString());
                System.Diagnostics.Debug.Write("\r\n");
            }

            return true;
        }

        /// <summary>
        /// Reads the hybrid type and packed support into the fields. It then probes the first raw
        /// fragment and turns split transfer on only when the probe returns data. Unlike
        /// autoDetectOptions, it does not check the connection type.
        /// </summary>
        public void BenignAutoDetectOptions(ref bool localRequiresSplitRecord, ref int localWhatHybrid)
        {
            whatHybrid = Common.WhatHybridType(_common, false);
            localWhatHybrid = whatHybrid;

            packedLogTransfer = Common.PackedLogSupported(_common, false);

            //
            // Check to see if the Monitor does not know how to break a response packet up into fragments
            // smaller than 1000 bytes.  This functionality was introduced into SM3XParam.dll with SNR-10887
            // The first parameter should be \x0 and the second one \x1 - but this un-reachable on a 1.82 monitor
            //
            string s3 = "";
            s3 = s3 + '\x0';
            // This probe goes through the retry helper, so a monitor that gives no data can keep
            // this call waiting and prompt the user, as with a record read.
            string tmpResult = get_log_record_with_retries("L\x01", s3, SM3XMICRO, log_retries, true);
            if (tmpResult == null || tmpResult == "")
            {
                requiresSplitLogPacket = false;
                localRequiresSplitRecord = false;
                return;
            }
            else
            {
                requiresSplitLogPacket = true;
                localRequiresSplitRecord = true;
            }

        }
        /// <summary>
        /// The same detection PopulateGrid performs before reading, with split transfer limited to
        /// USB connections.
        /// </summary>
        public void autoDetectOptions()
        {
            requiresSplitLogRecord();

            // regardless of whether the monitor supports it, if we're not using USB, then disable
            // the packet spitting
            if (_common.ConnectionType() != "USB")
                requiresSplitLogPacket = false;

            whatHybrid = Common.WhatHybridType(_common, false);
            packedLogTransfer = Common.PackedLogSupported(_common, false);
        }
        /// <summary>
        /// Tries the control-record read up to three times with no pause between tries. Any
        /// non-null response, even an empty one, turns split transfer on; three failures turn it
        /// off.
        /// </summary>
        public bool requiresSplitLogRecord()
        {
            //
            // Check to see if the Monitor does not know how to break a response packet up into fragments
            // smaller than 1000 bytes.  This functionality was introduced into SM3XParam.dll with SNR-10887
            //
            bool retVal;
            string tmpResult = null;
            for (int retries = 0; retries < 3; retries++)
            {
                tmpResult = null;
                try
                {
                    tmpResult = _common._monitor.ReadVariable("L\0", null, SM3XMICRO);
                }
                catch (DeviceAccessException)
                {
                }
                if (tmpResult != null)
                {
                    break;
                }
            }
            if (tmpResult != null)
                retVal = true;
            else
                retVal = false;

            requiresSplitLogPacket = retVal;
            return retVal;
        }

        /// <summary>
        /// Starts a download and adds rows until the log ends. The request written to LA is the log
        /// id followed by the count as four hex digits: event log, last 20 records gives "010014";
        /// all records sends a count of 0. If the request fails, 0 is returned, and LoadThread then
        /// reports an empty log.
        /// </summary>
        int PopulateGrid(DataTable table, int num_records, string log)
        {
            int count = 0;
            string at_str;
            DataRow row;
            string load = _common._config.getDisplayText("LogRecord");
            ulong storage_flags = 0x0;

            at_str = num_records.ToString("X4");

            // The hybrid type is read before any record is decoded, and the decoders use it for
            // the whole load.
            whatHybrid = Common.WhatHybridType(_common, false);

            bool write_ok = false;
            try
            {
                write_ok = _common._monitor.WriteVariable("LA", null, log + at_str, SM3XMICRO);
            }
            catch (DeviceAccessException)
            {
            }
            if (write_ok)
            {
                // Transfer mode is chosen after the request is accepted and stays fixed for every
                // record in this load.
                requiresSplitLogPacket = requiresSplitLogRecord();

                // regardless of whether the monitor supports it, if we're not using USB, then disable
                // the packet spitting
                if (_common.ConnectionType() != "USB")
                    requiresSplitLogPacket = false;

                packedLogTransfer = Common.PackedLogSupported(_common, false);

                try
                {
                    
                        // we're always storing double-alarms into the log now, but to be backwards compatible,
                        // we continue to always do the 32-char decoding.
                        while (true)
                        {
                            row = table.NewRow();
                            if (get_log_record(ref row, ref storage_flags))
                                table.Rows.Add(row);
                            else
                                break;
                            count++;
                            // Progress is reported after every record, with the count modulo 100
                            // as the second argument.
                            _common.ShowMessage(load + " " + count.ToString(), count % 100);
                        }
                    
                  
                }
                catch (ThreadInterruptedException)
                {
                }
                // An interrupt ends the loop early; the rows added so far are kept and counted.
                return count;
            }
            return 0;
        }

        /// <summary>
        /// Names each set bit of a 16-bit flag word. The lookup key is the base shifted 16 bits
        /// left, joined with the bit. Base 1 with value 0x0005 looks up 0x10001 and 0x10004.
        /// Entries named "Unused" are skipped. After the first name, isFirst is true, and each
        /// later name is preceded by ", ".
        /// </summary>
        string process_legacy_hybrid_flags(long flagBase, long flagValue)
        {
            string flagResult = "";
            bool isFirst = false;
            long flagLookup, flagShifter;
            for (int flagShift = 0; flagShift < 16; flagShift++)
            {
                flagShifter = 1 << flagShift;
                if ((flagShifter & flagValue) != 0)
                {
                    flagLookup = (flagBase << 16) | flagShifter;
                    LORLEVO_ConfigReader.LegacyHybridFlagEntry hflag = _common._config.GetLegacyHybridFlag(flagLookup);
                    if (hflag.Name == "Unused")  // skip it!
                        continue;
                    if (isFirst)
                    {
                        flagResult += ", ";
                    }
                    isFirst = true;
                    flagResult += hflag.Name;
                }
            }
            return flagResult;

        }
         
        /// <summary>
        /// Turns the concatenated alarm words into a comma-separated list of titles. Word n maps to
        /// alarm group n and bit b to entry b of that group. With "00000000" followed by "0005",
        /// only bits 0 and 2 of group 2 are named. Zero words are skipped, and trailing characters
        /// short of a full word are ignored.
        /// </summary>
        string process_alarms(string alarms)
        {
            string alarmResult = "";
            string alarm;
            int alarmArrayIndex, alarmShift;
            int alarmShifter = 0x0; 
            bool isFirst = true;
            int alarmCount = alarms.Length >> 2;
            int alarmValue;
            for (alarmArrayIndex = 0; alarmArrayIndex < alarmCount; alarmArrayIndex++)
            {
                try
                {
                    alarm = alarms.Substring(alarmArrayIndex * 4, 4);

                    alarmValue = Int32.Parse(alarm, System.Globalization.NumberStyles.HexNumber);
                    if (alarmValue == 0)
                        continue;
                    for (alarmShift = 0; alarmShift < 16; alarmShift++)
                    {
                        alarmShifter = 1 << alarmShift;
                        if ((alarmShifter & alarmValue) == alarmShifter)
                        {
                            if (!isFirst)
                                alarmResult += ", ";
                            isFirst = false;
                            // Titles are read from the monitor the first time they are needed and
                            // stored in the config, so later records reuse them.
                            if (_common._config.Alarms[alarmArrayIndex].AlarmEntries[alarmShift].Title == null)
                            {
                                // Lazy-load entry on first display
                                _common._config.Alarms[alarmArrayIndex].AlarmEntries[alarmShift].Title =
                                    _common.ReadAlarmString(_common._config.Alarms[alarmArrayIndex].AlarmEntries[alarmShift].ID);
                            }
                            alarmResult += MonitorMain.ConditionAlarmTitle(_common, alarmArrayIndex, alarmShift);
                        }
                    }

                }
                catch (Exception)
                {
                    // sometimes an exception triggers - e.g., when a log packet was incorrectly reconstructed
                    // and the lengths of the alarms are "short" - nothing we can do, just ignore it and continue.
                }
            }
            return alarmResult;
        }

        /// <summary>
        /// A concrete parameterless delegate type, so the lambdas below can be cast and passed to
        /// BeginInvoke.
        /// </summary>
        public delegate void Action();
        /// <summary>
        /// Runs on the loader thread. It disables the load controls through the UI thread, fills
        /// table, and drops the columns that stayed empty. It then binds the grid and re-enables
        /// the controls through the UI thread, and reports an empty log when nothing was read.
        /// </summary>
        void LoadThread(int num_records, string log)
        {
            this.BeginInvoke((Action)(() =>
            {
                buttonRead.Enabled = false;
                buttonEraseLog.Enabled = false;
                buttonExportLog.Enabled = false;
                textBoxLoad.Enabled = false;
                radioButtonReadAll.Enabled = false;
                radioButtonReadLast.Enabled = false;
                comboBoxLog.Enabled = false;
            }));

            // The grid was unbound in buttonLoad_Click, so changing the table on this thread
            // touches no bound control.
            table.Rows.Clear();
           
            try
            {
                num_records = PopulateGrid(table, num_records, log);
            }
            catch (ThreadInterruptedException)
            {
            }

            // Removing from the highest index down keeps the lower indices valid while columns
            // disappear. Columns 0 and 1 are always kept.
            for (int i = visible_columns.Length - 1; i >= 0; --i)
            {
                if (!visible_columns[i])
                    table.Columns.RemoveAt(i);
            }

            //
            // This is a safe call even if the main gui has been closed
            // the BeginInvoke is handling that the control we reference
            // here is disposed, and this thread will just silely terminate.
            //
            this.BeginInvoke((Action)(() =>
            {
                string shortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                string shortTimePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                // A short time pattern without seconds gets them after the minutes, so "h:mm tt"
                // becomes "h:mm:ss tt". Records logged within one minute of each other then show
                // different times.
                if (shortTimePattern.IndexOf("ss") == -1)
                {
                    int mmLocation = shortTimePattern.IndexOf("mm");
                    if (mmLocation > -1)
                    {
                        shortTimePattern = shortTimePattern.Insert(mmLocation + 2, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + "ss");
                    }
                }

                dataGridView1.DataSource = table;
                dataGridView1.Columns[0].Width = 145;
                dataGridView1.Columns[0].DefaultCellStyle.Format = shortDatePattern + " " + shortTimePattern;
                dataGridView1.Columns[1].Width = 200;


                labelRecords.Text = num_records.ToString();

                buttonRead.Enabled = true;
                buttonEraseLog.Enabled = true;
                buttonExportLog.Enabled = true;
                textBoxLoad.Enabled = true;
                radioButtonReadAll.Enabled = true;
                radioButtonReadLast.Enabled = true;
                comboBoxLog.Enabled = true;
            }));


            // Also reached when the LA request failed, since PopulateGrid then returns 0.
            if (num_records == 0)
                MessageBox.Show(_common._config.getDisplayText("EmptyLog"));
        }

        /// <summary>
        /// Ignores the click while a load is running. "Last" needs a non-zero count that fits
        /// Int16; "All Records" sends 0. The table is rebuilt on the UI thread before the loader
        /// starts, so the thread always works on fresh columns and flags.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            int num_records;
            string log;

            if (load_thread == null || !load_thread.IsAlive)
            {
                dataGridView1.DataSource = null;

                num_records = 0;
                if (radioButtonReadLast.Checked)
                {
                    try
                    {
                        num_records = Convert.ToInt16(textBoxLoad.Text);
                        if (num_records == 0)
                            throw new System.Exception();
                    }
                    catch
                    {
                        MessageBox.Show(_common._config.getDisplayText("InvalidNumberRecords"));
                        return;
                    }
                }
                if (comboBoxLog.SelectedIndex == 0)
                    log = "00";
                else
                    log = "01";
                init_table();
                table.DefaultView.Sort = "";
                // The lambda captures the count and log id chosen here, so later UI changes do not
                // affect the running load.
                ThreadStart job = new ThreadStart(() => LoadThread(num_records, log));
                load_thread = new Thread(job);
                load_thread.Name = "MonitorMain Scanning Thread";
                load_thread.Start();
            }
        }

        /// <summary>
        /// Writes the current table as XML with no schema. The designer turns off the dialog's own
        /// overwrite prompt, so an existing file gets this Yes/No/Cancel choice instead. Yes
        /// replaces the file, No appends, Cancel does nothing.
        /// </summary>
        private void buttonExportLog_Click(object sender, EventArgs e)
        {
            string filename = "";

            if (comboBoxLog.SelectedIndex == 0)
                saveFileDialog1.FileName = "periodic log.xml";
            else
                saveFileDialog1.FileName = "event log.xml";
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                filename = saveFileDialog1.FileName;
                if (System.IO.File.Exists(filename))
                {
                    DialogResult result = MessageBox.Show("File already exists. Click Yes to Overwrite, or NO to Append.",
                        "Overwrite?",
                         MessageBoxButtons.YesNoCancel,
                         MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // A failed delete is ignored, and the write below still targets the
                            // same path.
                            System.IO.File.Delete(filename);
                        }
                        catch { }
                        this.table.WriteXml(filename, XmlWriteMode.IgnoreSchema, true);
                    }
                    else if (result == DialogResult.Cancel)
                        return;
                    else
                    {
                        DataTable newTable = new DataTable("existing");
                        // The clone copies the current columns without rows. The existing file is
                        // read into that schema, because the XML was written without one.
                        newTable = this.table.Clone();
                        newTable.Rows.Clear();
                        System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                        // The existing file is read with DTD processing prohibited and no
                        // resolver.
                        readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename, readerSettings))
                        {
                            newTable.ReadXml(reader);
                        }
                        foreach (DataRow dr in this.table.Rows)
                        {
                            DataRow newRow = newTable.NewRow();
                            // ItemArray copies values by position, which works because newTable is
                            // a clone of this.table with the same column order.
                            newRow.ItemArray = dr.ItemArray;
                            newTable.Rows.Add(newRow);
                        }
                        newTable.WriteXml(filename, XmlWriteMode.IgnoreSchema, true);
                    }
                }
                else
                    this.table.WriteXml(filename, XmlWriteMode.IgnoreSchema, true);
            }
        }

        /// <summary>
        /// Hidden by the designer. It writes LG, the variable buttonWrite uses for the periodic
        /// extension word, with it4h applied to the number typed in txtDebug, and shows the outcome
        /// on the button. Refresh and Update repaint the button before and after the write, which
        /// blocks the UI thread.
        /// </summary>
        private void btnDebugSend_Click(object sender, EventArgs e)
        {
            btnDebugSend.Enabled = false;
            btnDebugSend.Refresh();
            btnDebugSend.Update();

            if (_common._monitor.WriteVariable("LG", null, Norsarix.DeviceAccess.BaseProtocol.it4h((int.Parse(txtDebug.Text))), SM3XMICRO))
            {
                btnDebugSend.Text = "Sent - " + int.Parse(txtDebug.Text) + " bytes OK!";
            }
            else
            {
                btnDebugSend.Text = "Sent - " + int.Parse(txtDebug.Text) + " bytes FAILED!";
            }
            btnDebugSend.Enabled = true;
            btnDebugSend.Refresh();
            btnDebugSend.Update();
        }

        /// <summary>
        /// Interrupts the loader and blocks the UI thread until it ends. The loader still posts its
        /// final BeginInvoke, which binds the rows read so far and re-enables the controls.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (load_thread != null && load_thread.IsAlive)
            {
                load_thread.Interrupt();
                load_thread.Join();
            }
        }

        /// <summary>
        /// Holds 58 names, the same count as LOGGING_COLUMN_QTY. Entries 48 to 57 line up by name
        /// with the COL_ constants, from Hybrid Flags through the three phase currents.
        /// </summary>
        public static string[] DEFAULT_COLUMN_NAMES_LONG = {
                            "Date/Time",         "Alarms",
                            "System Voltage",    "Rectifier Current",
                            "12V Converter Voltage", "12V Converter Current",
                            "24V Converter Voltage", "24V Converter Current",
                            "48V Converter Voltage", "48V Converter Current",
                            "60V Converter Voltage", "60V Converter Current",
                            "Inverter Voltage",  "Inverter Current",
                            "Load Current",      "Battery Current",
                            "Battery Temperature","Ambient Temperature",
                            "AC Meter 1 Phase 1 Voltage","AC Meter 1 Phase 1 Current",
                            "AC Meter 1 Phase 2 Voltage","AC Meter 1 Phase 2 Current",
                            "AC Meter 1 Phase 3 Voltage","AC Meter 1 Phase 3 Current",
                            "AC Meter 1 Frequency",
                            "AC Meter 2 Phase 1 Voltage","AC Meter 2 Phase 1 Current",
                            "AC Meter 2 Phase 2 Voltage","AC Meter 2 Phase 2 Current",
                            "AC Meter 2 Phase 3 Voltage","AC Meter 2 Phase 3 Current",
                            "AC Meter 2 Frequency",
                            "Custom Variable 1", "Custom Variable 2", "Custom Variable 3", "Custom Variable 4", 
                            "Custom Variable 5", "Custom Variable 6", "Custom Variable 7", "Custom Variable 8", 
                            "Custom Variable 9", "Custom Variable 10", "Custom Variable 11", "Custom Variable 12", 
                            "Custom Variable 13", "Custom Variable 14", "Custom Variable 15", "Custom Variable 16",
                            "Hybrid Flags", "Hybrid Alarms", "Battery Capacity Remaining" ,
                            "Fuel Tank 1 Volume", "Fuel Tank 2 Volume", "Solar Current", "Wind Current",
                            "Phase 1 DC Current", "Phase 2 DC Current", "Phase 3 DC Current"
        };


        /// <summary>
        /// Parallel to DEFAULT_COLUMN_NAMES_LONG index for index, with compact names without
        /// spaces.
        /// </summary>
        public static string[] DEFAULT_COLUMN_NAMES_SHORT = {
                            "DateTime",         "Alarms",
                            "SystemVoltage",    "RectifierCurrent",
                            "12VConvVoltage", "12VConvCurrent",
                            "24VConvVoltage", "24VConvCurrent",
                            "48VConvVoltage", "48VConvCurrent",
                            "60VConvVoltage", "60VConvCurrent",
                            "InverterVoltage",  "InverterCurrent",
                            "LoadCurrent",      "BatteryCurrent",
                            "BatteryTem","AmbientTem",
                            "ACMeter1Phase1Voltage","ACMeter1Phase1Current",
                            "ACMeter1Phase2Voltage","ACMeter1Phase2Current",
                            "ACMeter1Phase3Voltage","ACMeter1Phase3Current",
                            "ACMeter1Frequency",
                            "ACMeter2Phase1Voltage","ACMeter2Phase1Current",
                            "ACMeter2Phase2Voltage","ACMeter2Phase2Current",
                            "ACMeter2Phase3Voltage","ACMeter2Phase3Current",
                            "ACMeter2Frequency",
                            "CustVar1", "CustVar2", "CustVar3", "CustVar4", 
                            "CustVar5", "CustVar6", "CustVar7", "CustVar8", 
                            "CustVar9", "CustVar10", "CustVar11", "CustVar12", 
                            "CustVar13", "CustVar14", "CustVar15", "CustVar16",
                            "HybridFlags", "HybridAlarms", "BatterySoC" ,
                            "FuelTank1Volume", "FuelTank2Volume", "SolarCurrent", "WindCurrent",
                            "Phase1DCCurrent", "Phase2DCCurrent", "Phase3DCCurrent"
        };


    }
}
