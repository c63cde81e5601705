/*
 * Holds the fixed vocabulary and shared state of a monitoring user control: two-character
 * parameter codes for the values it shows, single-bit flags for decoding a peripheral map, and the
 * child controls that display each value group. Alarm priority masks are public, so other screens
 * can read the same per-alarm flags this control uses. Two background threads, one for general
 * scanning and one for phase balancing, report through public delegate fields rather than touching
 * controls themselves. Dispose releases the designer component container before the base control's
 * own resources.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public partial class MonitorMain : UserControl
    {
        private const int alarms_per_column = 16;

        /// <summary>
        /// Each code is a two-character string, and the values are not built by any rule, so a new
        /// parameter needs its exact code added as a new constant rather than derived from a
        /// neighbour.
        /// </summary>
        public const string SysVoltageParam = "V`";
        public const string RectifierCurrentParam = "I0";
        public const string SolarCurrentParam = "I?";
        public const string WindCurrentParam = "I>";
        public const string InverterCurrentParam = "I2";
        public const string LoadCurrentParam = "I@";
        public const string BatteryCurrentParam = "I`";
        public const string BatteryTemperatureParam = "T ";
        public const string AmbientTemperatureParam = "T!";
        /// <summary>
        /// For each converter bus voltage (12, 24, 48, 60 V) there is a triple of codes: count,
        /// voltage and current. Each triple matches a group box with its own voltage and current
        /// text boxes, so adding a voltage class means adding all three codes and one group.
        /// </summary>
        public const string NumberConverters_12V = "NH";
        public const string ConverterVoltage_12V = "Vc";
        public const string ConverterCurrent_12V = "I1";
        public const string NumberConverters_24V = "NI";
        public const string ConverterVoltage_24V = "Vd";
        public const string ConverterCurrent_24V = "I4";
        public const string NumberConverters_48V = "NJ";
        public const string ConverterVoltage_48V = "Ve";
        public const string ConverterCurrent_48V = "I5";
        public const string NumberConverters_60V = "NP";
        public const string ConverterVoltage_60V = "Vf";
        public const string ConverterCurrent_60V = "I6";
        /// <summary>
        /// Inverters follow the same count, voltage and current pattern. InverterCurrent holds the
        /// same "I2" code as InverterCurrentParam, so both names address one value.
        /// </summary>
        public const string NumberInverters = "NL";
        public const string InverterVoltage = "Vg";
        public const string InverterCurrent = "I2";
        /// <summary>
        /// In C# the \x escape reads up to four hex digits, so "X\x0014" is exactly two characters.
        /// Putting a hex digit straight after such an escape would merge into it and change the
        /// code; the same applies to AlarmWord23Param.
        /// </summary>
        public const string CustomValue = "X\x0014";
        public const string FanSpeed1 = "FS";
        public const string FanSpeed2 = "FT";
        public const string PeripheralMapParam = "PB";
        public const string PeripheralMissingParam = "PA";
        public const string ClearBattTempSensorFailParam = "B9";
        public const string TimeRemainingParam = "Be";
        public const string CapacityRemainingParam = "BA";
        /// <summary>
        /// The peripheral map is one 32-bit word in which each flag below is a single bit, so a
        /// device's presence can be tested by ANDing the map with its flag. For example, a map of
        /// 0x00000131 is 0x100 + 0x20 + 0x10 + 0x1, giving IO1, BCM2, BCM1 and ACMM1. Bits 0x4 and
        /// 0x8 have no flag here.
        /// </summary>
        public const uint PeripheralMap_ACMM1 = 0x00000001;
        public const uint PeripheralMap_ACMM2 = 0x00000002;
        public const uint PeripheralMap_BCM1 = 0x00000010;
        public const uint PeripheralMap_BCM2 = 0x00000020;
        public const uint PeripheralMap_BCM3 = 0x00000040;
        public const uint PeripheralMap_BCM4 = 0x00000080;
        public const uint PeripheralMap_IO1 = 0x00000100;
        public const uint PeripheralMap_IO2 = 0x00000200;
        public const uint PeripheralMap_IO3 = 0x00000400;
        public const uint PeripheralMap_IO4 = 0x00000800;
        /// <summary>
        /// STS, FanControl1 and FanControl2 take bits 12, 13 and 14, just above the four IO bits (8
        /// to 11). A new flag must use a bit that is still free, or two peripherals would read as
        /// one.
        /// </summary>
        public const uint PeripheralMap_STS = 0x00001000;
        public const uint PeripheralMap_FanControl1 = 0x00002000;
        public const uint PeripheralMap_FanControl2 = 0x00004000;
        /// <summary>
        /// The AC phase codes use non-ASCII characters, so the source file must keep an encoding
        /// that preserves them; saving it in another code page would silently change the codes sent
        /// and matched.
        /// </summary>
        public const string ACPhase1VoltageParam = "Vð";
        public const string ACPhase2VoltageParam = "Vñ";
        public const string ACPhase3VoltageParam = "Vò";
        public const string ACPhase4VoltageParam = "Vó";
        public const string ACPhase5VoltageParam = "Vô";
        public const string ACPhase6VoltageParam = "Võ";
        public const string ACPhase1CurrentParam = "Ið";
        public const string ACPhase2CurrentParam = "Iñ";
        public const string ACPhase3CurrentParam = "Iò";
        public const string ACPhase4CurrentParam = "Ió";
        public const string ACPhase5CurrentParam = "Iô";
        public const string ACPhase6CurrentParam = "Iõ";
        /// <summary>
        /// Only phases 1 and 4 have a frequency code, and the control declares one frequency box
        /// for each of those phases (textBox_Phase1_F and textBox_Phase4_F).
        /// </summary>
        public const string ACPhase1FrequencyParam = "Fð";
        public const string ACPhase4FrequencyParam = "Fó";
        public const string ACMainsMonitor1Alarms = "A@";
        public const string ACMainsMonitor2Alarms = "AA";
        /// <summary>
        /// 23 equals the number of AlarmWordNParam codes declared below (AlarmWord1Param to
        /// AlarmWord23Param), so this limit and that list must change together.
        /// </summary>
        public const int AlarmWordAbsMax = 23;
        public const string AlarmWord1Param = "A0";
        public const string AlarmWord2Param = "A1";
        public const string AlarmWord3Param = "A2";
        public const string AlarmWord4Param = "A3";
        public const string AlarmWord5Param = "A4";
        public const string AlarmWord6Param = "A5";
        public const string AlarmWord7Param = "A6";
        public const string AlarmWord8Param = "A7";
        public const string AlarmWord9Param = "A8";
        public const string AlarmWord10Param = "A9";
        public const string AlarmWord11Param = "A:";
        public const string AlarmWord12Param = "A;";
        public const string AlarmWord13Param = "A<";
        public const string AlarmWord14Param = "A=";
        public const string AlarmWord15Param = "A>";
        public const string AlarmWord16Param = "A?";
        /// <summary>
        /// From word 17 on, the codes switch to a different leading character and word 23 is
        /// different again, so alarm word codes cannot be computed from a word number and have to
        /// be picked from this list.
        /// </summary>
        public const string AlarmWord17Param = "H*";
        public const string AlarmWord18Param = "H+";
        public const string AlarmWord19Param = "H,";
        public const string AlarmWord20Param = "H#";
        public const string AlarmWord21Param = "H$";
        public const string AlarmWord22Param = "H%";
        public const string AlarmWord23Param = "P\x0010";
        public const string RackPosition1Param = "K ";
        public const string RackPosition2Param = "K!";
        /// <summary>
        /// The escaped quote makes this code the two characters K and a double quote, like its
        /// three neighbours.
        /// </summary>
        public const string RackPosition3Param = "K\"";
        public const string RackPosition4Param = "K#";
        /// <summary>
        /// Rectifier map, data and clear-comms-alarm codes belong together with the rectifier
        /// status panel and the two bus grids declared further down.
        /// </summary>
        public const string RectifierMapParam = "RP";
        public const string RectifierDataParam = "RS";
        public const string RectifierClearCommsAlarmParam = "RT";
        public const string StaticBypassStatusParam = "SB";
        public const string HybridStateParam = "H\"";
        /// <summary>
        /// The second character is non-ASCII, so the encoding point made for the AC phase codes
        /// applies here too.
        /// </summary>
        public const string HybridTimeRemParam = "HÎ";

        const float TEXT_SIZE_ALARMS = 7F;

        private GroupBox groupBoxAlarms;
        private Label labelAlarm1;
        private Panel panelAlarm1;
        private GroupBox groupBoxDCMetering;
        private Label label87;
        private Label label88;
        private TextBox textBoxSMTroom;
        private Label label83;
        private Label label84;
        private Label label85;
        private TextBox textBoxSMTbatt;
        private Label label80;
        private Label label81;
        private Label label82;
        private TextBox textBoxSMIload;
        private Label label77;
        private Label label78;
        private Label label79;
        private TextBox textBoxSMIrect;
        private Label label70;
        private Label label72;
        private TextBox textBoxSMIbatt;
        private Label label67;
        private Label label65;
        private Label label60;
        private TextBox textBoxSMVSys;
        private GroupBox groupBoxACMeter1;
        private Label label91;
        private TextBox textBox_Phase1_F;
        private Label label94;
        private TextBox textBox_Phase3_I;
        private Label label97;
        private TextBox textBox_Phase3_V;
        private Label label100;
        private TextBox textBox_Phase2_I;
        private Label label102;
        private Label label103;
        private TextBox textBox_Phase2_V;
        private Label label105;
        private Label label106;
        private TextBox textBox_Phase1_I;
        private Label label108;
        private Label label109;
        private TextBox textBox_Phase1_V;
        private Button buttonStartScanning;
        private GroupBox groupBoxRectStatus;
        private Label label86;
        private Label label69;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem refreshThisPanelToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem2;
        private Label label10;
        private TextBox textBox_Phase6_I;
        private Label label11;
        private TextBox textBox_Phase6_V;
        private Label label12;
        private GroupBox groupBoxACMeter2;
        private Label label13;
        private TextBox textBox_Phase4_F;
        private Label label7;
        private TextBox textBox_Phase5_I;
        private Label label8;
        private TextBox textBox_Phase5_V;
        private Label label9;
        private Label label4;
        private TextBox textBox_Phase4_I;
        private Label label5;
        private TextBox textBox_Phase4_V;
        private Label label6;
        private GroupBox groupBox_Converters_12V;
        private Label label27;
        private TextBox textBox12V_I;
        private Label label30;
        private TextBox textBox12V_V;
        private GroupBox groupBox_Converters_48V;
        private Label label1;
        private TextBox textBox48V_I;
        private Label label2;
        private TextBox textBox48V_V;
        private GroupBox groupBox_Converters_24V;
        private Label label3;
        private TextBox textBox24V_I;
        private Label label14;
        private TextBox textBox24V_V;
        
        private GroupBox groupBox_BatteryMonitors;
        private Label label_BattMon1;
        private Label label_BattMon4;
        private Label label_BattMon3;
        private Label label_BattMon2;
        private GroupBox groupBox_IOBoards;
        private Label label_IOBoard4;
        private Label label_IOBoard3;
        private Label label_IOBoard2;
        private Label label_IOBoard1;
        private ContextMenuStrip contextMenuStrip5;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem clearPeripheralMissingAlarmToolStripMenuItem;
        private GroupBox groupBox_Inverters;
        private Label label17;
        private TextBox textBox_Inv_I;
        private Label label18;
        private TextBox textBox_Inv_V;
        private Panel panelRectStatus;
        private GroupBox groupBoxStaticBypass;
        private Label label_OutputPower;
        private Label label29;
        private TextBox textBox_STS_Power;
        private Label label_ManualBypass;
        private TextBox textBox_STS_MBSStatus;
        private GroupBox groupBox_Converters_60V;
        private TextBox textBox60V_I;
        private Label label15;
        private Label label16;
        private TextBox textBox60V_V;
        private Label label_OutputPriority;
        private TextBox textBox_STS_OutputPriority;
        private GroupBox groupBox_Custom;
        private Label label_Custom;
        private TextBox textBox_Custom;
        private GroupBox groupBox_FanControl1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_Fan_Speed1;
        private System.Windows.Forms.Label label21;
        private GroupBox groupBox_FanControl2;
        private Label label19;
        private Label label20;
        private TextBox textBox_Fan_Speed2;
        private GroupBox groupBox_TimeRemaining;
        private Label label_timeremainingminutes;
        private TextBox textBox_TimeRemaining;
        private GroupBox groupBox_HybridGenerator;
        private TextBox textBox_HybridGeneratorState;
        private TextBox textBox_HybridGeneratorTimeRemaining;
        private GroupBox groupBox_BatteryCapacity;
        private Label label25;
        private TextBox textBox_CapacityRemaining;
        private ToolStripMenuItem clearBatteryTemperatureSensorFailToolStripMenuItem;
        /// <summary>
        /// The poll progress bar and hint panel are plain fields like the other designer controls;
        /// any code that updates them from a scanning thread has to do so through the GUI thread,
        /// as the delegate rules below require.
        /// </summary>
        private System.Windows.Forms.Panel pnlPollToggleHint;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxSMISolar;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxSMIWind;
        private System.Windows.Forms.ProgressBar pbPollProgress;
        private System.Windows.Forms.GroupBox grpPhaseBalancing;
        private PhaseBalanceDisplay phaseBalanceDisplay1;
        private System.Windows.Forms.Panel pnlPhaseBalancePoll;

        /// <summary>
        /// These are public fields, not properties, so any code holding the control can reach or
        /// replace either bus grid directly.
        /// </summary>
        public RectifierGridPanel Bus1Grid;
        public RectifierGridPanel Bus2Grid;
        Form batt_monitor_popup;
        BMMain batt_monitor;
        Form custom_variables_popup;
        CustomVariables custom_variables;

        ///////////////////////////////////////////////////////////
        //Public masks for displaying alarms on other common screens also (Alarm statistics form)
        ///////////////////////////////////////////////////////////
        public bool[,] PriorityCriticalMask = new bool[1, CommsDataPackage.MM_ALARM_SIZE];
        /// <summary>
        /// Like PriorityCriticalMask, each mask has exactly one row, so an alarm's flag is read as
        /// mask[0, alarmIndex]. The column count comes from CommsDataPackage.MM_ALARM_SIZE, which
        /// keeps all five masks the same width and valid for the same alarm indexes.
        /// </summary>
        public bool[,] PriorityMajorMask = new bool[1, CommsDataPackage.MM_ALARM_SIZE];
        public bool[,] PriorityMinorMask = new bool[1, CommsDataPackage.MM_ALARM_SIZE];
        public bool[,] PriorityWarningMask = new bool[1, CommsDataPackage.MM_ALARM_SIZE];
        public bool[,] PriorityInformationMask = new bool[1, CommsDataPackage.MM_ALARM_SIZE];


        // Start and stop scanning threads
        private Thread scanningThread; // the GUI scanning thread
        // delegates to be used when accessing the form's (other thread's) components from the new scanning thread
        /// <summary>
        /// The scanning thread raises these delegates at the end of a cycle, on an error, at thread
        /// end and on progress. Because they touch controls, they must be run on the GUI thread
        /// through Invoke or BeginInvoke, not called from the scanning thread directly.
        /// </summary>
        public DelegateScanCycleDone m_DelegateScanCycleDone; // declare the actual delegate object
        public DelegateScanCycleError m_DelegateScanCycleError; // declare the actual delegate object
        public DelegateScanThreadEnd m_DelegateScanThreadEnd; // declare the actual delegate object
        public DelegateScanProgress m_DelegateScanProgress; // declare the actual delegate object

        /// <summary>
        /// Phase balancing scans on its own thread, apart from scanningThread, so the two can run
        /// independently and each needs its own reference for starting and stopping.
        /// </summary>
        private Thread phaseBalancingScanningThread;
        /// <summary>
        /// Only cycle-done and thread-end delegates are declared for the phase-balancing thread.
        /// Unlike the main scan, it has no separate error or progress delegate here, and like those
        /// it must be invoked on the GUI thread.
        /// </summary>
        public DelegatePhaseBalancingScanCycleDone m_DelegatePhaseBalancingScanCycleDone;
        public DelegatePhaseBalancingScanThreadEnd m_DelegatePhaseBalancingScanThreadEnd;

        private Common _common;

        /// <summary>
        /// Follows the Dispose(bool) pattern: when disposing is true, it disposes the component
        /// container and then always calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which is the path taken
            // by an explicit Dispose call. The null check covers a container that was never
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not components exist, so the UserControl still
            // releases its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
