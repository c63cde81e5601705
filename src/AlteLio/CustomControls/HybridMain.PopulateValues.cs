/*
 * Decodes three raw status packet strings into the hybrid controller display: each Populate method
 * cuts fields out of the packets by fixed character offset, turns them into text, numbers or bit
 * flags through FormatPacketField and FormatPacketFlag, and writes the results to text boxes,
 * labels, the hybridIO panel, the user-variable dialog and fields of this control. The methods
 * share state through class fields. PopulateHybridFlagsV3 sets currentScalingFactor, which
 * PopulateStandardDCValuesV3 uses as the format code for its current readings, so the flags must
 * be decoded first for those currents to use the same packet's scaling. Power and duty values are
 * kept in fields, such as rectifierPower, loadPower and GeneratorDuty, so they stay readable after
 * the call returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public partial class HybridMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills the energy boxes from the third packet only. Fields at odd offsets 7 through 37
        /// are two-character today/yesterday pairs, each shown directly as returned by
        /// FormatPacketField with the "div10" code. The load totals are built from numbers rather
        /// than copied as text.
        /// </summary>
        private void PopulateKWhBoxesV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            // Running load totals, summed from three separate today/yesterday field pairs before
            // they are shown.
            double loadDischargekWhToday_div10;
            double loadDischargekWhYesterday_div10;

            PacketValue newValue = FormatPacketField(rawPacket3.Substring(7, 2), "div10");
            txtGen1kWhToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(9, 2), "div10");
            txtGen1kWhYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(11, 2), "div10");
            txtGen2kWhToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(13, 2), "div10");
            txtGen2kWhYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(15, 2), "div10");
            txtGridkWhToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(17, 2), "div10");
            txtGridkWhYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(23, 2), "div10");
            txtSolarKWHToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(25, 2), "div10");
            txtSolarKWHYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(27, 2), "div10");
            txtWindKWHToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(29, 2), "div10");
            txtWindKWHYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(31, 2), "div10");
            txtBatDischargeKWHToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(33, 2), "div10");
            txtBatDishargeKWHYesterday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(35, 2), "div10");
            txtBatChargeKWHToday.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket3.Substring(37, 2), "div10");
            txtBatChargeKWHYesterday.Text = newValue.stringValue;

            // The load figure is the sum of three pairs at offsets 39/41, 43/45 and 47/49, with
            // even-pair members adding to today and odd to yesterday; for example today values
            // 12.3, 4.5 and 0.2 give 17.0.
            loadDischargekWhToday_div10 = FormatPacketField(rawPacket3.Substring(39, 2), "div10").doubleValue;
            loadDischargekWhYesterday_div10 = FormatPacketField(rawPacket3.Substring(41, 2), "div10").doubleValue;

            newValue = FormatPacketField(rawPacket3.Substring(43, 2), "div10");
            loadDischargekWhToday_div10 += newValue.doubleValue;

            newValue = FormatPacketField(rawPacket3.Substring(45, 2), "div10");
            loadDischargekWhYesterday_div10 += newValue.doubleValue;

            newValue = FormatPacketField(rawPacket3.Substring(47, 2), "div10");
            loadDischargekWhToday_div10 += newValue.doubleValue;

            newValue = FormatPacketField(rawPacket3.Substring(49, 2), "div10");
            loadDischargekWhYesterday_div10 += newValue.doubleValue;

            // Formatting with one decimal place keeps the summed total consistent with the
            // single-field boxes, for example 17.0 rather than 17 or 16.999999.
            txtLoadKWHToday.Text = string.Format("{0:F1}", loadDischargekWhToday_div10);
            txtLoadKWHYesterday.Text = string.Format("{0:F1}", loadDischargekWhYesterday_div10);
        }

        /// <summary>
        /// Reads the solar optimisation settings and state from the second packet, stores the
        /// enabled, state and inhibiting values in fields, and then refreshes the debug window from
        /// them.
        /// </summary>
        private void PopulateSolarOptimisationV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            PacketValue newValue;

            // SolarOptEnabled must be set before the status text below, because that text depends
            // on it.
            newValue = FormatPacketField(rawPacket2.Substring(67, 2), "I");
            SolarOptEnabled = (newValue.intValue == 0 ? false : true);

            // Solar Optimisation Cycleing

            newValue = FormatPacketField(rawPacket2.Substring(69, 1), "TIM10");
            // The inhibit start and stop times are single-character fields at offsets 69 and 70,
            // rendered with the "TIM10" format code.
            txtSolarOptInhibitStart.Text = newValue.stringValue;
            newValue = FormatPacketField(rawPacket2.Substring(70, 1), "TIM10");
            txtSolarOptInhibitStop.Text = newValue.stringValue;
            // The state field is used twice: its integer is cast to the SolarOptimisationState
            // enum, and its string form, from the "SOLOPTSTATE" code, becomes the status text.
            newValue = FormatPacketField(rawPacket2.Substring(75, 1), "SOLOPTSTATE");
            solarOptimisationState = (SolarOptimisationState)newValue.intValue;
            // When optimisation is off, the decoded state is still stored in
            // solarOptimisationState, but the status box shows "Disabled" instead.
            if (SolarOptEnabled) txtSolarOptStatus.Text = newValue.stringValue;
            else txtSolarOptStatus.Text = "Disabled";

            // Any nonzero value at offset 76 means cycles are currently being inhibited, and the
            // label reflects that.
            newValue = FormatPacketField(rawPacket2.Substring(76, 1), "I");
            SolarOptInhibiting = (newValue.intValue == 0 ? false : true);
            setLabelActiveFlag(lblSolarInhibitingCycles, SolarOptInhibiting);

            newValue = FormatPacketField(rawPacket2.Substring(77, 2), "div100");
            // not used anywhere

            UpdateSolarOptDebugWindow();
        }

        /// <summary>
        /// Decodes the status bit words, mostly from the first packet, into flag and alarm labels
        /// on this control and the hybridIO panel. It also sets the fields for generator duty,
        /// installed equipment, fuel tank alarms and current scaling. Each two-character slice is
        /// read as bits 0 to 15. Calls passing null instead of a label decode a bit that has no
        /// label on this control.
        /// </summary>
        private void PopulateHybridFlagsV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            string packetSubstring;

            // Byte 3 & Byte 4
            packetSubstring = rawPacket1.Substring(3, 2);
            // Bits 3 and 4 of this word go to the shared running and stopped labels. They are read
            // again further down to drive the per-generator labels once the duty generator is
            // known.
            setLabelActiveFlag(lblResumeCycle, FormatPacketFlag(packetSubstring, 0));
            setLabelActiveFlag(lblRunningFixedPower, FormatPacketFlag(packetSubstring, 1));
            setLabelActiveFlag(lblGenStartupTrial, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveFlag(lblGenRunning, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(lblGenStopped, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(lblMPPRapidRepeat, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(lblStallPower, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(lblAbort, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(lblPreviousMPPFail, FormatPacketFlag(packetSubstring, 10));

            // Byte 5 & Byte 6
            packetSubstring = rawPacket1.Substring(5, 2);
            // Bit 8 goes through setLabelActiveAlarm rather than setLabelActiveFlag, so it is
            // shown in the alarm style. The other labelled bits in this word use the flag style.
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 0));
            setLabelActiveFlag(lblGen1Retry, FormatPacketFlag(packetSubstring, 1));
            setLabelActiveFlag(lblGen2Retry, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveFlag(lblBatMCBOpen, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveAlarm(lblGenACMFail, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(lblCurfew, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(lblGridLostConditioned, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(lblIgnoringGenDerating, FormatPacketFlag(packetSubstring, 15));

            // Byte 7 & Byte 8
            packetSubstring = rawPacket1.Substring(7, 2);
            // Bits 0 to 5 only store which generator shutdown inputs are in use. Bits 10 to 15
            // raise the matching alarm labels.
            Gen1LowOil_Used = FormatPacketFlag(packetSubstring, 0);
            Gen1HighTemp_Used = FormatPacketFlag(packetSubstring, 1);
            Gen1LowBat_Used = FormatPacketFlag(packetSubstring, 2);
            Gen2LowOil_Used = FormatPacketFlag(packetSubstring, 3);
            Gen2HighTemp_Used = FormatPacketFlag(packetSubstring, 4);
            Gen2LowBat_Used = FormatPacketFlag(packetSubstring, 5);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveAlarm(lblGen1LowOilPressure, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveAlarm(lblGen1HighTemperature, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveAlarm(lblGen1LowBatteryVolts, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveAlarm(lblGen2LowOilPressure, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveAlarm(lblGen2HighTemperature, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveAlarm(lblGen2LowBatteryVolts, FormatPacketFlag(packetSubstring, 15));

            // Byte 9 & Byte 10
            packetSubstring = rawPacket1.Substring(9, 2);
            // Only bits 0 and 2 of this word have labels. Bit 2 is shown as an alarm.
            setLabelActiveFlag(lblFastCharge, FormatPacketFlag(packetSubstring, 0));
            setLabelActiveAlarm(null, FormatPacketFlag(packetSubstring, 1));
            setLabelActiveAlarm(lblAllRectifiersFail, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));

            // Byte 11 & Byte 12
            packetSubstring = rawPacket1.Substring(11, 2);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 0));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 1));
            // This word drives both the hybridIO panel and labels on this control. Bits 4 and 5
            // each light two labels, one for the disable key on the panel and one for the lockout
            // here.
            setLabelActiveFlag(hybridIO.lbl1HChargeSwitch, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveFlag(hybridIO.lblComChargeSwitch, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(hybridIO.lblGen1DisableKey, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(lblGen1Lockout, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(hybridIO.lblGen2DisableKey, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(lblGen2Lockout, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(lblGridLostImmediate, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(hybridIO.lblGridFail, FormatPacketFlag(packetSubstring, 6));
            // Bit 6 is a grid-fail bit, so the grid AC state is its inverse. It is combined with
            // the grid contactor position further down.
            hybridIO.gridACOn = !FormatPacketFlag(packetSubstring, 6);
            setLabelActiveFlag(hybridIO.lblGenRunning, FormatPacketFlag(packetSubstring, 7));
            // Bit 7 drives the panel's generator running label and is also stored in
            // hybridIO.genRunning.
            hybridIO.genRunning = FormatPacketFlag(packetSubstring, 7);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(lblGridForced, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(lblGenStopped, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));

            // Byte 19 & Byte 20
            packetSubstring = rawPacket2.Substring(19, 2);
            setLabelActiveFlag(hybridIO.lblGen12Select, FormatPacketFlag(packetSubstring, 0));
            // Bit 0 selects generator 1 or 2. The contactor position stored on the panel is the
            // inverse of that bit, while the grid contactor position at bit 1 is stored as read.
            hybridIO.genContactorPositionUp = !FormatPacketFlag(packetSubstring, 0);
            setLabelActiveFlag(hybridIO.lblGridGenSelect, FormatPacketFlag(packetSubstring, 1));
            hybridIO.gridContactorPositionUp = FormatPacketFlag(packetSubstring, 1);
            setLabelActiveFlag(hybridIO.lblGen1StartPulse, FormatPacketFlag(packetSubstring, 2));
            // Each start pulse and start level bit lights both the panel label and the matching
            // label on this control.
            setLabelActiveFlag(lblGen1StartPulse, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveFlag(hybridIO.lblGen1StartLevel, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(lblGen1StartLevel, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveFlag(hybridIO.lblGen2StartPulse, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(lblGen2StartPulse, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(hybridIO.lblGen2StartLevel, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(lblGen2StartLevel, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(hybridIO.lblGen1Coil, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(hybridIO.lblGen2Coil, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(hybridIO.lblGenCoil, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(hybridIO.lblGridCoil, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(hybridIO.lblComChargeLED, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(hybridIO.lbl1HChargeLED, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));

            // The grid is shown as active only when the grid contactor is up and grid AC is
            // present. Both values were set above, from this word's bit 1 and from bit 6 of the
            // first packet's word at offset 11, so this line must stay after both.
            setLabelActiveFlag(lblGridActive, hybridIO.gridContactorPositionUp && hybridIO.gridACOn);

            // packetSubstring still holds the contactor word from the second packet here. A set
            // bit 0 makes generator 2 the duty generator and a clear bit makes it generator 1.
            if (FormatPacketFlag(packetSubstring, 0))
            {
                GeneratorDuty = 2;
            }
            else
            {
                GeneratorDuty = 1;
            }

            setLabelActiveFlag(lblGen2DutyGen, GeneratorDuty == 2);
            setLabelActiveFlag(lblGen1DutyGen, GeneratorDuty == 1);

            // The first status word is re-read here so its running bit 3 and stopped bit 4 go to
            // the duty generator's labels, and the other generator's labels are cleared. For
            // example, with contactor bit 0 clear and bit 3 set, lblGen1Running is lit and
            // lblGen2Running is off.
            packetSubstring = rawPacket1.Substring(3, 2);
            if (GeneratorDuty == 1)
            {
                setLabelActiveFlag(lblGen1Running, FormatPacketFlag(packetSubstring, 3));
                setLabelActiveFlag(lblGen1Stopped, FormatPacketFlag(packetSubstring, 4));
                setLabelActiveFlag(lblGen2Running, false);
                setLabelActiveFlag(lblGen2Stopped, false);
            }
            else if (GeneratorDuty == 2)
            {
                setLabelActiveFlag(lblGen2Running, FormatPacketFlag(packetSubstring, 3));
                setLabelActiveFlag(lblGen2Stopped, FormatPacketFlag(packetSubstring, 4));
                setLabelActiveFlag(lblGen1Running, false);
                setLabelActiveFlag(lblGen1Stopped, false);
            }
            else
            {
                setLabelActiveFlag(lblGen1Running, false);
                setLabelActiveFlag(lblGen1Stopped, false);
                setLabelActiveFlag(lblGen2Running, false);
                setLabelActiveFlag(lblGen2Stopped, false);
            }

            // Byte 13 & Byte 14
            packetSubstring = rawPacket1.Substring(13, 2);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 0));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 1));
            // Bits 2 to 4 record which of generator 1, generator 2 and the grid are installed.
            // They are stored in fields rather than shown.
            gen1Installed = FormatPacketFlag(packetSubstring, 2);
            gen2Installed = FormatPacketFlag(packetSubstring, 3);
            gridInstalled = FormatPacketFlag(packetSubstring, 4);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));

            // Byte 15 & Byte 16
            packetSubstring = rawPacket1.Substring(15, 2);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 0));
            // Bits 1 to 11 are all shown in the alarm style. Bits 13 and 14 only store the fuel
            // tank logic error states.
            setLabelActiveAlarm(lblAllGenFailLockout, FormatPacketFlag(packetSubstring, 1));
            setLabelActiveAlarm(lblGen1Fail, FormatPacketFlag(packetSubstring, 2));
            setLabelActiveAlarm(lblGen1PhaseFail, FormatPacketFlag(packetSubstring, 3));
            setLabelActiveAlarm(lblGen1LowPower, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveAlarm(lblGen1UrgentLowPower, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveAlarm(lblGen1FailedToStop, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveAlarm(lblGen2Fail, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveAlarm(lblGen2PhaseFail, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveAlarm(lblGen2LowPower, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveAlarm(lblGen2UrgentLowPower, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveAlarm(lblGen2FailedToStop, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            fuelTank1LogicError = FormatPacketFlag(packetSubstring, 13);
            fuelTank2LogicError = FormatPacketFlag(packetSubstring, 14);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));

            // The fuel tank alarm word sits at offset 92 of the first packet, apart from the other
            // flag words. Only bits 0 to 3 are stored, as non-urgent and urgent alarms for each
            // tank.
            packetSubstring = rawPacket1.Substring(92, 2);

            fuelTank1NonUrgentAlarm = FormatPacketFlag(packetSubstring, 0);
            fuelTank2NonUrgentAlarm = FormatPacketFlag(packetSubstring, 1);
            fuelTank1UrgentAlarm = FormatPacketFlag(packetSubstring, 2);
            fuelTank2UrgentAlarm = FormatPacketFlag(packetSubstring, 3);
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 4));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 5));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 6));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 7));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 8));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 9));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 10));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 11));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 12));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 13));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 14));
            setLabelActiveFlag(null, FormatPacketFlag(packetSubstring, 15));
            
            // Bit 0 of this second-packet word picks the format code later used for every current
            // reading: "div10" when set, "div1" when clear.
            packetSubstring = rawPacket2.Substring(17, 2);
            lastCurrentDiv10 = FormatPacketFlag(packetSubstring, 0);
            if (lastCurrentDiv10) currentScalingFactor = "div10";
            else currentScalingFactor = "div1";

            // The two anti-stall indicators are single-character fields at offsets 90 and 91 of
            // the third packet. Any nonzero value lights the label.
            PacketValue pktVal = FormatPacketField(rawPacket3.Substring(90, 1), "I");

            setLabelActiveFlag(lblAntistallConfigOff, (pktVal.intValue == 0 ? false : true));

            pktVal = FormatPacketField(rawPacket3.Substring(91, 1), "I");

            setLabelActiveFlag(lblAntistallGridOff, (pktVal.intValue == 0 ? false : true));
        }

        private void PopulateACMon2ValuesV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
        }

        /// <summary>
        /// Shows the AC monitor phase voltages, currents, frequency and kW figures, hiding any
        /// phase rows the packet marks as absent. It also moves the frequency row to sit under the
        /// last visible voltage row.
        /// </summary>
        private void PopulateACMon1ValuesV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            PacketValue newValue;

            newValue = FormatPacketField(rawPacket1.Substring(78, 2), "div10");

            // A raw value of 32767 marks a reading as absent and is shown as "-". The phase 1
            // voltage box stays visible either way, while the later phase rows are hidden as well.
            if (newValue.rawValue != 32767)
            {
                txtPhase1V.Text = newValue.stringValue;
            }
            else
            {
                txtPhase1V.Text = "-";
            }

            double phase1V_div10 = newValue.doubleValue;
            // Y starts at the bottom edge of the phase 1 voltage box. It is moved down only if
            // phase 3 is present, so a present phase 2 alone leaves Y at phase 1.
            int Y = txtPhase1V.Location.Y + txtPhase1V.Size.Height;

            newValue = FormatPacketField(rawPacket1.Substring(80, 2), "div10");

            if (newValue.rawValue != 32767)
            {
                txtPhase2V.Text = newValue.stringValue;
                txtPhase2V.Visible = true;
                lblPhase2V.Visible = true;
                lblPhase2.Visible = true;
            }
            else
            {
                txtPhase2V.Text = "-";
                txtPhase2V.Visible = false;
                lblPhase2V.Visible = false;
                lblPhase2.Visible = false;
            }

            double phase2V_div10 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(82, 2), "div10");

            if (newValue.rawValue != 32767)
            {
                txtPhase3V.Text = newValue.stringValue;
                txtPhase3V.Visible = true;
                lblPhase3V.Visible = true;
                lblPhase3.Visible = true;
                // For example, a phase 3 box at Y position 160 with height 20 moves the frequency
                // row down to start from 180.
                Y = txtPhase3V.Location.Y + txtPhase3V.Size.Height;
            }
            else
            {
                txtPhase3V.Text = "-";
                txtPhase3V.Visible = false;
                lblPhase3V.Visible = false;
                lblPhase3.Visible = false;
            }

            var phase3V_div10 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(84, 2), "div10");

            if (newValue.rawValue != 32767)
            {
                txtPhase1A.Text = newValue.stringValue;
                txtPhase1A.Visible = true;
                lblPhase1A.Visible = true;

            }
            else
            {
                txtPhase1A.Text = "-";
                txtPhase1A.Visible = false;
                lblPhase1A.Visible = false;
            }

            var phase1A_div10 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(86, 2), "div10");

            if (newValue.rawValue != 32767)
            {
                txtPhase2A.Text = newValue.stringValue;
                txtPhase2A.Visible = true;
                lblPhase2A.Visible = true;
            }
            else
            {
                txtPhase2A.Text = "-";
                txtPhase2A.Visible = false;
                lblPhase2A.Visible = false;
            }

            var phase2A_div10 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(88, 2), "div10");

            if (newValue.rawValue != 32767)
            {
                txtPhase3A.Text = newValue.stringValue;
                txtPhase3A.Visible = true;
                lblPhase3A.Visible = true;
            }
            else
            {
                txtPhase3A.Text = "-";
                txtPhase3A.Visible = false;
                lblPhase3A.Visible = false;
            }

            var phase3A_div10 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(98, 2), "div10");

            // Any frequency above 1000 after formatting is treated as invalid and shown as "-".
            // Unlike the phase fields, it is not checked against 32767.
            if (newValue.doubleValue > 1000)
            {
                txtPhaseHz.Text = "-";
            }
            else
            {
                txtPhaseHz.Text = newValue.stringValue;
            }

            // The frequency text box sits 1 pixel below Y and its labels 4 pixels below, so with Y
            // at 180 they land at 181 and 184.
            txtPhaseHz.Location = new System.Drawing.Point(txtPhaseHz.Location.X, Y + 1);
            lblPhaseFreq.Location = new System.Drawing.Point(lblPhaseFreq.Location.X, Y + 4);
            lblPhaseHz.Location = new System.Drawing.Point(lblPhaseHz.Location.X, Y + 4);

            // The kW figures come from the third packet at offsets 80 to 86 with the "div100"
            // code. Offsets 84, 82 and 86 fill the three boxes, and offset 80 is used only for the
            // efficiency calculation.
            newValue = FormatPacketField(rawPacket3.Substring(84, 2), "div100");
            txtPhaseKW_Final.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket3.Substring(82, 2), "div100");
            txtPhaseKW_ACM.Text = newValue.stringValue;
            double phaseKW_ACM_div100 = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket3.Substring(86, 2), "div100");
            txtPhaseKW_DCEff.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket3.Substring(80, 2), "div100");
            var phaseKW_Final_div100 = newValue.doubleValue;

            // Efficiency is the offset-80 kW as a percentage of the ACM kW: 4.50 over 5.00 gives
            // "90.00". It is blank when the ACM kW is zero or negative, which also avoids dividing
            // by zero.
            if (phaseKW_ACM_div100 > 0) txtPhaseEff.Text = string.Format("{0:F2}", phaseKW_Final_div100 * 100 / phaseKW_ACM_div100);
            else txtPhaseEff.Text = "";

            // A nonzero value at offset 88 means the ACM kW is in use, and that label is coloured
            // green. Otherwise the DC efficiency label is green, and the other label gets the
            // system caption colour.
            newValue = FormatPacketField(rawPacket3.Substring(88, 2), "I");
            bool usingACM;

            if (newValue.intValue != 0) usingACM = true;
            else usingACM = false;

            if (usingACM)
            {
                lblPhaseKW_ACM.ForeColor = System.Drawing.Color.Green;
                lblPhaseKW_DCEff.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            }
            else
            {
                lblPhaseKW_ACM.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                lblPhaseKW_DCEff.ForeColor = System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Copies the ten user variables and sixteen ComSym variables into the HybridUserVars
        /// dialog, using the "IU" format code for every field.
        /// </summary>
        private void PopulateUserVariablesV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            PacketValue newValue;

            // The dialog is created on first use and kept hidden, so its boxes can be filled on
            // every poll whether or not it is showing.
            if (hybridUserVars == null)
            {
                hybridUserVars = new AlteLio.Dialogs.HybridUserVars();
                hybridUserVars.Hide();
            }

            // User Variables
            newValue = FormatPacketField(rawPacket1.Substring(102, 2), "IU");
            hybridUserVars.txtUV1.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(104, 2), "IU");
            hybridUserVars.txtUV2.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(106, 2), "IU");
            hybridUserVars.txtUV3.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(108, 2), "IU");
            hybridUserVars.txtUV4.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(110, 2), "IU");
            hybridUserVars.txtUV5.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(112, 2), "IU");
            hybridUserVars.txtUV6.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(114, 2), "IU");
            hybridUserVars.txtUV7.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(116, 2), "IU");
            hybridUserVars.txtUV8.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(118, 2), "IU");
            hybridUserVars.txtUV9.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(120, 2), "IU");
            hybridUserVars.txtUV10.Text = newValue.stringValue;

            // ComSym Variables
            newValue = FormatPacketField(rawPacket1.Substring(122, 2), "IU");
            hybridUserVars.txtCSV1.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(124, 2), "IU");
            hybridUserVars.txtCSV2.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(126, 2), "IU");
            hybridUserVars.txtCSV3.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(128, 2), "IU");
            hybridUserVars.txtCSV4.Text = newValue.stringValue;

            // ComSym variables 5 to 16 continue in the second packet, at offsets 91 to 113.
            newValue = FormatPacketField(rawPacket2.Substring(91, 2), "IU");
            hybridUserVars.txtCSV5.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(93, 2), "IU");
            hybridUserVars.txtCSV6.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(95, 2), "IU");
            hybridUserVars.txtCSV7.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(97, 2), "IU");
            hybridUserVars.txtCSV8.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(99, 2), "IU");
            hybridUserVars.txtCSV9.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(101, 2), "IU");
            hybridUserVars.txtCSV10.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(103, 2), "IU");
            hybridUserVars.txtCSV11.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket2.Substring(105, 2), "IU");
            hybridUserVars.txtCSV12.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket2.Substring(107, 2), "IU");
            hybridUserVars.txtCSV13.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket2.Substring(109, 2), "IU");
            hybridUserVars.txtCSV14.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket2.Substring(111, 2), "IU");
            hybridUserVars.txtCSV15.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket2.Substring(113, 2), "IU");
            hybridUserVars.txtCSV16.Text = newValue.stringValue;
        }

        /// <summary>
        /// Shows the DC bus voltage, the currents, the battery capacity and charge state, and the
        /// battery amp-hours for the last cycle. The bus voltage is kept in busVolts.
        /// </summary>
        private void PopulateStandardDCValuesV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            PacketValue newValue;

            newValue = FormatPacketField(rawPacket1.Substring(64, 2), "div100");
            txtBusVoltage.Text = newValue.stringValue;
            busVolts = newValue.doubleValue;

            // Every current uses currentScalingFactor, which PopulateHybridFlagsV3 sets from a
            // flag bit. If that has not run for this packet, the previous scaling, or the field's
            // initial value, is used.
            newValue = FormatPacketField(rawPacket1.Substring(66, 2), currentScalingFactor);
            txtRectAmps.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(68, 2), currentScalingFactor);
            txtBatAmps.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(70, 2), currentScalingFactor);
            txtLoadAmps.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(41, 2), currentScalingFactor);
            txtSolarAmps.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket2.Substring(45, 2), currentScalingFactor);
            txtWindAmps.Text = newValue.stringValue;

            // The same capacity value feeds both the polled text box, as a string, and the battery
            // gauge, as a number.
            newValue = FormatPacketField(rawPacket1.Substring(76, 2), "div10");
            rwtxtBatCapacityRemaining.NewPollData(newValue.stringValue);
            vfgBatteryCapacity.UpdateValues(newValue.doubleValue, false, false, false, false);

            // The "BATCHRGSTATE" format code produces the status text directly, and it goes to a
            // label rather than a text box.
            newValue = FormatPacketField(rawPacket1.Substring(96, 2), "BATCHRGSTATE");
            lblBatChargeStatus.Text = newValue.stringValue;
            
            newValue = FormatPacketField(rawPacket3.Substring(121, 2), "IU");
            txtBatAHLastCycle.Text = newValue.stringValue;
        }

        /// <summary>
        /// Shows the peak, limit and kW power figures, keeps the source and load powers in fields,
        /// and derives the battery power from them.
        /// </summary>
        private void PopulateDCPowersV3(string rawPacket1, string rawPacket2, string rawPacket3)
        {
            PacketValue newValue;
            
            // Non-Critical DC Values
            newValue = FormatPacketField(rawPacket1.Substring(52, 2), "div100");
            txtGeneratorPeak.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(54, 2), "div100");

            // A zero or negative limit means no explicit limit is set, so the box shows "System"
            // centred. A positive limit is shown right-aligned as a number.
            if (newValue.doubleValue > 0)
            {
                txtPowerLimit.Text = newValue.stringValue;
                txtPowerLimit.TextAlign = HorizontalAlignment.Right;
            }
            else
            {
                txtPowerLimit.Text = "System";
                txtPowerLimit.TextAlign = HorizontalAlignment.Center;
            }

            newValue = FormatPacketField(rawPacket1.Substring(56, 2), "div100");
            txtLoadPeak.Text = newValue.stringValue;

            newValue = FormatPacketField(rawPacket1.Substring(58, 2), "div100");
            txtRectKW.Text = newValue.stringValue;
            // The rectifier, load, solar and wind powers are stored in fields so the battery power
            // below can use them, and so they remain available after this call returns.
            rectifierPower = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket1.Substring(60, 2), "div100");
            txtLoadKW.Text = newValue.stringValue;
            loadPower = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket2.Substring(43, 2), "div100");
            txtSolarKW.Text = newValue.stringValue;
            solarPower = newValue.doubleValue;

            newValue = FormatPacketField(rawPacket2.Substring(47, 2), "div100");
            txtWindKW.Text = newValue.stringValue;
            windPower = newValue.doubleValue;

            // Battery power is the sources minus the load: 2.00 + 1.50 + 0.30 − 3.00 gives 0.80.
            // The result goes negative when the load exceeds the sources.
            batPower = rectifierPower + solarPower + windPower - loadPower;
            // Formatting with two decimal places matches the other kW boxes, which are filled from
            // "div100" fields.
            txtBatKW.Text = string.Format("{0:F2}", batPower);
        }
    }
}
