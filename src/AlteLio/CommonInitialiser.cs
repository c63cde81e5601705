// ---------------------------------------------
// -- Common class Initialisation Code
// ---------------------------------------------

using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using SelroVia;
using AlteLio.CustomControls;
using Norsarix.DeviceAccess;
using LORLEVO_ConfigReader;

namespace AlteLio
{
    // the common class provides the functionality or access to the serial bus
    // and provides a connection point between forms

    public partial class Common
    {
        /// <summary>
        /// Product variant name that selects alarm-word layouts and page titles. The constructors
        /// taking a MainApp overwrite it from the saved settings.
        /// </summary>
        public string MonitorType = "SM31";            // The product variant being used
        public const int SBI1 = 1;
        public const int SBI2 = 2;
        public const int MaxRectifierCount = 170;
        public const int MaxRectifiersPerBus = 85;
        public const int Baudrate = 19200;
        public BaseProtocol _monitor;

        public string NetworkCardType = "NT1";          // The type of LORLEVO Hybrid Modem fitted

        /// <summary>
        /// Holds the translation table for the current language. Every translate call walks its
        /// Translations array.
        /// </summary>
        public ConfigReader _config = new ConfigReader();    // variable translation file
        public string CurrentLanguage = "EN";           // language translation being used

        public int SBIBus = 1;                          // ** The currently selected SBI Bus **
        public int SBIBusAddress = 1;                    // ** the currently selected SBI Bus Address **
        public int SBIShelf	= 0;                         // ** The currently selected SBI Rectifier **
        public int SBIColumn = 0;						// ** The currently selected SBI Rectifier **
        public volatile bool mAutoScan = false;             // Data polling flag 
        public int NumberOfRectifiers = 0;					// ** The number of Rectifiers Selected **

        public string LoginMode = "N";					// ** The Login mode to control access to component

        public string System_Voltage = "---";
        public string Rectifier_Current = "---";
        public string Load_Current = "---";
        public string Battery_Current1 = "---";
        public string Battery_Current2 = "---";
        public string Battery_Capacity1 = "---";
        public string Battery_Capacity2 = "---";
        public string Battery_Temperature = "---";
        public string Room_Temperature = "---";


        public string DEMAND_VOLTAGE = "---";                   // Demand Voltage
        public string FLOAT_VOLTAGE = "";
        public bool PERIODIC_EQUALISE_Enable = false;                // Peridoic Equalise
        public string PERIODIC_EQUALISE = "---";
        public bool MANUAL_EQUALISE_Enable = false;                  // Manual Equalise
        public string MANUAL_EQUALISE = "---";
        public bool FAST_CHARGE_Enable = false;                  // Fast Charge
        public string FAST_CHARGE = "---";
        public bool BATTERY_TEST_Enable = false;                 // Battery Test
        public string BATTERY_TEST = "---";
        public bool TEMPERATURE_COMPENSATION_Enable = false;               // Temperature Compensation

        public bool BATTERY_CURRENT_LIMIT_Enable = false;        // Battery Current Limit
        public string BATTERY_CURRENT_LIMIT = "---";

        public bool RECTIFIER_SYSTEM_CURRENT_LIMIT_Enable = false;       // Rectifier - System Current Limit
        public string RECTIFIER_SYSTEM_CURRENT_LIMIT = "---";

        public bool VOLTAGE_CONTROL_Enable = false;                // Voltage Control
        public string BUS_VOLTAGE = "---";

        public string EQUALISE_STATE = "";
        public string VOLTAGE_TC = "";
        public string VOLTAGE_BIL = "";
        public string VOLTAGE_RIL = "";

        public int rectWidth = 4;                      // Width of the rectifier on screen
        public int rectHeight = 7;                     // Height of a rectifier on screen

        /// <summary>
        /// Indexed by rectifier position, from 0 to MaxRectifierCount-1. Its 170 slots cover two
        /// buses of 85 each.
        /// </summary>
        public bool[] RectifierPresent = new bool[MaxRectifierCount];

        /// <summary>
        /// -1 means the divider has not been read from the monitor yet. The getter only caches it
        /// after a successful read.
        /// </summary>
        private int _CurrentDivider = -1;

        public delegate void USBDeviceChangeHandler();
        public static event USBDeviceChangeHandler USBDeviceChangeEvent;

        public delegate void StopScanningEventHandler();
        public static event StopScanningEventHandler StopScanningEvent;

        public delegate void AutoStartScanningEventHandler();
        public static event AutoStartScanningEventHandler AutoStartScanningEvent;

        public delegate void UserAlarmChangedEventHandler();
        public static event UserAlarmChangedEventHandler UserAlarmChangedEvent;

        public delegate void LanguageChangedEventHandler();
        public static event LanguageChangedEventHandler LanguageChangedEvent;

        public global::SelroVia.RENVELINComboBox BXCombo1;
        public global::SelroVia.RENVELINComboBox BXCombo2;
        public global::SelroVia.RENVELINComboBox BXCombo3;

        public CustomControls.CustomVariableData CustomVariables;

        /// <summary>
        /// Joins path segments with Path.Combine, left to right. A null or empty argument list
        /// gives null, not an empty path.
        /// </summary>
        public static string MakePath(params string[] parts)
        {
            if(parts == null || parts.Length == 0)
                return null;

            string joined = parts[0];
            for(int i = 1; i < parts.Length; i++)
            {
                joined = Path.Combine(joined, parts[i]);
            }
            return joined;
        }

        /// <summary>
        /// Replaces the active connection. Scanning is stopped first, so no poll runs against a
        /// connection being torn down.
        /// </summary>
        public void SetNewMonitorConnection(BaseProtocol newConnection)
        {
            StopAllScanning();

            if(_monitor != null)
            {
                _monitor.Disconnect();
            }

            // Cleared before the null check, so passing null leaves the object with no connection
            // at all.
            _monitor = null;

            if(newConnection == null)
                return;

            _monitor = newConnection;

            // The hooks are attached before the hybrid and phase-balancing probes below. Those
            // probes read through the new connection, so the hooks must already be in place.
            _monitor.read_hook = ReadVariableHook;
            _monitor.write_hook = WriteVariableHook;

            Debug.Write("SetNewMonitorConnection()\r\n");
            // Both probes are called with cached=false. They refresh the static caches for the new
            // device, and the results are thrown away.
            WhatHybridType(this,false);
            PhaseBalancingSupported(this,false);
          
        }

        /// <summary>
        /// Maps the concrete connection class to a transport name. Only exact types match, so a
        /// subclass returns null.
        /// </summary>
        public string ConnectionType()
        {
            if(_monitor == null)
                return null;
            if(_monitor.GetType() == typeof(Tester3x))
                return "USB";
            else if(_monitor.GetType() == typeof(UDPComms3x))
                return "UDP";
            else if(_monitor.GetType() == typeof(WebGet3x))
                return "HTTP";
            else
                return null;
        }
        // constructors for application and test harness.
        public Common()
        {
            // The parameterless constructor always loads the file named "SM36NT2_Config" under the
            // language folder. It does not use the ConfigFilename setting.
            CurrentLanguage = Properties.Settings.Default.CurrentLanguage;
            _config.Load(Common.MakePath(CurrentLanguage, "SM36NT2_Config"));
            // Registers this instance as the static translation source. The most recently
            // constructed Common with this call wins.
            SetGlobalTranslationObject(this);
        }

        /// <summary>
        /// The argument is ignored. MonitorType is reloaded from the saved settings.
        /// </summary>
        public void SetMonitorType(string monitorType)    // Intended for testing
        {
            MonitorType = Properties.Settings.Default.MonitorType;

            if(_mainapp != null)
            {
                _mainapp.ShowPageTitles();
            }
        }

        public Common(MainApp Parent, BaseProtocol newMonitorConnection)
        {
            _mainapp = Parent;
            MonitorType = Properties.Settings.Default.MonitorType;

            CurrentLanguage = Properties.Settings.Default.CurrentLanguage;
            string configpath = Properties.Settings.Default.ConfigFilename;

            // The connection is set before the config file loads. SetNewMonitorConnection reads
            // from the device but does not use _config.
            SetNewMonitorConnection(newMonitorConnection);

            _config.Load(Common.MakePath(CurrentLanguage, configpath));

            CustomVariables = new CustomControls.CustomVariableData(this);

            SetGlobalTranslationObject(this);

        }

        /// <summary>
        /// This constructor loads no translation file and does not register for global translation.
        /// _mainapp stays null, so status messages go nowhere.
        /// </summary>
        public Common(BaseProtocol newMonitorConnection)
        {
            SetNewMonitorConnection(newMonitorConnection);

            CustomVariables = new CustomControls.CustomVariableData(this);
        }

        public MainApp _mainapp;    // global reference to the main application

        // Fire events to notify parent about port closing
        //
        // This avoids the situation where the parent can go ahead and process button
        // presses only to find that the port is not open by the time they try to communicate.
        public void ClosePort()
        {
            try
            {
                if(_monitor != null)
                {
                    _monitor.Disconnect();
                }
                if(USBDeviceChangeEvent != null) { USBDeviceChangeEvent(); }

            }
            catch(System.IO.IOException) { }
        }

        // ** SIGNALLING FUNCTIONS **

        public void StopAllScanning()
        {
            if(StopScanningEvent != null) { StopScanningEvent(); }
        }

        public void AutoStartScanning()
        {
            if(AutoStartScanningEvent != null) { AutoStartScanningEvent(); }
        }

        public void UserAlarmChanged()
        {
            if(UserAlarmChangedEvent != null) { UserAlarmChangedEvent(); }
        }

        /// <summary>
        /// Swaps in a fresh, empty ConfigReader and loads nothing. Translations return the input
        /// text until something loads a file.
        /// </summary>
        public void LanguageChanged()
        {
            _config = new ConfigReader();

            if(LanguageChangedEvent != null) { LanguageChangedEvent(); }
        }
        
        public void RefreshTree()
        {
            // Throws if _mainapp is null, as it is after the single-argument constructor.
            _mainapp.BuildTreeList();
        }

        public void ReadDisplayParams()
        {
        }
        // we send the division factor for the monitor to show the correct figures.
        public int CurrentDivider
        {
            get
            {
                if(_CurrentDivider == -1)
                {
                    string taper = null;

                    try
                    {
                        // This throws NullReferenceException if no connection is set. That
                        // exception is not caught here.
                        taper = _monitor.ReadVariable("I\u009F", null, (char)SBI1);
                    }
                    catch(DeviceAccessException) { }

                    if(taper != null)
                    {
                        if(taper == "0001")
                            _CurrentDivider = 10;
                        else
                            _CurrentDivider = 1;
                        // Only a successful read is cached. On failure it returns 1 without
                        // caching, so the next access reads again.
                        return _CurrentDivider;
                    }
                    else
                        return 1; // equiv to old 3X.
                }
                else
                    return _CurrentDivider;
            }
            set
            {
                _CurrentDivider = value;
            }
        }

        // ** LANGUAGE FUNCTIONS **

        // ---- Language Conversion Function ----

        public void SetLanguage(string language)
        {
            // Persists the choice and reloads the language file into a fresh reader. Static text
            // and the tree are then rebuilt.
            CurrentLanguage = language;

            //Add Set the default laguage in the settings
            Properties.Settings.Default.CurrentLanguage = language;
            Properties.Settings.Default.Save();

            // load the new language file
            string path = Properties.Settings.Default.ConfigFilename;
            _config = new ConfigReader();
            _config.Load(Common.MakePath(CurrentLanguage, path));

            InitialiseStaticTranslations();


            // Throws if _mainapp is null.
            _mainapp.BuildTreeList();
        }

        // ---- Component Translation Function ----

        // Translates text from the current language to the displayed language and returns the output.
        // If a translation does not exist in the current language, the original label is displayed.

        // returns DEFAULT_VALUE without declaring any exceptions if cannot translate
        public string TranslateString(string inputString)
        {
            // Lookup key is "STRING_" plus the text with spaces turned into underscores. For
            // example, "Float Voltage" becomes "STRING_Float_Voltage".
            string tempInput = inputString.Replace(' ', '_');
            tempInput = "STRING_" + tempInput;

            string outputString;

            // The loop runs through index NumTranslations inclusive, so Translations must hold at
            // least NumTranslations+1 entries.
            for(int i = 0; !(i > _config.NumTranslations); i++)
            {
                // if there's a translation, return
                if(tempInput == _config.Translations[i].ControlID)
                {
                    outputString = _config.Translations[i].StringValue;
                    return outputString;
                }
            }

            // No translation found, return default value - simply the inputString itself.
            outputString = inputString;
            return outputString;
        }


        // Translates the text of all child components in the tree from the
        // current language to the displayed language.
        // If a translation does not exist in the current language,
        // the original label is displayed.
        public void TranslateComponents(Control.ControlCollection main, int Count)
        {
            // Recursion depth is capped at 5 levels of nested controls. Deeper children are left
            // untranslated.
            if(Count == 5)  // don't put subforms into recursion loop
                return;

            // look for matching component in this tree
            for(int i = 0; i < main.Count; i++)
            {
                // This does not break on a match. Every matching entry is applied, so the last
                // duplicate ControlID wins.
                for(int j = 0; !(j > _config.NumTranslations); j++)
                {
                    if(main[i].Name == _config.Translations[j].ControlID)
                    {
                        // A null translation becomes "", so control text is never set to null.
                        main[i].Text = _config.Translations[j].StringValue ?? "";//Adding a value to nu variables fixes annoying display issues
                    }
                }

                TranslateComponents(main[i].Controls, Count + 1);
            }
        }

        public void TranslateComponents(Control.ControlCollection main)
        {
            TranslateComponents(main, 0);
        }

        public string getTranslation(string controlID)
        {
            // A null or empty ID yields the literal "{BlankNull}" marker, not an empty string.
            if(controlID == null || controlID == "")
                return "{BlankNull}";

            for(int j = 0; !(j > _config.NumTranslations); j++)
            {
                if(_config.Translations[j].ControlID == controlID)
                {
                    return _config.Translations[j].StringValue ?? "";//Adding a value to nu variables fixes annoying display issues
                }

            }
            // With no match, the ID itself is returned.
            return controlID ?? "";
        }

        public static void InitialiseStaticTranslations()
        {
            LRECRecord.InitialiseTranslations();
        }

        private static Common translationCommon = null;

        public static void SetGlobalTranslationObject(Common common)
        {
            translationCommon = common;
        }

        /// <summary>
        /// Static entry point for code without a Common reference. It falls back to the input when
        /// no instance is registered or the lookup yields empty.
        /// </summary>
        public static string GetTranslationGlobal(string inputString)
        {
            string outString = inputString;
            if(translationCommon == null)
                return inputString ?? "";//Adding a value to nu variables fixes annoying display issues

            outString = translationCommon.getTranslation(inputString);
            if(outString == null || outString == "") return inputString ?? "";//Adding a value to nu variables fixes annoying display issues

            return outString;
        }

        // ** double buffer the tb's and update time **

        public void SimpleTextChanged(System.Windows.Forms.TextBox tb, Button b)
        {
            // Red text plus a visible button marks a field edited but not yet written.
            tb.ForeColor = Color.Red;
            b.Visible = true;
        }

        public void SimpleTextChanged(System.Windows.Forms.ComboBox cb, Button b)
        {
            cb.ForeColor = Color.Red;
            b.Visible = true;
        }

        public void SimpleTextChanged(System.Windows.Forms.CheckBox cb, Button b)
        {
            cb.ForeColor = Color.Red;
            b.Visible = true;
        }

        // ---- Standard Read Variable Function ----
        public string ReadVariable(string Var, string VarType, char VarAddr = (char)SBI1)
        {
            return ReadVariable(Var, VarType, VarAddr, null);
        }

        /// <summary>
        /// Reads one monitor variable and formats it by VarType. Failures return "----". A
        /// DeviceAccessException other than variable-not-present returns "".
        /// </summary>
        public string ReadVariable(string Var, string VarType, char VarAddr, string VarExtension)
        {
            string Response = null;
            ShowStatusMessage("Reading", 0);

            try
            {
                // "R_XX" is redirected to the rectifier channel, using the two characters after
                // the prefix. VarAddr other than SBI1 is treated as the rectifier address on bus
                // SBI1.
                if(Var.StartsWith("R_"))
                {
                    Var = Var.Substring(2, 2);
                    if(VarAddr != SBI1)
                    {
                        return ReadRectifierVariable(Var, VarType, SBI1, VarAddr);
                    }
                    else
                    {
                        return ReadRectifierVariable(Var, VarType);
                    }
                }

                // Up to 3 attempts while the reply is null. VariableNotPresentException ends the
                // retries at once.
                for(int retry = 0; retry < 3; retry++)
                {
                    try
                    {
                        Response = _monitor.ReadVariable(Var, VarExtension, VarAddr);
                    }
                    catch(VariableNotPresentException)
                    {
                        //There is no value for us to read, we should immediately stop trying to read.
                        break;
                    }

                    if(Response != null) { break; }

                    // in the bridge the device which does not return the response is the one doing the bridging
                    // the send to the other device fails, so it returns an empty result
                    // so if we have fine out it cant make the other device then jsut stop
                    if(Var == "SV" && VarAddr == 2)
                        break;

                }

                // An empty reply counts as a failure, the same as null.
                if(Response == null || Response == "")
                {
                    ShowStatusMessage("ReadFail", 0);
                    return "----";
                }

                if(VarType == "H")
                {
                    ShowStatusMessage("ReadSuccess", 100);
                    return Response;
                }

                if(VarType == "S")
                {
                    ShowStatusMessage("ReadSuccess", 100);
                    return Unicode16StringToString(Response);
                }

                if(VarType == "IP")
                {
                    ShowStatusMessage("ReadSuccess", 100);
                    return IPAddressToString(Response);
                }

                // H, S and IP return above, before this integer parse. A non-numeric reply for
                // them never reaches here.
                int IntResponse = BaseProtocol.ToInteger(Response);
                double doubleResponse = 0;

                switch(VarType)
                {
                    case "X":
                        doubleResponse = IntResponse;
                        ShowStatusMessage("ReadSuccess", 100);
                        return Response;

                    case "I":
                        doubleResponse = IntResponse;
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format("{0:F0}", doubleResponse);

                    // Reinterprets a negative 16-bit value as unsigned. For example, -1 becomes
                    // 65535.
                    case "IU":
                        doubleResponse = IntResponse;
                        if(doubleResponse < 0) doubleResponse += 65536;
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format("{0:F0}", doubleResponse);

                    case "TIM10":
                        // This case shows no status message, unlike the others.
                        return CustomControls.HybridMain.textBoxString_TIM10(IntResponse); ;

                    case "div10":
                        doubleResponse = IntResponse / 10.0;
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format("{0:F1}", doubleResponse);

                    case "div100":
                        doubleResponse = IntResponse / 100.0;
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format("{0:F2}", doubleResponse);

                    case "ONE_PU":
                        // 81.92 raw counts are 1 unit, so 8192 raw gives "100.0".
                        doubleResponse = IntResponse / 81.92;
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format("{0:F1}", Math.Round(doubleResponse,1));

                    case "24HrTime":
                        ShowStatusMessage("ReadSuccess", 100);
                        // The high byte is hours and the low byte is minutes. For example, 0x0930
                        // gives "0948" with no separator, because the bytes are printed in
                        // decimal.
                        return String.Format("{0:D2}{1:D2}", IntResponse >> 8, IntResponse & 0xFF);

                    case "Current":
                        // Each use reads CurrentDivider, which can hit the device again when the
                        // divider is not yet cached.
                        doubleResponse = IntResponse / (double)CurrentDivider;
                        ShowStatusMessage("ReadSuccess", 100);
                        if (CurrentDivider == 10)
                            return String.Format("{0:F1}", doubleResponse);
                        else
                            return String.Format("{0:F0}", doubleResponse);

                    case "CHECKBOX":
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format((IntResponse > 0) ? "1" : "0");

                    default:
                        // valid response but unknown data modifier;
                        ShowStatusMessage("ReadFail", 100);
                        return "----";

                }

            }
            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch(DeviceAccessException dacess)
            {
                if(dacess.code == ReturnCode.variable_not_present)
                {
                    return "----";
                }
                return "";
            }
            catch
            {
                ShowStatusMessage("ReadFail", 100);
                return "----";
            }
        }

        /// <summary>
        /// Same conversions as ReadVariable without status updates, except CHECKBOX still shows
        /// one. Differences: there is no "X" type, and no VarExtension is sent. "R_" always uses
        /// the selected bus and address. An empty reply is not treated as a failure.
        /// </summary>
        public string ReadVariable_NoStatus(string Var, string VarType, char VarAddr = (char)SBI1)
        {
            string Response = null;

            try
            {
                if(Var.StartsWith("R_"))
                {
                    Var = Var.Substring(2, 2);
                    Response = ReadRectifierVariable(Var, VarType);
                    return Response;
                }

                for(int retry = 0; retry < 3; retry++)
                {
                    try
                    {
                        Response = _monitor.ReadVariable(Var, null, VarAddr);
                    }
                    catch(VariableNotPresentException)
                    {
                        //There is no value for us to read, we should immediately stop trying to read.
                        break;
                    }

                    if(Response != null) { break; }
                }
                if(Response == null) { return "----"; }

                if(VarType == "H")
                {
                    return Response;
                }

                if(VarType == "S")
                {
                    return Unicode16StringToString(Response);
                }

                if(VarType == "IP")
                {
                    return IPAddressToString(Response);
                }

                int IntResponse = BaseProtocol.ToInteger(Response);
                double doubleResponse = 0;

                switch(VarType)
                {
                    case "I":
                        doubleResponse = IntResponse;
                        return String.Format("{0:F0}", doubleResponse);

                    case "IU":
                        doubleResponse = IntResponse;
                        if(doubleResponse < 0) doubleResponse += 65536;
                        return String.Format("{0:F0}", doubleResponse);

                    case "TIM10":
                        return CustomControls.HybridMain.textBoxString_TIM10(IntResponse);

                    case "div10":
                        doubleResponse = IntResponse / 10.0;
                        return String.Format("{0:F1}", doubleResponse);

                    case "div100":
                        doubleResponse = IntResponse / 100.0;
                        return String.Format("{0:F2}", doubleResponse);

                    case "ONE_PU":
                        doubleResponse = IntResponse / 81.92;
                        return String.Format("{0:F1}", Math.Round(doubleResponse, 1));

                    case "24HrTime":
                        return String.Format("{0:D2}{1:D2}", IntResponse >> 8, IntResponse & 0xFF);

                    case "Current":
                        doubleResponse = IntResponse / (double)CurrentDivider;
                        if(CurrentDivider == 10)
                            return String.Format("{0:F1}", doubleResponse);
                        else
                            return String.Format("{0:F0}", doubleResponse);

                    case "CHECKBOX":
                        ShowStatusMessage("ReadSuccess", 100);
                        return String.Format((IntResponse > 0) ? "1" : "0");

                    default:
                        // valid response but unknown data modifier;
                        return "----";
                }
            }
            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch(DeviceAccessException dacess)
            {
                if(dacess.code == ReturnCode.variable_not_present)
                {
                    return "----";
                }
                return "";
            }
            catch
            {
                return "----";
            }
        }
    }

}
