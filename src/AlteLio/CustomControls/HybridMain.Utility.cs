/*
 * Decodes raw device packet fields into display text and numbers, encodes a clock time into a
 * one-character ten-minute count, and drives the power-flow diagram on this control. Each
 * character of a field string is treated as one byte: FormatPacketField turns the bytes into hex
 * digits and then branches on a type tag to build a PacketValue, falling back to a "----" result
 * marked null when input is empty or parsing fails. packet_TIM10 and textBoxString_TIM10 go in
 * opposite directions through the same ten-minute unit. UpdateUI reads installed flags, hybridIO
 * contactor state and power fields set elsewhere, then sets visibility and colours with SegColour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;

using System.Xml.Schema;

using Norsarix.DeviceAccess;
using SDA = Norsarix.DeviceAccess;

namespace AlteLio.CustomControls {
    public partial class HybridMain : UserControl {
        #region utility functions and constants

        /// <summary>
        /// Turns a one-byte ten-minute count back into display text by wrapping it as a single
        /// character and decoding it with the TIM10DEBUG rule, passing no Common object. For
        /// example 75 becomes char 75, hex "4B", 750 minutes, so "12:30"; 255 gives "never". A
        /// count that reaches 24 hours or more, such as 150 (1500 minutes, 25 hours), makes the
        /// DateTime constructor throw inside FormatPacketField, so "----" comes back.
        /// </summary>
        public static string textBoxString_TIM10(int binaryValue) {
            string HexStringValue = "";
            int c = 0;
            PacketValue packetValue = new PacketValue();
            c = (int)binaryValue;
            HexStringValue = ((char)c).ToString();
            
            packetValue = FormatPacketField(HexStringValue, "TIM10DEBUG", null);
            return packetValue.stringValue;
        }

        /// <summary>
        /// Encodes a time with packet_TIM10 and passes the first character of the result to
        /// BaseProtocol.it4h, returning that call's string. Any failure returns null, including a
        /// null or malformed time, or a null result from packet_TIM10, whose Length access then
        /// throws and is caught.
        /// </summary>
        public static string packetNybbles_TIM10(string time) {
            try {
                string p10string = packet_TIM10(time);
                // An empty encoding has no first character to convert, so null is returned.
                if (p10string.Length < 1)
                    return null;
                string s10 = BaseProtocol.it4h(p10string[0]);
                return s10;
            }
            catch (Exception) {
                // Catches the NullReferenceException from a null encoding and the FormatException
                // or OverflowException from short.Parse on non-digit text, so callers only ever
                // see null on failure.
                return null;
            }
            
        }

        /// <summary>
        /// Encodes a clock time such as "12:30" into a single character whose code is the number of
        /// whole ten-minute steps since midnight. Null is returned for text too long or empty after
        /// colons are removed. Non-digit text is not caught here, so short.Parse throws to the
        /// caller. The input must not be null, because its Length is read first.
        /// </summary>
        public static string packet_TIM10(string time) {
            // Checked before colons are stripped, so "12:30" with five characters passes but
            // "123:45" is rejected.
            if (time.Length > 5)
                return null;

            // The "never" keyword in three casings maps to char 255, the same code that the TIM10
            // decoders show as "never".
            if (time == "never" || time == "NEVER" || time == "Never") {
                return ((char)255).ToString();
            }

            // After colons are removed only digits should remain, at most four of them, so both
            // "1230" and "12:30" are accepted.
            time = time.Replace(":", "");
            if (time.Length > 4)
                return null;
            if (time.Length < 1)
                return null;

            string sMins, sHours;
            int iMins;

            // The last one or two digits are minutes and everything before them is hours. "1230"
            // gives 2 minute digits and 2 hour digits, "130" gives 2 and 1, and "5" gives 1 and 0.
            int minsLength = Math.Min(time.Length, 2);
            int hoursLength = time.Length - minsLength;

            if (hoursLength > 0) {
                sHours = time.Substring(0, hoursLength);
                // Hours are turned into minutes here, so "12" adds 720 and "1" adds 60.
                iMins = Int16.Parse(sHours) * 60;
            }
            else {
                sHours = "";
                iMins = 0;
            }

            // Minutes are taken from just after the hour digits; with no hour digits this is the
            // whole string.
            sMins = time.Substring(hoursLength, minsLength);
            Int16 sMins_Value = short.Parse(sMins); 

            int totalMins = iMins + sMins_Value;
            // Integer division truncates to the ten-minute step below: "12:30" gives 750/10 = 75,
            // "12:35" gives 755/10 = 75 as well, and "5" gives 0.
            totalMins = totalMins / 10;

            return ((char)totalMins).ToString();
        }
    
        /// <summary>
        /// Decodes one packet field into a PacketValue according to VarType. The input is expanded
        /// to hex text, two digits per byte. Date tags read six bytes as year, month, day, hour,
        /// minute and second; other tags convert through BaseProtocol.ToInteger and then scale,
        /// format or look up text. Tags "S", "IP" and "Current" need a Common object and return the
        /// null result without one. An unknown tag, empty or null input, or any exception returns
        /// the null result, with stringValue "----" and isNull true.
        /// </summary>
        public static PacketValue FormatPacketField(string HexStringValue, string VarType, Common _common) {
            string HexText = "";
            int c = 0;
            long tmpHex = 0;
            long minutes;
            long seconds;

            PacketValue packetValue = new PacketValue();

            // default null response
            packetValue.isNull = true;
            // This default is what every early return and the catch block hand back, so callers
            // can test isNull or show "----" directly.
            packetValue.stringValue = "----";
            packetValue.intValue = 0;
            packetValue.doubleValue = 0.0;
            try {
                HexText = "";
                // Each character code becomes at least two hex digits, so "\x0C\x1E" becomes
                // "0C1E". A character above 255 would give more than two, because X2 only sets a
                // minimum width. A null input throws on Length here and ends in the catch, which
                // returns the default.
                for (int i = 0; i < HexStringValue.Length; i++) {
                    c = HexStringValue[i];
                    HexText += c.ToString("X2");
                }

                // An empty input leaves HexText empty, and nothing is decoded from it.
                if (HexText == null || HexText == "") {
                    return packetValue;
                }

                // The four DTTIME tags differ only in their "Never" test and output format. Input
                // shorter than six bytes makes Substring throw, and an impossible date, such as
                // month 0 with a non-zero time, makes the DateTime constructor throw; both end as
                // "----".
                if (VarType == "DTTIME") {
                    // The first byte is an offset from the year 2000, so byte 0 is 2000 and 0x18
                    // is 2024.
                    int year1 = 2000 + Int32.Parse(HexText.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    int month1 = Int32.Parse(HexText.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    int day1 = Int32.Parse(HexText.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    int hour1 = Int32.Parse(HexText.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                    int mins1 = Int32.Parse(HexText.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                    int sec1 = Int32.Parse(HexText.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    // year1 is at least 2000 by construction, so this only matches when all six
                    // bytes are zero; that pattern is shown as "Never" rather than passed to
                    // DateTime, which would reject month 0.
                    if (year1 <= 2000 && month1 == 0 && day1 == 0 && hour1 == 0 && mins1 == 0 && sec1 == 0) {
                        packetValue.stringValue = "Never";
                        packetValue.isNull = false;
                        return packetValue;
                    }
                    DateTime dt1 = new DateTime(year1, month1, day1, hour1, mins1, sec1);
                    // 12-hour clock with AM/PM designator; names and designators come from the
                    // current culture.
                    packetValue.stringValue = dt1.ToString("d MMM yyyy hh:mm:ss tt");
                    packetValue.isNull = false;
                    return packetValue;
                }
                else if (VarType == "DTTIME_RH_DATETIME") {
                    int year1 = 2000 + Int32.Parse(HexText.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    int month1 = Int32.Parse(HexText.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    int day1 = Int32.Parse(HexText.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    int hour1 = Int32.Parse(HexText.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                    int mins1 = Int32.Parse(HexText.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                    int sec1 = Int32.Parse(HexText.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    // Unlike the other date tags, the "Never" pattern here is year byte 0 with
                    // month 1 and day 1, which is a valid DateTime. An all-zero field is therefore
                    // not caught here and throws in the constructor instead.
                    if (year1 <= 2000 && month1 == 1 && day1 == 1 && hour1 == 0 && mins1 == 0 && sec1 == 0) {
                        packetValue.stringValue = "Never";
                        packetValue.isNull = false;
                        return packetValue;
                    }
                    DateTime dt1 = new DateTime(year1, month1, day1, hour1, mins1, sec1);
                    // 24-hour time before the date, with no year shown.
                    packetValue.stringValue = dt1.ToString("HH:mm MMM d");
                    packetValue.isNull = false;
                    return packetValue;
                }
                else if (VarType == "DTTIME_DATE") {
                    int year1 = 2000 + Int32.Parse(HexText.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    int month1 = Int32.Parse(HexText.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    int day1 = Int32.Parse(HexText.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    int hour1 = Int32.Parse(HexText.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                    int mins1 = Int32.Parse(HexText.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                    int sec1 = Int32.Parse(HexText.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    if (year1 <= 2000 && month1 == 0 && day1 == 0 && hour1 == 0 && mins1 == 0 && sec1 == 0) {
                        packetValue.stringValue = "Never";
                        packetValue.isNull = false;
                        return packetValue;
                    }
                    DateTime dt1 = new DateTime(year1, month1, day1, hour1, mins1, sec1);
                    // Date only; the hour, minute and second bytes are still parsed and must be
                    // valid for the constructor to succeed.
                    packetValue.stringValue = dt1.ToString("d MMM yyyy");
                    packetValue.isNull = false;
                    return packetValue;
                }
                else if (VarType == "DTTIME_TIME") {
                    int year1 = 2000 + Int32.Parse(HexText.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    int month1 = Int32.Parse(HexText.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    int day1 = Int32.Parse(HexText.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    int hour1 = Int32.Parse(HexText.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                    int mins1 = Int32.Parse(HexText.Substring(8, 2), System.Globalization.NumberStyles.HexNumber);
                    int sec1 = Int32.Parse(HexText.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    if (year1 <= 2000 && month1 == 0 && day1 == 0 && hour1 == 0 && mins1 == 0 && sec1 == 0) {
                        packetValue.stringValue = "Never";
                        packetValue.isNull = false;
                        return packetValue;
                    }
                    DateTime dt1 = new DateTime(year1, month1, day1, hour1, mins1, sec1);
                    // Time only, 24-hour clock; the date bytes must still form a valid date.
                    packetValue.stringValue = dt1.ToString("HH:mm:ss");
                    packetValue.isNull = false;
                    return packetValue;
                }

                // All non-date tags start from this integer. Tags that need the unsigned view add
                // 65536 when it is negative.
                int resultI = Norsarix.DeviceAccess.BaseProtocol.ToInteger(HexText);
                double resultD = 0;
                resultD = resultI;

                if (resultD < 0)
                    resultD += 65536;

                // rawValue holds the unsigned form, so -1 becomes 65535. It is set even for tags
                // that later return the null result, such as "S" without a Common object or an
                // unknown tag.
                packetValue.rawValue = (int)resultD;

                if (VarType == "S") {
                    if (_common == null)
                        return packetValue;
                    // Text and address decoding are delegated to the Common object and receive the
                    // full hex text, not the integer.
                    packetValue.stringValue = _common.Unicode16StringToString(HexText);
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "IP") {
                    if (_common == null)
                        return packetValue;
                    packetValue.stringValue = _common.IPAddressToString(HexText);
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "H") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    // The text is the hex digits themselves, so bytes 0x01,0xF4 show as "01F4",
                    // while the numbers carry 500.
                    packetValue.stringValue = HexText;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                // Signed view: the integer is used as returned, so negative readings stay
                // negative.
                if (VarType == "I") {
                    resultD = resultI;
                    packetValue.stringValue = string.Format("{0:F0}", resultD);
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                // Unsigned view: a negative integer is shifted up by 65536, so -2 shows as
                // "65534".
                if (VarType == "IU") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.stringValue = string.Format("{0:F0}", resultD);
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "DURATION_RH") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;

                    // The top three unsigned values are reserved: 65533 shows "0", 65534 "ERR",
                    // and 65535 "OVFL". Anything lower is printed as a whole number.
                    switch ((int)resultD) {
                        case 65533: packetValue.stringValue = "0"; break;
                        case 65534: packetValue.stringValue = "ERR"; break;
                        case 65535: packetValue.stringValue = "OVFL"; break;
                        default: packetValue.stringValue = string.Format("{0:F0}", resultD); break;
                    }

                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                // Second count converted to whole minutes, rounding up. It parses the hex text
                // directly rather than using ToInteger, so it is not limited to 16 bits. More than
                // eight hex digits overflows Int32.Parse and returns "----".
                if (VarType == "TIM_MINS") {
                    resultI = Int32.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    // The Int64 parse keeps 0xFFFFFFFF as a positive 4294967295 for the
                    // comparisons below, while the Int32 parse of the same text gives -1.
                    tmpHex = Int64.Parse(HexText, System.Globalization.NumberStyles.HexNumber);

                    // Both all-ones patterns show as 0 minutes instead of a huge value.
                    if (tmpHex == 0xFFFFFFFF) {
                        tmpHex = 0;
                        resultI = 0;
                    }

                    if (tmpHex == 0xFFFFFFFE) {
                        tmpHex = 0;
                        resultI = 0;
                    }

                    // The remainder test uses the 64-bit copy, and both copies are bumped
                    // together. For example 121 seconds gives 121/60 = 2 with a remainder, so the
                    // result is 3; 120 seconds gives exactly 2.
                    bool hasRemainder;
                    if (tmpHex % 60 > 0) {
                        hasRemainder = true;
                    }
                    else {
                        hasRemainder = false;
                    }
                    tmpHex = tmpHex / 60;
                    resultI = resultI / 60;
                    if (hasRemainder) {
                        tmpHex++;
                        resultI++;
                    }

                    resultD = resultI;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = resultI;
                    packetValue.stringValue = resultI.ToString();
                    packetValue.isNull = false;
                    return packetValue;
                }

                // Second count shown as a clock-style duration. Leading parts appear only when
                // non-zero: 3725 gives "01:02:05", 125 gives "02:05", and 45 gives "45". The
                // numeric fields hold half of the raw count, while the text uses the full count.
                if (VarType == "TIM") {
                    resultI = Int32.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    tmpHex = Int64.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    resultD = resultI / 2.0;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;

                    // The 64-bit value is used for the text so that the 0xFFFFFFFF and 0xFFFFFFFE
                    // checks below compare as large positive numbers.
                    seconds = tmpHex;
                    minutes = seconds / 60;
                    long hours = minutes / 60;
                    seconds = seconds % 60; minutes = minutes % 60;
                    packetValue.stringValue = "";
                    if (hours > 0)
                        packetValue.stringValue = packetValue.stringValue + string.Format("{0:D2}", hours) + ":";
                    if (hours > 0 || minutes > 0)
                        packetValue.stringValue = packetValue.stringValue + string.Format("{0:D2}", minutes) + ":";
                    // These two patterns replace any hour and minute text already built with a
                    // status word.
                    if (tmpHex == 0xFFFFFFFF)
                        packetValue.stringValue = "EXPIRED";
                    else if (tmpHex == 0xFFFFFFFE)
                        packetValue.stringValue = "STOPPED";
                    else {
                        packetValue.stringValue = packetValue.stringValue + string.Format("{0:D2}", seconds);
                    }

                    packetValue.isNull = false;
                    return packetValue;
                }

                // One unit is ten minutes past midnight. The variable named seconds holds hours
                // here: 75 gives 750 minutes, which is hour 12 and minute 30. The "t" format is
                // the current culture's short time pattern.
                if (VarType == "TIM10") {
                    resultI = Int32.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    tmpHex = Int64.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    resultD = resultI / 2.0;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;

                    minutes = tmpHex * 10;
                    seconds = minutes / 60;
                    minutes = minutes % 60;

                    // Checked before DateTime is built, because 0xFF would be 2550 minutes (42
                    // hours) and make the constructor throw. Other values of 144 or more also
                    // reach 24 hours, and they come back as "----".
                    if (resultI == 0xFF) {
                        packetValue.stringValue = "never";
                    }
                    else {
                        DateTime dt1 = new DateTime(1, 1, 1, (int)seconds, (int)minutes, 0);
                        packetValue.stringValue = dt1.ToString("t");
                    }
                    
                    packetValue.isNull = false;
                    return packetValue;
                }

                // Same ten-minute decoding as TIM10, but with a fixed 24-hour "HH:mm" format
                // instead of the culture's short time. textBoxString_TIM10 relies on this tag.
                if (VarType == "TIM10DEBUG") {
                    resultI = Int32.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    tmpHex = Int64.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    resultD = resultI / 2.0;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    minutes = tmpHex * 10;
                    seconds = minutes / 60;
                    minutes = minutes % 60;

                    if (resultI == 0xFF) {
                        packetValue.stringValue = "never";
                    }
                    else {
                        DateTime dt1 = new DateTime(1, 1, 1, (int)seconds, (int)minutes, 0);
                        packetValue.stringValue = dt1.ToString("HH:mm");
                    }

                    packetValue.isNull = false;
                    return packetValue;
                }

                // Identical arithmetic and formatting to TIM10DEBUG, including the 0xFF "never"
                // value and the 24-hour limit.
                if (VarType == "DUR10") {
                    resultI = Int32.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    tmpHex = Int64.Parse(HexText, System.Globalization.NumberStyles.HexNumber);
                    resultD = resultI / 2.0;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;

                    minutes = tmpHex * 10;
                    seconds = minutes / 60;
                    minutes = minutes % 60;

                    if (resultI == 0xFF) {
                        packetValue.stringValue = "never";
                    }
                    else {
                        DateTime dt1 = new DateTime(1, 1, 1, (int)seconds, (int)minutes, 0);
                        packetValue.stringValue = dt1.ToString("HH:mm");
                    }
                    
                    packetValue.isNull = false;
                    return packetValue;
                }

                // The unsigned integer is cast to BatteryChargeState and named; values outside the
                // listed members show as "? (n)" with the number.
                if (VarType == "BATCHRGSTATE") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    switch ((BatteryChargeState)packetValue.intValue) {
                        case BatteryChargeState.Float:
                            packetValue.stringValue = "Float";
                            break;
                        case BatteryChargeState.BatteryDischarge:
                            packetValue.stringValue = "Discharge";
                            break;
                        case BatteryChargeState.BatteryTest:
                            packetValue.stringValue = "Test";
                            break;
                        case BatteryChargeState.FastCharge:
                            packetValue.stringValue = "Fast Charge";
                            break;
                        case BatteryChargeState.ManualEqualise:
                            packetValue.stringValue = "Manual Equalise";
                            break;
                        case BatteryChargeState.PeriodicEqualise:
                            packetValue.stringValue = "Periodic Equalise";
                            break;
                        default:
                            packetValue.stringValue = "? (" + packetValue.intValue + ")";
                            break;
                    }

                    packetValue.isNull = false;
                    return packetValue;
                }

                // The unsigned integer is cast to SolarOptimisationState. Unlisted values show as
                // "Unknown (n)".
                if (VarType ==  "SOLOPTSTATE") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    switch ((SolarOptimisationState)packetValue.intValue) {
                        case SolarOptimisationState.Init:
                            packetValue.stringValue = "Recently Reset";
                            break;
                        case SolarOptimisationState.FirstSunrise:
                            packetValue.stringValue = "Awaiting First Sunrise";
                            break;
                        case SolarOptimisationState.FirstSunset:
                            packetValue.stringValue = "Awaiting First Sunset";
                            break;
                        case SolarOptimisationState.BeforeInhibit:
                            packetValue.stringValue = "Before Inhibit Period";
                            break;
                        case SolarOptimisationState.Inhibit:
                            packetValue.stringValue = "Inhibiting Cycles";
                            break;
                        case SolarOptimisationState.AfterInhibit:
                            packetValue.stringValue = "After Inhibit Period";
                            break;
                        case SolarOptimisationState.ErrorStartAfterStop:
                            packetValue.stringValue = "ERROR : Start > Stop";
                            break;
                        case SolarOptimisationState.ErrorGeneral:
                            packetValue.stringValue = "ERROR : General";
                            break;
                        default:
                            packetValue.stringValue = "Unknown (" + packetValue.intValue + ")";
                            break;
                    }

                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "HS") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    // States are looked up by plain number rather than an enum. Numbers 8 and 13
                    // share a label, and so do 17 and 18, so the text alone cannot tell them
                    // apart; intValue still can.
                    switch (packetValue.intValue) {
                        case 0: packetValue.stringValue = "Initialising"; break;
                        case 1: packetValue.stringValue = "Idle"; break;
                        case 2: packetValue.stringValue = "Selecting duty generator"; break;
                        case 3: packetValue.stringValue = "Generator warmup"; break;
                        case 4: packetValue.stringValue = "Finding MPP"; break;
                        case 5: packetValue.stringValue = "Charging on generator"; break;
                        case 6: packetValue.stringValue = "Charging on grid"; break;
                        case 7: packetValue.stringValue = "Waiting to retry generator"; break;
                        case 8: packetValue.stringValue = "Shutting down generator"; break;
                        case 9: packetValue.stringValue = "All Generators failed"; break;
                        case 10: packetValue.stringValue = "1 hour retry stand-down"; break;
                        case 11: packetValue.stringValue = "Cycle abort"; break;
                        case 12: packetValue.stringValue = "Floating on grid"; break;
                        case 13: packetValue.stringValue = "Shutting down generator"; break;
                        case 14: packetValue.stringValue = "Transitioning to generator"; break;
                        case 15: packetValue.stringValue = "Transitioning to grid"; break;
                        case 16: packetValue.stringValue = "1 hour generator test"; break;
                        case 18: packetValue.stringValue = "Generator Cooldown"; break;
                        case 17: packetValue.stringValue = "Generator Cooldown"; break;
                        case 19: packetValue.stringValue = "Rogue Generator"; break;
                        case 20: packetValue.stringValue = "Fast to Grid"; break;
                        case 21: packetValue.stringValue = "None"; break;
                        case 22: packetValue.stringValue = "Manual Generator Control"; break;
                        default: packetValue.stringValue = "Unknown State : " + string.Format("{0:F0}", resultD); break;
                    }

                    packetValue.isNull = false;
                    return packetValue;
                }

                // Unsigned integer cast to HybridFinishReason. The None member gives an empty
                // string but still marks the value as present.
                if (VarType == "HSTOP") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    switch ((HybridFinishReason)packetValue.intValue) {
                        case HybridFinishReason.None: packetValue.stringValue = ""; break;
                        case HybridFinishReason.GenFail: packetValue.stringValue = "Generator Failed"; break;
                        case HybridFinishReason.LowCurrent: packetValue.stringValue = "Low Current Reached"; break;
                        case HybridFinishReason.CapacityFull: packetValue.stringValue = "Battery Capacity Full"; break;
                        case HybridFinishReason.Duration: packetValue.stringValue = "Duration Reached"; break;
                        case HybridFinishReason.UserAbort: packetValue.stringValue = "User Aborted"; break;
                        case HybridFinishReason.GridFail: packetValue.stringValue = "Grid Fail"; break;
                        case HybridFinishReason.Curfew: packetValue.stringValue = "Curfew"; break;
                        case HybridFinishReason.LowRectifierCurrent: packetValue.stringValue = "Low Generator Current"; break;
                        case HybridFinishReason.FloatCurrent: packetValue.stringValue = "Float Current Reached"; break;
                        case HybridFinishReason.SolarOptimisationInhibit: packetValue.stringValue = "Solar Optimisation Inhibit"; break;
                        case HybridFinishReason.LowCurrentELV: packetValue.stringValue = "ELV Low Current Reached"; break;
                        case HybridFinishReason.CapacityFullELV: packetValue.stringValue = "ELV Battery Capacity Full"; break;
                        case HybridFinishReason.VoltageStop: packetValue.stringValue = "Battery Voltage at Threshold"; break;
                        case HybridFinishReason.VoltageStopELV: packetValue.stringValue = "ELV Battery Voltage at Threshold"; break;
                        default: packetValue.stringValue = "Unknown Reason : " + string.Format("{0:F0}", resultD); break;
                    }
                    packetValue.isNull = false;

                    return packetValue;
                }

                // Unsigned integer cast to HybridStartReason, mirroring HSTOP: None gives empty
                // text, and unlisted numbers show "Unknown Reason : n".
                if (VarType == "HSTART") {
                    resultD = resultI;
                    if (resultD < 0)
                        resultD += 65536;
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    switch ((HybridStartReason)packetValue.intValue) {
                        case HybridStartReason.None: packetValue.stringValue = ""; break;
                        case HybridStartReason.Commissioning: packetValue.stringValue = "Commissioning Charge"; break;
                        case HybridStartReason.ScheduledA: packetValue.stringValue = "Scheduled A"; break;
                        case HybridStartReason.ScheduledB: packetValue.stringValue = "Scheduled B"; break;
                        case HybridStartReason.LowVoltage: packetValue.stringValue = "Low Voltage"; break;
                        case HybridStartReason.LowCapacity: packetValue.stringValue = "Low Capacity"; break;
                        case HybridStartReason.Extended: packetValue.stringValue = "Extended Charge"; break;
                        case HybridStartReason.OneHourTest: packetValue.stringValue = "1HR"; break;
                        case HybridStartReason.GridFloat: packetValue.stringValue = "Grid Charge"; break;
                        case HybridStartReason.SolarOptimisticLEGACY: packetValue.stringValue = "Solar Optimisitic"; break;
                        case HybridStartReason.SolarPessimisticLEGACY: packetValue.stringValue = "Solar Pessimistic"; break;
                        case HybridStartReason.ExtraLowVoltage: packetValue.stringValue = "Extra Low Voltage"; break;
                        case HybridStartReason.Gen1Test: packetValue.stringValue = "Generator 1 Test"; break;
                        case HybridStartReason.Gen2Test: packetValue.stringValue = "Generator 2 Test"; break;
                        default: packetValue.stringValue = "Unknown Reason : " + string.Format("{0:F0}", resultD); break;
                    }
                    packetValue.isNull = false;

                    return packetValue;
                }

                // The signed integer is divided by the divider that GetCurrentDivider reads from
                // the Common object. With a divider of 10 one decimal is shown: 253 becomes
                // "25.3". Any other divider prints no decimals. intValue truncates toward zero.
                if (VarType == "Current") {
                    if (_common == null)
                        return packetValue;
                    resultD = (double)resultI / GetCurrentDivider(_common);
                    if (GetCurrentDivider(_common) == 10)
                        packetValue.stringValue = string.Format("{0:F1}", resultD);
                    else
                        packetValue.stringValue = string.Format("{0:F0}", resultD);

                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                // The fixed divisors give one, one and two decimals. For example 1234 shows
                // "1234.0", "123.4" and "12.34", and intValue truncates toward zero, so -1234 with
                // div100 gives -12.
                if (VarType == "div1") {
                    resultD = (double)resultI / 1;
                    packetValue.stringValue = string.Format("{0:F1}", resultD);
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "div10") {
                    resultD = (double)resultI / 10;
                    packetValue.stringValue = string.Format("{0:F1}", resultD);
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "div100") {
                    resultD = (double)resultI / 100;
                    packetValue.stringValue = string.Format("{0:F2}", resultD);
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "ONE_PU") {
                    // Scales so that 8192 shows as "100.0" and 4096 as "50.0". The text is rounded
                    // to one decimal, while doubleValue keeps full precision.
                    resultD = (double)resultI / 81.92;
                    packetValue.stringValue = string.Format("{0:F1}", Math.Round(resultD, 1));
                    packetValue.doubleValue = resultD;
                    packetValue.intValue = (int)resultD;
                    packetValue.isNull = false;
                    return packetValue;
                }

                if (VarType == "24HrTime") {
                    // The high byte and low byte are printed as two digits each, so 0x0C1E (12 and
                    // 30) gives "1230". doubleValue and intValue are left at 0 for this tag.
                    packetValue.stringValue = string.Format("{0:D2}{1:D2}", (resultI >> 8), (resultI & 0xFF));
                    packetValue.isNull = false;
                    return packetValue;
                }
            }
            catch {
                // Any parse, Substring or DateTime failure lands here. Fields set before the
                // failure are kept: TIM10 has already set doubleValue and intValue before its
                // DateTime throws. stringValue and isNull still hold their defaults.
                return packetValue;
            }

            // Reached for a VarType that matches no branch: the default text and isNull are
            // returned, with rawValue filled in.
            return packetValue;
        }

        /// <summary>
        /// Instance shortcut that supplies this control's _common field, so "S", "IP" and "Current"
        /// fields decode whenever that field is set.
        /// </summary>
        private PacketValue FormatPacketField(string HexStringValue, string VarType) {
            return FormatPacketField(HexStringValue, VarType, _common);
        }

        /// <summary>
        /// Decodes the field as an unsigned integer and tests one bit, counting from 0 at the
        /// lowest bit. For a value of 5 (binary 101), bit 0 and bit 2 are true and bit 1 is false.
        /// A field that fails to decode has intValue 0, so every bit reads false.
        /// </summary>
        private bool FormatPacketFlag(string HexStringValue, int bitOffset) {
            if((this.FormatPacketField(HexStringValue, "IU").intValue & (1 << bitOffset)) != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows an active alarm in red and an inactive one in the dimmed control colour. A null
        /// label is ignored, so callers can pass labels that may not exist.
        /// </summary>
        private void setLabelActiveAlarm(Label label, bool active) 
        {
            if (label == null) 
                return;

            if (active)
                label.ForeColor = Color.Red;
            else
                label.ForeColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Same as the alarm helper but uses green for an active flag, keeping the dimmed colour
        /// shared for the off state.
        /// </summary>
        private void setLabelActiveFlag(Label label, bool active) 
        {
            if (label == null) 
                return;
            
            if (active)
                label.ForeColor = Color.Green;
            else
                label.ForeColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// The single colour rule for diagram segments: green when power flows and gray when it
        /// does not.
        /// </summary>
        private Color SegColour(bool powerOn) {
            if(powerOn) {
                return Color.Green;
            }
            else {
                return Color.Gray;
            }
        }
        #endregion utility functions 


        // overall display state
        private void UpdateUI() {

            // Every child of the generator 1 group follows gen1Installed, with exceptions. The
            // manual start and stop panels are skipped, so their visibility is left as it was. The
            // not-installed label does the opposite of the others. The hours write button is
            // handled through its paired rwtxtGen1Hours control.
            foreach (Control c in grpGen1.Controls) {
                switch (c.Name) {
                    case "pnlGen1ManualStart":
                    case "pnlGen1ManualStop":
                        break;
                    case "lblGen1NotInstalled":
                        c.Visible = !gen1Installed;
                        break;
                    case "btnGen1HoursWrite":
                        rwtxtGen1Hours.SetControlVisibility(gen1Installed);
                        break;
                    default:
                        // The fuel gauge needs both a fuel tank and the generator: with no tank it
                        // is hidden even when the generator is installed.
                        if (c.Name == "vfgGen1FuelGauge") {
                            if (!fuelTank1Installed)
                                vfgGen1FuelGauge.Visible = false;
                            else
                                vfgGen1FuelGauge.Visible = gen1Installed;
                        }
                        else
                            c.Visible = gen1Installed;
                        break;
                }
            }
            // These segments and the icon are set directly, next to the group loop.
            pnlGen1Seg1.Visible = gen1Installed;
            pnlGen1Seg2.Visible = gen1Installed;
            xpicboxGen1Icon.Visible = gen1Installed; 


            // Same rules as the generator 1 loop, applied to generator 2 and its own tank flag.
            foreach (Control c in grpGen2.Controls) {
                switch (c.Name) {
                    case "pnlGen2ManualStart":
                    case "pnlGen2ManualStop":
                        break;
                    case "lblGen2NotInstalled":
                        c.Visible = !gen2Installed;
                        break;
                    case "btnGen2HoursWrite":
                        rwtxtGen2Hours.SetControlVisibility(gen2Installed);
                        break;
                    default:
                        if (c.Name == "vfgGen2FuelGauge") {
                            if (!fuelTank2Installed)
                                vfgGen2FuelGauge.Visible = false;
                            else
                                vfgGen2FuelGauge.Visible = gen2Installed;
                        }
                        else
                            c.Visible = gen2Installed;
                        break;
                }
            }
            pnlGen2Seg1.Visible = gen2Installed;
            pnlGen2Seg2.Visible = gen2Installed;
            xpicboxGen2Icon.Visible = gen2Installed; 


            // The grid group has no fuel gauge. Its write button is skipped in the loop and
            // handled by the rwtxtGridHours call after it.
            foreach (Control c in grpGrid.Controls) {
                switch (c.Name) {
                    case "pnlGridManualStart":
                    case "pnlGridManualStop":

                        break;
                    case "lblGridNotInstalled":
                        c.Visible = !gridInstalled;
                        break;
                    case "btnGridHoursWrite":
                        break; // this is taken care of later
                    default:
                        c.Visible = gridInstalled;
                        break;
                }
            }
            pnlGridSeg1.Visible = gridInstalled;
            pnlGridSeg2.Visible = gridInstalled;
            pnlGridSeg3.Visible = gridInstalled;
            rwtxtGridHours.SetControlVisibility(gridInstalled);
            xpicboxGridIcon.Visible = gridInstalled;

            // This segment is shared by the generator 2 and grid paths, so it stays visible if
            // either is installed.
            pnlGen2Seg3.Visible = gen2Installed || gridInstalled;
          
            // The segment joining the inputs to the bus is hidden only when no input source is
            // installed at all.
            if(!gen1Installed && !gen2Installed && !gridInstalled) {
                pnlGen1Seg3.Visible = false;
            }
            else {
                pnlGen1Seg3.Visible = true;
            }

            // A power input is on if its indicator is green
            if(hybridIO.genRunning) {
                // While a generator runs, the contactor position picks which one is feeding: up
                // means generator 1, down means generator 2. The grid is never shown as feeding at
                // the same time, so at most one of the three flags is true.
                if(hybridIO.genContactorPositionUp) {
                     powerGen1 = true;
                     powerGen2 = false;
                }
                else {
                    powerGen1 = false;
                    powerGen2 = true;
                }
                powerGrid = false;
            }
            else {
                // With no generator running, the grid needs both the contactor up and AC present.
                // Either one missing leaves all three inputs unpowered.
                powerGen1 = false;
                powerGen2 = false;
                
                // No generator running
                // Grid must be on if the changeover relay is set and output 1 is on
                powerGrid = hybridIO.gridContactorPositionUp && hybridIO.gridACOn;
            }

            // set segments on
            pnlGen1Seg1.BackColor = SegColour(powerGen1);
            pnlGen1Seg2.BackColor = SegColour(powerGen1);

            pnlGen2Seg1.BackColor = SegColour(powerGen2);
            pnlGen2Seg2.BackColor = SegColour(powerGen2);

            pnlGridSeg1.BackColor = SegColour(powerGrid);
            pnlGridSeg2.BackColor = SegColour(powerGrid);
            pnlGridSeg3.BackColor = SegColour(powerGrid);

            // The shared segments light when any source upstream of them is powered; the segment
            // into the bus lights for any of the three inputs.
            pnlGen2Seg3.BackColor = SegColour(powerGen2 || powerGrid);

            pnlGen1Seg3.BackColor = SegColour((powerGen1 || powerGen2) || powerGrid);


            // source and system output (rectifier/load) power - true if power is flowing
            bool rectSourcePower = rectifierPower > 0;
            // The local flags shadow fields with the same names, which is why the fields are read
            // through this.
            bool solarPower = this.solarPower > 0;
            // Battery power counts as flowing only outside a dead band of ±0.1, so 0.05 or -0.08
            // shows no flow. Other sources count from any positive value.
            bool batteryPower = batPower > 0.1 || batPower < -0.1;
            bool windPower = this.windPower > 0;
            bool loadOnline = loadPower > 0;

            // draw power active segments
            pnlBusSeg1.BackColor = SegColour(rectSourcePower);
            pnlSolarSeg.BackColor = SegColour(solarPower);
            pnlBusSeg2.BackColor = SegColour(rectSourcePower || solarPower);

            pnlWindSeg.BackColor = SegColour(windPower);
            pnlBusSeg3.BackColor = SegColour((rectSourcePower || solarPower) || windPower);

            pnlBatSeg.BackColor = SegColour(batteryPower);
            pnlBusSeg4.BackColor = SegColour(loadOnline);

            // The battery-to-load link lights when either the battery or the load has power.
            pnlBusBatLoad.BackColor = SegColour(batteryPower || loadOnline);

            // configure battery current pick boxes
            if(batteryPower) {
                // Positive battery power shows the positive arrow and negative power the negative
                // one; inside the dead band both are hidden.
                if(batPower > 0.0) {
                    picBatAmpsNeg.Visible = false;
                    picBatAmpsPos.Visible = true;
                }
                else {
                    picBatAmpsNeg.Visible = true;
                    picBatAmpsPos.Visible = false;
                }
            }
            else {
                picBatAmpsNeg.Visible = false;
                picBatAmpsPos.Visible = false;
            }

            // Each generator fault label appears only when that generator is installed and that
            // alarm input is in use.
            lblGen1LowOilPressure.Visible = gen1Installed && Gen1LowOil_Used;
            lblGen1HighTemperature.Visible = gen1Installed && Gen1HighTemp_Used;
            lblGen1LowBatteryVolts.Visible = gen1Installed && Gen1LowBat_Used;
            lblGen2LowOilPressure.Visible = gen2Installed && Gen2LowOil_Used;
            lblGen2HighTemperature.Visible = gen2Installed && Gen2HighTemp_Used;
            lblGen2LowBatteryVolts.Visible = gen2Installed && Gen2LowBat_Used;

        }

        /// <summary>
        /// Paints every diagram segment a fixed colour regardless of power state. UpdateUI sets
        /// every one of these segments again, so its next run replaces these colours.
        /// </summary>
        private void DebugSegmentColours() {
            pnlGen1Seg1.BackColor = Color.Red;
            pnlGen1Seg2.BackColor = Color.Green;

            pnlGen2Seg1.BackColor = Color.Red;
            pnlGen2Seg2.BackColor = Color.Green;

            pnlGridSeg1.BackColor = Color.Red;
            pnlGridSeg2.BackColor = Color.Green;
            pnlGridSeg3.BackColor = Color.White;

            pnlGen2Seg3.BackColor = Color.Black;

            this.pnlGen1Seg3.BackColor = Color.Blue;

             this.pnlBusSeg1.BackColor = Color.Blue;
             this.pnlSolarSeg.BackColor = Color.Red;
             this.pnlBusSeg2.BackColor = Color.Black;

             this.pnlWindSeg.BackColor = Color.Red;
             this.pnlBusSeg3.BackColor = Color.White;

             this.pnlBatSeg.BackColor = Color.Red;
             this.pnlBusSeg4.BackColor = Color.Blue;

             this.pnlBusBatLoad.BackColor = Color.Yellow;
        }

        /// <summary>
        /// The exception is not examined; a failed scan cycle ends the scan the same way a normal
        /// thread end does.
        /// </summary>
        private void ScanCycleError(Exception e) {
            ScanEnd();
        }

        /// <summary>
        /// Ends the scan through the same ScanEnd call used on error.
        /// </summary>
        private void ScanThreadEnd() {
            ScanEnd();
        }
    }
}
