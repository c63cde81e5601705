/*
 * Polls a static bypass module on a worker thread once a second and shows its readings, a manual
 * bypass position, a phase count and 16 alarm lamps in a WinForms control. The positioned
 * constructors build the lamps from config, attach the control to a host, and create three
 * delegates that the worker passes to BeginInvoke, so every UI update runs on the control's own
 * thread. The button toggles the thread. StopScanning and the form-closing handler interrupt it,
 * and the resulting ThreadInterruptedException makes the worker post the end delegate, which
 * resets the button and the indicator. The closing handler is hooked on the first start only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    public class StaticBypass : UserControl
    {
        /// <summary>
        /// The module address that the scan reads the static bypass values from.
        /// </summary>
        public const int StaticBypassAddress = 0x5F;

        /// <summary>
        /// Set only by the two positioned constructors. It provides device reads, config,
        /// translations and the main application object used throughout.
        /// </summary>
        private Common _common;

        /// <summary>
        /// Stays null until the first StartScanning. Being null is how StartScanning knows to hook
        /// FormClosing, and IsAlive on it is the scanning state.
        /// </summary>
        private Thread scanningThread;

        #region scanning thread delegates

        /// <summary>
        /// The worker never touches controls directly. It hands these delegates to BeginInvoke, and
        /// they run on the UI thread after the control's handle exists.
        /// </summary>
        public delegate void DelegateSTSScanCycleDone(StaticBypassData static_bypass);
        public DelegateSTSScanCycleDone m_DelegateSTSScanCycleDone;
        public delegate void DelegateSTSScanCycleError(Exception e);
        public DelegateSTSScanCycleError m_DelegateSTSScanCycleError;
        public delegate void DelegateSTSScanThreadEnd();
        public DelegateSTSScanThreadEnd m_DelegateSTSScanThreadEnd;

        #endregion

        /// <summary>
        /// Leaves _common and the three delegates unset and does not call SetUp, so only the
        /// designer layout is built.
        /// </summary>
        public StaticBypass()
        {
            InitializeComponent();
            // Common.StopScanningEvent is static, so raising it stops the scan in every instance
            // that subscribed.
            Common.StopScanningEvent += new Common.StopScanningEventHandler(StopScanning);
        }

        public StaticBypass(Common com, Form frm, int x, int y)
        {
            InitializeComponent();

            _common = com;

            // Must follow InitializeComponent, which creates the alarm group box that SetUp sizes
            // against and fills. Must also follow the _common assignment, since SetUp reads alarm
            // titles from config.
            this.SetUp();
            this.Location = new Point(x, y);

            frm.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
            // These must exist before StartScanning, because the worker passes them to BeginInvoke
            // and would otherwise post null delegates.
            m_DelegateSTSScanCycleDone = new DelegateSTSScanCycleDone(this.STSScanCycleDone);
            m_DelegateSTSScanCycleError = new DelegateSTSScanCycleError(this.STSScanCycleError);
            m_DelegateSTSScanThreadEnd = new DelegateSTSScanThreadEnd(this.STSScanThreadEnd);
            Common.StopScanningEvent += new Common.StopScanningEventHandler(StopScanning);

        }

        /// <summary>
        /// Same sequence as the form constructor, but hosts the control in a panel.
        /// </summary>
        public StaticBypass(Common com, Panel pnl, int x, int y)
        {
            InitializeComponent();
            _common = com;

            this.SetUp();
            this.Location = new Point(x, y);

            pnl.Controls.Add(this);
            _common.TranslateComponents(this.Controls);

            m_DelegateSTSScanCycleDone = new DelegateSTSScanCycleDone(this.STSScanCycleDone);
            m_DelegateSTSScanCycleError = new DelegateSTSScanCycleError(this.STSScanCycleError);
            m_DelegateSTSScanThreadEnd = new DelegateSTSScanThreadEnd(this.STSScanThreadEnd);
            Common.StopScanningEvent += new Common.StopScanningEventHandler(StopScanning);

        }

        /// <summary>
        /// Index i matches bit i of the alarm word handled in UpdateAlarmStatus.
        /// </summary>
        public Panel[] AlarmPanels = new Panel[16];
        public Label[] AlarmLabels = new Label[16];

        /// <summary>
        /// Lays out the lamps in two columns of eight with i = x*8 + y, so column 0 holds alarms
        /// 0–7. This needs at least 16 entries in StaticBypassAlarmList.
        /// </summary>
        public void SetUp()
        {
            int i = 0;
            for (int x = 0; x < 2; x++)
            {
                for (int y = 0; y < 8; y++)
                {
                    AlarmPanels[i] = new Panel();
                    AlarmPanels[i].BackColor = System.Drawing.SystemColors.ControlDark;
                    // With the designer size of 391x175, column 1 starts at 12 + 391/2 = 207. Rows
                    // step by y*147/8 in integer arithmetic, so y=1 gives 22+18=40 and y=7 gives
                    // 22+128=150.
                    AlarmPanels[i].Location = new System.Drawing.Point(12 + (x * groupBoxStaticBypassAlarmStatus.Width / 2), 22 + (y * (groupBoxStaticBypassAlarmStatus.Height - 28) / 8));
                    AlarmPanels[i].Size = new System.Drawing.Size(12, 13);

                    AlarmLabels[i] = new Label();
                    AlarmLabels[i].AutoSize = true;
                    AlarmLabels[i].Location = new System.Drawing.Point(26 + (x * groupBoxStaticBypassAlarmStatus.Width / 2), 22 + (y * (groupBoxStaticBypassAlarmStatus.Height - 28) / 8));
                    AlarmLabels[i].Size = new System.Drawing.Size(39, 13);
                    AlarmLabels[i].Text = _common._config.StaticBypassAlarmList[i].Title;
                    // Hovering a label focuses the control, the same handler the group boxes use.
                    AlarmLabels[i].MouseHover += new EventHandler(groupBoxStaticBypassStatus_MouseHover);

                    groupBoxStaticBypassAlarmStatus.Controls.Add(AlarmPanels[i]);
                    groupBoxStaticBypassAlarmStatus.Controls.Add(AlarmLabels[i]);
                    i++;
                }
            }
        }

        #region scanning methods

        /// <summary>
        /// Worker loop, run only on scanningThread.
        /// </summary>
        private void STSScan()
        {
            // Created once before the loop, so a field whose read fails in a cycle keeps its value
            // from an earlier cycle.
            StaticBypassData static_bypass = new StaticBypassData();
            string temp_String;
            try
            {
                while (true)
                {
                    try
                    {
                        // The reply carries four 4-digit hex fields. For example,
                        // "00FA000300010000" gives power 250, alarm word 3, bypass position 1 and
                        // priority 0. Null, empty or "----" skips this parse. A reply shorter than
                        // 16 characters makes Substring throw ArgumentOutOfRangeException, which
                        // only the outer catch handles, and that ends the loop.
                        temp_String = _common.ReadVariable_NoStatus("SB", "H", '\x01');

                        if ((temp_String != null) && (temp_String != "") && (temp_String != "----"))
                        {
                            // This value is replaced when the PO read below parses.
                            static_bypass.sts_output_power = Int32.Parse(temp_String.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                            static_bypass.alarm_status = UInt32.Parse(temp_String.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
                            static_bypass.mbs_status = Int32.Parse(temp_String.Substring(8, 4), System.Globalization.NumberStyles.HexNumber);
                            static_bypass.output_priority = Int32.Parse(temp_String.Substring(12, 4), System.Globalization.NumberStyles.HexNumber);
                        }

                        // A FormatException from any parse here skips the remaining reads for this
                        // cycle, but the partly updated data is still posted below.
                        static_bypass.mains_input_frequency = float.Parse(_common.ReadRectifierVariable("FA", "div100", 1, StaticBypassAddress));
                        static_bypass.inverter_output_frequency = float.Parse(_common.ReadRectifierVariable("FB", "div100", 1, StaticBypassAddress));
                        static_bypass.sts_output_frequency = Int32.Parse(_common.ReadRectifierVariable("FQ", "I", 1, StaticBypassAddress));

                        static_bypass.sts_output_current = float.Parse(_common.ReadRectifierVariable("IO", "div100", 1, StaticBypassAddress));

                        static_bypass.sts_output_power = float.Parse(_common.ReadRectifierVariable("PO", "I", 1, StaticBypassAddress));

                        static_bypass.sts_temperature = float.Parse(_common.ReadRectifierVariable("T1", "div10", 1, StaticBypassAddress));

                        static_bypass.mains_input_voltage = float.Parse(_common.ReadRectifierVariable("VA", "div10", 1, StaticBypassAddress));
                        static_bypass.inverter_input_voltage = float.Parse(_common.ReadRectifierVariable("VB", "div10", 1, StaticBypassAddress));
                        static_bypass.sts_output_voltage = float.Parse(_common.ReadRectifierVariable("VO", "div10", 1, StaticBypassAddress));
                        static_bypass.ac_phase_number = int.Parse(_common.ReadRectifierVariable("AC", "I", 1, StaticBypassAddress));
                    }
                    catch (FormatException)
                    {
                    }

                    try
                    {
                        // BeginInvoke throws InvalidOperationException when the control has no
                        // window handle. The loop then exits without posting the end delegate.
                        BeginInvoke(m_DelegateSTSScanCycleDone, static_bypass);
                        // asynchronous delegate call, don't wait to return
                    }
                    catch (InvalidOperationException)
                    {
                        // quit thread
                        break;
                    }

                    // The interrupt normally lands here. It can also land in any blocking wait
                    // inside the reads, and either way the outer catch receives it.
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadInterruptedException)
            {
                // if the thread is interrupted (normal behaviour), 
                // then call the 'end of thread' delegate.
                // because the form may already have closed (if the program is ending)
                // we need to catch the exception if so, and ignore it
                try
                {
                    BeginInvoke(m_DelegateSTSScanThreadEnd);
                    // asynchronous delegate call, don't wait to return
                }
                catch
                {
                    // thread interupted because parent form closed
                }
            }
            catch (Exception exc)
            {
                // other thread exceptions
                // because the form may already have closed (if the program is ending)
                // we need to catch the exception if so, and ignore it
                try
                {
                    BeginInvoke(m_DelegateSTSScanCycleError, exc);
                    // asynchronous delegate call, don't wait to return
                }
                catch
                {
                    // thread interupted because parent form closed
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once per cycle. In offline state it stops scanning and shows a
        /// message, yet still fills the boxes from this cycle's data. Output priority is not
        /// displayed here.
        /// </summary>
        private void STSScanCycleDone(StaticBypassData static_bypass)
        {
            try
            {
                if (_common._mainapp.OfflineState == true)
                {
                    StopScanning();
                    _common.ShowStatusMessage("OfflineScanningModeError");
                }

                textBox_FA.Text = static_bypass.mains_input_frequency.ToString();
                textBox_FB.Text = static_bypass.inverter_output_frequency.ToString();
                textBox_FQ.Text = static_bypass.sts_output_frequency.ToString();

                textBox_IO.Text = static_bypass.sts_output_current.ToString();

                textBox_PO.Text = static_bypass.sts_output_power.ToString();

                textBox_T1.Text = static_bypass.sts_temperature.ToString();

                textBox_VA.Text = static_bypass.mains_input_voltage.ToString();
                textBox_VB.Text = static_bypass.inverter_input_voltage.ToString();
                textBox_VO.Text = static_bypass.sts_output_voltage.ToString();

                textBox_BM.Text = MBSString(static_bypass.mbs_status, _common);
                textBox_AC.Text = ACString(static_bypass.ac_phase_number, _common);

                UpdateAlarmStatus(static_bypass.alarm_status);
                // This call is last, so it is skipped when a FormatException escapes an earlier
                // step.
                _common._mainapp.SetScanningIndicatorState(1, 2);
            }
            catch (FormatException)
            {
            }
        }

        /// <summary>
        /// Positions 2, 5 and any other value return the untranslated "Invalid Position".
        /// </summary>
        public static string MBSString(int key, Common _common)
        {
            string temp = "Invalid Position";

            switch (key)
            {
                case 0: temp = _common._config.getDisplayText("MBSNormalOperation"); break;
                case 1: temp = _common._config.getDisplayText("MBSMainsMaintenance"); break;
                case 3: temp = _common._config.getDisplayText("MBSInverterBypass"); break;
                case 4: temp = _common._config.getDisplayText("MBSInverterMaintenance"); break;
                case 6: temp = _common._config.getDisplayText("MBSMainsBypass"); break;
            }

            return temp;
        }

        /// <summary>
        /// Any value other than 0 or 1 returns "----".
        /// </summary>
        public static string ACString(int key, Common _common)
        {
            // AC Phase Numbers
            // 0 single phase
            // 1 3 phase

            string temp = "----";

            switch (key)
            {
                case 0: temp = _common._config.getDisplayText("Single-Phase"); break;
                case 1: temp = _common._config.getDisplayText("3-Phase"); break;
            }

            return temp;
        }

        /// <summary>
        /// Same pattern as ACString: 0 and 1 map to display text, and anything else returns "----".
        /// </summary>
        public static string OutputPriorityString(int key, Common _common)
        {
            // 0 = Inverter priority
            // 1 = Mains priority

            string temp = "----";

            switch (key)
            {
                case 0: temp = _common._config.getDisplayText("InverterPriority"); break;
                case 1: temp = _common._config.getDisplayText("MainsPriority"); break;
            }

            return temp;
        }

        /// <summary>
        /// The exception is not shown. The worker has already left its loop, so this only resets
        /// the shared auto-scan flag, the button and the indicator, exactly as the thread-end path
        /// does.
        /// </summary>
        private void STSScanCycleError(Exception e)
        {
            _common.mAutoScan = false;
            buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
            _common._mainapp.SetScanningIndicatorState(0, 2);
        }

        private void STSScanThreadEnd()
        {
            _common.mAutoScan = false;
            buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
            _common._mainapp.SetScanningIndicatorState(0, 2);
        }

        /// <summary>
        /// The button toggles on the thread's liveness, not on its text.
        /// </summary>
        private void buttonSTSStartScanning_Click(object sender, EventArgs e)
        {
            if (IsScanning() == false)
            {
                StartScanning();
            }
            else
            {
                StopScanning();
            }
        }

        /// <summary>
        /// The wait is bounded at 5 seconds. The worker's end post is a BeginInvoke, which does not
        /// block, so the worker can finish while the UI thread sits in Join.
        /// </summary>
        private void parentForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (IsScanning() == true)
            {
                scanningThread.Interrupt();
                scanningThread.Join(5000);
            }
        }

        /// <summary>
        /// A thread that ended on error or after a failed post reports not alive, so the next click
        /// starts a fresh one.
        /// </summary>
        private bool IsScanning()
        {
            return ((scanningThread != null) && (scanningThread.IsAlive == true));
        }

        private void StartScanning()
        {
            // hook into form closing event to stop scanning thread before closing
            if (scanningThread == null)
            {
                FormClosingEventHandler h = new FormClosingEventHandler(parentForm_Closing);
                // FindForm needs the control to be on a form by the first start. The handler is
                // added once because scanningThread never returns to null.
                this.FindForm().FormClosing += h;
            }
            buttonStartScanning.Text = _common.getTranslation("buttonStopScanning");
            // start thread if it isn't running
            if (IsScanning() == false)
            {
                // A new Thread object is made on every start. It is a foreground thread, so it
                // keeps the process alive until interrupted.
                scanningThread = new Thread(new ThreadStart(STSScan));
                scanningThread.Name = "StaticBypass Scanning Thread";
                scanningThread.Start();
            }
        }

        /// <summary>
        /// The interrupt is asynchronous. The button text changes at once, while mAutoScan and the
        /// indicator are reset later by the worker's end delegate.
        /// </summary>
        private void StopScanning()
        {
            // stop thread if it is running
            if (IsScanning() == true)
            {
                scanningThread.Interrupt();
            }
            buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
        }
        #endregion

        /// <summary>
        /// Tests bits 0–15 from the lowest upward, and higher bits are ignored. For example, 0x0005
        /// turns lamps 0 and 2 red and the other 14 green.
        /// </summary>
        private void UpdateAlarmStatus(uint alarm_state)
        {
            uint x = 1;
            for (int i = 0; i < 16; ++i)
            {
                if ((alarm_state & x) == x)
                    AlarmPanels[i].BackColor = System.Drawing.Color.Red;
                else
                    AlarmPanels[i].BackColor = System.Drawing.Color.LimeGreen;
                // Moves the mask to the next bit, so on pass i it equals 1 << i.
                x <<= 1;
            }
        }

        private void groupBoxStaticBypassStatus_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so in practice only the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the fixed layout. Value boxes sit at x=177 on rows about 26 px apart beside their
        /// captions, and they are disabled and read-only. SetUp depends on the 391x175 alarm group
        /// box size set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxStaticBypassAlarmStatus = new System.Windows.Forms.GroupBox();
            this.groupBoxStaticBypassStatus = new System.Windows.Forms.GroupBox();
            this.textBox_AC = new System.Windows.Forms.TextBox();
            this.textBox_BM = new System.Windows.Forms.TextBox();
            this.textBox_FA = new System.Windows.Forms.TextBox();
            this.textBox_VO = new System.Windows.Forms.TextBox();
            this.textBox_VB = new System.Windows.Forms.TextBox();
            this.textBox_VA = new System.Windows.Forms.TextBox();
            this.textBox_T1 = new System.Windows.Forms.TextBox();
            this.textBox_PO = new System.Windows.Forms.TextBox();
            this.textBox_IO = new System.Windows.Forms.TextBox();
            this.textBox_FQ = new System.Windows.Forms.TextBox();
            this.textBox_FB = new System.Windows.Forms.TextBox();
            this.labelSB11 = new System.Windows.Forms.Label();
            this.labelSB10 = new System.Windows.Forms.Label();
            this.labelSB9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelSB8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStartScanning = new System.Windows.Forms.Button();
            this.labelSB7 = new System.Windows.Forms.Label();
            this.label247 = new System.Windows.Forms.Label();
            this.labelSB6 = new System.Windows.Forms.Label();
            this.label250 = new System.Windows.Forms.Label();
            this.labelSB5 = new System.Windows.Forms.Label();
            this.label253 = new System.Windows.Forms.Label();
            this.labelSB4 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.labelSB3 = new System.Windows.Forms.Label();
            this.label259 = new System.Windows.Forms.Label();
            this.labelSB2 = new System.Windows.Forms.Label();
            this.labelSB1 = new System.Windows.Forms.Label();
            this.groupBoxStaticBypassStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStaticBypassAlarmStatus
            // 
            this.groupBoxStaticBypassAlarmStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStaticBypassAlarmStatus.Location = new System.Drawing.Point(4, 340);
            this.groupBoxStaticBypassAlarmStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxStaticBypassAlarmStatus.Name = "groupBoxStaticBypassAlarmStatus";
            this.groupBoxStaticBypassAlarmStatus.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxStaticBypassAlarmStatus.Size = new System.Drawing.Size(391, 175);
            this.groupBoxStaticBypassAlarmStatus.TabIndex = 267;
            this.groupBoxStaticBypassAlarmStatus.TabStop = false;
            this.groupBoxStaticBypassAlarmStatus.Text = "Static Bypass Alarm Status";
            this.groupBoxStaticBypassAlarmStatus.MouseHover += new System.EventHandler(this.groupBoxStaticBypassStatus_MouseHover);
            // 
            // groupBoxStaticBypassStatus
            // 
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_AC);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_BM);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_FA);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_VO);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_VB);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_VA);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_T1);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_PO);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_IO);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_FQ);
            this.groupBoxStaticBypassStatus.Controls.Add(this.textBox_FB);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB11);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB10);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB9);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label6);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB8);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label4);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label2);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label1);
            this.groupBoxStaticBypassStatus.Controls.Add(this.buttonStartScanning);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB7);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label247);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB6);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label250);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB5);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label253);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB4);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label256);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB3);
            this.groupBoxStaticBypassStatus.Controls.Add(this.label259);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB2);
            this.groupBoxStaticBypassStatus.Controls.Add(this.labelSB1);
            this.groupBoxStaticBypassStatus.Location = new System.Drawing.Point(6, 5);
            this.groupBoxStaticBypassStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxStaticBypassStatus.Name = "groupBoxStaticBypassStatus";
            this.groupBoxStaticBypassStatus.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBoxStaticBypassStatus.Size = new System.Drawing.Size(389, 335);
            this.groupBoxStaticBypassStatus.TabIndex = 266;
            this.groupBoxStaticBypassStatus.TabStop = false;
            this.groupBoxStaticBypassStatus.Text = "Static Bypass Status";
            this.groupBoxStaticBypassStatus.MouseHover += new System.EventHandler(this.groupBoxStaticBypassStatus_MouseHover);
            // 
            // textBox_AC
            // 
            this.textBox_AC.Enabled = false;
            this.textBox_AC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_AC.Location = new System.Drawing.Point(177, 288);
            this.textBox_AC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_AC.Name = "textBox_AC";
            this.textBox_AC.ReadOnly = true;
            this.textBox_AC.Size = new System.Drawing.Size(190, 24);
            this.textBox_AC.TabIndex = 288;
            // 
            // textBox_BM
            // 
            this.textBox_BM.Enabled = false;
            this.textBox_BM.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_BM.Location = new System.Drawing.Point(177, 261);
            this.textBox_BM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_BM.Name = "textBox_BM";
            this.textBox_BM.ReadOnly = true;
            this.textBox_BM.Size = new System.Drawing.Size(190, 24);
            this.textBox_BM.TabIndex = 274;
            // 
            // textBox_FA
            // 
            this.textBox_FA.Enabled = false;
            this.textBox_FA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FA.Location = new System.Drawing.Point(177, 24);
            this.textBox_FA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_FA.Name = "textBox_FA";
            this.textBox_FA.ReadOnly = true;
            this.textBox_FA.Size = new System.Drawing.Size(66, 24);
            this.textBox_FA.TabIndex = 271;
            // 
            // textBox_VO
            // 
            this.textBox_VO.Enabled = false;
            this.textBox_VO.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VO.Location = new System.Drawing.Point(177, 234);
            this.textBox_VO.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_VO.Name = "textBox_VO";
            this.textBox_VO.ReadOnly = true;
            this.textBox_VO.Size = new System.Drawing.Size(66, 24);
            this.textBox_VO.TabIndex = 268;
            // 
            // textBox_VB
            // 
            this.textBox_VB.Enabled = false;
            this.textBox_VB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VB.Location = new System.Drawing.Point(177, 207);
            this.textBox_VB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_VB.Name = "textBox_VB";
            this.textBox_VB.ReadOnly = true;
            this.textBox_VB.Size = new System.Drawing.Size(66, 24);
            this.textBox_VB.TabIndex = 265;
            // 
            // textBox_VA
            // 
            this.textBox_VA.Enabled = false;
            this.textBox_VA.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_VA.Location = new System.Drawing.Point(177, 180);
            this.textBox_VA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_VA.Name = "textBox_VA";
            this.textBox_VA.ReadOnly = true;
            this.textBox_VA.Size = new System.Drawing.Size(66, 24);
            this.textBox_VA.TabIndex = 52;
            // 
            // textBox_T1
            // 
            this.textBox_T1.Enabled = false;
            this.textBox_T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_T1.Location = new System.Drawing.Point(177, 154);
            this.textBox_T1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_T1.Name = "textBox_T1";
            this.textBox_T1.ReadOnly = true;
            this.textBox_T1.Size = new System.Drawing.Size(66, 24);
            this.textBox_T1.TabIndex = 48;
            // 
            // textBox_PO
            // 
            this.textBox_PO.Enabled = false;
            this.textBox_PO.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PO.Location = new System.Drawing.Point(177, 128);
            this.textBox_PO.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_PO.Name = "textBox_PO";
            this.textBox_PO.ReadOnly = true;
            this.textBox_PO.Size = new System.Drawing.Size(66, 24);
            this.textBox_PO.TabIndex = 44;
            // 
            // textBox_IO
            // 
            this.textBox_IO.Enabled = false;
            this.textBox_IO.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_IO.Location = new System.Drawing.Point(177, 102);
            this.textBox_IO.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_IO.Name = "textBox_IO";
            this.textBox_IO.ReadOnly = true;
            this.textBox_IO.Size = new System.Drawing.Size(66, 24);
            this.textBox_IO.TabIndex = 40;
            // 
            // textBox_FQ
            // 
            this.textBox_FQ.Enabled = false;
            this.textBox_FQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FQ.Location = new System.Drawing.Point(177, 76);
            this.textBox_FQ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_FQ.Name = "textBox_FQ";
            this.textBox_FQ.ReadOnly = true;
            this.textBox_FQ.Size = new System.Drawing.Size(66, 24);
            this.textBox_FQ.TabIndex = 36;
            // 
            // textBox_FB
            // 
            this.textBox_FB.Enabled = false;
            this.textBox_FB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_FB.Location = new System.Drawing.Point(177, 50);
            this.textBox_FB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_FB.Name = "textBox_FB";
            this.textBox_FB.ReadOnly = true;
            this.textBox_FB.Size = new System.Drawing.Size(66, 24);
            this.textBox_FB.TabIndex = 32;
            // 
            // labelSB11
            // 
            this.labelSB11.AutoSize = true;
            this.labelSB11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB11.Location = new System.Drawing.Point(8, 293);
            this.labelSB11.Name = "labelSB11";
            this.labelSB11.Size = new System.Drawing.Size(122, 16);
            this.labelSB11.TabIndex = 289;
            this.labelSB11.Text = "AC Phase Number:";
            this.labelSB11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSB10
            // 
            this.labelSB10.AutoSize = true;
            this.labelSB10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB10.Location = new System.Drawing.Point(8, 266);
            this.labelSB10.Name = "labelSB10";
            this.labelSB10.Size = new System.Drawing.Size(144, 16);
            this.labelSB10.TabIndex = 275;
            this.labelSB10.Text = "Manual Bypass Status:";
            this.labelSB10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSB9
            // 
            this.labelSB9.AutoSize = true;
            this.labelSB9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB9.Location = new System.Drawing.Point(8, 239);
            this.labelSB9.Name = "labelSB9";
            this.labelSB9.Size = new System.Drawing.Size(99, 16);
            this.labelSB9.TabIndex = 270;
            this.labelSB9.Text = "Output Voltage:";
            this.labelSB9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(255, 239);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 18);
            this.label6.TabIndex = 269;
            this.label6.Text = "V";
            // 
            // labelSB8
            // 
            this.labelSB8.AutoSize = true;
            this.labelSB8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB8.Location = new System.Drawing.Point(8, 212);
            this.labelSB8.Name = "labelSB8";
            this.labelSB8.Size = new System.Drawing.Size(136, 16);
            this.labelSB8.TabIndex = 267;
            this.labelSB8.Text = "Inverter Input Voltage:";
            this.labelSB8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(255, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 18);
            this.label4.TabIndex = 266;
            this.label4.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(254, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 18);
            this.label2.TabIndex = 264;
            this.label2.Text = "Hz";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(254, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 18);
            this.label1.TabIndex = 263;
            this.label1.Text = "Hz";
            // 
            // buttonStartScanning
            // 
            this.buttonStartScanning.Location = new System.Drawing.Point(287, 21);
            this.buttonStartScanning.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.buttonStartScanning.Name = "buttonStartScanning";
            this.buttonStartScanning.Size = new System.Drawing.Size(96, 24);
            this.buttonStartScanning.TabIndex = 262;
            this.buttonStartScanning.Text = "Start Scanning";
            this.buttonStartScanning.UseVisualStyleBackColor = true;
            this.buttonStartScanning.Click += new System.EventHandler(this.buttonSTSStartScanning_Click);
            // 
            // labelSB7
            // 
            this.labelSB7.AutoSize = true;
            this.labelSB7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB7.Location = new System.Drawing.Point(8, 185);
            this.labelSB7.Name = "labelSB7";
            this.labelSB7.Size = new System.Drawing.Size(128, 16);
            this.labelSB7.TabIndex = 54;
            this.labelSB7.Text = "Mains Input Voltage:";
            this.labelSB7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label247.Location = new System.Drawing.Point(255, 185);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(17, 18);
            this.label247.TabIndex = 53;
            this.label247.Text = "V";
            // 
            // labelSB6
            // 
            this.labelSB6.AutoSize = true;
            this.labelSB6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB6.Location = new System.Drawing.Point(8, 159);
            this.labelSB6.Name = "labelSB6";
            this.labelSB6.Size = new System.Drawing.Size(89, 16);
            this.labelSB6.TabIndex = 50;
            this.labelSB6.Text = "Temperature:";
            this.labelSB6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label250.Location = new System.Drawing.Point(252, 157);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(25, 18);
            this.label250.TabIndex = 49;
            this.label250.Text = "°C";
            // 
            // labelSB5
            // 
            this.labelSB5.AutoSize = true;
            this.labelSB5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB5.Location = new System.Drawing.Point(8, 133);
            this.labelSB5.Name = "labelSB5";
            this.labelSB5.Size = new System.Drawing.Size(90, 16);
            this.labelSB5.TabIndex = 46;
            this.labelSB5.Text = "Output Power:";
            this.labelSB5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label253
            // 
            this.label253.AutoSize = true;
            this.label253.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label253.Location = new System.Drawing.Point(254, 133);
            this.label253.Name = "label253";
            this.label253.Size = new System.Drawing.Size(26, 18);
            this.label253.TabIndex = 45;
            this.label253.Text = "VA";
            // 
            // labelSB4
            // 
            this.labelSB4.AutoSize = true;
            this.labelSB4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB4.Location = new System.Drawing.Point(8, 107);
            this.labelSB4.Name = "labelSB4";
            this.labelSB4.Size = new System.Drawing.Size(97, 16);
            this.labelSB4.TabIndex = 42;
            this.labelSB4.Text = "Output Current :";
            this.labelSB4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label256
            // 
            this.label256.AutoSize = true;
            this.label256.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label256.Location = new System.Drawing.Point(254, 106);
            this.label256.Name = "label256";
            this.label256.Size = new System.Drawing.Size(17, 18);
            this.label256.TabIndex = 41;
            this.label256.Text = "A";
            // 
            // labelSB3
            // 
            this.labelSB3.AutoSize = true;
            this.labelSB3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB3.Location = new System.Drawing.Point(8, 81);
            this.labelSB3.Name = "labelSB3";
            this.labelSB3.Size = new System.Drawing.Size(119, 16);
            this.labelSB3.TabIndex = 38;
            this.labelSB3.Text = "Output Frequency :";
            this.labelSB3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label259.Location = new System.Drawing.Point(254, 82);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(27, 18);
            this.label259.TabIndex = 37;
            this.label259.Text = "Hz";
            // 
            // labelSB2
            // 
            this.labelSB2.AutoSize = true;
            this.labelSB2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB2.Location = new System.Drawing.Point(8, 55);
            this.labelSB2.Name = "labelSB2";
            this.labelSB2.Size = new System.Drawing.Size(166, 16);
            this.labelSB2.TabIndex = 34;
            this.labelSB2.Text = "Inverter Output Frequency :";
            this.labelSB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSB1
            // 
            this.labelSB1.AutoSize = true;
            this.labelSB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSB1.Location = new System.Drawing.Point(8, 29);
            this.labelSB1.Name = "labelSB1";
            this.labelSB1.Size = new System.Drawing.Size(148, 16);
            this.labelSB1.TabIndex = 30;
            this.labelSB1.Text = "Mains Input Frequency :";
            this.labelSB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // StaticBypass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxStaticBypassStatus);
            this.Controls.Add(this.groupBoxStaticBypassAlarmStatus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "StaticBypass";
            this.Size = new System.Drawing.Size(400, 520);
            this.groupBoxStaticBypassStatus.ResumeLayout(false);
            this.groupBoxStaticBypassStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStaticBypassAlarmStatus;
        private System.Windows.Forms.GroupBox groupBoxStaticBypassStatus;
        private System.Windows.Forms.Button buttonStartScanning;
        private System.Windows.Forms.Label labelSB7;
        private System.Windows.Forms.Label label247;
        private System.Windows.Forms.TextBox textBox_VA;
        private System.Windows.Forms.Label labelSB6;
        private System.Windows.Forms.Label label250;
        private System.Windows.Forms.TextBox textBox_T1;
        private System.Windows.Forms.Label labelSB5;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.TextBox textBox_PO;
        private System.Windows.Forms.Label labelSB4;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.TextBox textBox_IO;
        private System.Windows.Forms.Label labelSB3;
        private System.Windows.Forms.Label label259;
        private System.Windows.Forms.TextBox textBox_FQ;
        private System.Windows.Forms.Label labelSB2;
        private System.Windows.Forms.TextBox textBox_FB;
        private System.Windows.Forms.Label labelSB1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSB9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_VO;
        private System.Windows.Forms.Label labelSB8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_VB;
        private System.Windows.Forms.TextBox textBox_FA;
        private System.Windows.Forms.Label labelSB10;
        private System.Windows.Forms.TextBox textBox_BM;
        private System.Windows.Forms.Label labelSB11;
        private System.Windows.Forms.TextBox textBox_AC;
    }
}
