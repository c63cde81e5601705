/*
 * Decodes one versioned binary cycle-by-cycle record from a hybrid system into a
 * HybridCycleByCycleLog, then lays it out as one row of a DataTable. The constructor passes the
 * record's inner payload to DecodeCycleLog. That method reads big-endian signed 16-bit fields at
 * fixed offsets, scales them with Unit2Scale, and derives ratios and bulk/absorption splits from
 * them. TableSetup must run on a table before TableGetRow, because the row is filled by position
 * and relies on the 49 columns TableSetup creates in the same order. FloatToString turns numbers
 * into text per unit, and the Decode helpers turn the reason bytes and flag bytes into text.
 */
using System;
using System.Data;

namespace AlteLio.CustomControls
{
    public class LRECHybridCycleLog : LRECRecord
    {
        /// <summary>
        /// Selects both the multiplier applied to a raw 16-bit value (Unit2Scale) and the display
        /// format (FloatToString). Some members share a multiplier but not a format, so the two
        /// switches must be kept in step by hand.
        /// </summary>
        private enum ScaleUnit
        {
            volts,
            temp,
            kWh,
            SoC,
            AH,
            fuel,
            cycles,
            kW,
            dp2
        }

        /// <summary>
        /// Filled once in the constructor and only read afterwards by TableGetRow. If the payload
        /// version is unsupported, it holds an object with empty still true and every field as the
        /// constructor of HybridCycleByCycleLog leaves it.
        /// </summary>
        private HybridCycleByCycleLog cycleLog;

        public LRECHybridCycleLog(LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
            LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            : base(newType, newSize, newInnerPayload, newPreviousDate, newPreviousTime)
        {            
            // The base constructor has already run at this point, so the payload is decoded once
            // here and TableGetRow only formats stored values.
            cycleLog = DecodeCycleLog(innerPayload);
        }

        private string DecodeStartReason(HybridMain.HybridStartReason startReason)
        {
            // The start reason is packed into a one-character string so it can go through the same
            // HybridMain.FormatPacketField path used for the "HSTART" packet field. The enum value
            // becomes that character's code.
            string bigString = "";
            bigString += (char)startReason;
            HybridMain.PacketValue pv = HybridMain.FormatPacketField(bigString, "HSTART", (Common)null);
            return pv.stringValue;
        }

        private string DecodePowerSourceFlags(HybridPowerSourceFlags powerSourceFlags)
        {
            // Builds a comma-separated list in fixed order Gen 1, Gen 2, Grid, with no spaces. For
            // example, Generator1 together with Grid gives "Gen 1,Grid". Bits outside these three
            // are ignored.
            string retV = "";
            if ((powerSourceFlags & HybridPowerSourceFlags.Generator1) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Gen 1";
            }
            if ((powerSourceFlags & HybridPowerSourceFlags.Generator2) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Gen 2";
            }
            if ((powerSourceFlags & HybridPowerSourceFlags.Grid) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Grid";
            }
            // No recognised bit set (including a flags byte of zero) gives "none" instead of an
            // empty cell.
            if (retV == "") retV = "none";

            return retV;
        }

        private string DecodeCycleFlags(HybridCycleByCycleFlags cycleFlags)
        {
            // Same pattern as DecodePowerSourceFlags. Labels appear in the order the checks are
            // written, not in bit order, so Aborted always comes first when set. The label text is
            // used exactly as written, because it ends up in the table.
            string retV = "";
            if ((cycleFlags & HybridCycleByCycleFlags.Aborted) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Aborted";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.Absorption) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Absorption Phase";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.Bulk) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Bulk Phase";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.Complete) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Charge Completed";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.Finialised) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Charge Finialised";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.GridUsed) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Grid Used";
            }
            if ((cycleFlags & HybridCycleByCycleFlags.LostFastCharge) != 0)
            {
                if (retV.Length != 0) retV += ",";
                retV += "Lost Fast Charge";
            }
            // Any flags byte with none of the seven checked bits yields "none".
            if (retV == "") retV = "none";

            return retV;
        }

        private string DecodeStopReason(HybridMain.HybridFinishReason finishReason)
        {
            // Mirror of DecodeStartReason: the finish reason goes through FormatPacketField under
            // the "HSTOP" field name.
            string bigString = "";
            bigString += (char)finishReason;
            HybridMain.PacketValue pv = HybridMain.FormatPacketField(bigString, "HSTOP", (Common)null);
            return pv.stringValue;
        }

        /// <summary>
        /// Reads two bytes as a big-endian value, high byte first, and treats it as signed 16-bit.
        /// For example, bytes 0x01,0x2C give 300, which with the volts multiplier 0.01 is 3.00. The
        /// caller must make sure offset + 1 is inside the array, or indexing throws.
        /// </summary>
        private float DecodeFloat(byte [] payload, int offset, float scaleFactor)
        {           
            float result;
            Int32 pvInt = 0;
            pvInt |= payload[offset] << 8;
            pvInt |= payload[offset + 1];

            // Two's-complement fix-up. Values 32768..65535 map to -32768..-1, so bytes 0xFF,0x9C
            // give 65436 - 65536 = -100, which is -10.0 for a temp field.
            if (pvInt > 32767) pvInt -= 65536;

            result = (float)pvInt * scaleFactor;

            return result;
        }

        /// <summary>
        /// Same big-endian signed 16-bit read as DecodeFloat, without scaling. Its range is
        /// -32768..32767.
        /// </summary>
        public Int32 DecodeInt ( byte[] payload, int offset )
        {
            Int32 result = 0;
            result |= payload[offset] << 8;
            result |= payload[offset + 1];
            if (result > 32767) result -= 65536;
            return result;
        }

        /// <summary>
        /// Interprets the 16-bit value as whole minutes. For example, 90 gives 01:30:00.
        /// </summary>
        public TimeSpan DecodeTimeSpanMins(byte[] payload, int offset)
        {
            Int32 iMins;
            TimeSpan result = new TimeSpan(0);
            iMins = DecodeInt(payload,offset);
            // Zero or negative minute counts both come out as a zero TimeSpan, so a negative raw
            // value cannot produce a negative duration.
            if (iMins <= 0) return result;    // default
            result = new TimeSpan(0, iMins, 0);
            return result;
        }

        /// <summary>
        /// Multiplier from raw integer to engineering value, so a raw 1234 becomes 12.34 for volts
        /// or kW, 123.4 for temp, kWh, SoC, fuel and cycles, and 1234 for AH. dp2 returns 0 and is
        /// only passed to FloatToString. Any other value falls to the multiplier 1.
        /// </summary>
        private float Unit2Scale ( ScaleUnit unit )
        {
            switch ( unit )
            {
                case ScaleUnit.volts:
                    return 0.01f;
                case ScaleUnit.temp:
                    return 0.1f;
                case ScaleUnit.kWh:
                    return 0.1f;
                case ScaleUnit.SoC:
                    return 0.1f;
                case ScaleUnit.AH:
                    return 1f;
                case ScaleUnit.fuel:
                    return 0.1f;
                case ScaleUnit.cycles:
                    return 0.1f;
                case ScaleUnit.kW:
                    return 0.01f;
                case ScaleUnit.dp2:
                    return 0f;
                default:
                    return 1f;
            }
        }
        /// <summary>
        /// Picks a fixed-decimal .NET format per unit; float.ToString rounds to that many places.
        /// It uses the current culture, so the decimal separator follows the machine's settings.
        /// dp2 has no case of its own and uses the default two-place format. For example, a ratio
        /// of 1.2 prints "1.20".
        /// </summary>
        private string FloatToString(float value, ScaleUnit unit)
        {
            string strFormat;
            switch (unit)
            {
                case ScaleUnit.volts:
                    strFormat = "0.00";
                    break;
                case ScaleUnit.temp:
                    strFormat = "0.0";
                    break;
                case ScaleUnit.kWh:
                    strFormat = "0.00";
                    break;
                case ScaleUnit.SoC:
                    strFormat = "0.0";
                    break;
                case ScaleUnit.AH:
                    strFormat = "0";
                    break;
                case ScaleUnit.fuel:
                    strFormat = "0.0";
                    break;
                case ScaleUnit.cycles:
                    strFormat = "0.0";
                    break;
                case ScaleUnit.kW:
                    strFormat = "0.0";
                    break;
                default:
                    strFormat = "0.00";
                    break;
            }
            // A ratio computed from a zero divisor formats as the culture's infinity or NaN
            // symbol, not as a number.
            string strValue = value.ToString(strFormat);
            return strValue;
        }

        /// <summary>
        /// Expects a version-1 layout: byte 0 is the version, bytes 1..76 hold 38 big-endian 16-bit
        /// fields at odd offsets 1..75, and bytes 77..80 hold single-byte reason and flag codes.
        /// The payload must therefore be at least 81 bytes long.
        /// </summary>
        private HybridCycleByCycleLog DecodeCycleLog(byte[] payload)
        {
            HybridCycleByCycleLog retV;
            retV = new HybridCycleByCycleLog();
            // Set before the version check so that an early return is marked as undecoded. It is
            // cleared only after every field and derived value has been filled.
            retV.empty = true;            

            int iVer = payload[0];
            // Only the version byte is read in this case, so a payload with another version is
            // never indexed past byte 0.
            if (iVer != 1) return retV;    // unsupported version

            // sod, sog and eog readings come in triples of volts, temperature and SoC at
            // consecutive offsets. The order of these reads fixes the byte layout, not the column
            // order in TableSetup.
            retV.volts_sod = DecodeFloat(payload, 1, Unit2Scale(ScaleUnit.volts));
            retV.volts_sog = DecodeFloat(payload, 3, Unit2Scale(ScaleUnit.volts));
            retV.volts_eog = DecodeFloat(payload, 5, Unit2Scale(ScaleUnit.volts));

            retV.temp_sod = DecodeFloat(payload, 7, Unit2Scale(ScaleUnit.temp));
            retV.temp_sog = DecodeFloat(payload, 9, Unit2Scale(ScaleUnit.temp));
            retV.temp_eog = DecodeFloat(payload, 11, Unit2Scale(ScaleUnit.temp));

            retV.SoC_sod = DecodeFloat(payload, 13, Unit2Scale(ScaleUnit.SoC));
            retV.SoC_sog = DecodeFloat(payload, 15, Unit2Scale(ScaleUnit.SoC));
            retV.SoC_eog = DecodeFloat(payload, 17, Unit2Scale(ScaleUnit.SoC));
            retV.SoC_lowest = DecodeFloat(payload, 19, Unit2Scale(ScaleUnit.SoC));

            retV.AH_charge = DecodeFloat(payload, 21, Unit2Scale(ScaleUnit.AH));
            retV.AH_discharge = DecodeFloat(payload, 23, Unit2Scale(ScaleUnit.AH));
            retV.AH_generator = DecodeFloat(payload, 25, Unit2Scale(ScaleUnit.AH));
            retV.AH_solar = DecodeFloat(payload, 27, Unit2Scale(ScaleUnit.AH));
            retV.AH_wind = DecodeFloat(payload, 29, Unit2Scale(ScaleUnit.AH));
            retV.AH_grid = DecodeFloat(payload, 31, Unit2Scale(ScaleUnit.AH));
            retV.AH_load = DecodeFloat(payload, 33, Unit2Scale(ScaleUnit.AH));

            retV.kWh_battery = DecodeFloat(payload, 35, Unit2Scale(ScaleUnit.kWh));
            retV.kWh_generator = DecodeFloat(payload, 37, Unit2Scale(ScaleUnit.kWh));
            retV.kWh_solar = DecodeFloat(payload, 39, Unit2Scale(ScaleUnit.kWh));
            retV.kWh_wind = DecodeFloat(payload, 41, Unit2Scale(ScaleUnit.kWh));
            retV.kWh_grid = DecodeFloat(payload, 43, Unit2Scale(ScaleUnit.kWh));
            retV.kWh_load = DecodeFloat(payload, 45, Unit2Scale(ScaleUnit.kWh));

            // Durations are raw minute counts, each capped by the 16-bit range at 32767 minutes.
            retV.discharge_duration = DecodeTimeSpanMins(payload, 47);
            retV.charge_duration = DecodeTimeSpanMins(payload, 49);
            
            retV.battery_cycles_remaining = DecodeFloat(payload, 51, Unit2Scale(ScaleUnit.cycles));

            retV.temp_max = DecodeFloat(payload, 53, Unit2Scale(ScaleUnit.temp));
            retV.temp_min = DecodeFloat(payload, 55, Unit2Scale(ScaleUnit.temp));
            retV.temp_avg = DecodeFloat(payload, 57, Unit2Scale(ScaleUnit.temp));

            retV.peak_gen_power = DecodeFloat(payload, 59, Unit2Scale(ScaleUnit.kW));
            retV.avg_mpp = DecodeFloat(payload, 61, Unit2Scale(ScaleUnit.kW));
            retV.avg_gen_power = DecodeFloat(payload, 63, Unit2Scale(ScaleUnit.kW));

            retV.gen_eff_time = DecodeTimeSpanMins(payload, 65);
            retV.gen_run_time = DecodeTimeSpanMins(payload, 67);

            retV.fuel_consumed_total = DecodeFloat(payload, 69, Unit2Scale(ScaleUnit.fuel));

            retV.absorption_AH = DecodeFloat(payload, 71, Unit2Scale(ScaleUnit.AH));
            retV.absorption_duration = DecodeTimeSpanMins(payload, 73);

            retV.fuel_consumed_bulk = DecodeFloat(payload, 75, Unit2Scale(ScaleUnit.fuel));

            // These four are single raw bytes cast straight to their enums without range checks.
            // Unknown values are passed on to the Decode helpers unchanged.
            retV.start_reason = (HybridMain.HybridStartReason)payload[77];
            retV.stop_reason = (HybridMain.HybridFinishReason)payload[78];
            retV.flags = (HybridCycleByCycleFlags)payload[79];
            retV.power_sources = (HybridPowerSourceFlags)payload[80];

            // Float division, so a zero AH_discharge gives Infinity, or NaN when AH_charge is also
            // zero, and nothing throws. For example, 120 charge and 100 discharge give 1.2.
            retV.ratio_charge_discharge_AH = retV.AH_charge / retV.AH_discharge;
            // Ratios use TotalMinutes of the decoded spans. Because DecodeTimeSpanMins turns
            // non-positive minutes into zero, a zero or negative raw discharge or run time gives
            // an Infinity or NaN ratio here.
            retV.ratio_charge_discharge_duration = (float)retV.charge_duration.TotalMinutes / (float)retV.discharge_duration.TotalMinutes;
            retV.ratio_gen_eff_time = (float)retV.gen_eff_time.TotalMinutes / (float)retV.gen_run_time.TotalMinutes;

            // Bulk figures are what remains of the charge after absorption. For example, AH_charge
            // 120 and absorption_AH 30 give bulk_AH 90. TimeSpan subtraction can go negative if
            // absorption is longer than the whole charge.
            retV.bulk_AH = retV.AH_charge - retV.absorption_AH;
            retV.bulk_duration = retV.charge_duration - retV.absorption_duration;
            retV.fuel_consumed_aborption = retV.fuel_consumed_total - retV.fuel_consumed_bulk;

            // Reached only after every read succeeded. An index error on a short payload throws
            // out of the constructor before this line.
            retV.empty = false;

            return retV;
            
        }
    
        /// <summary>
        /// Rebuilds the table for this record type: it clears the rows first, then the columns, and
        /// adds 49 string columns whose headers come from the translation keys. Column order
        /// differs from payload order (for example, temperatures come after cycles remaining), and
        /// TableGetRow must write values in exactly this order.
        /// </summary>
        public override void TableSetup(ref DataTable table)
        {
            // A null table is ignored silently and left for the caller to notice.
            if (table == null) return;

            table.Clear();
            table.Columns.Clear();

            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_Timestamp"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_VoltsSoD"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_VoltsSoG"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_VoltsEoG"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_SoCSoD"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_SoCSoG"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_SoCEog"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_SocLowest"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHCharge"));            
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHDischarge"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_RatioChargeDischargeAH"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHGenerator"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHSolar"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHWind"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHGrid"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AHLoad"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHBatt"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHGenerator"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHSolar"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHWind"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHGrid"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_kWHLoad"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_DischargeDuration"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_ChargeDuration"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_RatioChargeDischargeDuration"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_BattCyclesRemaining"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempMax"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempMin"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempAvg"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempSoD"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempSoG"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_TempEoG"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_GenPeakPower"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_GenAvgMPP"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_GenAvgPower"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_GenEffTime"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_GenRunTime"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_RatioGenEffTime"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AbsorpAH"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_ABulkAH"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_AbsorpTime"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_BulkTime"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_FuelConsumed"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_FuelBulk"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_FuelAborp"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_CycleStartReason"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_CycleStopReason"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_PowerSources"));
            table.Columns.Add(Common.GetTranslationGlobal("LoggingColumn_CBCHybrid_Flags"));
        }
        private string PrintFloat(float f, float scaleFactor)
        {
            return "";
        }
        /// <summary>
        /// Appends one row built by position with a running ordinal, starting with the record
        /// timestamp. The table must already have TableSetup's columns; if it has fewer, the
        /// indexer throws. The empty flag is not checked, so an unsupported version still produces
        /// a row from default field values.
        /// </summary>
        public override void TableGetRow(ref DataTable table)
        {
            // The timestamp is read before the null check, so GetTimeStamp runs even when the
            // table is null.
            DateTime ts = GetTimeStamp();

            if (table == null) return;

            DataRow dr = table.NewRow();
            int ordinal = 0;
            dr[ordinal++] = ts;
            dr[ordinal++] = FloatToString(cycleLog.volts_sod, ScaleUnit.volts);
            dr[ordinal++] = FloatToString(cycleLog.volts_sog, ScaleUnit.volts);
            dr[ordinal++] = FloatToString(cycleLog.volts_eog, ScaleUnit.volts);
            dr[ordinal++] = FloatToString(cycleLog.SoC_sod, ScaleUnit.SoC);
            dr[ordinal++] = FloatToString(cycleLog.SoC_sog, ScaleUnit.SoC);
            dr[ordinal++] = FloatToString(cycleLog.SoC_eog, ScaleUnit.SoC);
            dr[ordinal++] = FloatToString(cycleLog.SoC_lowest, ScaleUnit.SoC);
            dr[ordinal++] = FloatToString(cycleLog.AH_charge, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.AH_discharge, ScaleUnit.AH);
            // Ratios use dp2, which has no format case of its own and prints with two decimals via
            // the default branch.
            dr[ordinal++] = FloatToString(cycleLog.ratio_charge_discharge_AH, ScaleUnit.dp2);
            dr[ordinal++] = FloatToString(cycleLog.AH_generator, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.AH_solar, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.AH_wind, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.AH_grid, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.AH_load, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.kWh_battery, ScaleUnit.kWh);
            dr[ordinal++] = FloatToString(cycleLog.kWh_generator, ScaleUnit.kWh);
            dr[ordinal++] = FloatToString(cycleLog.kWh_solar, ScaleUnit.kWh);
            dr[ordinal++] = FloatToString(cycleLog.kWh_wind, ScaleUnit.kWh);
            dr[ordinal++] = FloatToString(cycleLog.kWh_grid, ScaleUnit.kWh);
            dr[ordinal++] = FloatToString(cycleLog.kWh_load, ScaleUnit.kWh);
            // TimeSpan.ToString gives hh:mm:ss, with a day prefix past 24 hours. For example, 1500
            // minutes prints "1.01:00:00".
            dr[ordinal++] = cycleLog.discharge_duration.ToString();
            dr[ordinal++] = cycleLog.charge_duration.ToString();
            dr[ordinal++] = FloatToString(cycleLog.ratio_charge_discharge_duration, ScaleUnit.dp2);
            dr[ordinal++] = FloatToString(cycleLog.battery_cycles_remaining, ScaleUnit.cycles);
            dr[ordinal++] = FloatToString(cycleLog.temp_max, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.temp_min, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.temp_avg, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.temp_sod, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.temp_sog, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.temp_eog, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.peak_gen_power, ScaleUnit.kW);
            dr[ordinal++] = FloatToString(cycleLog.avg_mpp, ScaleUnit.kW);
            dr[ordinal++] = FloatToString(cycleLog.avg_gen_power, ScaleUnit.kW);
            dr[ordinal++] = cycleLog.gen_eff_time.ToString();
            dr[ordinal++] = cycleLog.gen_run_time.ToString();
            dr[ordinal++] = FloatToString(cycleLog.ratio_gen_eff_time, ScaleUnit.dp2);
            dr[ordinal++] = FloatToString(cycleLog.absorption_AH, ScaleUnit.AH);
            dr[ordinal++] = FloatToString(cycleLog.bulk_AH, ScaleUnit.AH);
            dr[ordinal++] = cycleLog.absorption_duration.ToString();
            dr[ordinal++] = cycleLog.bulk_duration.ToString();
            // Fuel values are formatted with the temp unit, which like fuel gives one decimal
            // place.
            dr[ordinal++] = FloatToString(cycleLog.fuel_consumed_total, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.fuel_consumed_bulk, ScaleUnit.temp);
            dr[ordinal++] = FloatToString(cycleLog.fuel_consumed_aborption, ScaleUnit.temp);
            // The last four columns turn the raw reason and flag bytes into text at row time
            // rather than during decoding.
            dr[ordinal++] = DecodeStartReason(cycleLog.start_reason);
            dr[ordinal++] = DecodeStopReason(cycleLog.stop_reason);
            dr[ordinal++] = DecodePowerSourceFlags(cycleLog.power_sources);
            dr[ordinal++] = DecodeCycleFlags(cycleLog.flags);
            // The row is only attached to the table after all 49 cells are set, so a failure part
            // way through adds nothing.
            table.Rows.Add(dr);
        }
    }
}
