/*
 * Translates text shown in the configuration forms to and from the hex values exchanged with the
 * monitor through _monitor. It covers the monitor's own variables and those of rectifiers and
 * converters reached through the monitor. Writes check authorisation, turn the text into hex
 * according to a type code (integer, scaled decimal, time, string, address) and pass it to
 * _monitor.WriteVariable; reads undo the same scalings. Feature probes for hybrid type, phase
 * balancing and packed logging cache their answers in static fields, which the alarm-word
 * functions use to size and map the alarm table. Status goes through ShowStatusMessage, which only
 * reaches the UI when _mainapp is set, and many calls turn DeviceAccessException into false, null,
 * 0 or "----".
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using SelroVia;
using Norsarix.DeviceAccess;
using AlteLio.CustomControls;

namespace AlteLio
{
    public partial class Common
    {

        // ** STANDARD VARIABLE FUNCTIONS **

        public bool WriteVariable(string Var, string VarType, string Text, char VarAddr = (char)SBI1)
        {
            // The authorisation check is skipped entirely when there is no main application, as
            // with the constructors that take no MainApp; otherwise a refused login prompt ends
            // the write before anything is sent to the device.
            if(_mainapp != null && !_mainapp.security.Authorised("Customer", Var))
            {
                if(!_mainapp.LoginPrompt())
                {
                    return false;
                }
            }
            // Var needs at least two characters for this test, and at least four when it starts
            // with "R_". The test sits before the try block, so a shorter name throws to the
            // caller. A prefixed name such as "R_SVxx" is sent to a rectifier as "SV".
            if(Var.Substring(0, 2) == "R_")
            {
                Var = Var.Substring(2, 2);
                // A non-default address is used as the rectifier address on bus SBI1; with the
                // default, WriteRectifierVariable falls back to the currently selected SBIBus and
                // SBIBusAddress.
                if(VarAddr != SBI1)
                {
                    return WriteRectifierVariable(Var, VarType, Text, SBI1, VarAddr);
                }
                else
                {
                    return WriteRectifierVariable(Var, VarType, Text);
                }
            }

            try
            {
                ShowStatusMessage("Writing", 0);

                // Type H - hex
                if(VarType == "H")
                {
                    // Hex text is sent exactly as typed, with no range or digit check here.
                    if(!_monitor.WriteVariable(Var, null, Text, VarAddr)) { ShowStatusMessage("WriteFail", 0); return false; }
                }

                // Type S - string
                if(VarType == "S")
                {
                    // Each character becomes four hex digits and a zero terminator is appended, so
                    // "AB" is sent as "004100420000".
                    Text = StringToUnicode16String(Text);
                    if(!_monitor.WriteVariable(Var, null, Text, VarAddr)) { ShowStatusMessage("WriteFail", 0); return false; }
                }

                // Type IP - IP Address (string)
                if(VarType == "IP")
                {
                    // StringToIPAddress returns "" for a malformed MAC and null for a wrong dot
                    // count. Neither is written.
                    Text = StringToIPAddress(Text);
                    // Both failure results from StringToIPAddress end here with the failure
                    // message and a half-second pause, the same pause the catch-all handler uses.
                    if(string.IsNullOrEmpty(Text))
                    {
                        ShowStatusMessage("WriteFail", 0);
                        Thread.Sleep(500);
                        return false;
                    }

                    if(!_monitor.WriteVariable(Var, null, Text, VarAddr))
                    {
                        ShowStatusMessage("WriteFail", 0);
                        return false;
                    }
                }

                // The H, S and IP branches above also reach this switch, where their type matches
                // no case and default does nothing, so each value is written only once.
                switch(VarType)
                {
                    // Type I - integer; CHECKBOX is "1" or "0", as ReadVariable gives it
                    case "I":
                    case "CHECKBOX":
                        // Int32.Parse accepts signed decimal text and it4h encodes the result.
                        // CHECKBOX takes the same path, so it expects "1" or "0" rather than a
                        // boolean word.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h(Int32.Parse(Text)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }

                        break;

                    // Type IU - unsigned integer
                    case "IU":
                        // IU is parsed and encoded exactly like I; the unsigned view exists only
                        // when reading, where 65536 is added to negative values.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h(Int32.Parse(Text)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }

                        break;

                    // Type TIM10 - alarm timer 10 digit number with '*' marks
                    case "TIM10":
                        // packetNybbles_TIM10 returns null for text it cannot pack, which is
                        // reported as a failure before anything is written.
                        string data = CustomControls.HybridMain.packetNybbles_TIM10(Text);
                        if(data == null)
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }

                        if(!_monitor.WriteVariable(Var, null, data, VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }
                        break;

                    // Type div10 - divide by 10
                    case "div10":
                        // The value is scaled through decimal and then truncated by the int cast,
                        // so "12.3" sends 123 and "12.37" also sends 123; extra places are
                        // dropped, not rounded. Double.Parse follows the current culture's decimal
                        // separator.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * 10)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }

                        break;

                    // Type div100 - divide by 100
                    case "div100":
                        // Two decimals are kept the same way: "1.25" sends 125, and "1.259" sends
                        // 125 as well.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * 100)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }

                        break;

                    // Type one_pu - scale to one p.u. (i.e. 3276.8) - Regional settings work here except 81.92
                    case "ONE_PU":
                        // The reverse of the read side's division by 81.92, truncated: "40" gives
                        // 3276.8, which sends 3276. Read back, 3276 / 81.92 rounds to 40.0.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * 81.92m)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }
                        break;

                    // Type 24HrTime - converts nnnn to nn:nn
                    case "24HrTime":
                        // Text must hold at least four digits, HHMM. Hours go in the high byte and
                        // minutes in the low byte, each taken as a decimal number: "0930" gives 9
                        // << 8 | 30 = 0x091E. Shorter text throws and ends in the catch-all
                        // failure.
                        int eval = Int32.Parse(Text.Substring(0, 2)) << 8 | Int32.Parse(Text.Substring(2, 2));
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h(eval), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }
                        break;

                    case "Current":
                        // CurrentDivider may query the monitor the first time it is used. With a
                        // divider of 10, "12.5" sends 125; with 1, it sends 12.
                        if(!_monitor.WriteVariable(Var, null, Norsarix.DeviceAccess.BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * CurrentDivider)), VarAddr))
                        {
                            ShowStatusMessage("WriteFail", 0);
                            return false;
                        }
                        break;


                    // An unrecognised type sends nothing, yet the method still shows success and
                    // returns true.
                    default:
                        // nothing to write
                        break;
                }

                ShowStatusMessage("WriteSuccess", 100);
            }

            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch(DeviceAccessException)
            {
                // Device errors return false with no failure message or pause. Any other exception
                // gets both, including parse errors from malformed text and overflow from values
                // too large for an int.
                return false;
            }
            catch
            {
                ShowStatusMessage("WriteFail", 0);
                Thread.Sleep(500);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the serial number from two hex words read at SBI1: SM is the high half and SN the
        /// low half. With SM "0001" and SN "0002" the result is 65538, shown as "0000065538". An
        /// empty reply, a device error or a non-hex reply gives "----".
        /// </summary>
        public string ReadSerialNumber()
        {
            try
            {
                string SNLowString = _monitor.ReadVariable("SN", null, (char)SBI1);
                string SNHighString = _monitor.ReadVariable("SM", null, (char)SBI1);

                // A missing or empty half shows the read failure and falls through to the "----"
                // return below.
                if(SNLowString == null || SNLowString == "" || SNHighString == null || SNHighString == "")
                {
                    ShowStatusMessage("ReadFail", 0);
                }
                else
                {
                    // the low work can only ever have 9999 in it
                    ushort low = UInt16.Parse(SNLowString, NumberStyles.HexNumber);

                    // the high word will never be greater than 6553
                    ushort high = UInt16.Parse(SNHighString, NumberStyles.HexNumber);

                    uint sn = high;

                    sn = (sn << 16) + low;

                    ShowStatusMessage("SNReadSuccess", 0);
                    // D10 pads to ten digits, which is wide enough for any 32-bit value, so every
                    // serial number has the same length.
                    return String.Format("{0:D10}", sn);
                }
            }
            catch(FormatException) { }  // We know this can fail, do not propogate.
            catch(DeviceAccessException) { }
            return "----";
        }

        /// <summary>
        /// The reverse of ReadSerialNumber: "65538" writes SM 1 and then SN 2. If the SM write is
        /// refused, SN is not attempted. Non-numeric text throws FormatException to the caller,
        /// because only device and overflow errors are caught.
        /// </summary>
        public bool WriteSerialNumber(string Text)
        {
            try
            {
                uint rectid = uint.Parse(Text);

                // The shift leaves at most 16 bits, so the cast to int cannot go negative.
                if(!_monitor.WriteVariable("SM", null, BaseProtocol.it4h((int)(rectid >> 16)), (char)SBI1)) { return false; }

                if(!_monitor.WriteVariable("SN", null, BaseProtocol.it4h((int)(rectid & 0xFFFF)), (char)SBI1)) { return false; }
            }
            catch(DeviceAccessException) { return false; }
            catch(OverflowException) { return false; }

            return true;
        }

        /// <summary>
        /// Turns a hex reply into signed decimal text: "00FF" gives "255". A device error, or an
        /// empty or missing reply, shows a read failure and returns "----".
        /// </summary>
        public string ReadStringFromInteger(string parameter, char address)
        {
            string resultString = null;

            try
            {
                resultString = _monitor.ReadVariable(parameter, null, address);
            }
            catch(DeviceAccessException) { }

            if(resultString == null || resultString == "")
            {
                ShowStatusMessage("ReadFail", 0);
                return "----";
            }
            else
            {
                // NumberStyles.HexNumber accepts only hex digits, without a sign or prefix.
                int outInt = int.Parse(resultString, System.Globalization.NumberStyles.HexNumber);
                resultString = String.Format("{0:D}", outInt);

                ShowStatusMessage("ReadSuccess", 0);
                return resultString;
            }
        }

        // Read the software version information and return in EN form ie. 027F
        public string ReadSoftwareVersion(char address)
        {
            // This goes through ReadVariable with type I, so the text returned is the decimal form
            // of the reply, not its hex digits. The "----" that path gives on failure is passed on
            // after a second failure message.
            string SoftwareVersionString = ReadVariable("SV", "I", address);
            if(SoftwareVersionString == null ||
                SoftwareVersionString == "" ||
                SoftwareVersionString == "----")
            {
                ShowStatusMessage("ReadFail", 0);
                return "----";
            }
            return SoftwareVersionString;
        }

        /// <summary>
        /// With cached set, the offline monitor's stored reply is tried first, and a null or an
        /// error there falls back to a live read. When neither answers, the result is 0, so a
        /// version comparison treats an unreachable device as the lowest version.
        /// </summary>
        public int ReadSoftwareVersionInt(char address, bool cached = false)
        {
            string response = null;

            if(cached)
            {
                try
                {
                    response = _monitor._offline_monitor.ReadVariable("SV", null, address);
                }
                catch(DeviceAccessException) { }
            }

            if(response == null)
            {
                try
                {
                    response = _monitor.ReadVariable("SV", null, address);
                }
                catch(DeviceAccessException) { }
            }

            if(response != null)
            {
                return BaseProtocol.ToInteger(response);
            }
            return 0;
        }

        /// <summary>
        /// Reads live from the monitor at SBI1, never from the offline cache.
        /// </summary>
        public int ReadProductID()
        {
            return ReadProductID((char)SBI1, false);
        }

        /// <summary>
        /// Uses the same cache-then-live order as ReadSoftwareVersionInt, with 0 meaning no answer.
        /// The read and write hooks call this with cached set, so an offline copy, when present,
        /// spares them a live request.
        /// </summary>
        public int ReadProductID(char dest_addr, bool cached = false)
        {
            string response = null;

            if(cached)
            {
                try
                {
                    response = _monitor._offline_monitor.ReadVariable("??", null, dest_addr);
                }
                catch(DeviceAccessException) { }
            }

            if(response == null)
            {
                try
                {
                    response = _monitor.ReadVariable("??", null, dest_addr);
                }
                catch(DeviceAccessException) { }
            }

            if(response != null)
            {
                return BaseProtocol.ToInteger(response);
            }
            return 0;
        }
        /// <summary>
        /// Picks a card type from the thousands band of a decimal number: 999 gives "NT1", 1500
        /// gives "NT2" and 2999 gives "NT3". Null, empty, "----", non-numeric text and numbers of
        /// 3000 or more give "". Negative numbers fall in the first band.
        /// </summary>
        public static string NetworkVersionToNetworkCardType(string firmwareVersionString)
        {
            if(firmwareVersionString == null)
                return "";
            if(firmwareVersionString == "")
                return "";
            if(firmwareVersionString == "----")
                return "";

            try
            {
                int productID = int.Parse(firmwareVersionString);

                if(productID < 1000)
                {
                    return "NT1";
                }
                else if(productID < 2000)
                {
                    return "NT2";
                }
                else if(productID < 3000)
                {
                    return "NT3";
                }
                else
                {
                    return "";
                }
            }
            catch(System.FormatException)
            {
                // Fallthrough to generic Non NT result.
            }

            return "";
        }

        // Convert the 32 bit product ID to a readable string value
        public static string ProductIDToProductName(int pid)
        {
            // Only these eight IDs have names. Any other ID gives "Unknown", including the 0 that
            // ReadProductID returns when there is no answer.
            switch(pid)
            {
                case 161: return "SM31";
                case 162: return "SM32";
                case 163: return "SM33";
                case 169: return "SM34";
                case 173: return "SM35";
                case 176: return "SM36";
                case 177: return "SM37";
                case 178: return "SM38";
            }
            return "Unknown";
        }

        // Return true if the configuration tool is being used with a KWh monitoring product
        // otherwise return false
        public bool IsKWhProduct()
        {
            // Any non-empty reply to this parameter counts as a kWh product; a device error or an
            // empty reply counts as not.
            string result = null;

            Debug.Write("IsKWhProduct() STARTS\r\n");
            try
            {
                result = _monitor.ReadVariable("G¡", null, (char)SBI1);
            }
            catch(DeviceAccessException) { }

            Debug.Write("IsKWhProduct() DONE\r\n");
            if(result == null || result == "") return false;
            else return true;
        }

        /// <summary>
        /// Set by ForceHybrid. While it is true, WhatHybridType returns cachedHybridType even when
        /// a caller asks for a live read.
        /// </summary>
        public static bool forcedHybrid = false;//We force initilisation of alarm displays and variable display properties :(
        /// <summary>
        /// -1 means not yet known. A live read in WhatHybridType stores 0, 1 or 2 here, and
        /// ForceHybrid can store any value.
        /// </summary>
        public static int cachedHybridType = -1;

        /// <summary>
        /// A type above zero forces every later WhatHybridType call onto the cached value. Zero or
        /// below clears the force but still stores the type: a stored 0 is returned by cached
        /// calls, while a stored -1 makes the next call read the device.
        /// </summary>
        public void ForceHybrid(int type)
        {
            forcedHybrid = type > 0;
            cachedHybridType = type;
        }

        /// <summary>
        /// The hybrid types of WhatHybridType, by generator stage count.
        /// </summary>
        public enum HybridTypesByStageCount
        {
            None = 0,
            SingleStage = 1,
            MultiStage = 2
        }

        /// <summary>
        /// A reply of "0001" gives 1, "0002" gives 2, and anything else gives 0, including no
        /// reply. The result is stored in cachedHybridType. Once that value is 0 or more, a cached
        /// call returns it without touching the device.
        /// </summary>
        public static int WhatHybridType(Common common, bool cached = false)
        {
            // forcedHybrid turns every call into a cached one, so a type set through ForceHybrid
            // overrides the device until it is cleared.
            cached |= forcedHybrid;//Force cached unless being explicit

            if(cached)
            {
                if(cachedHybridType > -1)
                {
                    return cachedHybridType;
                }
            }

            string resultstring = null;

            try
            {
                resultstring = common._monitor.ReadVariable("?H", null, (char)SBI1);
            }
            catch(Norsarix.DeviceAccess.DeviceAccessException) { }

            // A failed read leaves resultstring null, which reaches default and caches 0; cached
            // calls after that return 0 without asking the device again.
            switch(resultstring)
            {
                case "0001": cachedHybridType = 1; break; //Solar
                case "0002": cachedHybridType = 2; break;//Wind
                default: cachedHybridType = 0; break;//Not Hybrid
            }
            return cachedHybridType;
        }



        /// <summary>
        /// -1 until PhaseBalancingSupported has run; after that it holds 1 or 0.
        /// </summary>
        public static int cachedPhaseBalFlag = -1;

        /// <summary>
        /// A live read sets the flag to 1 only when the reply is exactly "0001"; the
        /// ForcePhaseBalancing setting can then raise it to 1. A cached call returns the stored
        /// flag, which includes any override applied during the last live read.
        /// </summary>
        public static bool PhaseBalancingSupported(Common common, bool cached = false)
        {
            if(cached)
            {
                if(cachedPhaseBalFlag > -1)
                {
                    return cachedPhaseBalFlag == 1;
                }
            }

            string resultstring = null;

            try
            {
                resultstring = common._monitor.ReadVariable("?P", null, (char)SBI1);
            }
            catch(Norsarix.DeviceAccess.DeviceAccessException) { }

            if(resultstring == ("0001"))
            {
                cachedPhaseBalFlag = 1;
            }
            else
            {
                cachedPhaseBalFlag = 0;
            }

            // The override is applied after the device answer, so it also covers a read that
            // failed or returned nothing.
            if(Properties.Settings.Default.ForcePhaseBalancing)
                cachedPhaseBalFlag = 1;

            return cachedPhaseBalFlag == 1;
        }

        /// <summary>
        /// -1 until PackedLogSupported has run; after that it holds 1 or 0.
        /// </summary>
        public static int cachedPackedLogFlag = -1;

        /// <summary>
        /// Reads the same "?P" parameter as PhaseBalancingSupported, but only tests whether an
        /// answer exists: any reply other than null or "----" counts as supported, "0000" included.
        /// The result is cached in the same way as the other probes.
        /// </summary>
        public static bool PackedLogSupported(Common common, bool cached = false)
        {
            if(cached)
            {
                if(cachedPackedLogFlag > -1)
                {
                    return cachedPackedLogFlag == 1;
                }
            }

            string resultstring = null;

            try
            {
                resultstring = common._monitor.ReadVariable("?P", null, (char)SBI1);
            }
            catch(Norsarix.DeviceAccess.DeviceAccessException) { }

            if(resultstring == null || resultstring == "----")
            {
                cachedPackedLogFlag = 0;
            }
            else
            {
                cachedPackedLogFlag = 1;
            }

            return cachedPackedLogFlag == 1;
        }

        /// <summary>
        /// The base alarm block is always 16 words; the common argument is not used.
        /// </summary>
        public static int AlarmWordsBase(Common common)
        {
            return 16;
        }

        /// <summary>
        /// Extra alarm words for a hybrid: 6 for type 2, none for type 1 or for a non-hybrid. The
        /// SM31 to SM34 monitor types get none, whatever their hybrid type.
        /// </summary>
        public static int AlarmWordsHybrid(Common common, bool cached = false)
        {
            int type = WhatHybridType(common, cached);
            int addon = 0;

            switch(type)
            {
                case 1: break;//Solar
                case 2: addon = 6; break; //Wind
                default: break;//Not Hybrid
            }

            // This switch runs after the hybrid switch, so for these monitor types it replaces any
            // addon already set.
            switch(common.MonitorType)
            {
                case "SM31":
                case "SM32":
                case "SM33":
                case "SM34":
                    addon = 0;
                    break;
            }

            return addon;
        }

        /// <summary>
        /// Adds one word when phase balancing is supported, except on SM31 to SM34, which always
        /// get 0. Because it calls PhaseBalancingSupported, the flag cache is refreshed here unless
        /// cached is set.
        /// </summary>
        public static int AlarmWordsPhaseBalancing(Common common, bool cached = false)
        {
            bool ispbp = PhaseBalancingSupported(common, cached);

            switch(common.MonitorType)
            {
                case "SM31":
                case "SM32":
                case "SM33":
                case "SM34":
                    break;
                default:
                    if(ispbp) return 1;
                    else break;
            }
            return 0;
        }

        /// <summary>
        /// The total is 16, plus 6 for a type-2 hybrid, plus 1 for phase balancing, so it lies
        /// between 16 and 23. Both probes are consulted with the same cached setting.
        /// </summary>
        public static int AlarmWordsTotal(Common common, bool cached = false)
        {
            return +AlarmWordsBase(common) + AlarmWordsHybrid(common, cached) + AlarmWordsPhaseBalancing(common, cached);
        }

        /// <summary>
        /// Maps an index in the device's compacted alarm list to the absolute layout, in which
        /// words 16-21 are the hybrid block and 22 is the phase-balancing word, as
        /// AlarmWordAbsoluteToRelative also assumes. An index at or past the total gives -1, and
        /// one below 16 is unchanged. With the hybrid block present, indices from 16 up to the
        /// total are returned unchanged.
        /// </summary>
        public static int AlarmWordRelativeToAbsolute(Common common, int alarm, bool cached = false)
        {
            int totalwords = AlarmWordsTotal(common, cached);

            if(alarm >= totalwords)
            {
                return -1; // outside of accepted bounds
            }

            if(alarm < AlarmWordsBase(common)) return alarm; //NB Base = 16

            int hybrid = AlarmWordsHybrid(common, cached);

            // Without the hybrid block, the index moves past the six hybrid positions, so relative
            // 16 becomes absolute 22 when phase balancing is on.
            if(hybrid == 0) alarm += 6;
            else return alarm;

            int balanced = AlarmWordsPhaseBalancing(common, cached);

            if(balanced == 0) alarm += 1;
            else return alarm;

            return -1;
        }

        /// <summary>
        /// Reverses AlarmWordRelativeToAbsolute. Below 16 the index is unchanged, and 16-21 are
        /// kept only when the hybrid block exists. 22 is kept only with phase balancing, and drops
        /// by 6 to 16 when there is no hybrid block. Every other index gives -1.
        /// </summary>
        public static int AlarmWordAbsoluteToRelative(Common common, int alarm, bool cached = false)
        {
            int hybrid_inc = 0;

            if(alarm < AlarmWordsBase(common)) return alarm - hybrid_inc;

            if(AlarmWordsHybrid(common, cached) > 0)
            {
                if(alarm < 22)
                {
                    return alarm - hybrid_inc;
                }
            }
            else hybrid_inc += 6;

            if(AlarmWordsPhaseBalancing(common, cached) > 0)
            {
                if(alarm == 22) return alarm - hybrid_inc;
            }
            else hybrid_inc += 1;

            return -1;
        }

        /// <summary>
        /// True for any hybrid type other than 0. A cached call may be answered from
        /// cachedHybridType, and ForceHybrid makes every call use that value, whatever the
        /// argument.
        /// </summary>
        public bool IsHybridProduct(bool cached = false)
        {
            if(WhatHybridType(this, cached) == 0)
            {
                Debug.Write("IsHybridProduct() false DONE\r\n");
                return false;
            }
            Debug.Write("IsHybridProduct() true DONE\r\n");
            return true;
        }

        /// <summary>
        /// The override setting is checked first, so no device read happens when it is on.
        /// Otherwise a live read is always made, which also refreshes cachedPhaseBalFlag.
        /// </summary>
        public bool IsPhaseBalancingProduct()
        {
            if(Properties.Settings.Default.ForcePhaseBalancing)
                return true;
            return PhaseBalancingSupported(this, false);
        }

        // This function requests the network software version number to test whether it is there
        // Assumes there is only one network card on the bus and that its address is 4
        public bool IsNetworkPresent()
        {
            // Tries up to three times. A timeout tries again, while any other device error stops
            // the loop at once. The card counts as present if any reply arrives, even an empty
            // one.
            string resultstring = null;
            int retries = 0;
            while(retries < 3 && resultstring == null)
            {
                try
                {
                    resultstring = _monitor.ReadVariable("SV", null, '\u0004');
                }
                catch(Norsarix.DeviceAccess.TimeoutException) { }
                catch(DeviceAccessException)
                {
                    break;
                }
                retries++;
            }

            return resultstring != null;
        }

        // Function to unlock the factory access parameters by sending the unlock code
        public bool UnlockFactoryAccess()
        {
            return UnlockFactoryAccess((char)SBI1);
        }

        // Function to relock factory access parameters by sending the unlock number as zero
        public bool LockFactoryAccess()
        {
            return LockFactoryAccess((char)SBI1);
        }

        /// <summary>
        /// Sends the unlock value to PF up to five times and stops at the first true result. Every
        /// attempt, successful or not, is followed by a 200 ms pause, so a success costs at least
        /// 200 ms and five failures about a second.
        /// </summary>
        public bool UnlockFactoryAccess(char address)
        {
            // We don't want to wait forever (or for each txnotify to finish each time) so let's limit the retries
            bool inFactory = false;
            int retries = 0;
            while(!inFactory && retries < 5)
            {
                try
                {
                    inFactory = _monitor.WriteVariable("PF", null, "9EAB6B96", address);
                }
                catch(DeviceAccessException)
                {
                }
                Thread.Sleep(200);
                retries++;
            }
            return inFactory;
        }

        /// <summary>
        /// Writes zeros to PF. A normal return does not end the loop, so the write is sent five
        /// times with 200 ms between, unless a WriteFailedException ends it early. The result is
        /// true in every case.
        /// </summary>
        public bool LockFactoryAccess(char address)
        {
            int retries = 0;
            while(retries < 5)
            {
                try
                {
                    _monitor.WriteVariable("PF", null, "00000000", address);
                }
                catch(WriteFailedException)
                {
                    return true;
                }
                catch(DeviceAccessException)
                {
                }
                Thread.Sleep(200);
                retries++;
            }
            return true;	// It doesn't actually matter what this step succeeded
        }

        /// <summary>
        /// length counts 16-bit characters. A reply of length*4 'F's means an erased slot.
        /// </summary>
        private string ReadStringGeneric(string parameter, string parameterExtension, int length)
        {
            // Reads at SBI1; a device error gives null. The decoding is done by
            // Unicode16StringToString, which skips zero characters.
            string outStr = null;

            try
            {
                outStr = _monitor.ReadVariable(parameter, parameterExtension, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
            }

            if(outStr == null)
                return null;

            if(length > 0)
            {
                // With length 32 the comparison string is 128 'F's, and with 13 it is 52. Length 0
                // skips the check.
                string stringoflength = new string('F', length * 4);

                //If its an empty string of all 'F's then report it as a blank string
                if(outStr == stringoflength)
                    return "";
            }

            return Unicode16StringToString(outStr);
        }

        // Reads the alarms string for the specific index
        public string ReadAlarmString(int index)
        {
            // The index becomes a four-hex-digit extension, so 10 gives "000A". The Int16 cast
            // makes -1 give "FFFF" and 40000 give "9C40".
            return ReadStringGeneric("Dþ", string.Format("{0:X4}", (Int16)index), 32);
        }

        // Writes alarm string for the specific index
        public bool WriteAlarmString(string DisplayString, int index)
        {
            // Uses the same index encoding as ReadAlarmString so that a read and a write reach the
            // same slot. The text is sent null-terminated, four hex digits per character.
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("Dþ", string.Format("{0:X4}", (Int16)index), DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        // Reads the custom screen string for the specific item
        public string ReadCustomScreenString(int index)
        {
            // Custom screen slots hold 13 characters, so an erased slot is a reply of 52 'F's.
            return ReadStringGeneric("Dú", string.Format("{0:X4}", (Int16)index), 13);
        }

        // Writes the custom screen string for the specific item
        public bool WriteCustomScreenString(string DisplayString, int index)
        {
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("Dú", string.Format("{0:X4}", (Int16)index), DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        // Reads the relay string for the specific item
        public string ReadRelayString(int index)
        {
            // Relay strings use the same 13-character erased check and the same index encoding as
            // the custom screen strings.
            return ReadStringGeneric("Dü", string.Format("{0:X4}", (Int16)index), 13);
        }

        // Writes the relay string for the specific item
        public bool WriteRelayString(string DisplayString, int index)
        {
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("Dü", string.Format("{0:X4}", (Int16)index), DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        // reads the filename at address 0x0000
        public string ReadFilenameString()
        {
            // Length 0 turns the erased check off, so an all-'F' reply decodes to characters of
            // value 0xFFFF instead of "".
            return ReadStringGeneric("Dû", "0000", 0);
        }

        // writes the filename at address 0x0000
        public bool WriteFilenameString(string DisplayString)
        {
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("Dû", "0000", DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        // reads current installed modules string
        public string ReadInstalledModulesString()
        {
            return ReadStringGeneric("?1", "0000", 0);
        }

        public string ReadInstalledDateString()
        {
            // Decodes "?2" as text, while ReadInstalledTime reads the same parameter as packed hex
            // date bytes.
            return ReadStringGeneric("?2", "0000", 0);
        }

        // reads current battery type string
        public string ReadBatteryTypeString()
        {
            return ReadStringGeneric("Dù", "0000", 0);
        }


        // ---- ReadInstalledTime
        // reads and formats current installed time
        public string ReadInstalledTime()
        {
            // Expects at least twelve hex digits, two for each field, with the year counted from
            // 2000; the month pair "0C", for example, gives 12. Only the date part is returned, in
            // the current culture's short date format, and the time fields serve only to validate.
            string iStr = null;

            try
            {
                iStr = _monitor.ReadVariable("?2", null, (char)SBI1);
            }
            catch(DeviceAccessException) { }

            if(iStr == null || iStr == "")
            {
                ShowStatusMessage("Error - Failed to Read Time");
                return "----";
            }

            int CalYear, CalMonth, CalDay, CalHour, CalMin, CalSec;

            // the time string is comprised of hex byte pairs: year, month, day, hour, minute, second
            try
            {
                // Substring throws ArgumentOutOfRangeException when the reply has fewer than
                // twelve digits, and a pair that is not hex throws FormatException; each catch
                // below returns "----".
                CalYear = 2000 + int.Parse(iStr.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                CalMonth = int.Parse(iStr.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                CalDay = int.Parse(iStr.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                CalHour = int.Parse(iStr.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                CalMin = int.Parse(iStr.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                CalSec = int.Parse(iStr.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
            }
            catch(IndexOutOfRangeException)
            {
                ShowStatusMessage("Time Read Failed");
                return "----";
            }
            catch(ArgumentOutOfRangeException)
            {
                ShowStatusMessage("Time Read Failed");
                return "----";
            }
            catch(FormatException)
            {
                ShowStatusMessage("Time Read Failed");
                return "----";
            }

            try
            {
                // Values that parse but do not form a real time, such as month 0 or hour 24, throw
                // ArgumentOutOfRangeException here and also give "----".
                DateTime Date1 = new DateTime(CalYear, CalMonth, CalDay, CalHour, CalMin, CalSec);
                return Date1.ToShortDateString();
            }

            catch(ArgumentOutOfRangeException)
            {
                ShowStatusMessage("Time Read Failed");
                return "----";
            }
        }


        // ---- Write functions for Install modules, install data and battery type ----

        public bool WriteInstalledModulesString(string DisplayString)
        {
            // Writes to the same parameter and extension that ReadInstalledModulesString decodes,
            // as null-terminated text of four hex digits per character. A device error gives
            // false.
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("?1", "0000", DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        public bool WriteInstalledDateString(string DisplayString)
        {
            // Text written here is what ReadInstalledDateString decodes from "?2".
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("?2", "0000", DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        public bool WriteBatteryTypeString(string DisplayString)
        {
            // Writes to the parameter and extension that ReadBatteryTypeString reads, using the
            // same encoding.
            DisplayString = StringToUnicode16String(DisplayString);
            try
            {
                return _monitor.WriteVariable("Dù", "0000", DisplayString, (char)SBI1);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        // ---- Standard Timer Read/Write Functions ----
        // Timers formatted dd:hh:mm, backed by 32bit variable 0.5s units

        public string ReadTimer(string Var, string VarExtension, char VarAddr = (char)SBI1)
        {
            // Timer in seconds
            uint Response;

            // Temps
            uint Days;
            uint Hours;
            uint Minutes;

            // output string
            string TimerText;

            // A device error returns null rather than "----". The reply is an unsigned hex count:
            // Days is the count divided by 7200, Hours the remainder divided by 120, and Minutes
            // what is left divided by 2, with an odd final unit dropped. For example, 7322 gives
            // "1:01:01".
            string resultString = null;
            try
            {
                resultString = _monitor.ReadVariable(Var, VarExtension, VarAddr);
            }
            catch(DeviceAccessException) { }

            if(resultString == null)
            {
                return null;
            }
            else
            {
                // A reply that is not hex throws FormatException to the caller, because only
                // device errors are caught above.
                Response = UInt32.Parse(resultString, System.Globalization.NumberStyles.HexNumber);

                // timer implemented in 0.5s units
                Days = Response / 7200;
                Response = Response % 7200;

                Hours = Response / 120;
                Response = Response % 120;

                Minutes = Response / 2;

                TimerText = String.Format("{0:D}:{1:D2}:{2:D2}", Days, Hours, Minutes);

                return TimerText;
            }
        }
        /// <summary>
        /// The reverse of ReadTimer. The text must have two colons, with Days written without
        /// padding.
        /// </summary>
        public bool WriteTimer(string Var, string Text, char VarAddr)
        {
            // Input in format dd:hh:mm

            // Timer in seconds
            uint Days;
            uint Hours;
            uint Minutes;
            uint TimerSeconds;

            // Temps
            int Index;

            try
            {
                // Without a colon, IndexOf gives -1 and Substring(0, -1) throws
                // ArgumentOutOfRangeException, so the method returns false.
                Index = Text.IndexOf(':');
                Days = uint.Parse(Text.Substring(0, Index));
                Text = Text.Substring(Index + 1);

                Index = Text.IndexOf(':');
                Hours = uint.Parse(Text.Substring(0, Index));
                Text = Text.Substring(Index + 1);

                Minutes = uint.Parse(Text);
            }
            catch(IndexOutOfRangeException)
            {
                return false;
            }
            catch(ArgumentOutOfRangeException)
            {
                return false;
            }
            catch(FormatException)
            {
                return false;
            }

            // "1:01:01" gives 1*7200 + 1*120 + 1*2 = 7322, sent as eight hex digits, "00001C9A".
            TimerSeconds = (Days * 7200) + (Hours * 120) + (Minutes * 2);
            try
            {
                return _monitor.WriteVariable(Var, null, String.Format("{0:X8}", TimerSeconds), VarAddr);
            }
            catch(DeviceAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Packs the first two characters as the high and low bytes of one number, so "SV" gives
        /// 0x53 * 256 + 0x56, which it4h encodes for the rectifier extension. In needs at least two
        /// characters.
        /// </summary>
        public string ParamNametoHexString(string In)
        {
            return BaseProtocol.it4h(In[0] * 256 + In[1]);
        }
        /// <summary>
        /// The reverse of ParamNametoHexString for four hex digits: "5356" gives "SV".
        /// </summary>
        public string HexStringtoParamName(string In)
        {
            int i1 = Int32.Parse(In.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            int i2 = Int32.Parse(In.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            return Char.ToString((char)i1) + Char.ToString((char)i2);
        }

        // ---- Read/Write Rectifier\Converters Variable Function ----
        public bool WriteRectifierVariable(string Var, string VarType, string Text)
        {
            // Writes to the currently selected bus and unit address.
            return WriteRectifierVariable(Var, VarType, Text, SBIBus, SBIBusAddress);
        }

        /// <summary>
        /// Turns the text into a payload, then sends it through the monitor at SBI1. The parameter
        /// is "&amp;1" for bus SBI1 and "&amp;2" for any other bus. The extension is the unit
        /// address as two hex digits, then the parameter name in hex, then "01", so address 5
        /// begins the extension with "05".
        /// </summary>
        public bool WriteRectifierVariable(string Var, string VarType, string Text, int bus, int rect_addr)
        {
            ShowStatusMessage("Writing", 0);

            string payload = "";

            try
            {
                // Only FormatException is caught around the conversion, so a number too large for
                // an int throws OverflowException to the caller.
                switch(VarType)
                {
                    // Type S - raw value
                    case "S":
                        payload = Text;
                        break;

                    // Type IS - integer signed
                    case "I":
                        payload = BaseProtocol.it4h(Int32.Parse(Text));
                        break;

                    // Type IU - NOT AVAILABLE TO CONVERTERS

                    case "div10":
                        payload = BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * 10));
                        break;

                    case "div100":
                        payload = BaseProtocol.it4h((int)((decimal)Double.Parse(Text) * 100));
                        break;

                    // Divides by 20 and truncates, so "110" gives 5. Read back through mult20, 5
                    // shows as 100.
                    case "mult20":
                        payload = BaseProtocol.it4h((int)(Double.Parse(Text) / 20.0));
                        break;

                    // Type TM10 - NOT AVAILABLE TO CONVERTERS

                    // Type HHMM - NOT AVAILABLE TO CONVERTERS

                    // Type one_pu - NOT AVAILABLE TO CONVERTERS
                    default:
                        // nothing to write
                        break;
                }
            }
            catch(FormatException)
            {
                ShowStatusMessage("WriteFail", 100);
                return false;
            }

            // An unknown type leaves the payload empty, and the empty payload is still sent.
            try
            {
                // Addresses above 255 format to more than two hex digits, which changes the length
                // of the extension.
                string rect_ext = string.Format("{0:X2}", rect_addr) + ParamNametoHexString(Var) + "01";

                if(bus == SBI1)
                {
                    if(_monitor.WriteVariable("&1", rect_ext, payload, (char)SBI1))
                    {
                        ShowStatusMessage("WriteSuccess", 100);
                        return true;
                    }
                    else
                    {
                        ShowStatusMessage("WriteFail", 100);
                        return false;
                    }
                }

                else
                {
                    // On any bus other than SBI1, a refused write shows a failure only when the
                    // address also passes IsRectifier, IsConverter or IsInverter; otherwise it
                    // returns false with no message.
                    if(_monitor.WriteVariable("&2", rect_ext, payload, (char)SBI1))
                    {
                        ShowStatusMessage("WriteSuccess", 100);
                        return true;
                    }

                    else if(IsRectifier(rect_addr) || IsConverter(rect_addr) || IsInverter(rect_addr))
                        ShowStatusMessage("WriteFail", 100);

                    return false;
                }
            }
            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch
            {
                ShowStatusMessage("WriteFail", 100);
                return false;
            }
        }

        /// <summary>
        /// Reads from the currently selected bus and unit address.
        /// </summary>
        public string ReadRectifierVariable(string Var, string VarType)
        {
            return ReadRectifierVariable(Var, VarType, SBIBus, SBIBusAddress);
        }

        /// <summary>
        /// Reads through the monitor at SBI1, using the same "&amp;1" or "&amp;2" parameter and
        /// extension as WriteRectifierVariable, then decodes by type. A null reply, an unknown type
        /// or any exception gives "----". Only the "Reading" message comes before the try.
        /// </summary>
        public string ReadRectifierVariable(string Var, string VarType, int bus, int rect_addr)
        {
            string rectString = null;

            ShowStatusMessage("Reading", 0);

            // create extension to address specific unit
            string rect_ext = String.Format("{0:X2}", rect_addr) + ParamNametoHexString(Var) + "01";

            try
            {
                if(bus == SBI1) rectString = _monitor.ReadVariable("&1", rect_ext, (char)SBI1);

                else rectString = _monitor.ReadVariable("&2", rect_ext, (char)SBI1);

                if(rectString == null)
                {
                    ShowStatusMessage("ReadFail", 100);
                    return "----";
                }

                // S returns the reply without conversion; callers such as ReadDeviceSerialNumber
                // and ReadDeviceID parse it as hex themselves.
                if(VarType == "S")
                {
                    ShowStatusMessage("ReadSuccess", 100);
                    return rectString;
                }

                int rectInt = BaseProtocol.ToInteger(rectString);
                double rectDouble = 0.0;

                switch(VarType)
                {
                    case "IU":
                        rectDouble = rectInt;

                        // "IU" breaks out to the shared tail below, which adds 65536 to negatives,
                        // as the monitor-side "IU" does.
                        break;
                    case "I":
                        rectDouble = rectInt;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F0}", rectDouble);

                    // TIM10 formatting is left to HybridMain, and unlike the other types it shows
                    // no success message.
                    case "TIM10":
                        return CustomControls.HybridMain.textBoxString_TIM10(rectInt);

                    case "div10":
                        rectDouble = rectInt / 10.0;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F1}", rectDouble);

                    case "div100":
                        rectDouble = rectInt / 100.0;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F2}", rectDouble);

                    case "mult4":
                        // mult4 exists only for reading; WriteRectifierVariable has no matching
                        // case, so a write of this type sends an empty payload.
                        rectDouble = rectInt * 4.0;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F0}", rectDouble);

                    case "mult20":
                        rectDouble = rectInt * 20.0;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F0}", rectDouble);

                    case "ONE_PU":
                        // Divides by 81.92 and rounds to one decimal, so 3276 gives "40.0".
                        rectDouble = rectInt / 81.92;
                        ShowStatusMessage("ReadSuccess", 100);

                        return String.Format("{0:F1}", Math.Round(rectDouble, 1));

                    case "24HrTime":
                        ShowStatusMessage("ReadSuccess", 100);
                        // The high byte is hours and the low byte minutes, each shown as two
                        // decimal digits, so 0x091E gives "0930".
                        return String.Format("{0:D2}{1:D2}", rectInt >> 8, rectInt & 0xFF);

                    default:
                        // valid response but unknown data modifier;
                        ShowStatusMessage("ReadFail", 100);
                        return "----";
                }

                if(VarType == "IU")
                {
                    // Arithmetic example: a value of -1 becomes 65535 and -2 becomes 65534.
                    if(rectDouble < 0) rectDouble += 65536;
                }

                ShowStatusMessage("ReadSuccess", 100);
                return String.Format("{0:F0}", rectDouble);
            }
            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch
            {
                ShowStatusMessage("ReadFail", 100);
                return "----";
            }
        }

        // Special read serial number function
        // handles missing rectifier
        public string ReadRectifierSerialNumber()
        {
            return ReadDeviceSerialNumber(SBIBus, SBIBusAddress);
        }

        /// <summary>
        /// Reads SN and SM from the unit as raw hex and combines them the same way as
        /// ReadSerialNumber, with SM as the high half: SM "0001" and SN "0002" give "0000065538".
        /// ReadRectifierVariable reports failure as "----", so the combined check after the second
        /// read is what rejects a missing unit.
        /// </summary>
        public string ReadDeviceSerialNumber(int bus, int rect_addr)
        {
            // low word - read
            string low_word = "";
			string high_word = "";

            low_word = ReadRectifierVariable("SN", "S", bus, rect_addr);

            if(low_word == null)
            {
                return "----";
            }

            // high word - read
            high_word = ReadRectifierVariable("SM", "S", bus, rect_addr);

            if(low_word == null || high_word == null ||
                low_word == "" || high_word == "" ||
                low_word == "----" || high_word == "----")
            {
                return "----";
            }

            // A reply longer than four hex digits makes UInt16.Parse throw OverflowException to
            // the caller, because this method has no try block.
            ushort low = UInt16.Parse(low_word, System.Globalization.NumberStyles.HexNumber);
            ushort high = UInt16.Parse(high_word, System.Globalization.NumberStyles.HexNumber);

            uint sn = high;
            sn = (sn << 16) + low;

            return String.Format("{0:D10}", sn);
        }

        /// <summary>
        /// Pads the hex reply to four digits and puts a dot after the first two, so "27F" gives
        /// "02.7F". The version is read from the currently selected bus and address.
        /// </summary>
        public string ReadRectifierSoftwareVersion()
        {
            string RectSoftVersion = ReadRectifierVariable("SV", "S");
            if(RectSoftVersion != null && RectSoftVersion != "----")
            {
                int Temp = Int32.Parse(RectSoftVersion, System.Globalization.NumberStyles.HexNumber);
                RectSoftVersion = String.Format("{0:X4}", Temp);
                return RectSoftVersion.Substring(0, 2) + "." + RectSoftVersion.Substring(2, 2);
            }
            else
            {
                return "----";
            }
        }

        /// <summary>
        /// Passes Format on but gives SBI1 as the address, which ReadDeviceSoftwareVersion takes to
        /// mean the currently selected unit.
        /// </summary>
        public string ReadRectifierSoftwareVersion(int Format)
        {
            return ReadDeviceSoftwareVersion(Format, SBI1);
        }

        /// <summary>
        /// Format 0 selects the dotted form, for example "02.7F".
        /// </summary>
        public string ReadDeviceSoftwareVersion(int Addr)
        {
            return ReadDeviceSoftwareVersion(0, Addr);
        }

        /// <summary>
        /// An address equal to SBI1 means the currently selected bus and address; any other address
        /// is read on bus SBI1 at that address. Format 1 gives "027F", and any other format gives
        /// "02.7F". Null, empty and "----" replies give "----".
        /// </summary>
        public string ReadDeviceSoftwareVersion(int Format, int Addr)
        {
            string RectSoftVersion = "";

            if(Addr == SBI1) RectSoftVersion = ReadRectifierVariable("SV", "S");
            else RectSoftVersion = ReadRectifierVariable("SV", "S", SBI1, Addr);

            if(RectSoftVersion != null && RectSoftVersion != "" && RectSoftVersion != "----")
            {
                int Temp = Int32.Parse(RectSoftVersion, System.Globalization.NumberStyles.HexNumber);
                RectSoftVersion = String.Format("{0:X4}", Temp);

                if(Format == 1)
                    return RectSoftVersion.Substring(0, 2) + RectSoftVersion.Substring(2, 2);
                else
                    return RectSoftVersion.Substring(0, 2) + "." + RectSoftVersion.Substring(2, 2);
            }
            else
            {
                return "----";
            }
        }

        /// <summary>
        /// Parses the selected unit's raw hex ID. A "----" failure reply cannot be parsed and gives
        /// 0.
        /// </summary>
        public int ReadDeviceID()
        {
            string resultString = ReadRectifierVariable("??", "S");

            int productID = 0;
            try
            {
                productID = Int32.Parse(resultString, System.Globalization.NumberStyles.HexNumber);
            }
            catch(FormatException) { }

            return productID;
        }

        /// <summary>
        /// Each of these predicates is a fixed test on an integer ID. Since 0 counts as a
        /// rectifier, the 0 that ReadDeviceID returns on failure also passes this test.
        /// </summary>
        public static bool IsRectifier(int id)
        {
            return (id == 0x00); ;
        }

        public static bool IsConverter(int id)
        {
            return (id == 65 || id == 66 || id == 67 || id == 68);
        }

        /// <summary>
        /// These two IDs are separate from the 65-68 that IsConverter accepts, so no ID passes both
        /// tests.
        /// </summary>
        public static bool IsNewConverter(int id)
        {
            return (id == 16839 || id == 16853);
        }

        public static bool IsInverter(int id)
        {
            return (id == 69);
        }

        public static bool IsSolarConverter(int id)
        {
            return (id == 98);
        }

        public static bool IsWindConverter(int id)
        {
            return (id == 99);
        }

        /// <summary>
        /// Only the low byte of the ID is used, as two uppercase hex digits, and the first
        /// RectifierList entry whose Var matches wins. For example, 16839 (0x41C7) looks up "C7".
        /// No match gives "UNKNOWN".
        /// </summary>
        public string ReadRectifierType(int product_id)
        {
            string name = String.Format("{0:X2}", product_id & 255);

            for(int i = 0; i < _config.RectifierList.Count; i++)
            {
                if(_config.RectifierList[i].Var == name)
                {
                    return _config.RectifierList[i].Type;
                }
            }

            return "UNKNOWN";
        }

        // ---- MAC Address write function ----
        public bool WriteMACAddress(string Text)
        {
            // Converts dotted text with StringToIPAddress, which accepts a four-part IP or a
            // six-part MAC. It then writes NM at address 4 between the same PF unlock and relock
            // values used by UnlockFactoryAccess and LockFactoryAccess. Status shows success only
            // when the NM write was accepted.
            bool mac = true;

            try
            {
                ShowStatusMessage("Writing", 0);

                // A wrong dot count (null) and a malformed MAC ("") are both rejected.
                Text = StringToIPAddress(Text);
                if(string.IsNullOrEmpty(Text)) return false;

                // If the unlock is refused, nothing more is sent and no status message replaces
                // "Writing".
                if(!_monitor.WriteVariable("PF", null, "9EAB6B96", '\u0004'))
                    return false;

                if(!_monitor.WriteVariable("NM", "", Text, '\u0004'))
                    mac = false;

                // The relock is sent whether or not NM was accepted, and its result is ignored, so
                // the card is not left unlocked after a refused write.
                _monitor.WriteVariable("PF", null, "00000000", '\u0004');

                if(mac)
                    ShowStatusMessage("WriteSuccess", 100);
                else
                    ShowStatusMessage("WriteFail", 100);

                return mac;
            }
            catch(System.Threading.ThreadInterruptedException e) { throw e; }
            catch
            {
                ShowStatusMessage("WriteFail", 100);
                return false;
            }
        }

        // Responsible for suspending network comms for the period of time needed
        // to communicate to field variables over network.
        public void SuspendNetworkComms()
        {
            // 300 is written as four hex digits, "012C", to CT, and then "0000" to WC, both at
            // address 4. Each write is retried only after a DeviceAccessException; a write that
            // returns false counts as done.
            string SleepingTimer = String.Format("{0:X4}", 300);

            // Using numeric value '4' based on knowledge of network card addressing.
            int retries = 0;
            while(retries < 5)
            {
                try
                {
                    _monitor.WriteVariable("CT", null, SleepingTimer, '\u0004');
                    break;
                }
                catch(DeviceAccessException) { }
                retries++;
            }

            retries = 0;
            while(retries < 5)
            {
                try
                {
                    _monitor.WriteVariable("WC", null, "0000", '\u0004');
                    return;
                }
                catch(DeviceAccessException) { }
                retries++;
            }
        }

        // Restarts network communications when we are finished communicating to field variables.
        public void ResumeNetworkComms()
        {
            // Mirrors SuspendNetworkComms: CT goes back to "0000" and then WC to "0001", with the
            // same up-to-five tries that repeat only on exceptions.
            int retries = 0;
            while(retries < 5)
            {
                try
                {
                    _monitor.WriteVariable("CT", null, "0000", '\u0004');
                    break;
                }
                catch(DeviceAccessException) { }
                retries++;
            }

            retries = 0;
            while(retries < 5)
            {
                try
                {
                    _monitor.WriteVariable("WC", null, "0001", '\u0004');
                    return;
                }
                catch(DeviceAccessException) { }
                retries++;
            }
        }

        // ---- Signalling Functions ----
        public void ShowProgress(int Percentage)
        {
            // Every signalling helper does nothing when _mainapp is null, so Common runs without a
            // UI when a constructor that takes no MainApp is used.
            if(_mainapp != null)
                _mainapp.ShowProgress(Percentage);
        }

        public void ShowMessage(string Message)
        {
            if(_mainapp != null)
                _mainapp.ShowMessage(Message);
        }

        public void ShowMessage(string Message, int Percentage)
        {
            if(_mainapp != null)
                _mainapp.ShowMessage(Message, Percentage);
        }

        /// <summary>
        /// The status variants look their argument up with _config.getStatusMessage before showing
        /// it, so callers pass keys such as "ReadFail" rather than display text.
        /// </summary>
        public void ShowStatusMessage(string Message)
        {
            if(_mainapp != null)
                _mainapp.ShowMessage(_config.getStatusMessage(Message));
        }

        public void ShowStatusMessage(string Message, int Percentage)
        {
            if(_mainapp != null)
                _mainapp.ShowMessage(_config.getStatusMessage(Message), Percentage);
        }

        /// <summary>
        /// Xtra is appended after a space without translation.
        /// </summary>
        public void ShowStatusMessage(string Message, string Xtra, int Percentage)
        {
            if(_mainapp != null)
                _mainapp.ShowMessage(_config.getStatusMessage(Message) + " " + Xtra, Percentage);
        }

        /// <summary>
        /// Eight hex digits become a dotted decimal IP, each pair giving one part, so "FF" becomes
        /// 255. Twelve digits become six dotted uppercase hex pairs, and any other length gives "".
        /// This reverses StringToIPAddress for both forms.
        /// </summary>
        public string IPAddressToString(string ip_addr)
        {
            if(ip_addr.Length == 8)
            {
                int[] values = new int[4];
                for(int i = 0; i < 4; i++)
                {
                    values[i] = Int32.Parse(ip_addr.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }

                return String.Format("{0}.{1}.{2}.{3}", values[0], values[1], values[2], values[3]);
            }
            else if(ip_addr.Length == 12)
            {
                // MAC Address
                int[] values = new int[6];
                for(int i = 0; i < 6; i++)
                {
                    values[i] = Int32.Parse(ip_addr.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }

                return String.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}.{4:X2}.{5:X2}", values[0], values[1], values[2], values[3], values[4], values[5]);
            }

            return "";
        }

        /// <summary>
        /// The number of dots decides the form. With three dots, each part is parsed as decimal and
        /// added as two hex digits, so "255" gives "FF". With five dots, the first two characters
        /// of each part are copied, and the result is "" when a non-final part has anything other
        /// than a dot after its first two characters. Any other dot count gives null.
        /// </summary>
        public string StringToIPAddress(string str)
        {
            string ip_value = "";
            int index, quad = 0;

            for(index = 0; index < str.Length; index++)
            {
                if(str[index] == '.') quad++;
            }

            if(quad == 3)
            {
                while(true)
                {
                    index = str.IndexOf('.');
                    if(index != -1)
                    {
                        // A part above 255 formats to three or more hex digits, and a non-numeric
                        // part throws FormatException to the caller.
                        quad = Int32.Parse(str.Substring(0, index));
                        ip_value += String.Format("{0:X2}", quad);
                        str = str.Substring(index + 1);
                    }
                    else
                    {
                        quad = Int32.Parse(str);
                        ip_value += String.Format("{0:X2}", quad);

                        break;
                    }
                }
                return ip_value;
            }
            else if(quad == 5)
            {
                while(true)
                {
                    index = str.IndexOf('.');
                    if(index != -1)
                    {
                        ip_value += str.Substring(0, 2);
                        if(str[2] != '.') return "";
                        str = str.Substring(index + 1);
                    }
                    else
                    {
                        ip_value += str.Substring(0, 2);
                        break;
                    }
                }
                return ip_value;
            }

            return null;
        }

        /// <summary>
        /// Reads four hex digits at a time as one UTF-16 code unit and drops zeros, so the
        /// terminator added by StringToUnicode16String disappears and "004100420000" gives "AB".
        /// Trailing digits fewer than four are ignored.
        /// </summary>
        public string Unicode16StringToString(string unistr)
        {
            string result = "";

            while(unistr.Length >= 4)
            {
                int c = Int32.Parse(unistr.Substring(0, 4), NumberStyles.HexNumber);
                unistr = unistr.Substring(4);
                if(c != 0) result = result + (char)c;
            }

            return result;
        }

        /// <summary>
        /// Appends a zero terminator and writes every character, the terminator included, as four
        /// hex digits. The short cast keeps X4 output at four digits even for characters above
        /// 0x7FFF, so 0xFFFF gives "FFFF".
        /// </summary>
        public string StringToUnicode16String(string str)
        {
            string result = "";
            str = str + '\0';

            for(int i = 0; i < str.Length; i++)
            {
                result += String.Format("{0:X4}", (short)str[i]);
            }
            return result;
        }

        /// <summary>
        /// Maps states 0 to 5 to translated display text. Any other number, or text that does not
        /// parse, keeps the untranslated default.
        /// </summary>
        public string HybridState(string state)
        {
            string HybridStateResult = "Hybrid Disabled";
            try
            {
                switch(Int32.Parse(state))
                {
                    case 0:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_OFF");
                        break;
                    case 1:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_START_ACTIVE");
                        break;
                    case 2:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_WARM_UP");
                        break;
                    case 3:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_MPPT");
                        break;
                    case 4:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_ON");
                        break;
                    case 5:
                        HybridStateResult = _config.getDisplayText("HYBRID_STATE_COOL_DOWN");
                        break;
                    default: break;
                }
            }
            catch(System.Exception) { }
            return HybridStateResult;
        }
    }
}
