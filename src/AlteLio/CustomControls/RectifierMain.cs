using System;
using System.Drawing;
using System.Windows.Forms;


using System.Threading;
using System.Media;
using LORLEVO_ConfigReader;

using Norsarix.DeviceAccess;


namespace AlteLio.CustomControls
{   
    public partial class RectifierMain : UserControl
    {
        Common _common;

        ControlList _control;

        RectNavigator nav;

        private System.Threading.Thread scanningThread;

        private int fan_speed_rpm_multiplier = 375;
        private int ignoreScan=0;

        public RectifierMain()
        {
            InitializeComponent();

            label_v_addr_volts.Visible = false;
            label_h_addr_volts.Visible = false;
            textBox_v_addr_volts.Visible = false;
            textBox_h_addr_volts.Visible = false;

            comboBox_SBI_Select.SelectedIndex = 0;

            Common.StopScanningEvent += new Common.StopScanningEventHandler(this.StopScanning);

            NewDeviceSelected(false);
        }

        public RectifierMain(Common com, Form frm, ControlList cont)
        {
            InitializeComponent();

            _common = com;

            _control = cont;



            SetUp();
            comboBox_SBI_Select.SelectedIndex = com.SBIBus - 1;

            frm.Controls.Add(this);

            _common.TranslateComponents(this.Controls);
            refreshThisPanelToolStripMenuItem.Text = _common._config.getDisplayText("RefreshThisPanel");
            toolStripMenuItem1.Text = _common._config.getDisplayText("RefreshThisPanel");

            Common.StopScanningEvent += new Common.StopScanningEventHandler(this.StopScanning);

            NewDeviceSelected(false);

            
        }


        public RectifierMain(Common com, Panel pnl, ControlList cont)
        {
            InitializeComponent();

            _common = com;

            _control = cont;



            SetUp();
            comboBox_SBI_Select.SelectedIndex = com.SBIBus - 1;

            pnl.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
            refreshThisPanelToolStripMenuItem.Text = _common._config.getDisplayText("RefreshThisPanel");
            toolStripMenuItem1.Text = _common._config.getDisplayText("RefreshThisPanel");

            Common.StopScanningEvent += new Common.StopScanningEventHandler(this.StopScanning);

            NewDeviceSelected(false);

            
        }

        public void SetUp()
        {
            this.Left = _control.X;
            this.Top = _control.Y;

            label_v_addr_volts.Visible = false;
            label_h_addr_volts.Visible = false;
            textBox_v_addr_volts.Visible = false;
            textBox_h_addr_volts.Visible = false;

            label_v_addr_volts_unit.Visible = false;
            label_h_addr_volts_unit.Visible = false;



            textBox_debug.Visible = false;
            label_debug.Visible = false;


            comboBox_SBI_Select.Items.Clear();
            comboBox_SBI_Select.Items.Add(_common._config.getDisplayText("Bus1"));
            comboBox_SBI_Select.Items.Add(_common._config.getDisplayText("Bus2"));

            comboBoxShelfAddress.Items.Clear();
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf1"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf2"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf3"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf4"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf5"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf6"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf7"));
            comboBoxShelfAddress.Items.Add(_common._config.getDisplayText("Shelf8"));            

            {


                int max_per_column = 16;
                int n = 0;
                for (int column = 0; column < 2; column++)
                {
                    for (int i = 0; i < max_per_column; i++)
                    {
                        AlarmPanels[n] = new Panel();
                        AlarmPanels[n].BackColor = MonitorMain.panelColourUnused;
                        AlarmPanels[n].Location = new System.Drawing.Point(12 + column * groupBoxRectAlarmStatus.Width/2, 23 + i * (groupBoxRectAlarmStatus.Height - 28) / max_per_column);
                        AlarmPanels[n].Size = new System.Drawing.Size(10, 11);
                        AlarmLabels[n] = new Label();
                        AlarmLabels[n].AutoSize = true;
                        AlarmLabels[n].Location = new System.Drawing.Point(26 + column * groupBoxRectAlarmStatus.Width/2, 22 + i * (groupBoxRectAlarmStatus.Height - 28) / max_per_column);
                        AlarmLabels[n].Size = new System.Drawing.Size(39, 13);

								if (n<_common._config.RectifierAlarmList.Length ) AlarmLabels[n].Text = _common._config.RectifierAlarmList[n].Title; else AlarmLabels[n].Text = "Unused";  

                        AlarmLabels[n].MouseHover += new EventHandler(groupBoxRectifierStatus_MouseHover);
                        AlarmLabels[n].Font = new Font(AlarmLabels[n].Font.FontFamily, 7);

                        AlarmPanels[n].Visible = false;
                        AlarmLabels[n].Visible = false;
                        groupBoxRectAlarmStatus.Controls.Add(AlarmPanels[n]);
                        groupBoxRectAlarmStatus.Controls.Add(AlarmLabels[n]);
                        n++;
                    }
                }
            }
            m_DelegateRectifierScanCycleDone = new DelegateRectifierScanCycleDone(RectifierScanCycleDone);
            m_DelegateRectifierScanThreadEnd = new DelegateRectifierScanThreadEnd(RectifierScanThreadEnd);
        }

        public void NewDeviceSelected(bool doPoll)
        {
            groupBoxRectifierStatus.Text = "";
            groupBoxRectAlarmStatus.Text = "";
            textBoxRectSN.Text = "";
            textBoxDeviceName.Text = "";
            textBox_Value1.Visible = false;
            textBox_Value2.Visible = false;
            textBox_Value3.Visible = false;
            textBox_Value4.Visible = false;
            textBox_Value5.Visible = false;
            textBox_Value6.Visible = false;
            textBox_Value7.Visible = false;
            textBox_Value8.Visible = false;
            textBox_Value9.Visible = false;
            label_Value1.Visible = false;
            label_Value2.Visible = false;
            label_Value3.Visible = false;
            label_Value4.Visible = false;
            label_Value5.Visible = false;
            label_Value6.Visible = false;
            label_Value7.Visible = false;
            label_Value8.Visible = false;
            label_Value9.Visible = false;
            label_Unit1.Visible = false;
            label_Unit2.Visible = false;
            label_Unit3.Visible = false;
            label_Unit4.Visible = false;
            label_Unit5.Visible = false;
            label_Unit6.Visible = false;
            label_Unit7.Visible = false;
            label_Unit8.Visible = false;
            label_Unit9.Visible = false;
            textBoxRectSV.Visible = false;
            labelSV.Visible = false;
            for (int i = 0; i < 32; i++)
            {
                try
                {
                    AlarmLabels[i].Visible = false;
                    AlarmPanels[i].Visible = true;
                    AlarmPanels[i].BackColor = MonitorMain.panelColourUnused;
                }
                catch { }
            }

            if (doPoll)
            {
                ExtendedRectifierData data = GetPowerDeviceDetails();
                UpdateData(data);
                UpdateAlarmLabels(data.product_id);
                UpdateAlarms(data.product_id, data.alarm_status);
                this.Update();
            }

        }

        private void UpdateAlarmLabels(int DeviceTypeID)
        {
            LORLEVO_ConfigReader.AlarmEntry[] t;

            if (Common.IsConverter(DeviceTypeID >> 8)) 
            {
                t = _common._config.ConverterAlarmList;
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_dcdc_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_dcdc_alarm_status");
            }
            else if (Common.IsInverter(DeviceTypeID >> 8))
            {
                t = _common._config.InverterAlarmList;
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_inverter_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_inverter_alarm_status");
            }
            else if (Common.IsSolarConverter(DeviceTypeID >> 8))
            {
                t = _common._config.SolarConverterAlarmList;
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_solar_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_solar_alarm_status");
            }
            else if (Common.IsWindConverter(DeviceTypeID >> 8))
            {
                t = _common._config.WindConverterAlarmList;
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_wind_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_wind_alarm_status");
            }
            else
            {
                t = _common._config.RectifierAlarmList;
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_rect_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_rect_alarm_status");
            }

            for (int i=0;i<32;i++)
            {
                if (i < t.Length) AlarmLabels[i].Text = t[i].Title; else AlarmLabels[i].Text = "Unused";
                if (AlarmLabels[i].Text == "Unused") 
                {
                    AlarmLabels[i].Visible = false;
                    AlarmPanels[i].Visible = true;
                    AlarmPanels[i].BackColor = MonitorMain.panelColourUnused;
                }
                else
                {
                    AlarmLabels[i].Visible = true;
                    AlarmPanels[i].Visible = true;
                    AlarmPanels[i].BackColor = MonitorMain.panelColourNoAlarm;
                }
            }
        }

        public void SelectRectifier(int bus, int shelf, int column)
        {
            try
            {
                _common.SBIBusAddress = MonitorMain.TranslateSBIAddress(shelf, column);
                _common.SBIBus = bus + 1;
                _common.SBIShelf = shelf;
                _common.SBIColumn = column;
                textBoxRectifierAddress.Text = string.Format("{0:D}", _common.SBIBusAddress);
                comboBox_SBI_Select.SelectedIndex = bus;
                comboBoxShelfAddress.SelectedIndex = shelf;
                // A scan result still on its way belongs to the module selected before.
                if (IsScanning()) ignoreScan = 1;


                // Find out what type of device we are talking to

                int product_id = _common.ReadDeviceID();

                if (Common.IsConverter(product_id >> 8) && !Common.IsNewConverter(product_id))
                    textBoxDeviceNo.Text = (9 - (column)).ToString();               // Converters need to be numbered from 8 down to 1
                else 
                    textBoxDeviceNo.Text = (column + 1).ToString();

                ExtendedRectifierData data = GetPowerDeviceDetails();
                UpdateData(data);                
                UpdateAlarmLabels(data.product_id);
                UpdateAlarms(data.product_id, data.alarm_status);

            }
            catch (System.Exception)
            {
                // Ignore exception selecting non-existent module
            }
        }


        private void UpdateData(ExtendedRectifierData data)
        {
            textBoxRectSN.Text = data.serial_number;
            textBoxDeviceName.Text = _common.ReadRectifierType(data.product_id);
            textBoxRectSV.Text = data.software_version;
            if (Common.IsConverter(data.product_id >> 8))
            {
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_dcdc_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_dcdc_alarm_status");
            }
            else if (Common.IsInverter(data.product_id >> 8))
            {
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_inverter_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_inverter_alarm_status");
            }
            else if (Common.IsSolarConverter(data.product_id >> 8))
            {
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_solar_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_solar_alarm_status");
            }
            else if (Common.IsWindConverter(data.product_id >> 8))
            {
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_wind_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_wind_alarm_status");
            }
            else
            {
                groupBoxRectifierStatus.Text = _common.getTranslation("pm_rect_info");
                groupBoxRectAlarmStatus.Text = _common.getTranslation("pm_rect_alarm_status");
            }
            textBox_Value1.Visible = true;
            textBox_Value2.Visible = true;
            textBox_Value3.Visible = true;
            textBox_Value4.Visible = true;
            textBox_Value5.Visible = true;
            textBox_Value6.Visible = true;
            label_Value1.Visible = true;
            label_Value2.Visible = true;
            label_Value3.Visible = true;
            label_Value4.Visible = true;
            label_Value5.Visible = true;
            label_Value6.Visible = true;
            label_Unit1.Visible = true;
            label_Unit2.Visible = true;
            label_Unit3.Visible = true;
            label_Unit4.Visible = true;
            label_Unit5.Visible = true;
            label_Unit6.Visible = true;
            textBoxRectSV.Visible = true;
            labelSV.Visible = true;

            if (Common.IsInverter(data.product_id >> 8))
            {
                textBox_Value1.Text = data.output_power;
                textBox_Value2.Text = data.input_voltage;
                textBox_Value3.Text = data.output_current;
                textBox_Value4.Text = data.output_voltage;
                textBox_Value5.Text = data.temperature1;
                textBox_Value6.Text = data.temperature2;
                textBox_Value7.Visible = false;
                label_Value1.Text = _common.getTranslation("label_Value1_inv");
                label_Value2.Text = _common.getTranslation("label_Value2_inv");
                label_Value3.Text = _common.getTranslation("label_Value3_inv");
                label_Value4.Text = _common.getTranslation("label_Value4_inv");
                label_Value5.Text = _common.getTranslation("label_Value5_inv");
                label_Value6.Text = _common.getTranslation("label_Value6_inv");
                label_Value7.Visible = false;
                label_Unit1.Text = "W";
                label_Unit2.Text = "V";
                label_Unit3.Text = "A";
                label_Unit4.Text = "V";
                label_Unit5.Text = "°C";
                label_Unit6.Text = "°C";
                label_Unit7.Visible = false;
            }
            else
            {
                try
                {
                    if (data.fan_speed1 == "----")
                        textBox_Value1.Text = "----";
                    else
                        textBox_Value1.Text = ((int.Parse(data.fan_speed1)) * fan_speed_rpm_multiplier).ToString();
                    if (data.fan_speed2 == "----")
                        textBox_Value2.Text = "----";
                    else
                        textBox_Value2.Text = ((int.Parse(data.fan_speed2)) * fan_speed_rpm_multiplier).ToString();

                }
                catch
                {
                };
                textBox_Value3.Text = data.output_current;
                textBox_Value4.Text = data.load_share_current;
                textBox_Value5.Text = data.temperature1;
                textBox_Value6.Text = data.temperature2;
                textBox_Value7.Text = data.output_voltage;
                textBox_Value7.Visible = true;

                textBox_v_addr_volts.Text = data.address_voltage_vertical;
                textBox_h_addr_volts.Text = data.address_voltage_horisontal;



                label_Value1.Text = _common.getTranslation("label_Value1");
                label_Value2.Text = _common.getTranslation("label_Value2");
                label_Value3.Text = _common.getTranslation("label_Value3");
                label_Value4.Text = _common.getTranslation("label_Value4");
                label_Value5.Text = _common.getTranslation("label_Value5");
                label_Value6.Text = _common.getTranslation("label_Value6");
                label_Value7.Text = _common.getTranslation("label_Value7");

                label_Value7.Visible = true;
                label_Unit1.Text = "RPM";
                label_Unit2.Text = "RPM";
                label_Unit3.Text = "A";
                label_Unit4.Text = "A";
                label_Unit5.Text = "°C";
                label_Unit6.Text = "°C";
                label_Unit7.Text = "V";
                label_Unit7.Visible = true;


                if (Common.IsSolarConverter(data.product_id >> 8) || Common.IsWindConverter(data.product_id >> 8))
                {
                    label_Value8.Visible = true;
                    textBox_Value8.Visible = true;
                    label_Unit8.Visible = true;
                    label_Value9.Visible = true;
                    textBox_Value9.Visible = true;
                    label_Unit9.Visible = true;
                    if (Common.IsSolarConverter(data.product_id >> 8))
                        label_Value8.Text = _common.getTranslation("label_Value8_solar");
                    else if (Common.IsWindConverter(data.product_id >> 8))
                        label_Value8.Text = _common.getTranslation("label_Value8_wind");

                    textBox_Value8.Text = data.input_voltage;
                    label_Unit8.Text = "V";
                    label_Value9.Text = _common.getTranslation("label_Value9_renewables");
                    textBox_Value9.Text = data.mpp_mode;
                    label_Unit9.Text = "";
                }
                else
                {
                    label_Value8.Visible = false;
                    textBox_Value8.Visible = false;
                    label_Unit8.Visible = false;
                    label_Value9.Visible = false;
                    textBox_Value9.Visible = false;
                    label_Unit9.Visible = false;
                }

                textBox_h_addr_volts.Text = data.address_voltage_horisontal;
                textBox_v_addr_volts.Text = data.address_voltage_vertical;
                textBox_debug.Text = data.debug;


            }

        }

        private void UpdateAlarms(int productID, uint alarm_status)
        {
            MonitorMain.PowerModuleType type = MonitorMain.ProductID2PowerModuleType(productID); 
            AlarmPriority.AlarmPriorities apri;
            for (int i = 0; i < 32; i++)
            {
                int posn = 1 << i;
                if (AlarmLabels[i].Text == "Unused" || AlarmLabels[i].Text == "")
                {
                    AlarmPanels[i].BackColor = MonitorMain.panelColourUnused;
                    AlarmLabels[i].Visible = false;
                }
                else
                {
                    AlarmLabels[i].Visible = true;
                    if ((alarm_status & posn) != 0)
                    {
                        apri = MonitorMain.GetAlarmPriority(_common, type, i);
                        AlarmPanels[i].BackColor = MonitorMain.GetAlarmColour(apri);
                    }
                    else
                    {
                        AlarmPanels[i].BackColor = MonitorMain.panelColourNoAlarm;
                    }
                }
            }
        }

        private void buttonStartScanning_Click(object sender, EventArgs e)
        {
            if (!IsScanning())
            {
                StartScanning();
            }
            else
            {
                StopScanning();
            }
        }

        private void parentForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (IsScanning())
            {
                scanningThread.Interrupt();  // convert break signal in a safe way
                scanningThread.Join(5000);
            }
        }

        private bool IsScanning()
        {
            return scanningThread != null && scanningThread.IsAlive;
        }

        private void StartScanning()
        {
            if (scanningThread == null)
            {
                FormClosingEventHandler closeHandler = new FormClosingEventHandler(this.parentForm_Closing);
                this.FindForm().FormClosing += closeHandler;                   
            }

            buttonStartScanning.Text = _common.getTranslation("buttonStopScanning");

            if (!IsScanning())
            {
                scanningThread = new Thread(new ThreadStart(RectifierScan));
                scanningThread.Name = "RectifierMain Scanning Thread";
                scanningThread.Start();
            }
        }

        private void StopScanning()
        {
            if (IsScanning())
            {
                scanningThread.Interrupt(); 
            }
            buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
        }

        private ExtendedRectifierData GetPowerDeviceDetails()
        {
            ExtendedRectifierData data = new ExtendedRectifierData();

            data.input_voltage = "";
            data.debug = "";
            // Try to read status from device

            try
            {
                int productID = _common.ReadDeviceID();
                if (productID != 0)
                    data.product_id = productID;
                data.serial_number = _common.ReadRectifierSerialNumber();
                data.software_version = _common.ReadRectifierSoftwareVersion();
            }
            catch (System.Threading.ThreadInterruptedException te)
            {
                throw te;
            }
            catch
            {
                data.debug += "EX1\r\n";
            }

            try
            {
                // Read various data parameters depending on INV/DC-DC or Rectifier device

                if (Common.IsInverter(data.product_id >> 8))
                {
                    data.output_voltage = _common.ReadRectifierVariable("VO", "div10");
                    data.output_current = _common.ReadRectifierVariable("IO", "div100");
                    data.temperature1 = _common.ReadRectifierVariable("T1", "div10");
                    data.temperature2 = _common.ReadRectifierVariable("T2", "div10");
                    data.output_power = _common.ReadRectifierVariable("PO", "I");
                    data.input_voltage = _common.ReadRectifierVariable("V1", "div100");
                    data.ac_phase_number = _common.ReadRectifierVariable("AC", "I");
                    data.address_voltage_horisontal = "";
                    data.address_voltage_vertical = "";
                }
                else
                {
                    data.output_voltage = _common.ReadRectifierVariable("VO", "div100");
                    data.output_current = _common.ReadRectifierVariable("IO", "div10");
                    data.load_share_current = _common.ReadRectifierVariable("IS", "div10");
                    data.fan_speed1 = _common.ReadRectifierVariable("F1", "I");
                    data.fan_speed2 = _common.ReadRectifierVariable("F2", "I");
                    data.temperature1 = _common.ReadRectifierVariable("T1", "div10");
                    data.temperature2 = _common.ReadRectifierVariable("T2", "div10");
                    data.address_voltage_horisontal = _common.ReadRectifierVariable("VH", "div100");
                    data.address_voltage_vertical = _common.ReadRectifierVariable("VV", "div100");

                    // Input voltage only valid for solar/wind converters

                    if (Common.IsSolarConverter(data.product_id >> 8) || Common.IsWindConverter(data.product_id >> 8))
                    {
                        data.input_voltage = _common.ReadRectifierVariable("VD", "div10");
                    }


                }
            }
            catch (System.Threading.ThreadInterruptedException te)
            {
                throw te;
            }
            catch 
            {
                data.debug += "EX2\r\n";
            }

            try
            {
                data.mpp_mode = _common.getTranslation("pm_mpp_mode_unknown");
                if (Common.IsSolarConverter(data.product_id >> 8) || Common.IsWindConverter(data.product_id >> 8))
                {
                    int n = RectifierGridPanel.TranslateRectifierMap(_common.SBIBus - 1, _common.SBIColumn, _common.SBIShelf);
                    RectifierData _RectData2 = _common._monitor.GetRectifierData(n);
                    data.alarm_status = _RectData2.alarm_status_32;

                    uint mmode = uint.Parse(_common.ReadRectifierVariable("MM", "IU"));

                    switch (mmode)
                    {
                        case 0:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_off");
                            break;
                        case 1:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_solar");
                            break;
                        case 2:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_current");
                            break;
                        case 3:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_voltage");
                            break;
                        case 4:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_table");
                            break;
                        default:
                            data.mpp_mode = _common.getTranslation("pm_mpp_mode_unknown") + " " + mmode.ToString();
                            break;
                    }
#if true
                    data.debug += "A# : " + (uint.Parse(_common.ReadRectifierVariable("A#", "IU"))).ToString("X4") + "\r\n";
                    data.debug += "A% : " + (uint.Parse(_common.ReadRectifierVariable("A%", "IU"))).ToString("X4") + "\r\n";
#endif
                }
                else
                {
                    if (data.product_id == 0xBB)
                    {
                        data.debug += "Vitali 2048HE\r\n";
                        data.debug += "CB : " + (uint.Parse(_common.ReadRectifierVariable("CB", "IU"))).ToString("X4") + "\r\n";
                    }

                    // Load status of Alarms

                    string alarm_status = _common.ReadRectifierVariable("A#", "IU");
                    if (alarm_status != null)
                        data.alarm_status = uint.Parse(alarm_status);
                    else
                        data.alarm_status = 0;

                }
            }
            catch (System.Threading.ThreadInterruptedException te)
            {
                throw te;
            }
            catch 
            {
                data.debug += "EX3\r\n";
            }
            return data;
        }

        private void RectifierScan()
        {
            ExtendedRectifierData data = null;
            try
            {
                while (true)
                {
                    try
                    {
                        data = null;
                        data = GetPowerDeviceDetails();
                    }
                    catch (System.Threading.ThreadInterruptedException te)
                    {
                        throw te;
                    }
                    catch 
                    {
                        // Ignore comms exceptions.
                        continue;
                    }
                    if (data == null)
                        Thread.Sleep(500);
                    else
                    {
                        try
                        {
                            BeginInvoke(m_DelegateRectifierScanCycleDone, new object[] { data });
                        }
                        catch (System.InvalidOperationException)
                        {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                }
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                // Thread gets interrupted when scanning is stopped.
            }
            try
            {
                BeginInvoke(m_DelegateRectifierScanThreadEnd);
            }
            catch
            {
            }
        }

        public delegate void DelegateRectifierScanCycleDone(ExtendedRectifierData data);

        private void RectifierScanCycleDone(ExtendedRectifierData data)
        {
            if(ignoreScan >0)
            {
                ignoreScan--;
                return;
            }
            // Possibility of the system being not able to keep up with the UI
            // and invoke commands are being queued up. Testing shows that we
            // don't want to run any commands after a cancellation request.
            try
            {
                if (_common._mainapp.OfflineState)
                {
                    StopScanning();
                    _common.ShowStatusMessage("OfflineScanningModeError");
                }
                UpdateData(data);
                UpdateAlarmLabels(data.product_id);
                UpdateAlarms(data.product_id, data.alarm_status);
                _common._mainapp.SetScanningIndicatorState(1, 4);
 
            }
            catch (System.FormatException) { }
        }

        public delegate void DelegateRectifierScanThreadEnd();
        public DelegateRectifierScanCycleDone m_DelegateRectifierScanCycleDone;
        public DelegateRectifierScanThreadEnd m_DelegateRectifierScanThreadEnd;

        private void RectifierScanThreadEnd()
        {
            buttonStartScanning.Text = _common.getTranslation("buttonStartScanning");
            _common._mainapp.SetScanningIndicatorState(0, 4);
        }

        private void contextMenuStrip1_Click(object sender, EventArgs e)
        {
            ExtendedRectifierData data = null;
            try
            {
                data = GetPowerDeviceDetails();
            }
            catch { return; }
               
            if (data == null) return;
            UpdateData(data);
            UpdateAlarmLabels(data.product_id);
            UpdateAlarms(data.product_id, data.alarm_status);
        }


        public Panel[] AlarmPanels =
        new Panel[32];

        public Label[] AlarmLabels =
        new Label[32];

        private void contextMenuStrip2_Click(object sender, EventArgs e)
        {
            ExtendedRectifierData data = null;
            try
            {
                data = GetPowerDeviceDetails();
            }
            catch { return; }
               
            if (data == null) return;
            UpdateData(data);
            UpdateAlarmLabels(data.product_id);
            UpdateAlarms(data.product_id, data.alarm_status);
        }

        private void buttonSelectRect_Click(object sender, EventArgs e)
        {


            if (nav != null) 
            {
                nav.Close();
            }
            nav = new RectNavigator(_common, 0);

            Rectangle r = new Rectangle(textBoxRectifierAddress.Left, textBoxRectifierAddress.Bottom, 0, 0);
            r = this.RectangleToScreen(r);
            nav.Left = r.Left;
            nav.Top = r.Top;
            nav.Show();
        }

        private void groupBoxRectifierStatus_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }



        private void buttonStartScanning_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == 'a' || e.KeyChar == 'A')
            {
                label_v_addr_volts.Visible = !label_v_addr_volts.Visible;
                label_h_addr_volts.Visible = !label_h_addr_volts.Visible;
                textBox_v_addr_volts.Visible = !textBox_v_addr_volts.Visible;
                textBox_h_addr_volts.Visible = !textBox_h_addr_volts.Visible;
            }

        }

        private void textBoxRectSV_DoubleClick(object sender, EventArgs e)
        {
            label_v_addr_volts.Visible = !label_v_addr_volts.Visible;
            label_h_addr_volts.Visible = !label_h_addr_volts.Visible;
            textBox_v_addr_volts.Visible = !textBox_v_addr_volts.Visible;
            textBox_h_addr_volts.Visible = !textBox_h_addr_volts.Visible;

            label_v_addr_volts_unit.Visible = !label_v_addr_volts_unit.Visible;
            label_h_addr_volts_unit.Visible = !label_h_addr_volts_unit.Visible;


            textBox_debug.Visible = !textBox_debug.Visible;
            label_debug.Visible = !label_debug.Visible;

        }

        private void labelSV_DoubleClick(object sender, EventArgs e)
        {
            label_v_addr_volts.Visible = !label_v_addr_volts.Visible;
            label_h_addr_volts.Visible = !label_h_addr_volts.Visible;
            textBox_v_addr_volts.Visible = !textBox_v_addr_volts.Visible;
            textBox_h_addr_volts.Visible = !textBox_h_addr_volts.Visible;

            label_v_addr_volts_unit.Visible = !label_v_addr_volts_unit.Visible;
            label_h_addr_volts_unit.Visible = !label_h_addr_volts_unit.Visible;

            textBox_debug.Visible = !textBox_debug.Visible;
            label_debug.Visible = !label_debug.Visible;
        }

    }
}
