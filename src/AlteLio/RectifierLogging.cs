/*
 * Polls the power modules reported by the monitor and appends one Record element per sample to an
 * XML log file the user picks. The start button checks the file and calls StartLogging, which
 * resets the counters, parses the period and time limit, locks the settings controls, starts the
 * one-second timer1 and takes a first sample. Each tick updates the elapsed time, stops at the
 * time limit, and calls LogRecord when the period countdown reaches zero. LogRecord loads the
 * file, walks the module presence map two hex digits at a time, reads each present module into a
 * cached RectifierLoggingData, adds the results as XML and saves the whole file again. The
 * logging_blocked flag, the rectifier_data cache and RectifierMapString are shared across these
 * calls, and StartLogging resets them before the timer runs; StopLogging halts the timer,
 * re-enables the controls and shows the links that open the log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace AlteLio
{
    namespace CustomControls
    {
        public partial class RectifierLogging : UserControl
        {
            /// <summary>
            /// Supplies display text, the monitor connection and the module read helpers used
            /// throughout. Only the parameterised constructors set it, so the handlers that use it
            /// depend on one of those having run.
            /// </summary>
            private Common _common;
            private LORLEVO_ConfigReader.ControlList _control;

            /// <summary>
            /// All three count one-second timer ticks: timeout_counter counts down to the time
            /// limit, period_counter counts down to the next sample, and elapsed_time_counter
            /// counts up for the elapsed display.
            /// </summary>
            int timeout_counter, period_counter, elapsed_time_counter;
            /// <summary>
            /// Number of records saved since the last start; it is only incremented after a save
            /// succeeds.
            /// </summary>
            int records_logged = 0;
            /// <summary>
            /// Failed value reads since the last start, one per failed variable, shown in
            /// labelErrors.
            /// </summary>
            int error_count;

            /// <summary>
            /// It starts true, so LogRecord does nothing until StartLogging clears it. LogRecord
            /// sets it while it runs, so a tick that arrives through Application.DoEvents returns
            /// at once instead of starting a second sample.
            /// </summary>
            bool logging_blocked = true; // takes more than 1 second to log but timer ticks every second

            /// <summary>
            /// Last presence map text received from the monitor, a string of hex digit pairs. It is
            /// kept between samples so a failed map read reuses the previous map, and it is cleared
            /// on each start so the first sample reads it afresh.
            /// </summary>
            String RectifierMapString;

            /// <summary>
            /// Per-session cache of the modules seen, matched by address text and cleared by
            /// StartLogging. Product ID and serial number are therefore read once per address per
            /// session, and a failed value read leaves the previous sample's value in place.
            /// </summary>
            List<RectifierLoggingData> rectifier_data = new List<RectifierLoggingData>();

            /// <summary>
            /// Holds the latest values read for one module as strings, plus the numeric product ID
            /// whose upper byte selects inverter, converter or rectifier handling.
            /// </summary>
            public class RectifierLoggingData
            {
                public string elAddress;
                public string elSerialNumber;
                public string elT1;
                public string elT2;
                public string elVO;
                public string elIO;
                public string elF1;
                public string elF2;
                public string elAlarms;
                public int product_id;
            }

            /// <summary>
            /// Leaves _common and _control unset and proposes no file name; the other constructors
            /// do that setup.
            /// </summary>
            public RectifierLogging()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Adds the control to the given form, translates its captions and proposes a file name
            /// built from the four-digit year and two-digit month, day, hour and minute, as
            /// yyyyMMdd_HHmm.xml. The name goes in the saved logging directory or, if none is
            /// saved, in the user's Personal folder.
            /// </summary>
            public RectifierLogging(Common com, Form frm, LORLEVO_ConfigReader.ControlList cont)
            {
                DateTime now = System.DateTime.Now;
                InitializeComponent();
                _common = com;
                _control = cont;

                frm.Controls.Add(this);
                _common.TranslateComponents(this.Controls);

                // An empty setting means no directory has been chosen yet through buttonLogFile,
                // the handler that stores one.
                if (Properties.Settings.Default.RectifierLoggingDirectory == "")
                    saveFileDialog1.FileName = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");
                else
                    saveFileDialog1.FileName = Path.Combine(Properties.Settings.Default.RectifierLoggingDirectory,
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");

                textBoxLogFileName.Text = saveFileDialog1.FileName;
            }

            /// <summary>
            /// Does the same as the form constructor, but hosts the control in a panel and anchors
            /// it to all four sides so it resizes with the panel.
            /// </summary>
            public RectifierLogging(Common com, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
            {
                DateTime now = System.DateTime.Now;
                InitializeComponent();
                _common = com;
                _control = cont;

                // scale this control, the settings from the designer do not work when adding at runtime
                this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom |
                                 AnchorStyles.Left | AnchorStyles.Right);

                pnl.Controls.Add(this);
                _common.TranslateComponents(this.Controls);

                if (Properties.Settings.Default.RectifierLoggingDirectory == "")
                    saveFileDialog1.FileName = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");
                else
                    saveFileDialog1.FileName = Path.Combine(Properties.Settings.Default.RectifierLoggingDirectory,
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");

                textBoxLogFileName.Text = saveFileDialog1.FileName;
            }

            /// <summary>
            /// The time limit box is editable only while the limit is enabled. StartLogging and
            /// StopLogging also set it while logging starts and stops.
            /// </summary>
            private void checkBoxEnableTimeLimit_CheckedChanged(object sender, EventArgs e)
            {
                textBoxLogTimeout .Enabled = checkBoxEnableTimeLimit.Checked ;
            }

            /// <summary>
            /// Checks the file choice before starting. An empty name shows a warning. For an
            /// existing file, Yes deletes it first, No keeps it so new records are appended, and
            /// Cancel aborts.
            /// </summary>
            private void buttonStartLogging_Click(object sender, EventArgs e)
            {
                if (textBoxLogFileName.Text == "")
                {
                    MessageBox.Show(_common._config.getDisplayText("NoRectLogFileSpecified"), _common._config.getDisplayText("Warning"));
                }
                else
                {
                    if (File.Exists(textBoxLogFileName .Text ))
                    {
                        DialogResult res = MessageBox.Show(_common._config.getDisplayText("LogFileExists"), _common._config.getDisplayText("Warning"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning );
                        if (res == DialogResult.Yes)
                        {
                            try
                            {
                                // A failed delete is ignored, and logging then appends to the
                                // existing file.
                                File.Delete(textBoxLogFileName.Text);
                            }
                            catch { }
                        }
                        else if (res == DialogResult.Cancel) return;
                    }

                    // clear find rectifier map so it must re-find
                    RectifierMapString = null;

                    StartLogging();
                }
            }

            /// <summary>
            /// Runs every second (timer1.Interval is 1000 ms) while logging. The elapsed count is
            /// split into hours, minutes and seconds: 3725 ticks gives 1 hour with 125 left, then 2
            /// minutes and 5 seconds, shown as 01:02:05.
            /// </summary>
            private void timer1_Tick(object sender, EventArgs e)
            {
                elapsed_time_counter++;
                int hh, mm, ss;
                ss = elapsed_time_counter;
                hh = ss / 3600;
                ss %= 3600;
                mm = ss / 60;
                ss %= 60;
                labelElapsedTime.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", hh, mm, ss);

                // The limit is checked before sampling, so the tick that reaches it stops logging
                // without taking a sample.
                if (checkBoxEnableTimeLimit.Checked)
                    if (--timeout_counter <= 0)
                    {
                        StopLogging();
                        return;
                    }

                // The countdown is reloaded from the period text, which is disabled while logging
                // and was clamped to at least 1 by StartLogging. With a period of 30, a sample is
                // taken every thirtieth tick after the first sample in StartLogging. The time
                // LogRecord took is shown in seconds; if a sample is still running, the call
                // returns almost at once and shows a near-zero time.
                if (--period_counter <= 0)
                {
                    period_counter = Convert.ToInt32(textBoxLogPeriod.Text);

                    // log rectifiers, rectifier statuses and alarms
                    labelLastSampleTime.Text = String.Format("{0:f}", LogRecord());
                }
            }

            /// <summary>
            /// Resets the counters, labels and module cache, reads the settings, locks the
            /// controls, starts the timer and takes the first sample at once. Any exception, such
            /// as non-numeric period or timeout text, ends in a warning box. The timeout text is
            /// parsed even when the time limit is off.
            /// </summary>
            private void StartLogging()
            {
                try
                {
                    rectifier_data.Clear();
                    records_logged = 0;
                    elapsed_time_counter = 0;
                    error_count = 0;
                    labelElapsedTime.Text = "00:00:00";
                    labelRecordsLogged.Text = "0";
                    labelRectifiersFound.Text = "0";
                    labelLastSampleTime.Text = "0.00";
                    labelErrors.Text = "0";

                    // A period below one second is raised to 1 and written back, so the tick
                    // handler, which parses the text again, uses the same value.
                    period_counter = Convert.ToInt32(textBoxLogPeriod.Text);
                    if (period_counter < 1)
                    {
                        period_counter = 1;
                        textBoxLogPeriod.Text = "1";
                    }

                    // The limit is entered in minutes and counted in one-second ticks, so 60
                    // minutes gives 3600 ticks. A result below one tick is replaced by 60 ticks,
                    // one minute, and the box is set to 1 to match.
                    timeout_counter = 60 * Convert.ToInt32(textBoxLogTimeout.Text);
                    if (timeout_counter < 1)
                    {
                        timeout_counter = 60;
                        textBoxLogTimeout.Text = "1";
                    }

                    // disable controls that should not be changed while logging
                    checkBoxEnableTimeLimit.Enabled = false;
                    textBoxLogTimeout.Enabled = false;
                    textBoxLogPeriod.Enabled = false;
                    textBoxLogFileName.Enabled = false;
                    buttonStartLogging.Enabled = false;
                    buttonStopLogging.Enabled = true;
                    buttonLogFile.Enabled = false;
                    // Cleared before the timer starts so neither the first tick nor the sample
                    // taken below is skipped.
                    logging_blocked = false;

                    timer1.Enabled = true;

                    // The open links stay hidden while the file is being written and reappear in
                    // StopLogging.
                    linkLabelOpenLog.Visible = false;
                    linkLabelOpenLogFolder.Visible = false;

                    labelLastSampleTime.Text = String.Format("{0:f}", LogRecord());
                }
                catch
                {
                    MessageBox.Show(_common._config.getDisplayText("RectLoggingFailedToStart"), _common._config.getDisplayText("Warning"));
                }
            }

            // stops logging, but leaves things openable
            private void StopLogging()
            {
                // enable controls after logging stops
                timer1.Enabled = false;
                // With the flag set, a LogRecord call made after this returns without sampling.
                logging_blocked = true;
                textBoxLogPeriod.Enabled = true;
                checkBoxEnableTimeLimit.Enabled = true;
                // The timeout box returns to the state checkBoxEnableTimeLimit_CheckedChanged
                // would give it.
                if (checkBoxEnableTimeLimit.Checked) textBoxLogTimeout.Enabled = true;
                textBoxLogFileName.Enabled = true;
                buttonStartLogging.Enabled = true;
                buttonStopLogging.Enabled = false;
                buttonLogFile.Enabled = true;

                linkLabelOpenLog.Visible = true;
                linkLabelOpenLogFolder.Visible = true;
            }

            private void buttonStopLogging_Click(object sender, EventArgs e)
            {
                StopLogging();
            }

            /// <summary>
            /// Takes one sample and returns how long the call took, in seconds. If another sample
            /// is in progress, it only returns that short time. Otherwise it loads the log,
            /// creating an empty RectifierLog root if the file is missing. It then refreshes the
            /// presence map and reads every present module. It appends one Record holding a
            /// RecordTime and one Rectifier element per module that returned any value, and saves
            /// the whole document back. Any exception inside drops this sample without saving.
            /// </summary>
            private double LogRecord()
            {
                UInt32 bitmask, i, rectifier_map;
                uint count_found = 0;
                DateTime start_record = System.DateTime.Now;

                if (!logging_blocked)
                {
                    logging_blocked = true; // disable logging while this retrieves values

                    try
                    {
                        // open the log
                        XmlDocument xmlLog = new XmlDocument();
                        // With no resolver, loading does not fetch external resources the file
                        // refers to.
                        xmlLog.XmlResolver = null;
                        try
                        {
                            // Only a missing file is handled here. Other load failures, such as a
                            // missing directory or malformed XML, go to the outer catch and the
                            // sample is dropped.
                            xmlLog.Load(textBoxLogFileName.Text);
                        }
                        catch (FileNotFoundException)
                        {
                            // make one the file does not exist!
                            XmlTextWriter writer = new XmlTextWriter(textBoxLogFileName.Text, Encoding.UTF8);
                            writer.Formatting = Formatting.Indented;
                            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                            writer.WriteStartElement("RectifierLog");
                            // Closing the writer ends the open root element, leaving an empty
                            // RectifierLog document that is then loaded.
                            writer.Close();
                            xmlLog.Load(textBoxLogFileName.Text);
                        }

                        // create a record entry
                        XmlElement eRNode = xmlLog.CreateElement("Record");

                        // append the record time
                        XmlElement eRDateTime = xmlLog.CreateElement("RecordTime");
                        // The "u" format gives a sortable date and time ending in Z, and the Z is
                        // replaced by a space. The value is the local time as formatted, without
                        // conversion to UTC.
                        eRDateTime.InnerText = System.DateTime.Now.ToString("u").Replace('Z',' ');
                        eRNode.AppendChild(eRDateTime);

                        string RectifierMapMessage = null;

                        // custom find to search for new rectifiers on new addresses
                        // this is weird since keeping track which are at each address
                        // in case they change addresses is the job of the main monitoring operation!!!!
                        try
                        {
                            // A device access error leaves the reply null, so the previous map is
                            // kept; other exceptions go to the outer catch.
                            RectifierMapMessage = _common._monitor.ReadVariable("RP", null, (char)0x01);
                        }
                        catch (Norsarix.DeviceAccess.DeviceAccessException)
                        {
                        }

                        // Only a non-null reply replaces the stored map.
                        if (RectifierMapMessage != null)
                        {
                            RectifierMapString = RectifierMapMessage;
                        }



                        int bus, row, column, index;
                        String s;

                        // request modules
                        bus = 1;

                        // DoEvents also lets timer ticks and button clicks run inside this method;
                        // logging_blocked keeps such ticks from starting another sample.
                        Application.DoEvents();   // force repaint

                        // index counts module positions across the whole map, one per bit; i is
                        // recomputed from it for each module read.
                        i = 1;
                        index = 0;
                        // If no map has ever been received, RectifierMapString is null, the Length
                        // check throws and the outer catch drops the sample.
                        RectifierMapMessage = RectifierMapString;
                        // Each pass takes two hex digits, one byte of the map, which covers eight
                        // positions; the loop ends when the text is used up.
                        while (RectifierMapMessage.Length > 0)
                        {
                            // For example, "05" parses to 0x05, so bits 0x01 and 0x04 are set and
                            // positions index+0 and index+2 of this byte are read.
                            rectifier_map = (UInt32)UInt32.Parse(RectifierMapMessage.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                            // Bits are tested from the least significant upward, so the lowest bit
                            // of each byte is its lowest position; the loop runs eight times per
                            // byte.
                            for (bitmask = 1; bitmask <= 0x80; bitmask <<= 1)
                            {
                                // Positions from 167 up are ignored even when their bits are set.
                                if (((rectifier_map & bitmask) != 0) && index < 167)
                                {
                                    row = 0;
                                    column = 0;

                                    // The MonitorMain translations turn the running position into
                                    // a bus number and device address, and the address into a row
                                    // and column.
                                    bus = MonitorMain.TranslateBusFromOldStyleIndex(index);
                                    i = (UInt32)MonitorMain.TranslateSBIAddressFromOldStyleIndex(index);
                                    MonitorMain.TranslateRowColumnFromSBIAddress((int)i, ref row, ref column);

                                    s = "";
                                    // A row or column of zero means the address did not translate.
                                    // Such modules all get the text ????, so they share one cache
                                    // entry. For example, bus 2, row 3, column 7 gives B2R3C07,
                                    // and column 12 gives B2R3C12.
                                    if (row != 0 && column != 0)
                                    {
                                        if (bus == 1) s = "B1";
                                        else if (bus == 2) s = "B2";
                                        else s = "B?";

                                        s += "R" + row.ToString();
                                        if (column < 10) s += "C0" + column.ToString();
                                        else s += "C" + column.ToString();
                                    }
                                    else
                                    {
                                        s = "????";
                                    }

                                    RectifierLoggingData data = null;

                                    // now see if we already have a record for this rectifier
                                    foreach (RectifierLoggingData existing in rectifier_data)
                                    {
                                        if (existing.elAddress == s)
                                        {
                                            data = existing;
                                            break;
                                        }
                                    }

                                    // A new address has its product ID and serial number read
                                    // once; later samples reuse them from the cache.
                                    if (data == null)
                                    {
                                        // create a new one
                                        data = new RectifierLoggingData();
                                        data.elAddress = s;

                                        // read product ID (try twice in case there is an error)
                                        try
                                        {
                                            // The reply is parsed as hexadecimal. A failed read or
                                            // parse is retried once and then gives 0.
                                            data.product_id = Int32.Parse(_common.ReadRectifierVariable("??", "S", bus, (int)i), System.Globalization.NumberStyles.HexNumber);
                                        }
                                        catch 
                                        {
                                            try
                                            {
                                                data.product_id = Int32.Parse(_common.ReadRectifierVariable("??", "S", bus, (int)i), System.Globalization.NumberStyles.HexNumber);
                                            }
                                            catch
                                            {
                                                data.product_id = 0; // missing/nonresponsive module
                                            }
                                        }

                                        // read serial number
                                        data.elSerialNumber = _common.ReadDeviceSerialNumber(bus, (int)i);
                                        // The code treats the text ---- as a failed read, here and
                                        // for every value read below.
                                        if (data.elSerialNumber == "----") data.elSerialNumber = _common.ReadDeviceSerialNumber(bus, (int)i); // retry once if error

                                        // if no response, then leave it out of this log revision and the rest of this log
                                        if (data.product_id == 0 && data.elSerialNumber == "----")
                                        {
                                            // Incrementing here keeps index in step with the bit
                                            // position, because continue skips the increment at
                                            // the end of the bit loop.
                                            index++;
                                            continue;   // all parameters are missing and serial number could not be read
                                        }

                                        // add to the record list
                                        rectifier_data.Add(data);
                                    }

                                    // Set when at least one value read succeeds; only then is the
                                    // module written to this record and counted. The upper byte of
                                    // the product ID, e.g. 0x12 from 0x1234, chooses the inverter
                                    // branch through Common.IsInverter, and every other type takes
                                    // the second branch.
                                    bool found_useful_data = false;
                                    // now update this record in the rectifier_data
                                    if (Common.IsInverter(data.product_id >> 8))
                                    {
                                        // read rectifier parameters

                                        // read inverter temperature
                                        s = _common.ReadRectifierVariable("T1", "div10", bus, (int)i);
                                        // Each failed read adds one to error_count and keeps the
                                        // field's previous value, which is null for a module new
                                        // to the cache.
                                        if (s != "----")
                                        {
                                            data.elT1 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // read motor temp
                                        s = _common.ReadRectifierVariable("T2", "div10", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elT2 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // output 1 voltage
                                        s = _common.ReadRectifierVariable("VO", "div10", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elVO = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // output 1 current
                                        s = _common.ReadRectifierVariable("IO", "div100", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elIO = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // no fan support in inverter
                                        data.elF1 = "----";
                                        // The inverter branch sets both fan fields to the
                                        // failed-read text, so they are written as ---- without
                                        // counting an error.
                                        data.elF2 = "----";
                                    }
                                    else
                                    {
                                        // read rectifier parameters

                                        // read module temp
                                        s = _common.ReadRectifierVariable("T1", "div10", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elT1 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // read load sharing device temp
                                        s = _common.ReadRectifierVariable("T2", "div10", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elT2 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // output voltage
                                        s = _common.ReadRectifierVariable("VO", "div100", bus, (int)i);
                                        // Output voltage and current use the opposite scale
                                        // arguments from the inverter branch above.
                                        if (s != "----")
                                        {
                                            data.elVO = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // output current
                                        s = _common.ReadRectifierVariable("IO", "div10", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elIO = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // fan1 
                                        s = _common.ReadRectifierVariable("F1", "I", bus, (int)i);
                                        // Only the non-inverter branch reads the fan values, and a
                                        // failed fan read counts as an error like the others.
                                        if (s != "----")
                                        {
                                            data.elF1 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint

                                        // fan2
                                        s = _common.ReadRectifierVariable("F2", "I", bus, (int)i);
                                        if (s != "----")
                                        {
                                            data.elF2 = s;
                                            found_useful_data = true;
                                        }
                                        else error_count++;

                                        Application.DoEvents();   // force repaint
                                    }
                             
                                    // The error count is updated after each module, so the label
                                    // changes during a long sample.
                                    labelErrors.Text = error_count.ToString();

                                    // read module alarms
                                    string serr_val, alarms;
                                    bool first;
                                    int j;

                                    // request packed alarms
                                    serr_val = _common.ReadRectifierVariable("A#", "S", bus, (int)i);

                                    // The alarm reply is not checked here. CheckAlarm treats ----
                                    // or an empty reply as no alarms, so a failed alarm read gives
                                    // an empty Alarms element and is not counted as an error.
                                    first = true;
                                    data.elAlarms = "";
                                    // Each of the 16 bits is checked, and the titles of the set
                                    // bits are joined with a comma and a space: bits 0 and 3 give
                                    // the two titles in that order.
                                    for (j = 0; j < 16; j++)
                                    {
                                        alarms = CheckAlarm(serr_val, j, data.product_id);
                                        if (alarms != "")
                                        {
                                            if (!first) data.elAlarms += ", ";
                                            data.elAlarms += alarms;
                                            first = false;
                                        }
                                    }

                                    // A module that answered none of the value reads is left out
                                    // of this record but stays in the cache.
                                    if (found_useful_data)
                                    {
                                        // now create the xml for this rectifier and append it
                                        count_found++;

                                        // create the rectifier entry
                                        XmlElement eRec = xmlLog.CreateElement("Rectifier");

                                        // append the child values below
                                        XmlElement eAddress = xmlLog.CreateElement("Address");
                                        XmlElement eProductID = xmlLog.CreateElement("ProductID");
                                        XmlElement eSerialNumber = xmlLog.CreateElement("SerialNumber");
                                        XmlElement eTemp1 = xmlLog.CreateElement("Temp1");
                                        XmlElement eTemp2 = xmlLog.CreateElement("Temp2");
                                        XmlElement eVoltage = xmlLog.CreateElement("OutputVoltage");
                                        XmlElement eCurrent = xmlLog.CreateElement("OutputCurrent");
                                        XmlElement eFan1 = xmlLog.CreateElement("FanSpeed1");
                                        XmlElement eFan2 = xmlLog.CreateElement("FanSpeed2");
                                        XmlElement eAlarms = xmlLog.CreateElement("Alarms");

                                        eAddress.InnerText = data.elAddress;
                                        eSerialNumber.InnerText = data.elSerialNumber;
                                        // The ProductID element holds the text ReadRectifierType
                                        // gives for the numeric ID, not the number itself.
                                        eProductID.InnerText = _common.ReadRectifierType(data.product_id);
                                        eTemp1.InnerText = data.elT1;
                                        eTemp2.InnerText = data.elT2;
                                        eVoltage.InnerText = data.elVO;
                                        eCurrent.InnerText = data.elIO;
                                        eFan1.InnerText = data.elF1;
                                        eFan2.InnerText = data.elF2;
                                        eAlarms.InnerText = data.elAlarms;

                                        // append to the rectifier node
                                        eRec.AppendChild(eAddress);
                                        // Children are appended in this order, so SerialNumber
                                        // comes before ProductID in the file whatever order they
                                        // were created in above.
                                        eRec.AppendChild(eSerialNumber);
                                        eRec.AppendChild(eProductID);
                                        eRec.AppendChild(eTemp1);
                                        eRec.AppendChild(eTemp2);
                                        eRec.AppendChild(eVoltage);
                                        eRec.AppendChild(eCurrent);
                                        eRec.AppendChild(eFan1);
                                        eRec.AppendChild(eFan2);
                                        eRec.AppendChild(eAlarms);

                                        // append to the record node
                                        eRNode.AppendChild(eRec);
                                    }
                                }
                                // Advances once per bit, whether or not a module was read at that
                                // position.
                                index++;
                            }
                            // Drops the two digits just processed.
                            RectifierMapMessage = RectifierMapMessage.Substring(2);
                        }

                        // append the readed node to the document
                        xmlLog.DocumentElement.AppendChild(eRNode);

                        // save the file
                        xmlLog.Save(textBoxLogFileName.Text);

                        // increase number of records logged
                        records_logged++;
                        // Only reached after a successful save, so this counts records actually
                        // written.
                        labelRecordsLogged.Text = records_logged.ToString();
                        // Shows the modules written in this record, not the size of the cache.
                        labelRectifiersFound.Text = count_found.ToString();
                    }
                    catch (Exception)
                    {
                        // if the xmlfile locked we just try again later
                    }

                    // Cleared whether the sample succeeded or failed, so the next period tries
                    // again.
                    logging_blocked = false; // enable logging
                }

                // The time is measured even when the sample was skipped.
                DateTime end_record = System.DateTime.Now;
                TimeSpan elapsed_record = end_record - start_record;
                return elapsed_record.TotalSeconds;
            }


            /// <summary>
            /// Returns the title of alarm number Alarm if that bit is set in the packed alarm text,
            /// and an empty string otherwise. The text is converted to an integer with
            /// BaseProtocol.ToIntegerU. The upper byte of product_id picks the converter, inverter
            /// or rectifier alarm list, tested in that order. For example, Alarm 3 tests mask 8.
            /// </summary>
            string CheckAlarm(String Alarms, int Alarm, int product_id)
            {
                int Alarm_Values;
                int Alarm_Active;

                // The text ---- and an empty reply mean no alarm data and give "".
                if ((Alarms != "----") && (Alarms != ""))
                {
                    Alarm_Values = Norsarix.DeviceAccess.BaseProtocol.ToIntegerU(Alarms);
                    Alarm_Active = 1 << Alarm;
                    // The mask has a single bit, so comparing with it is the same as testing for a
                    // nonzero AND.
                    if ((Alarm_Values & Alarm_Active) == Alarm_Active)
                    {
                        if (Common.IsConverter(product_id >> 8)) return _common._config.ConverterAlarmList[Alarm].Title;
                        else if (Common.IsInverter(product_id >> 8)) return _common._config.InverterAlarmList[Alarm].Title;
                        else return _common._config.RectifierAlarmList[Alarm].Title;
                    }
                }

                return "";
            }

            /// <summary>
            /// Resets the dialog's proposed name to a fresh time-stamped name in the saved folder
            /// or the Personal folder. On OK it takes the chosen path and stores its directory as
            /// the new default. OverwritePrompt is off, so an existing file can be picked without a
            /// prompt; buttonStartLogging_Click asks about it instead.
            /// </summary>
            private void buttonLogFile_Click(object sender, EventArgs e)
            {
                DateTime now = DateTime.Now;

                if (Properties.Settings.Default.RectifierLoggingDirectory == "")
                    saveFileDialog1.FileName = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");
                else
                    saveFileDialog1.FileName = Path.Combine(Properties.Settings.Default.RectifierLoggingDirectory,
                        now.Year.ToString("D4") + now.Month.ToString("D2") + now.Day.ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".xml");
 
                // Open a dialog to save selected file.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxLogFileName.Text = saveFileDialog1.FileName;
                    // save last directory location for future use
                    FileInfo f = new FileInfo(saveFileDialog1.FileName);
                    // The constructors and this handler read this setting, so later sessions
                    // propose names in the same folder.
                    Properties.Settings.Default.RectifierLoggingDirectory = f.Directory.ToString();
                    Properties.Settings.Default.Save();
                }
            }

            /// <summary>
            /// Starts the log file path as a process so the shell opens it with its associated
            /// program. A Win32Exception, such as one for a file with no association, is shown as a
            /// message.
            /// </summary>
            private void linkLabelOpenLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    System.Diagnostics.Process.Start(textBoxLogFileName.Text);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Starts a process on the log's directory, which the shell opens as a folder window;
            /// no exception is caught here.
            /// </summary>
            private void linkLabelOpenLogFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                FileInfo f = new FileInfo(textBoxLogFileName.Text);
                Process p = new Process();
                p.StartInfo.FileName = f.DirectoryName;
                p.Start();
            }

            private void groupBoxRectifierLogging_MouseHover(object sender, EventArgs e)
            {
                this.Focus(); // assert focus on mouse hover so tab key works!
            }
        }
    }
}
