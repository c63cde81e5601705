/*
 * Lets the user pick the serial port for the shared monitor link, find it by scanning, and
 * optionally dial out through a modem on that port. The constructors store the shared Common
 * object and layout entry, then SetUp places the control and RefreshAll fills it from the saved
 * settings. A scan probes each port name from portList with a Tester3x and, on the first answer,
 * selects it in the combo box, whose handler replaces the monitor connection. Connect and
 * Disconnect then talk to the modem on _common._monitor.port with text commands, and the
 * keep-alive flag they set or clear decides whether the timer polls the device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLEVO_ConfigReader;
using System.IO.Ports;
using Norsarix.DeviceAccess;
using AlteLio.Properties;


namespace AlteLio.CustomControls
{
    public partial class RENVELINSerialInterface : UserControl
    {
        /// <summary>
        /// Shared application object; it holds the monitor link, the main window, the display texts
        /// and the status output that every handler here uses.
        /// </summary>
        Common _common;
        LORLEVO_ConfigReader.ControlList _control;
        /// <summary>
        /// Set only after a modem connection succeeds and cleared when Disconnect starts;
        /// timer1_Tick reads it to decide whether to send anything.
        /// </summary>
        bool send_keep_alive_message = false;

        /// <summary>
        /// Used by the designer. It skips SetUp, so _common and _control stay null and the port
        /// list is not filled.
        /// </summary>
        public RENVELINSerialInterface()
        {
            InitializeComponent();
        }
        /// <summary>
        /// _common and _control are set before SetUp, because SetUp reads the position from
        /// _control and RefreshAll reports failures through _common. Translation runs last so it
        /// covers every child control.
        /// </summary>
        public RENVELINSerialInterface(Common common, GroupBox gb, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            // SetUp subscribes to a static event, so each call to it adds one more subscription.
            SetUp();
            gb.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
        }
        public RENVELINSerialInterface(Common common, Form frm, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            frm.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
        }
        public RENVELINSerialInterface(Common common, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            pnl.Controls.Add(this);
            _common.TranslateComponents(this.Controls);
        }
        public RENVELINSerialInterface(Common common, LORLEVO_ConfigReader.ControlList cont)
        {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            _common.TranslateComponents(this.Controls);
        }
        /// <summary>
        /// Places the control from the layout entry, loads the saved state, and keeps the port list
        /// current by refreshing it on each USB device change.
        /// </summary>
        public void SetUp()
        {
            this.Left = _control.X;
            this.Top = _control.Y;
            RefreshAll();
            Common.USBDeviceChangeEvent += new Common.USBDeviceChangeHandler(GetSerialPortNames);
        }
        /// <summary>
        /// The port list is filled first so the saved port name can be shown in the combo box. Any
        /// exception in these steps is reported as one failure message.
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                GetSerialPortNames();
                checkBoxUseModem.Checked = Settings.Default.UseModemState;
                // Called directly so the saved modem checkbox state is applied to the controls at
                // load even when Checked did not change. Its EventArgs is never read, so null is
                // passed.
                checkBoxUseModem_CheckedChanged(this, null);
                // Setting Text raises TextChanged when the value differs, which writes the same
                // value back to the settings and saves them.
                textBoxSPI2.Text = Settings.Default.ModemPhoneNumber;
                textBoxSPI3.Text = Settings.Default.ModemInitString;
            }
            catch { _common.ShowMessage("Page Refresh - Failed"); }
        }
        /// <summary>
        /// Enables the phone number, init string, connect and disconnect controls only while the
        /// modem box is checked. The state is saved on each change, so it survives a restart.
        /// </summary>
        void checkBoxUseModem_CheckedChanged(object sender, EventArgs e)
        {
            textBoxSPI2.Enabled = checkBoxUseModem.Checked;
            textBoxSPI3.Enabled = checkBoxUseModem.Checked;
            buttonConnect.Enabled = checkBoxUseModem.Checked;
            buttondisconnect.Enabled = checkBoxUseModem.Checked;
            labelSPI2.Enabled = checkBoxUseModem.Checked;
            labelSPI3.Enabled = checkBoxUseModem.Checked;
            Settings.Default.UseModemState = checkBoxUseModem.Checked;                                  
            Settings.Default.Save();
        }

        /// <summary>
        /// Saves on each edit, so the stored phone number always matches the box.
        /// </summary>
        private void textBoxSPI2_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ModemPhoneNumber = textBoxSPI2.Text;
            Settings.Default.Save();
        }

        private void textBoxSPI3_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ModemInitString = textBoxSPI3.Text;
            Settings.Default.Save();
        }

        /// <summary>
        /// Runs the scan on the UI thread, with Application.DoEvents keeping the progress window
        /// painted. Other scanning is stopped and given a second to end before any port is probed,
        /// and the main window is disabled while the scan runs.
        /// </summary>
        private void buttonSMSetupScan_Click(object sender, EventArgs e)
        {
            if (Form.ActiveForm != null)
                Form.ActiveForm.Activate();
            ScanningPort scanningPort = new ScanningPort(_common._mainapp);
            _common.StopAllScanning();
            System.Threading.Thread.Sleep(1000);
            scanningPort.Show();
            _common._mainapp.Enabled = false;
            string response = "";
            
                // The monitor's own port is closed first so the scan can open the same COM port
                // without an access conflict. A UDP or HTTP link has no port.
                if (_common._monitor.port != null)
                    _common._monitor.port.Close();
                Application.DoEvents();
                // UpdateScroll returning false ends the scan at once.
                if (!scanningPort.UpdateScroll(0, "Initializing Scanner")) { return; }
                // Progress is the index times ten, so the fourth port, index 3, is shown at 30.
                for (int i = 0; i < portList.Length; i++)
                {
                    try
                    {
                        // A fresh port is built for each candidate, and the one-second read
                        // timeout limits how long a silent port can hold the scan.
                        _serialport = new SerialPort(portList[i], Common.Baudrate, System.IO.Ports.Parity.None, 8, StopBits.One);
                        _serialport.ReadTimeout = 1000;
                        _serialport.WriteTimeout = 100;
                        Application.DoEvents();
                        if (!scanningPort.UpdateScroll((i * 10), "Scanning Port " + portList[i])) { return; }
                        Tester3x tester = new Tester3x(_serialport, _common._mainapp);
                        // A non-empty reply to this read marks the port as the one the device
                        // answers on.
                        response = tester.ReadVariable("SV", null, (char)0x01);
                        if (_serialport.IsOpen)
                        { _serialport.Close(); }
                    }
                    catch
                    {
                        _common._mainapp.Enabled = true;
                        MessageBox.Show(_common._config.getDisplayText("MonitorPortOpenFail") + portList[i]);
                        // Any exception while probing a port shows the failure for that port and
                        // ends the whole scan, which then falls through to the not-found messages.
                        break;
                    }
                    if (response != null && response != "")
                    {
                        _common.ShowMessage(_common._config.getDisplayText("MonitorFound") + portList[i]);
                        // Index i is valid in the combo box because its items were added from this
                        // same portList array.
                        this.comboBoxPort1.SelectedIndex = i;                        
                        // Called directly because SelectedIndexChanged does not fire when the
                        // found port was already selected, and the monitor connection must still
                        // be rebuilt.
                        this.comboBoxPort1_SelectedIndexChanged(sender, e);
                        _common._mainapp.Enabled = true;
                        scanningPort.Close();
                       
                        return;
                    }
                }
            
            _common._mainapp.Enabled = true;
            _common.ShowMessage(_common._config.getDisplayText("MonitorScanNotFound"));
            scanningPort.Close();
            this.Update();
            MessageBox.Show(_common._config.getDisplayText("MonitorScanNotFound"));
            this.Enabled = true;
        }

        private void comboBoxPort1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is stored before the comparison below, which reads it back from the
            // settings.
            Settings.Default.MonitorPort = comboBoxPort1.Text;
            // The monitor is only rebuilt when the port name really changes, so reselecting the
            // same port keeps the existing connection. A link that is not serial is replaced.
            if (_common._monitor.port == null || Settings.Default.MonitorPort != _common._monitor.port.PortName)
            {
                // These are the same 19200 8N1 settings that the scan uses, so a port found by the
                // scan is reopened the same way. The old link is disconnected (its port closed).
                _common.SetNewMonitorConnection(new Tester3x(new SerialPort(Settings.Default.MonitorPort,
                    Common.Baudrate, System.IO.Ports.Parity.None, 8, StopBits.One), _common._mainapp));
            }
            Settings.Default.Save();
        }
        /// <summary>
        /// Reads one line byte by byte until CR or LF. Terminators before any text are skipped, so
        /// for the bytes CR LF O K CR LF the result is "OK", and the trailing LF is skipped by the
        /// next call. Any exception, including a read timeout, returns null, which the callers
        /// treat as end of reply.
        /// </summary>
        private String GetNextStringFromPortHelper(SerialPort port)
        {
            String line = "";
            char aChar;
            try
            {
                while (true)
                {
                    aChar = (char)port.ReadByte();
                    if ((aChar == '\r') || (aChar == '\n'))
                    {
                        if (line.Length == 0)
                            continue;
                        else
                            break;
                    }
                    else
                        line += aChar;
                }
            }
            catch
            {
                line = null;
            }
            return line;
        }

        /// <summary>
        /// Works on the monitor's current serial port in two stages: send the init string and wait
        /// for OK, then send ATD plus the phone number and wait for CONNECT. Each failure closes
        /// the port and returns, and only full success starts the keep-alive.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            string name;
            Byte[] write_array = new byte [30];
            Char[] temp_char_array = new char [30];
            bool linefound;
            int i;
            short len;

            _common.ShowStatusMessage("ModemInit", 0);
            this.Update();
            try
            {
                linefound = false;
                System.Threading.Thread.Sleep(500);
                // Each line read waits up to five seconds for the modem's reply to the init
                // string.
                _common._monitor.port.ReadTimeout = 5000;
                _common._monitor.port.WriteTimeout = 100;
                _common._monitor.port.BaudRate = Common.Baudrate;
                _common._monitor.port.Parity = Parity.None;
                _common._monitor.port.StopBits = StopBits.One;
                _common._monitor.port.Handshake = Handshake.RequestToSend;
                
                if (_common._monitor.port.IsOpen == false)
                {
                    _common._monitor.port.Open();
                    if (_common._monitor.port.IsOpen == false)
                    {
                        _common.ShowStatusMessage("Can not open serial port",0);
                        return;
                    }                   
                }
                System.Threading.Thread.Sleep(100);
                // Stale bytes are dropped so an old reply cannot be taken as the answer to this
                // command.
                _common._monitor.port.DiscardInBuffer();
                _common._monitor.port.DiscardOutBuffer();
                name = textBoxSPI3.Text;   
                name = name.ToUpper();
                // The 30-byte buffer keeps two bytes for CR LF, so at most 28 characters pass; the
                // default eight-character init string is written as 10 bytes.
                len = (short) name.Length;
                if (len > 28)
                {
                    _common.ShowStatusMessage("ModemInit failed. Init string length must be less than 28", 0);
                    _common._monitor.port.Close();
                    return;
                }
                temp_char_array = name.ToCharArray();
                for (i = 0;i<len;i++)
                    write_array[i] = System.Convert.ToByte(temp_char_array[i]);
                // The post-increments leave len as the number of bytes to write, text plus CR LF.
                write_array[len++] = 0x0d;
                write_array[len++] = 0x0a;
                _common._monitor.port.Write(write_array, 0, len);                
                bool loop = true;
                // Lines are read until one contains OK or a read returns null. Echoed or other
                // lines are skipped, and only a timeout ends the wait without OK.
                while (loop)
                {
                    name = GetNextStringFromPortHelper(_common._monitor.port);
                    if (name == null) { break; }
                    name = name.ToUpper();
                    if (name.Contains("OK"))
                    {
                        linefound = true;
                        break;
                    }
                }
                if (linefound == false)
                {
                    _common.ShowStatusMessage("ModemInit failed",0);
                    _common._monitor.port.Close();
                    return;
                }
                linefound = false;   
                _common.ShowStatusMessage("dialing...", 0);
                this.Update();
                System.Threading.Thread.Sleep(100);
                _common._monitor.port.DiscardInBuffer();
                _common._monitor.port.DiscardOutBuffer();
                // Dialing waits up to 30 seconds for each reply line, since connecting takes much
                // longer than a plain command.
                _common._monitor.port.ReadTimeout = 30000;
                name = "ATD" + textBoxSPI2.Text;                               
                name = name.ToUpper();
                // The ATD prefix uses three of the 28 characters, so a 10-digit number gives 13
                // characters and 15 bytes with CR LF.
                len = (short ) name.Length;
                if (len > 28)
                {
                    _common.ShowStatusMessage("ModemInit failed. dialing number length must be less than 28",0);
                    _common._monitor.port.Close();
                    return;
                }
                temp_char_array = name.ToCharArray();
                for (i = 0; i < len; i++)
                    write_array[i] = System.Convert.ToByte(temp_char_array[i]);
                write_array[len++] = 0x0D;
                write_array[len++] = 0x0a;
                _common._monitor.port.Write(write_array, 0, len);
                loop = true;
                while (loop)
                {
                    name = GetNextStringFromPortHelper(_common._monitor.port);
                    if (name == null) { break; }
                    name = name.ToUpper();
                    if (name.Contains("CONNECT"))
                    {
                        linefound = true;
                        break;
                    }
                }
                if (linefound == false)
                {
                    _common.ShowStatusMessage("Modem could not dial number " + textBoxSPI2.Text ,0);
                    _common._monitor.port.Close();
                    return;
                }
                _common.ShowStatusMessage("Modem communication established successfully ", 0);
            }
            catch
            {
                // Any exception in either stage re-enables the main window, closes the port and
                // shows the port failure text.
                _common._mainapp.Enabled = true;
                _common._monitor.port.Close();
                MessageBox.Show(_common._config.getDisplayText("MonitorPortOpenFail"));
                return;
            }
            this.Update();
            // Keep-alive starts only after CONNECT, since every failure path returns before here.
            send_keep_alive_message = true;
            timer1.Start();
            // After connecting, normal reads wait two seconds.
            _common._monitor.port.ReadTimeout = 2000;
            _common._mainapp.OfflineState = false;
            
        }
        /// <summary>
        /// Port names from the last refresh; the scan loops over this array and relies on it
        /// matching the combo box items.
        /// </summary>
        string[] portList;
        /// <summary>
        /// Port of the candidate being probed by the scan.
        /// </summary>
        SerialPort _serialport;
        /// <summary>
        /// Also runs on USB device changes, so the list follows plugged and removed adapters while
        /// the saved port name is shown again.
        /// </summary>
        private void GetSerialPortNames()
        {
            comboBoxPort1.Items.Clear();
            portList = SerialPort.GetPortNames();
            comboBoxPort1.Items.AddRange(portList);
            comboBoxPort1.Text = Settings.Default.MonitorPort;
        }

        /// <summary>
        /// Switches the modem back to command mode, hangs up and closes the port. The keep-alive is
        /// stopped first so timer ticks send nothing during the hang-up; the timer itself keeps
        /// running.
        /// </summary>
        private void buttondisconnect_Click(object sender, EventArgs e)
        {
            string name;
            Byte[] write_array = new byte[30];
            Char[] temp_char_array = new char[30];
            bool linefound;
            short len;
            _common.ShowStatusMessage("Reverting to AT command...", 0);
            this.Update();
            send_keep_alive_message = false;
            _common._monitor.port.BaudRate = Common.Baudrate;
            _common._monitor.port.Handshake = Handshake.RequestToSend;
            try
            {
                if (_common._monitor.port.IsOpen  == false)
                {
                    _common._monitor.port.Open();
                }
                // If the port still is not open, nothing is sent and no state changes.
                if (_common._monitor.port.IsOpen == false)
                {
                    return;                   
                }
               
                _common._monitor.port.DiscardInBuffer();
                _common._monitor.port.DiscardOutBuffer();
                _common._monitor.port.ReadTimeout = 5000;
                _common._monitor.port.WriteTimeout = 100;
                write_array[0] = 0x2b;//"+++";
                write_array[1] = 0x2b;
                write_array[2] = 0x2b;
                len = 3;                
                _common._monitor.port.Write(write_array, 0, len);
                linefound = false;   
                _common.ShowStatusMessage("Handing up...", 0);
                this.Update();
                // The pause after the escape bytes gives the modem time to leave data mode before
                // the hang-up command is sent.
                System.Threading.Thread.Sleep(3000);                
                _common._monitor.port.ReadTimeout = 3000;
                write_array[0] = 0x41;// "ATH0\r\n";
                write_array[1] = 0x54;
                write_array[2] = 0x48;
                write_array[3] = 0x30;
                len = 4;
                
                write_array[len++] = 0x0d;
                write_array[len++] = 0x0a;
                _common._monitor.port.Write(write_array, 0, len);
                bool loop = true;
                while (loop)
                {
                    name = GetNextStringFromPortHelper(_common._monitor.port);
                    if (name == null) { break; }
                    name = name.ToUpper();
                    if (name.Contains("OK"))
                    {
                        linefound = true;
                        break;
                    }
                }
                // Without an OK the port is closed and the method returns without setting
                // OfflineState.
                if (linefound == false)
                {
                    _common.ShowStatusMessage("Modem could not hang up ");
                    _common._monitor.port.Close();
                    return;
                }
                _common.ShowStatusMessage("Modem communication closed successfully ",0);
            }
            catch
            {
                _common._mainapp.Enabled = true;
                _common._monitor.port.Close();                
                MessageBox.Show(_common._config.getDisplayText("MonitorPortOpenFail"));
            }
            // Reached after the hang-up succeeds or after an exception; both mark the app offline
            // and close the port.
            this.Update();
            _common._mainapp.OfflineState = true;
            _common._monitor.port.Close();
            
        }

        /// <summary>
        /// Fires every 4500 ms, the interval set on timer1, and polls the device only while a modem
        /// connection is up.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            char emptyChar = (char)(0x04);
                        
            if (send_keep_alive_message)
            {
                _common.ReadSoftwareVersion(emptyChar);               
            }
        }

    }
    
}
