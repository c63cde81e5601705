/*
 * Drives the debug side panel: showing or hiding it by resizing the group box, writing a forced
 * sensor value, and polling the live tank values and alarm flags through _common.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace AlteLio.CustomControls {
    public partial class FuelTankProfile {
        /// <summary>
        /// Group box widths; 201 matches the designer width, which hides the debug controls placed
        /// beyond it.
        /// </summary>
        private const int hide_debug = 201;
        private const int show_debug = 366;

        /// <summary>
        /// Bit masks tested against the flag word read in PollTankValues.
        /// </summary>
        private const int fuelAlarmRefill = 0x80;
        private const int fuelAlarmLow = 0x40;
        private const int fuelTankLogicError = 0x20;
        private const int fuelTankInUse = 0x01;

        private void btnDebugToggle_Click(object sender, EventArgs e) {
            if (grpFuelTank.Width > hide_debug) {
                grpFuelTank.Width = hide_debug;
                btnDebugToggle.Text = "D->";
            }
            else {
                grpFuelTank.Width = show_debug;
                btnDebugToggle.Text = "<-D";
            }
        }

        private void ForceRecalculation() {
            bool success = _common.WriteVariable("H³", "I", "1", (char)0x01);
        }

        /// <summary>
        /// Both buttons stay disabled during the write and the following poll, because the poll
        /// pumps messages and another click could otherwise re-enter it.
        /// </summary>
        private void btnForceSensor_Click(object sender, EventArgs e) {
            btnForceSensor.Enabled = false;
            btnPollTankValues.Enabled = false;

            SetWriteModifyFlags(forceSensorTextBoxStates);
            WriteTextBoxStateValue(forceSensorTextBoxStates);
            UIUpdateTextBoxes();

            PollTankValues();

            btnForceSensor.Enabled = true;
            btnPollTankValues.Enabled = true;

        }

        /// <summary>
        /// Calls ForceRecalculation, then waits about one second in 10 ms steps while
        /// Application.DoEvents keeps the UI responsive, before reading the values.
        /// </summary>
        private void PollTankValues() {
            ForceRecalculation();

            for (int i = 0; i < 100; i++) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            
            txtSensor.Text = _common.ReadVariable(debugValueParameterNames.sensorValue, "I", (char)0x01);
            txtLevelValue.Text = _common.ReadVariable(debugValueParameterNames.percentLevel, "div100", (char)0x01);
            txtVolumeValue.Text = _common.ReadVariable(debugValueParameterNames.percentVolume, "div100", (char)0x01);
            txtVolumeLitres.Text = _common.ReadVariable(debugValueParameterNames.litresVolume, "div10", (char)0x01);
            // If the flag word does not parse as an integer, the method returns before touching
            // the alarm labels, leaving the previous flags and labels as they were.
            try {
                string flagString;
                int flagWord;
                
                flagString = _common.ReadVariable(debugValueParameterNames.flags, "I", (char)0x01);
                flagWord = int.Parse(flagString);

                flagRefillAlarm = ((flagWord & fuelAlarmRefill) != 0);
                flagLowAlarm = ((flagWord & fuelAlarmLow) != 0);
                flagLogicError = ((flagWord & fuelTankLogicError) != 0);
                flagTankInUse = ((flagWord & fuelTankInUse) != 0);
            }
            catch (Exception) {
                return;
            }

            lblLogicError.Visible = flagLogicError;
            lblRefillAlarm.Visible = flagRefillAlarm;
            lblUrgentAlarm.Visible = flagLowAlarm;
        }

        private void btnPollTankValues_Click(object sender, EventArgs e) {
            btnPollTankValues.Enabled = false;

            PollTankValues();


            btnPollTankValues.Enabled = true;
        }
    }
}
