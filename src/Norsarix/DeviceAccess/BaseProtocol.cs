using System;
using System.Diagnostics;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AlteLio;

namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// Base for a device link. It routes each read and write either to the device or to the offline
    /// XML copy, and keeps that copy in step with values that were read or written successfully.
    /// </summary>
    public abstract class BaseProtocol
    {
        /// <summary>
        /// The raw transaction hooks allow the parameter, type
        /// and data fields to be modified in the call to RawTransaction.
        /// </summary>
        public delegate void HookDelegate(string param, string ext, ref string value, char addr);
        /// <summary>
        /// Hooks see and return the value as a hex string. It is decoded back to raw characters
        /// before it is used, so a hook must hand back an even-length string of valid hex digits.
        /// </summary>
        public HookDelegate write_hook = null;
        public HookDelegate read_hook = null;

        public const char addr_broadcast = (char)0;
        public const char addr_main_micro = (char)1;
        public const char addr_usb_micro = (char)2;
        public const char addr_display_micro = (char)3;
        public const char addr_network_micro = (char)4;

        public const string factoryPasswordParameter = "PF";
        public const string factory_password = "<FACTORY_PASSWORD>";

        public const char data_type_read_var = (char)0x01;
        public const char data_type_write_var = (char)0x03;
        public const char data_type_bootloader_data = (char)0xE0;
        public const char data_type_bootloader_start = (char)0xE1;
        public const char data_type_bootloader_end = (char)0xE2;
        public const char data_type_bootloader_erase = (char)0xE3;
        public const char data_type_write_failed = (char)0x04;
        public const char data_type_read_failed = (char)0x03;

        private int readTimeout = 1500;
        protected const char frame_flags_incomplete_pkt = (char)0x40;
        protected const char frame_flags_response = (char)0x20;
        protected const char frame_flags_error = (char)0x10;
        protected const char frame_flags = (char)0x00;
        private const int timeBetweenPackets = 0;

        public MainApp _mainapp;

        /// <summary>
        /// If reading/writing fails, offline (XML config) values are used.
        /// </summary>
        public bool offline;

        public offline_xml_access _offline_monitor;

        /// <summary>
        /// The serial port of a serial link; null for the other links.
        /// </summary>
        public SerialPort port;

        private Semaphore packetSemaphore;
        private DateTime lastPacketTimestamp;

        /// <summary>
        /// This is the number of ms to wait for a response from a query.
        /// </summary>
        public int ReadTimeout
        {
            get
            {
                return readTimeout;
            }
            set
            {
                SetReadTimeout(value);
            }
        }

        /// <summary>
        /// ReadTimeout powered by function with return type and argument.
        /// </summary>
        /// <param name="t">Timeout (milliseconds)</param>
        /// <returns>Timeout which has been overridden</returns>
        public virtual int SetReadTimeout(int t)
        {
            // The previous value is returned so a caller can set a longer timeout for one
            // operation and restore the old one afterwards.
            int t1 = readTimeout;
            readTimeout = t;
            return t1;
        }

        /// <summary>
        /// BaseProtocol constructor
        /// </summary>
        public BaseProtocol(MainApp Parent)
        {
            Debug.WriteLine("BaseProtocol(MainApp)");
            _mainapp = Parent;

            offline = false;
            _offline_monitor = new offline_xml_access(Parent);

            // Initial and maximum count of 1, so at most one holder at a time.
            packetSemaphore = new Semaphore(1, 1);
            lastPacketTimestamp = DateTime.Now;
        }

        /// <summary>
        /// Refreshes available ports. This should be overloaded.
        /// </summary>
        public abstract void RefreshPort();

        /// <summary>
        /// Disconnects device. This should be overloaded.
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// Gets port name. This should be overloaded.
        /// </summary>
        public abstract string GetPortName();

        /// <summary>
        /// Sends a request to the device and waits for its reply. This should be overloaded.
        /// </summary>
        /// <param name="param">Parameter name</param>
        /// <param name="type">Data type of the request</param>
        /// <param name="data">Request data</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        public abstract ReturnType RawTransaction(string param, char type, string data, char dest_addr);

        /// <summary>
        /// Loads settings from XML file.
        /// </summary>
        public void LoadXMLFile(string filename)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(filename);

                //Clear existing settings
                _offline_monitor.ClearAllSettings();

                //Import new data
                _offline_monitor.Data = doc;
            }
            catch (XmlException ex)
            {
                Debug.WriteLine("Error parsing xml: " + ex.ToString());

                MessageBox.Show(ex.Message, "Error in SM3X configuration file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves settings into XML file.
        /// </summary>
        public void SaveXMLFile(string filename)
        {
            _offline_monitor.Data.Save(filename);
        }

        /// <summary>
        /// Uses a busy waiting technique to delay for the specified number of milliseconds.
        /// </summary>
        public void BlockingDelay(int ms)
        {
            // This spins and keeps the calling thread busy for the whole delay. On the UI thread,
            // the form does not respond until it returns.
            DateTime start = DateTime.Now;

            while (true)
            {
                if ((DateTime.Now - start).TotalMilliseconds >= ms) return;
            }
        }

        /// <summary>
        /// Raise exception.
        /// </summary>
        /// <param name="code">Type of exception</param>
        /// <param name="param">Parameter name</param>
        protected void RaiseException(ReturnCode code, string param)
        {
            StackTrace stackTrace = new StackTrace();
            // A two-character name is shown as its first character followed by the hex of its
            // second. For example, 'R' followed by (char)0x05 becomes "R05", so a non-printable
            // suffix stays readable.
            if (param != null && param.Length == 2)
                param = param[0] + String.Format("{0:X2}", (int)param[1]);

            switch (code)
            {
                case ReturnCode.variable_not_present:
                    Debug.WriteLine("Variable Not Present " + param);
                    throw new VariableNotPresentException(param);

                case ReturnCode.operation_not_supported:
                    Debug.WriteLine("Operation not supported " + param);
                    throw new OperationNotSupportedException(param);

                case ReturnCode.read_failed:
                    throw new ReadFailedException(param);

                case ReturnCode.write_failed:
                    Debug.WriteLine("Write Failed " + param);
                    throw new WriteFailedException(param);

                case ReturnCode.access_denied:
                    Debug.WriteLine("Access Denied " + param);
                    throw new AccessDeniedException(param);

                case ReturnCode.end_of_log:
                    throw new EndOfLogException(param);

                case ReturnCode.timeout:
                    throw new TimeoutException(param);

                case ReturnCode.port_error:
                    throw new PortErrorException(param);

                // Success is the only code that returns normally. Any code not listed becomes a
                // generic DeviceAccessException.
                case ReturnCode.success:
                    break; //No exception as command succeeded
                default:
                    throw new DeviceAccessException(code, param);
            }
            return;
        }

        /// <summary>
        /// One transaction at a time, spaced by timeBetweenPackets: the scanning threads and the
        /// user interface share the link.
        /// </summary>
        private ReturnType LockedTransaction(string param, char type, string data, char dest_addr)
        {
            packetSemaphore.WaitOne();
            try
            {
                int wait = timeBetweenPackets - (int)(DateTime.Now - lastPacketTimestamp).TotalMilliseconds;
                if (wait > 0)
                    Thread.Sleep(wait);
                return RawTransaction(param, type, data, dest_addr);
            }
            finally
            {
                lastPacketTimestamp = DateTime.Now;
                packetSemaphore.Release();
            }
        }

        /// <summary>
        /// Low-level raw read variable.
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        private string lowlevel_ReadVariable_Raw(string parameterName, string parameterNameExtension, char dest_addr)
        {
            if (_mainapp != null && _mainapp.saveRestoreSettingsDialog != null)
            {
                _mainapp.saveRestoreSettingsDialog.SettingReadingStart(parameterName, HexEncode(parameterNameExtension), dest_addr);
            }

            // The extension is sent in raw form here. The hex form is used only for the progress
            // dialog and the hook.
            ReturnType returnVal = LockedTransaction(parameterName, data_type_read_var, parameterNameExtension, dest_addr);

            // A missing reply reports failure to the dialog and returns null. Nothing is cached in
            // that case.
            if (returnVal == null || returnVal.Data == null)
            {
                if (_mainapp != null && _mainapp.saveRestoreSettingsDialog != null)
                    _mainapp.saveRestoreSettingsDialog.SettingReadingFailure();
                return null;
            }

            if (read_hook != null)
            {
                // The hook gets the reply as hex but the extension in raw form. Its edited hex is
                // decoded back into the reply data.
                var data = HexEncode(returnVal.Data);
                read_hook(parameterName, parameterNameExtension, ref data, dest_addr);
                returnVal.Data = HexDecode(data);
            }

            if (_mainapp != null && _mainapp.saveRestoreSettingsDialog != null)
                _mainapp.saveRestoreSettingsDialog.SettingReadingSuccess();

            return returnVal.Data;
        }

        /// <summary>
        /// Low-level raw write variable.
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="parameterValue">Parameter value</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        private bool lowlevel_WriteVariable_Raw(string parameterName, string parameterNameExtension, string parameterValue, char dest_addr)
        {
            /* Check authorisation level, and prompt for login if necessary */
            if (_mainapp != null && !_mainapp.security.Authorised("Customer", parameterName))
            {
                // The write is dropped, with false returned, if the login is cancelled or fails.
                // This check comes before the hook and the transaction, so nothing reaches the
                // device.
                if (!_mainapp.LoginPrompt())
                    return false;
            }

            if (write_hook != null)
            {
                var data = HexEncode(parameterValue);
                write_hook(parameterName, parameterNameExtension, ref data, dest_addr);
                parameterValue = HexDecode(data);
            }

            // The write payload is the extension immediately followed by the value, both in raw
            // form.
            ReturnType returnVal = LockedTransaction(parameterName, data_type_write_var, parameterNameExtension + parameterValue, dest_addr);

            if (returnVal == null || returnVal.Data == null)
                return false;

            return true;
        }

        /// <summary>
        /// Raw read variable.
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        public string ReadVariable_Raw(string parameterName, string parameterNameExtension, char dest_addr)
        {
            if (offline)
            {
                return _offline_monitor.ReadVariable_Raw(parameterName, parameterNameExtension, dest_addr);
            }
            else
            {
                string response = lowlevel_ReadVariable_Raw(parameterName, parameterNameExtension, dest_addr);
                // Only a successful read refreshes the offline copy, so it always holds the last
                // good value.
                if (response != null)
                    _offline_monitor.WriteVariable_Raw(parameterName, parameterNameExtension, response, dest_addr);
                return response;
            }
        }

        /// <summary>
        /// Read variable.
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        public string ReadVariable(string parameterName, string parameterNameExtension = null, char dest_addr = addr_main_micro)
        {
            if (offline)
            {
                return _offline_monitor.ReadVariable(parameterName, parameterNameExtension, dest_addr);
            }
            else
            {
                // The hex-encoded extension is decoded before it is sent, and the raw reply is
                // re-encoded. HexEncode passes null through, so a failed read still returns null.
                string response = HexEncode(lowlevel_ReadVariable_Raw(parameterName, HexDecode(parameterNameExtension), dest_addr));
                if (response != null)
                    _offline_monitor.WriteVariable(parameterName, parameterNameExtension, response, dest_addr);
                return response;
            }
        }

        /// <summary>
        /// Reads several variables, one single read each, in the order given.
        /// </summary>
        /// <param name="parameterNames">Parameter names</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Hex values, null where there was no reply</returns>
        public string[] ReadVariableMulti(string[] parameterNames, char dest_addr = addr_main_micro)
        {
            string[] values = new string[parameterNames.Length];
            for (int i = 0; i < parameterNames.Length; i++)
                values[i] = ReadVariable(parameterNames[i], null, dest_addr);
            return values;
        }

        /// <summary>
        /// Raw write variable
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="parameterValue">Parameter value</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        public bool WriteVariable_Raw(string parameterName, string parameterNameExtension, string parameterValue, char dest_addr)
        {
            if (!offline)
            {
                bool response = lowlevel_WriteVariable_Raw(parameterName, parameterNameExtension, parameterValue, dest_addr);
                // The offline copy is updated only after the device accepts the write. A failed
                // write leaves the stored value unchanged.
                if (response)
                    _offline_monitor.WriteVariable_Raw(parameterName, parameterNameExtension, parameterValue, dest_addr);
                return response;
            }
            else
            {
                return _offline_monitor.WriteVariable_Raw(parameterName, parameterNameExtension, parameterValue, dest_addr);
            }
        }

        /// <summary>
        /// Write variable.
        /// </summary>
        /// <param name="parameterName">Parameter name</param>
        /// <param name="parameterNameExtension">Parameter name extension</param>
        /// <param name="parameterValue">Parameter value</param>
        /// <param name="dest_addr">Destination address</param>
        /// <returns>Device reply</returns>
        public bool WriteVariable(string parameterName, string parameterNameExtension, string parameterValue, char dest_addr)
        {
            if (!offline)
            {
                bool response = lowlevel_WriteVariable_Raw(parameterName, HexDecode(parameterNameExtension), HexDecode(parameterValue), dest_addr);
                if (response)
                    _offline_monitor.WriteVariable(parameterName, parameterNameExtension, parameterValue, dest_addr);
                return response;
            }
            else
            {
                return _offline_monitor.WriteVariable(parameterName, parameterNameExtension, parameterValue, dest_addr);
            }
        }

        /// <summary>
        /// Gets device ready to accept a bootload image.
        /// </summary>
        /// <param name="address">Address of device to be updated</param>
        /// <returns>Device reply</returns>
        public string ReadBootloaderStartInfo(char address)
        {
            // Returns null when there is no reply at all. A reply with null data is passed on as
            // null too.
            ReturnType returnVal = RawTransaction("", data_type_bootloader_start, "", address);
            if (returnVal != null) return returnVal.Data;
            else return null;
        }

        /// <summary>
        /// Reboot application program on device.
        /// </summary>
        /// <param name="address">Address of device to be restarted</param>
        public void BootloaderEnd(char address)
        {
            RawTransaction("", data_type_bootloader_end, "", address);
        }

        /// <summary>
        /// Writes bootload image.
        /// </summary>
        /// <param name="data">Bootload image to be written</param>
        /// <param name="address">Address of device</param>
        /// <returns>Success/Failure of operation</returns>
        public bool BootloaderWrite(string data, char address)
        {
            ReturnType returnVal = RawTransaction("", data_type_bootloader_data, data, address);
            // Success means any reply with data. Its content is not inspected here.
            // BootloaderWrite_2 returns the whole reply for callers that need to look at it.
            if (returnVal == null || returnVal.Data == null) return false;
            else return true;
        }

        /// <summary>
        /// Writes bootload image.
        /// </summary>
        /// <param name="data">Bootload image to be written</param>
        /// <param name="address">Address of device</param>
        /// <returns>Device reply</returns>
        public ReturnType BootloaderWrite_2(string data, char address)
        {
            return RawTransaction("", data_type_bootloader_data, data, address);
        }

        /// <summary>
        /// Resets Flash on device to be updated.
        /// </summary>
        /// <param name="address">Address of device to be updated</param>
        /// <returns>Device reply</returns>
        public string BootloaderErase(char address)
        {
            ReturnType returnVal = RawTransaction("", data_type_bootloader_erase, "", address);
            if (returnVal != null) return returnVal.Data;
            else return null;
        }

        /// <summary>
        /// Converts hex number to integer.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Integer</returns>
        public static int ToInteger(string value)
        {
            // Values are read as 16-bit two's complement. "FFFF" gives 65535, then 65535 - 65536 =
            // -1. The placeholder "----" also gives -1, and text that is not hex gives 0.
            if (value == null || value == "----")
                return -1;

            try
            {
                int IntValue = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                if (IntValue >= 32768) IntValue = IntValue - 65536;
                return IntValue;
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts hex number to integer.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Unsigned integer</returns>
        public static uint ToUint(string value)
        {
            // Here "----", null and non-hex text all give 0, and there is no sign folding.
            if (value == null || value == "----")
                return 0;

            try
            {
                uint IntValue = uint.Parse(value, System.Globalization.NumberStyles.HexNumber);
                return IntValue;
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts hex number to integer.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Unsigned integer</returns>
        public static int ToIntegerU(string value)
        {
            if (value == null)
                return -1;

            try
            {
                // There is no sign folding here, so "FFFF" gives 65535. Only null gives -1.
                return int.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts hex number to float.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Float with multiplier of 1</returns>
        public static double Divide1(string value)
        {
            if (value == null)
                return -1;

            return ToInteger(value);
        }

        /// <summary>
        /// Converts hex number to float.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Float with multiplier of 1/10</returns>
        public static double Divide10(string value)
        {
            if (value == null)
                return -1;

            // For example, "00FA" gives 250 / 10.0 = 25.0, and "FFF6" gives -10 / 10.0 = -1.0.
            return ToInteger(value) / 10.0;
        }

        /// <summary>
        /// Converts hex number to float.
        /// </summary>
        /// <param name="value">Hex value</param>
        /// <returns>Float with multiplier of 1/100</returns>
        public static double Divide100(string value)
        {
            if (value == null)
                return -1;

            return ToInteger(value) / 100.0;
        }

        /// <summary>
        /// Converts double to hex value.
        /// </summary>
        /// <param name="d">Double value</param>
        /// <returns>Hex value string</returns>
        public static string dtfp100(double d)
        {
            // Scaled by 100, rounded and truncated to 16 bits. For example, 12.34 gives 1234, which is
            // "04D2", and -1.5 gives -150, which is "FF6A".
            d *= 100.0;
            return string.Format("{0:X4}", (Int16)Math.Round(d));
        }

        /// <summary>
        /// Converts integer to hex value.
        /// </summary>
        /// <param name="i">Integer</param>
        /// <returns>Hex value string</returns>
        public static string it4h(int i)
        {
            // Only the low 16 bits are kept. For example, -1 gives "FFFF".
            return string.Format("{0:X4}", (Int16)i);
        }

        public static string it4hBCD(int value)
        {
            string bcd = string.Empty;
            // Exactly four decimal digits, one hex digit each. For example, 1234 gives "1234", 7
            // gives "0007", and 12345 gives "2345" because higher digits are dropped.
            for (int i = 0; i < 4; ++i)
            {
                bcd = (value % 10).ToString("X") + bcd;
                value = value / 10;
            }
            Debug.Write(bcd);
            return bcd;
        }

        /// <summary>
        /// Gets rectifier data from device.
        /// </summary>
        /// <param name="address">Address of rectifier device</param>
        /// <returns>Rectifier device data</returns>
        public RectifierData GetRectifierData(int address)
        {
            RectifierData r = new RectifierData();

            string rparam = "RS";

            //address is packed in the least significant 6 bits
            string rparam_ext = string.Format("{0:X4}", (Int16)address);

            // The reply is hex text. Characters 0-1 are the status, 2-5 the product id, 6-9 the
            // low alarm word, 10-13 the current, and 14-17 the high alarm word when present.
            rparam_ext = ReadVariable(rparam, rparam_ext, addr_main_micro);

            if (rparam_ext != null && rparam_ext != "")
            {
                r.status = int.Parse(rparam_ext.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                r.product_id = int.Parse(rparam_ext.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                r.alarm_status_32 = 0;
                r.alarm_status_32 |= uint.Parse(rparam_ext.Substring(6, 4), System.Globalization.NumberStyles.HexNumber);
                // Shorter replies carry only the low 16 alarm bits, so the high word stays zero.
                if (rparam_ext.Length >= 18)
                    r.alarm_status_32 |= (uint.Parse(rparam_ext.Substring(14, 4), System.Globalization.NumberStyles.HexNumber) << 16);
                // The divisor depends on the high byte of the product id. For example, "03E8"
                // gives 10.0 with the first divisor and 100.0 with the second.
                if ((r.product_id >> 8) == 0x45) //Current reported in hundredths
                    r.current = int.Parse(rparam_ext.Substring(10, 4), System.Globalization.NumberStyles.HexNumber) / 100.0f;
                else
                    r.current = int.Parse(rparam_ext.Substring(10, 4), System.Globalization.NumberStyles.HexNumber) / 10.0f;

                return r;
            }
            else
            {
                // Callers detect a failed read by this status value. The other fields are left at
                // their defaults.
                r.status = 0xffff; //Error condition
                return r;
            }
        }

        /// <summary>
        /// Gets static bypass data from device.
        /// </summary>
        /// <returns>Static bypass data</returns>
        public StaticBypassData GetStaticBypassData()
        {
            StaticBypassData r = new StaticBypassData();

            string rparam = "R_SS";

            string rparam_ext = "";

            // The extension is empty. In the reply, characters 0-3 are the output power and 4-7
            // the alarm word.
            rparam_ext = ReadVariable(rparam, rparam_ext, addr_main_micro);

            if (rparam_ext != null && rparam_ext != "")
            {
                r.sts_output_power = int.Parse(rparam_ext.Substring(0, 4), System.Globalization.NumberStyles.HexNumber);
                r.alarm_status = uint.Parse(rparam_ext.Substring(4, 4), System.Globalization.NumberStyles.HexNumber);
            }
            else
                r.sts_output_power = -1;

            return r;
        }

        /// <summary>
        /// Converts text string to Hex.
        /// </summary>
        /// <param name="input">Text string</param>
        /// <returns>Hex encoded string</returns>
        public static string HexEncode(string input)
        {
            if (input == null)
                return null;

            StringBuilder Result = new StringBuilder();

            foreach (char c in input)
                Result.Append(((int)c).ToString("X2"));

            return Result.ToString();
        }

        /// <summary>
        /// Converts Hex to text string.
        /// </summary>
        /// <param name="input">Hex string</param>
        /// <returns>Text string</returns>
        public static string HexDecode(string input)
        {
            if (input == null)
                return null;

            StringBuilder Result = new StringBuilder();

            try
            {
                // Works on pairs of digits, so a trailing odd digit is ignored. Any pair that is
                // not valid hex makes the whole result null.
                for (int i = 0; i < input.Length / 2; i++)
                    Result.Append(Convert.ToChar(Convert.ToByte(input.Substring(i * 2, 2), 16)));
            }
            catch (Exception)
            {
                return null;
            }

            return Result.ToString();
        }
    }
}
