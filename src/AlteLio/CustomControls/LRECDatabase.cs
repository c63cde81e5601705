using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// NT8154-5000 frame:
    /// Q  : Get frame for Quant
    /// S  : Get Stats
    /// T  : Get Time
    /// L  : Log Operation
    /// R  : Resend log frame
    /// 
    /// Stats from the format of the database structure in main MCU code
    /// 
    /// Classes:
    /// LRECDatabase
    /// LRECRecord (file: LRECRecord.cs)
    /// LRECEvent (file: LRECEvent.cs)
    /// LRECChapter (file: LRECChapter.cs)
    /// 
    /// LRECDebgStatsContainer
    /// LRECStats (file: LRECDebugStats.cs)
    /// LRECDebgStats (file: LRECDebugStats.cs)
    /// </summary>
    public class LRECDatabase
    {
        private Common _common;
        List<LRECRecord> loadedList = new List<LRECRecord>();
        LRECLoadStatus loadStatus;

        public LRECDatabase(Common newCommon, LRECLoadStatus newLoadStatus)
        {
            this._common = newCommon;
            loadStatus = newLoadStatus;
            loadStatus.Hide();
        }

        private const UInt32 transactionIDModulu = 100;
        private const UInt32 transactionIDUnitialised = 101;
        private UInt32 transactionID = transactionIDUnitialised;
        /// <summary>
        /// Transaction IDs run 0..99 and wrap around, e.g. 98, 99, 0, 1. The first call always
        /// yields 0. 101 is the not-yet-used marker and is never sent.
        /// </summary>
        private UInt32 GetNewTransactionID()
        {
            if(transactionID == transactionIDUnitialised)
            {
                transactionID = 0;
                return transactionID;
            }

            transactionID++;
            transactionID %= transactionIDModulu;
            return transactionID;
        }

        /// <summary>
        /// Do a transaction with LREC, e.g. request stats.
        /// This includes parameters:
        /// Master control code.
        /// Sub code.
        /// Returned result code.
        /// Payload bytes (if a length is expected, it is in the bytes returned).
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="payloadBytes"></param>
        /// <returns></returns>
        private LREC_Result TransactionSingle(char param1, char param2, ref byte[] payloadBytes)
        {
            string comms_response = null;
            string comms_request = "";
            string strCommand = "" + param1 + param2;

            char datatype = (char)4;
            char actionType = (char)1;

            UInt32 tmp;
            UInt32 thisTransactionID;

            LREC_Result returnResult = LREC_Result.unknown;
            payloadBytes = null;

            // Request frame layout: start byte 0x02, transaction ID, action type, payload length
            // of 0. The reply echoes the same 4-byte header, with the result code in the third
            // byte.
            tmp = (UInt32)('\x02');
            comms_request += (char)(tmp & 0xff);
            // Get New Transaction ID
            thisTransactionID = GetNewTransactionID();
            tmp = thisTransactionID;
            comms_request += (char)(tmp & 0xff);
            // Action type
            tmp = (UInt32)(actionType);
            comms_request += (char)(tmp & 0xff);
            // No payload
            tmp = 0;
            comms_request += (char)(tmp & 0xff);

            comms_response = null;
            try
            {
                // A device access exception is treated the same as a malformed reply, so it is
                // also retried by Transaction.
                comms_response = _common._monitor.ReadVariable_Raw(strCommand, comms_request, (char)datatype);
            }
            catch (Norsarix.DeviceAccess.DeviceAccessException)
            {
                return LREC_Result.commsBadResponse;
            }

            // Timeout
            if (comms_response == null)
                return LREC_Result.commsTimeout;
            // Missing header chunk
            if (comms_response.Length < 4)
                return LREC_Result.commsBadResponse;

            char[] bytes = comms_response.ToCharArray();

            UInt32 mh = bytes[0];
            UInt32 mi = bytes[1];
            UInt32 rr = bytes[2];
            UInt32 pl = bytes[3];

            // Check top byte
            if (mh != (UInt32)2)
                return LREC_Result.commsBadResponse;
            // Check Transaction ID matches
            if (mi != thisTransactionID)
                return LREC_Result.commsBadID;

            // The device result byte is cast straight to LREC_Result. A value outside the declared
            // members passes through and falls to the default case of any switch.
            returnResult = (LREC_Result)rr;

            // No payload
            if (pl == 0)
            {
                return returnResult;
            }

            // Removes the 4-byte frame header so that payload indexes start at 0.
            comms_response = comms_response.Substring(4, comms_response.Length - 4);
            // No payload
            if (comms_response.Length < 4)
                return LREC_Result.commsBadResponse;

            // The data length is the third payload byte and counts only the data after the 4-byte
            // payload header. A payload shorter than its stated length plus 4 is rejected.
            UInt32 plByte0 = (UInt32)comms_response.ToCharArray()[2];

            // Truncated payload
            if ((plByte0 + 4) > comms_response.Length)
                return LREC_Result.commsBadResponse;

            // Copies the whole 4-byte payload header plus the data length held at payload index 2,
            // e.g. a length of 10 gives 14 bytes. Every value comes from a char cast to byte, so
            // only the low 8 bits of each char are kept.
            payloadBytes = new byte[plByte0 + 4];
            for (int i = 0; i < (plByte0 + 4); ++i)
            {
                payloadBytes[i] = (byte)(comms_response.ToCharArray()[i]);
            }

            return returnResult;
        }

        // Same as above but wrapped with retry logic
        private LREC_Result Transaction(char param1, char param2, ref byte[] payloadBytes)
        {
            int retryCount = 5;

            LREC_Result tempResult = LREC_Result.commsTimeout;

            int remainingRetries = retryCount;

            while (remainingRetries > 0)
            {
                tempResult = TransactionSingle(param1, param2, ref payloadBytes);

                switch (tempResult)
                {
                    // Retry conditions
                    case LREC_Result.commsTimeout:
                    case LREC_Result.commsBadID:
                    case LREC_Result.commsBadResponse:
                        remainingRetries--;
                        if (remainingRetries > 0)
                            Thread.Sleep(100);
                        break;

                    // Stop conditions
                    case LREC_Result.endOfRecords:
                    default:
                        return tempResult;
                }
            }

            return tempResult;
        }


        // Query ignores parts outside time interval, columns at either side set to minimum or maximum when out of bounds.
        public bool Query(ref DataTable table, Type objectType, DateTime startDate, DateTime endDate, bool RejectBadTimestamps)
        {
            // First call setup for new table, other calls just add existing columns
            bool firstUse = true;

            // Nothing in table and no error
            bool placedSomethingInTable = false;

            // Record type, debug column added
            bool orderInformation = false;

            // Below will loop once
            while (0 == 0)
            {
                foreach (LRECRecord record in loadedList)
                {
                    // Records are matched by exact runtime type, not by inheritance. Asking for
                    // LRECRecord lets every record through and switches to the debug columns. That
                    // switch happens at the first record whose type is not LRECRecord, so it
                    // applies before any table setup.
                    if (record.GetType() != objectType)
                    {
                        // Allow an LRECRecord class through to get Debug events
                        if (objectType != typeof(LRECRecord))
                            continue;

                        orderInformation = true;
                    }

                    // Skip this if it is outside of date range.
                    if(record.GetTimeStamp() < startDate)
                        continue;
                    // Skip this if it is after the end date. DO NOT use 'else if', this is separate logic
                    if(record.GetTimeStamp() > endDate)
                        continue;

                    // Skip this if we want to reject bad timestamps
                    if (RejectBadTimestamps && record.GetTimeStamp() == DateTime.MinValue)
                        continue;

                    placedSomethingInTable = true;

                    if (firstUse)
                    {
                        firstUse = false;
                        if (orderInformation)
                            record.DebugTableSetup(ref table);
                        else
                            record.TableSetup(ref table);
                    }

                    if (orderInformation)
                        record.DebugTableGetRow(ref table);
                    else
                        record.TableGetRow(ref table);
                }

                // prevent accidental loop, although the current design means this should not accidentally run more than once
                break;
            }


            return placedSomethingInTable;
        }

        /// <summary>
        /// Load the database on the Quant, which may also contain logs overflowed from RAM.
        /// </summary>
        public bool LoadDatabase()
        {
            LREC_Result firstResult;
            LRECRecord record = null;

            // When a Date record is read, store the last known date in relation to TIME and EVENTs, FAULTs.
            LRECDateRecord date_record = null;

            // When a Time record is read, store the last known time in relation to EVENTs, FAULTs.
            LRECTimeRecord time_record = null;

            bool firstTransaction = true;
            byte[] dataPayload = null;

            loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_loading_record") + " 0";
            loadStatus.btnButton.Text = Common.GetTranslationGlobal("kwh_btn_cancel");
            loadStatus.btnButton.Visible = true;
            loadStatus.buttonClicked = false;
            loadStatus.formClosed = false;
            loadStatus.Show();

            loadedList.Clear();

            #region Load all logs via transactions
            int index = 0;
            while (true)
            {
                loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_loading_record") + " " + index;
                loadStatus.Update();
                Application.DoEvents();


                // Sub code 0x82 starts the read from the first log record, and 0x83 fetches the
                // next one. The first request must always be 0x82 so that each load starts over.
                if (firstTransaction)
                {
                    firstResult = Transaction('L', '\x82', ref dataPayload);
                    firstTransaction = false;
                }
                else
                {
                    firstResult = Transaction('L', '\x83', ref dataPayload);
                }

                switch (firstResult)
                {
                    case LREC_Result.ok:
                        break;

                    case LREC_Result.noRecords:
                    case LREC_Result.endOfRecords:
                        if (index > 0)
                            loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_successfully_loaded") + " " + index + " " + Common.GetTranslationGlobal("kwh_records");
                        else
                            loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_logs_empty");
                        loadStatus.btnButton.Text = Common.GetTranslationGlobal("kwh_btn_finish");
                        // Busy-waits until the user presses Finish or closes the status form. This
                        // blocks the caller until the dialog is dismissed.
                        while (true)
                        {
                            Application.DoEvents();
                            if (loadStatus.buttonClicked || loadStatus.formClosed) { loadStatus.Hide(); break; }
                        }

                        return true;

                    case LREC_Result.error:
                    case LREC_Result.commsTimeout:
                    case LREC_Result.commsNak:
                    case LREC_Result.commsBadID:
                    case LREC_Result.commsBadResponse:
                    case LREC_Result.unknown:
                    default:
                        loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_comms_problem_at_record") + " : " + index;
                        loadStatus.btnButton.Text = Common.GetTranslationGlobal("kwh_btn_finish");
                        while (true)
                        {
                            Application.DoEvents();
                            if (loadStatus.buttonClicked || loadStatus.formClosed) { loadStatus.Hide(); break; }
                        }

                        return false;
                }
                #endregion


                // Closing the form during the load stops it silently. The record just received is
                // discarded and the form is not hidden here.
                if(loadStatus.formClosed)
                {
                    return true;
                }

                // buttonClicked is cleared before the wait loop. Without that, the same Cancel
                // click would also end the Finish wait at once.
                if (loadStatus.buttonClicked)
                {
                    loadStatus.buttonClicked = false;
                    loadStatus.lblLoadingRecord.Text = Common.GetTranslationGlobal("kwh_load_aborted_after") + " " + index + " " + Common.GetTranslationGlobal("kwh_records");
                    loadStatus.btnButton.Text = Common.GetTranslationGlobal("kwh_btn_finish");
                    while (true)
                    {
                        Application.DoEvents();
                        if (loadStatus.buttonClicked || loadStatus.formClosed) { loadStatus.Hide(); break; }
                    }

                    return true;
                }

                record = null;
                // The current date and time context is passed in so the frame can be dated. A
                // failed parse still counts toward index and the load carries on.
                if (LRECRecord.ProcessFrame(dataPayload, ref record, date_record, time_record))
                {
                    if (record != null)
                    {
                        // A new date invalidates the previous time, so events after it are not
                        // paired with a time from an earlier date.
                        if (record.GetType() == typeof(LRECDateRecord))
                        {
                            time_record = null;
                            date_record = (LRECDateRecord)record;
                            System.Diagnostics.Debug.Write("\r\nDATE (recorded), TIME nulled");
                        }

                        if (record.GetType() == typeof(LRECTimeRecord))
                        {
                            time_record = (LRECTimeRecord)record;
                            System.Diagnostics.Debug.Write("\r\nTIME (recorded)");
                        }

                        // Add this record to the list for querying at any later point
                        loadedList.Add(record);
                    }
                }
                // else something went wrong, skip to the next record

                // Total attempted loads
                index++;
            }

        }

        private enum LREC_MicroAddress
        {
            Main = 1,
            USB = 2,
            Display = 3,
            NT2 = 4,
        }

        private enum LREC_Result
        {
            ok = 1,
            noRecords = 2,
            error = 3,
            endOfRecords = 4,
            commsTimeout = 5,
            commsNak = 6,
            commsBadID = 7,
            commsBadResponse = 8,
            unknown = 255
        }

    }
}
