using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// The battery monitor panel: polls the battery monitors on its own thread, once a second,
    /// and shows one row per battery string with its readings and alarms.
    /// </summary>
    public partial class BMMain : UserControl
    {
        /// <summary>
        /// The monitor's battery-monitor variables (address 1), one per BatteryMonitorData field.
        /// The counts and the alarm words are single words; in an alarm word bit n is string n.
        /// The symmetry words, voltages, currents and temperatures are packets of one 16-bit word
        /// per entry, 7FFF where there is no reading.
        /// </summary>
        public const string NumberOfStringsParam = "BN";
        public const string NumberOfCellsPerStringParam = "BC";
        public const string NumberOfStringCurrentsParam = "BI";
        public const string NumberOfTemperaturesParam = "BT";
        public const string StringCurrentHighAlarmParam = "BH";
        public const string StringCurrentImbalanceAlarmParam = "BB";
        public const string StringOpenAlarmParam = "BO";
        public const string StringTemperatureHighAlarmParam = "BU";
        public const string StringTemperatureLowAlarmParam = "BL";
        public const string StringTemperatureFaultAlarmParam = "BX";
        public const string SymmetryAlarmWordsParam = "BY";
        public const string StringVoltagesParam = "BV";
        public const string StringCurrentsParam = "BJ";
        public const string TemperaturesParam = "BK";

        private static readonly string[] WordParams = { NumberOfStringsParam, NumberOfCellsPerStringParam,
            NumberOfStringCurrentsParam, NumberOfTemperaturesParam, StringCurrentHighAlarmParam,
            StringCurrentImbalanceAlarmParam, StringOpenAlarmParam, StringTemperatureHighAlarmParam,
            StringTemperatureLowAlarmParam, StringTemperatureFaultAlarmParam };

        private Common _common;
        private Thread scanningThread;

        /// <summary>
        /// Adds itself to frm; the title shows only with showTitle, and polling starts at once
        /// with startScanning.
        /// </summary>
        public BMMain(Common common, Form frm, bool showTitle, bool startScanning)
        {
            _common = common;
            InitializeComponent();
            labelTitle.Visible = showTitle;
            frm.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
            if (startScanning)
                StartScanningThread();
        }

        public void StartScanningThread()
        {
            if (scanningThread == null || !scanningThread.IsAlive)
            {
                scanningThread = new Thread(new ThreadStart(BMScan));
                scanningThread.Name = "BMMain Scanning Thread";
                scanningThread.IsBackground = true;
                scanningThread.Start();
            }
        }

        public void StopScanningThread()
        {
            if (scanningThread != null && scanningThread.IsAlive)
                scanningThread.Interrupt();
        }

        private void BMScan()
        {
            while (true)
            {
                try
                {
                    BatteryMonitorData data;
                    try
                    {
                        data = ReadBatteryMonitorData(_common);
                    }
                    catch (DeviceAccessException)
                    {
                        data = null;
                    }
                    // The popup may be closed before StopScanningThread is called.
                    if (IsDisposed)
                        break;
                    if (IsHandleCreated)
                        BeginInvoke(new Action<BatteryMonitorData>(ShowData), data);
                    Thread.Sleep(1000);
                }
                catch (ThreadInterruptedException)
                {
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// One poll of the battery monitors; null when the counts and alarm words do not answer.
        /// </summary>
        public static BatteryMonitorData ReadBatteryMonitorData(Common common)
        {
            string[] words = common._monitor.ReadVariableMulti(WordParams);
            if (words == null || words.Length != WordParams.Length || Array.IndexOf(words, null) >= 0)
                return null;
            BatteryMonitorData data = new BatteryMonitorData();
            data.numberOfStrings = BaseProtocol.ToInteger(words[0]);
            data.numberOfCellsPerString = BaseProtocol.ToInteger(words[1]);
            data.numberOfStringCurrents = BaseProtocol.ToInteger(words[2]);
            data.numberOfTemperatures = BaseProtocol.ToInteger(words[3]);
            data.battery_string_current_high_alarm_word = BaseProtocol.ToIntegerU(words[4]);
            data.battery_string_current_imbalance_alarm_word = BaseProtocol.ToIntegerU(words[5]);
            data.battery_string_open_alarm_word = BaseProtocol.ToIntegerU(words[6]);
            data.battery_string_temperature_high_word = BaseProtocol.ToIntegerU(words[7]);
            data.battery_string_temperature_low_word = BaseProtocol.ToIntegerU(words[8]);
            data.battery_string_temperature_fault_word = BaseProtocol.ToIntegerU(words[9]);
            data.battery_symmetry_alarm_words = ReadWords(common, SymmetryAlarmWordsParam, 6, 0);
            data.voltages = Scale(ReadWords(common, StringVoltagesParam, data.numberOfStrings, 0x7FFF), 100.0, "F2");
            data.currents = Scale(ReadWords(common, StringCurrentsParam, data.numberOfStringCurrents, 0x7FFF),
                common.CurrentDivider, common.CurrentDivider == 10 ? "F1" : "F0");
            data.temperatures = Scale(ReadWords(common, TemperaturesParam, data.numberOfTemperatures, 0x7FFF), 10.0, "F1");
            return data;
        }

        /// <summary>
        /// The first count words of a packet (at most one per string bit); missing where the
        /// packet is short.
        /// </summary>
        private static int[] ReadWords(Common common, string param, int count, int missing)
        {
            string packet = common._monitor.ReadVariable(param) ?? "";
            int[] words = new int[Math.Min(Math.Max(count, 0), 16)];
            for (int i = 0; i < words.Length; i++)
                words[i] = packet.Length >= 4 * i + 4 ? BaseProtocol.ToInteger(packet.Substring(4 * i, 4)) : missing;
            return words;
        }

        private static string[] Scale(int[] words, double divisor, string format)
        {
            return Array.ConvertAll(words, w => w == 0x7FFF ? "----" : (w / divisor).ToString(format));
        }

        /// <summary>
        /// The alarms of string s, comma-separated; "" when it has none.
        /// </summary>
        public static string StringAlarms(BatteryMonitorData data, int s)
        {
            int[] words = { data.battery_string_current_high_alarm_word, data.battery_string_current_imbalance_alarm_word,
                data.battery_string_open_alarm_word, data.battery_string_temperature_high_word,
                data.battery_string_temperature_low_word, data.battery_string_temperature_fault_word };
            string[] titles = { "Current High", "Current Imbalance", "Open", "Temperature High", "Temperature Low", "Temperature Fault" };
            string alarms = "";
            for (int i = 0; i < words.Length; i++)
                if ((words[i] & (1 << s)) != 0)
                    alarms += (alarms == "" ? "" : ", ") + titles[i];
            for (int i = 0; i < data.battery_symmetry_alarm_words.Length; i++)
                if ((data.battery_symmetry_alarm_words[i] & (1 << s)) != 0)
                    alarms += (alarms == "" ? "" : ", ") + "Symmetry " + (i + 1);
            return alarms;
        }

        private void ShowData(BatteryMonitorData data)
        {
            listViewStrings.BeginUpdate();
            listViewStrings.Items.Clear();
            if (data == null)
            {
                labelSummary.Text = "----";
            }
            else
            {
                labelSummary.Text = data.numberOfStrings + " x " + data.numberOfCellsPerString;
                int rows = Math.Max(data.voltages.Length, Math.Max(data.currents.Length, data.temperatures.Length));
                for (int s = 0; s < rows; s++)
                {
                    ListViewItem item = new ListViewItem((s + 1).ToString());
                    item.SubItems.Add(s < data.voltages.Length ? data.voltages[s] : "");
                    item.SubItems.Add(s < data.currents.Length ? data.currents[s] : "");
                    item.SubItems.Add(s < data.temperatures.Length ? data.temperatures[s] : "");
                    string alarms = StringAlarms(data, s);
                    item.SubItems.Add(alarms);
                    if (alarms != "")
                        item.BackColor = Color.Red;
                    listViewStrings.Items.Add(item);
                }
            }
            listViewStrings.EndUpdate();
        }
    }
}
