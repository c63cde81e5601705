/*
 * Decodes framed binary log records into typed record objects and shows them as DataTable rows.
 * CheckFrame checks a frame's header and checksum, and ProcessFrame copies the data bytes and
 * picks a subclass from the type byte. Date and time records decode a base date and a seconds
 * offset. Other records keep references to the date and time records passed in and build their
 * timestamp from them. kWh records decode ten 16-bit counters scaled by period and replace the raw
 * hex-dump columns with one column per counter, so TableSetup must run on a table before
 * TableGetRow from the same record type.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

namespace AlteLio.CustomControls
{
    //*******************************************************************
    //*******************************************************************
    public class LRECRecord
    {
        //*******************************************************************
        public enum LREC_Type
        {
            /// <summary>
            /// The values match byte 1 of a frame, which ProcessFrame casts straight to this enum,
            /// so a code not listed here still gives an LREC_Type value, just one with no named
            /// member.
            /// </summary>
            EOB = 0x00,              // 0x00 => End of Buffer (no data)
            EOR = 0x01,              // 0x01 => End of Record (no data)

            datestamp = 0x02,       // 0x02 => [0-3] Date as seconds from 01-Jan-2000
            timestamp = 0x03,       // 0x03 => [0-1] seconds from midnight

            hourlykWh = 0x04,       // 0x04 => [0+] Zero or more bytes kWh totals for the hour
            dailykWh = 0x05,        // 0x05 => [0+] Zero or more bytes kWh totals for the day
            monthlykWh = 0x06,      // 0x06 => [0+] Zero or more bytes kWh totals for the month
            hybridStatus = 0x07,    // 0x07 => [0+] Byte fields for hybrid status
            hybridCycle = 0x08,     // 0x08 => [0+] Byte fields for hourly cycle

            unknown = 0xFF          // Unknown packet
        }
        //*******************************************************************
        //Headers and Titles
        public enum kWhHeader {load1 = 0, load2,load3, batteryCharge, batteryDischarge, 
        /// <summary>
        /// MAX equals the number of counters, 10. It sizes kWhValues and bounds every loop over the
        /// header arrays.
        /// </summary>
        solar, wind, grid, generator1, generator2, MAX};

        /// <summary>
        /// Indexed by kWhHeader, so each header array must keep exactly one entry per member before
        /// MAX, in the same order.
        /// </summary>
        public static string[] kWhHeaderString = {
                "Load 1 kWh",
                "Load 2 kWh",
                "Load 3 kWh",
                "Battery Charge kWh",
                "Battery Discharge kWh",
                "Solar kWh",
                "Wind kWh",
                "Grid kWh",
                "Generator 1 kWh",
                "Generator 2 kWh",
            };

        /// <summary>
        /// Overwrites the default English entries in place in the two shared arrays, so every table
        /// built afterwards gets the translated headers. kWhCycleByCycleHeaderString is left as it
        /// is.
        /// </summary>
        public static void InitialiseTranslations()
        {
            kWhHeaderString[0] = Common.GetTranslationGlobal("kwh_hsl_l1");
            kWhHeaderString[1] = Common.GetTranslationGlobal("kwh_hsl_l2");
            kWhHeaderString[2] = Common.GetTranslationGlobal("kwh_hsl_l3");
            kWhHeaderString[3] = Common.GetTranslationGlobal("kwh_hsl_batch");
            kWhHeaderString[4] = Common.GetTranslationGlobal("kwh_hsl_batdis");
            kWhHeaderString[5] = Common.GetTranslationGlobal("kwh_hsl_solar");
            kWhHeaderString[6] = Common.GetTranslationGlobal("kwh_hsl_wind");
            kWhHeaderString[7] = Common.GetTranslationGlobal("kwh_hsl_grid");
            kWhHeaderString[8] = Common.GetTranslationGlobal("kwh_hsl_gen1");
            kWhHeaderString[9] = Common.GetTranslationGlobal("kwh_hsl_gen2");

            // The short labels get their own translation keys, separate from the long kWh headers
            // above.
            kWhHeaderStringSmall[0] = Common.GetTranslationGlobal("kwh_hss_l1");
            kWhHeaderStringSmall[1] = Common.GetTranslationGlobal("kwh_hss_l2");
            kWhHeaderStringSmall[2] = Common.GetTranslationGlobal("kwh_hss_l3");
            kWhHeaderStringSmall[3] = Common.GetTranslationGlobal("kwh_hss_batch");
            kWhHeaderStringSmall[4] = Common.GetTranslationGlobal("kwh_hss_batdis");
            kWhHeaderStringSmall[5] = Common.GetTranslationGlobal("kwh_hss_solar");
            kWhHeaderStringSmall[6] = Common.GetTranslationGlobal("kwh_hss_wind");
            kWhHeaderStringSmall[7] = Common.GetTranslationGlobal("kwh_hss_grid");
            kWhHeaderStringSmall[8] = Common.GetTranslationGlobal("kwh_hss_gen1");
            kWhHeaderStringSmall[9] = Common.GetTranslationGlobal("kwh_hss_gen2");
        }

        public static string[] kWhHeaderStringSmall = {
                "Load 1",
                "Load 2",
                "Load 3",
                "Batt Ch.",
                "Batt Disch.",
                "Solar",
                "Wind",
                "Grid",
                "Gen 1",
                "Gen 2",
            };

        /// <summary>
        /// Same text as the default kWhHeaderString, but InitialiseTranslations does not touch it,
        /// so it keeps these English labels.
        /// </summary>
        public static string[] kWhCycleByCycleHeaderString = {
                "Load 1 kWh",
                "Load 2 kWh",
                "Load 3 kWh",
                "Battery Charge kWh",
                "Battery Discharge kWh",
                "Solar kWh",
                "Wind kWh",
                "Grid kWh",
                "Generator 1 kWh",
                "Generator 2 kWh",
            };

        //Scales and formats
        public enum periodName { hour = 0, day = 1, month = 2 };
        /// <summary>
        /// Indexed by periodName: hour counters count hundredths of a kWh, day counters tenths, and
        /// month counters tens.
        /// </summary>
        public static float[] periodScale = { 0.01f, 0.1f, 10 };
        /// <summary>
        /// The standard numeric formats n2, n1 and n0 give two, one and no decimal places, matching
        /// the resolution that periodScale gives hour, day and month values.
        /// </summary>
        public static string[] periodFloatFormat = { "n2", "n1", "n0", "n2", "n1", "n0" };
        //*******************************************************************

        //*******************************************************************
        public LRECDateRecord   previousDate = null;
        /// <summary>
        /// These two fields are the context a timestamp is built from. They hold shared references
        /// to the record objects passed in, not copies, so many records can point at one date
        /// record.
        /// </summary>
        public LRECTimeRecord   previousTime = null;
        /// <summary>
        /// Holds the frame's data bytes that follow the four header bytes. Size is the declared
        /// length from byte 2 of the frame.
        /// </summary>
        public byte[]           innerPayload = null;
        public LREC_Type        type = LREC_Type.unknown;
        public int              size = 0;
        //*******************************************************************

        //*******************************************************************
        // LRECRecord.
        // Constructor

        public LRECRecord()
        {
            // Leaves the record with no payload, the unknown type and no date or time context.
            previousDate = null;
            previousTime = null;
            innerPayload = null;
            type = LREC_Type.unknown;
            size = 0;
        }

        /// <summary>
        /// The subclasses call this first, so their constructors can already read innerPayload.
        /// </summary>
        public LRECRecord(LREC_Type newType, int newSize, byte[] newInnerPayload,
                            LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
        {
            type = newType;
            size = newSize;
            // Copies only the first newSize bytes into a new array, so later changes to the
            // caller's buffer do not reach this record. newInnerPayload must hold at least newSize
            // bytes, or Array.Copy throws.
            innerPayload = new byte[size];
            Array.Copy(newInnerPayload, innerPayload, size);
            previousDate = newPreviousDate;
            previousTime = newPreviousTime;
        }
        //*******************************************************************

        //*******************************************************************
        // LRECRecord.
        // Building the standard table for this record.

        public virtual void StandardTableSetup(ref DataTable table)
        {
            // Clears rows before columns, because the same table may already hold rows with a
            // different column layout.
            if (table == null) return;
            table.Clear();
            table.Columns.Clear();
            // Four columns: timestamp, type name, size and a hex dump. StandardTableGetRow fills
            // them by position, so their order must stay the same.
            table.Columns.Add( Common.GetTranslationGlobal("kwh_timestamp") );
            table.Columns.Add( Common.GetTranslationGlobal("kwh_type") );
            table.Columns.Add( Common.GetTranslationGlobal("kwh_size") );
            table.Columns.Add( Common.GetTranslationGlobal("kwh_data") );
        }
        /// <summary>
        /// Subclasses override this to swap in their own column layout. Rows must then come from
        /// the matching TableGetRow override.
        /// </summary>
        public virtual void TableSetup(ref DataTable table)
        {
            StandardTableSetup(ref table);
        }

        /// <summary>
        /// Not virtual, so even a kWh record gets the raw four-column layout here. It pairs with
        /// DebugTableGetRow.
        /// </summary>
        public void DebugTableSetup(ref DataTable table)
        {
            StandardTableSetup(ref table);
        }
        //*******************************************************************
        
        //*******************************************************************
        // LRECRecord.
        // Adding the standard table row to this table.

        public void StandardTableGetRow(ref DataTable table)
        {
            if (table == null) return;
            DataRow row = table.NewRow();
            // GetTimeStamp is virtual, so a subclass's own timestamp rule applies here too.
            row[0] = GetTimeStamp();
            row[1] = type.ToString();
            row[2] = size;
            // Each byte is added as two uppercase hex digits and a space. For example, payload
            // bytes 0E and 10 give "0E 10 ", and an empty payload leaves the cell empty.
            row[3] = "";
            for (int i = 0; i < innerPayload.Length; i++)
            {
                row[3] = row[3] + innerPayload[i].ToString("X2") + " ";
            }
            table.Rows.Add(row);
        }
        /// <summary>
        /// The default row is the raw dump. The kWh subclasses override this to write scaled
        /// counter values instead.
        /// </summary>
        public virtual void TableGetRow(ref DataTable table)
        {
            StandardTableGetRow(ref table);
        }

        /// <summary>
        /// Always writes the raw dump row, whatever the record type, matching DebugTableSetup.
        /// </summary>
        public void DebugTableGetRow(ref DataTable table)
        {
            StandardTableGetRow(ref table);
        }
        //*******************************************************************

        //*******************************************************************
        // LRECRecord.
        // Get the date-time stamp of this record.

        public virtual DateTime GetTimeStamp()
        {
            // DateTime.MinValue stands for "no known date" throughout these classes.
            DateTime recordDateTime = DateTime.MinValue;

            if (previousDate == null)
                return recordDateTime;

            // The date comes first and the time of day is added on top. Without a date there is
            // nothing to add the time to, so a time on its own is ignored.
            recordDateTime = previousDate.GetDate();

            if (previousTime != null)
                recordDateTime = previousTime.GetTime(recordDateTime);
                
            return recordDateTime;
        }
        //*******************************************************************
    
        //*******************************************************************
        //LRECRecord.
        // Check if the frame structure is valid.
        public static bool CheckFrame( byte[] payloadBytes)
        {
            // Frame layout: byte 0 is 0x55, byte 1 is the type, byte 2 is the data length, byte 3
            // is the checksum, and the data follows from byte 4.
            int size;
            int recordSum;
            int checkSum = 0;

            // Check the minimum criteria
            if (payloadBytes == null)
                return false;

            // Four header bytes are the least a frame can have, even with zero data bytes.
            if (payloadBytes.Length < 4)
                return false;

            if (payloadBytes[0] != 0x55)
                return false;

            size = payloadBytes[2];

            // Length values 0xFF and 0xFE are rejected before the length check, so the largest
            // accepted data length is 0xFD bytes.
            if (size == 0xFF)
                return false;

            if (size == 0xFE)   // Null frame
                return false;

            // The buffer may be longer than one frame. Bytes after 4 + size are ignored.
            if (payloadBytes.Length < size + 4)
                return false;

            // Type 0xFF is rejected here, so ProcessFrame never builds a record of the unknown
            // type from a frame that passed this check.
            if (payloadBytes[1] == 0xFF)
                return false;       // Invalid packet type

            recordSum = payloadBytes[3];

            // Sums every header and data byte except the checksum itself, modulo 256. For example,
            // the frame 55 03 02 ?? 46 50 sums to 0x55+0x03+0x02+0x46+0x50 = 0xF0, so byte 3 must
            // be F0.
            for (int i = 0; i < (4 + size); i++) //includes TEL_SOH (0x55)
            {
                if (i != 3)
                    checkSum = (checkSum + payloadBytes[i]) & 0xFF;
            }

            if (recordSum != checkSum)
                return false;

            return true;
        }
        //*******************************************************************
    

        //*******************************************************************
        // LRECRecord.Record building.
        // Build a specific record out of the packet passed to it
        public static bool ProcessFrame(byte[] payloadBytes, ref LRECRecord resultRecord,
                                        LRECDateRecord lastDateRecord, LRECTimeRecord lastTimeRecord)
        {
            // Cleared first, so a rejected frame leaves the caller with null rather than an older
            // record.
            resultRecord = null;

            // Check the packet header information.
            if (CheckFrame(payloadBytes) == false)
                return false;

            // Extract the packet information into distinct values
            LREC_Type type;
            int size;
            byte[] innerPayload = null;

            // No range check is made on the cast. Codes with no case below, including EOB, EOR and
            // hybridStatus, fall through to the default branch.
            type = (LREC_Type) payloadBytes[1];
            size = payloadBytes[2];
            innerPayload = new byte[size];

            // Skips the four header bytes. CheckFrame has already made sure that size data bytes
            // follow them.
            Array.Copy(payloadBytes, 4, innerPayload, 0, size);

            switch (type)
            {
                //-----------------------------
                case LREC_Type.datestamp:
                    Debug.Write("\r\nDATE (packet)");
                    resultRecord = new LRECDateRecord(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.timestamp:
                    Debug.Write("\r\nTIME (packet)");
                    resultRecord = new LRECTimeRecord(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.hourlykWh:
                    Debug.Write("\r\nHOURLY (packet)");
                    resultRecord = new LRECHourlyKWh(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.dailykWh:
                    Debug.Write("\r\nDAILY (packet)");
                    resultRecord = new LRECDailyKWh(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.monthlykWh:
                    Debug.Write("\r\nMONTHLY (packet)");
                    resultRecord = new LRECMonthlyKWh(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.hybridCycle:
                    Debug.Write("\r\nHYBRID_CBC (packet)");
                    resultRecord = new LRECHybridCycleLog(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
                case LREC_Type.unknown:
                // Records built here keep the raw hex-dump table layout, because they use the base
                // TableSetup and TableGetRow.
                default:
                    Debug.Write("\r\nUNKNOWN (packet)");
                    resultRecord = new LRECRecord(type, size, innerPayload,
                                                        lastDateRecord, lastTimeRecord);
                    break;
                //-----------------------------
            }
            return true;
        }
        //*******************************************************************
    }

    //*******************************************************************
    public class LRECDateRecord : LRECRecord
    {
        /// <summary>
        /// Whole seconds after midnight of 1 January 2000. Zero is treated as "no date".
        /// </summary>
        private long    secondsSinceEpoch = 0;

        public LRECDateRecord(  LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
                                LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            :base(newType, newSize, newInnerPayload, newPreviousDate, newPreviousTime)
        {
            // Process InnerPayload
            secondsSinceEpoch = 0;
            // Reads a 32-bit big-endian value from payload bytes 0 to 3, so a date frame must
            // carry at least four data bytes. For example, 00 00 0E 10 gives 3600.
            secondsSinceEpoch |= ((long)innerPayload[0] << 24);
            secondsSinceEpoch |= ((long)innerPayload[1] << 16);
            secondsSinceEpoch |= ((long)innerPayload[2] << 8);
            secondsSinceEpoch |= ((long)innerPayload[3] << 0);
        }
        
        public DateTime GetDate()
        {
            // A zero date counts as unknown, so it gives MinValue, not midnight of 1 January 2000.
            if (secondsSinceEpoch == 0)
                return DateTime.MinValue;

            DateTime    newDate = new DateTime(2000, 1, 1);
            // Following the example above, 3600 seconds gives 1 January 2000 at 01:00.
            newDate = newDate.AddSeconds(secondsSinceEpoch);

            return newDate;
        }

        /// <summary>
        /// A date record's own timestamp is its decoded date, not the previous date it was built
        /// with.
        /// </summary>
        public override DateTime GetTimeStamp()
        {
            return GetDate();
        }
    }
    //*******************************************************************
    public class LRECTimeRecord : LRECRecord
    {
        /// <summary>
        /// Holds twice the 16-bit value from the payload, so it counts in two-second steps, and the
        /// largest value, 131070, is longer than one day.
        /// </summary>
        private int     secondsSinceMidnight = 0;

        public LRECTimeRecord(  LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
                                LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            :base(newType, newSize, newInnerPayload, newPreviousDate, newPreviousTime)
        {
            // Process InnerPayload
            secondsSinceMidnight = 0;

            // Big-endian over payload bytes 0 and 1. For example, 46 50 gives 18000, which doubles
            // to 36000 seconds, 10:00.
            secondsSinceMidnight |= (innerPayload[0] << 8);
            secondsSinceMidnight |= (innerPayload[1] << 0);
            secondsSinceMidnight *= 2;

            // Cleared after the base constructor has stored it. As a result, the base GetTimeStamp
            // of a time record gives only its previous date, without adding any time.
            previousTime = null;            // We can't be a time since midnight
        }
        
        /// <summary>
        /// Adds this record's seconds to the date given. Date records use the time of day 00:00, so
        /// the sum is the full timestamp.
        /// </summary>
        public DateTime GetTime(DateTime dateTime)
        {
            // An unknown date stays unknown, instead of becoming a time just after
            // DateTime.MinValue.
            if (dateTime == DateTime.MinValue)
                return DateTime.MinValue;

            DateTime newDateTime = dateTime.AddSeconds(secondsSinceMidnight);

            return newDateTime;
        }
    }
    //*******************************************************************
    public class LRECkWhAccumulators
    {
        //*******************************************************************
        public LRECRecord.periodName periodName;
        /// <summary>
        /// One value per kWhHeader member, already in kWh after scaling.
        /// </summary>
        public float[]  kWhValues = new float[(int)LRECRecord.kWhHeader.MAX];

        //*******************************************************************
        public LRECkWhAccumulators(LRECRecord.periodName periodName, byte[] accumulatorPayload)
        {
            // Chooses the scale factor from periodScale, and with it the meaning of every counter.
            this.periodName = periodName;

            int tempInt;

            // Fill in the lREC accumulators
            for (int i = 0; i < (int)LRECRecord.kWhHeader.MAX; i++)
            {
                // Counter i takes bytes 2i and 2i+1, big-endian, so the full set of ten counters
                // needs 20 bytes.
                tempInt = 0;
                // Each counter is unsigned, 0 to 65535. For example, 01 F4 is 500, which reads as
                // 5.00 kWh for an hour, 50.0 kWh for a day and 5000 kWh for a month.
                // Counters missing from a short payload read as zero.
                if (i * 2 < accumulatorPayload.Length)
                    tempInt |= (accumulatorPayload[i * 2] << 8);
                if (i * 2 + 1 < accumulatorPayload.Length)
                    tempInt |= (accumulatorPayload[i * 2 + 1]);
                // The scaled result is stored as a float. Hourly values are multiples of 0.01, so
                // they can show small rounding when printed.
                kWhValues[i] = (float)tempInt * LRECRecord.periodScale[(int)periodName];
            }
        }
        //*******************************************************************

        //*******************************************************************
        public void TableSetup( ref DataTable table)
        {
            // Eleven columns: the timestamp followed by one header per counter, taken from
            // kWhHeaderString at the time of the call, so it uses translations only if
            // InitialiseTranslations ran first.
            if (table == null) return;
            table.Clear();
            table.Columns.Clear();
            table.Columns.Add(Common.GetTranslationGlobal("kwh_timestamp"));
            for (int i = 0; i < (int)LRECRecord.kWhHeader.MAX; i++)
            {
                table.Columns.Add(LRECRecord.kWhHeaderString[i]);
            }
        }
        //*******************************************************************
		
        //*******************************************************************
        public void TableGetRow(ref DataTable   table, DateTime timestamp)
        {
            if (table == null) return;
            DataRow row = table.NewRow();

            // The counters go in columns 1 to 10, one place to the right of their index, because
            // column 0 holds the timestamp.
            row[0] = timestamp;
            for (int i = 0; i < (int)LRECRecord.kWhHeader.MAX; i++)
            {
                // Written with the default float ToString, which follows the current culture, not
                // the periodFloatFormat formats.
                row[i + 1] = kWhValues[i].ToString();
            }
            table.Rows.Add(row);
        }
        //*******************************************************************
    }
    //*******************************************************************
    public class LRECHourlyKWh : LRECRecord
    {
        /// <summary>
        /// The hour of day comes from payload byte 0 and is added to the date for the timestamp.
        /// </summary>
        private int hourOfDay = 0;
        private LRECkWhAccumulators accumulators = null;

        public LRECHourlyKWh(LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
                                LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            :base(newType, newSize, newInnerPayload, newPreviousDate, null)
        {
            // Process InnerPayload
            hourOfDay = (size > 0) ? innerPayload[0] : 0;
            
            // The buffer has the full size, but only size - 1 bytes are copied into it from offset
            // 1. So the counters start right after the hour byte, and the last byte stays zero.
            // For size 21, bytes 1 to 20 fill the ten counters.
            byte[]  payload = new byte[size];
            // Math.Min and Math.Max keep the copy valid for size 0, which copies nothing and
            // leaves every counter at zero.
            Array.Copy(innerPayload, Math.Min(1, size), payload, 0, Math.Max(size - 1, 0));

            accumulators = new LRECkWhAccumulators(LRECRecord.periodName.hour, payload);
        }
        
        /// <summary>
        /// Adds the hour to the date's midnight. For example, hour byte 14 on 1 January 2000 gives
        /// 14:00.
        /// </summary>
        public override DateTime GetTimeStamp()
        {
            DateTime recordDateTime = DateTime.MinValue;

            if (previousDate == null)
                return recordDateTime;

            recordDateTime = previousDate.GetDate();
            recordDateTime = recordDateTime.AddHours(hourOfDay);

            return recordDateTime;
        }

        /// <summary>
        /// Replaces the raw layout with the counter layout. TableGetRow below writes rows that
        /// match it.
        /// </summary>
        public override void TableSetup( ref DataTable table)
        {
            accumulators.TableSetup(ref table);
        }
		
        public override void TableGetRow(ref DataTable   table)
        {
            // The row timestamp comes from this class's own GetTimeStamp, so it includes the hour.
            accumulators.TableGetRow(ref table, GetTimeStamp());
        }
    }
    //*******************************************************************
    public class LRECDailyKWh : LRECRecord
    {
        /// <summary>
        /// Daily counters start at payload byte 0, with no leading hour byte, and are scaled by
        /// 0.1.
        /// </summary>
        private LRECkWhAccumulators accumulators = null;
        
        public LRECDailyKWh(LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
                            LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            :base(newType, newSize, newInnerPayload, newPreviousDate, null)
        {
            // Process InnerPayload
            accumulators = new LRECkWhAccumulators(LRECRecord.periodName.day, innerPayload);
        }
            
        public override void TableSetup( ref DataTable table)
        {
            accumulators.TableSetup(ref table);
        }
		
        public override void TableGetRow(ref DataTable   table)
        {
            // Uses the base GetTimeStamp, so the row shows the previous date record's date, or
            // MinValue if there is none.
            accumulators.TableGetRow(ref table, GetTimeStamp());
        }
    }
    //*******************************************************************
    public class LRECMonthlyKWh : LRECRecord
    {
        /// <summary>
        /// Monthly counters also start at byte 0, and each unit stands for 10 kWh.
        /// </summary>
        private LRECkWhAccumulators  accumulators = null;
        
        public LRECMonthlyKWh(LRECRecord.LREC_Type newType, int newSize, byte[] newInnerPayload,
                            LRECDateRecord newPreviousDate, LRECTimeRecord newPreviousTime)
            :base(newType, newSize, newInnerPayload, newPreviousDate, null)
        {
            // Process InnerPayload
            accumulators = new LRECkWhAccumulators(LRECRecord.periodName.month, innerPayload);
        }
        
        public override void TableSetup( ref DataTable table)
        {
            accumulators.TableSetup(ref table);
        }
		
        public override void TableGetRow(ref DataTable   table)
        {
            // Rows line up with the columns only if TableSetup ran on this table from a kWh
            // record.
            accumulators.TableGetRow(ref table, GetTimeStamp());
        }
    }
    //*******************************************************************
}
