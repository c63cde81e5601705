/*
 * Moves the configuration values between the text-box states and named variables through _common,
 * converting between display values and scaled integers. Reads and writes both start by clearing
 * writeModified and monitorError, and each entry then records its own outcome in monitorError. A
 * final UIUpdateTextBoxes shows that outcome as colors.
 */
using System;
using System.Windows.Forms;

namespace AlteLio.CustomControls {
    public partial class FuelTankProfile {
        /// <summary>
        /// Clears writeModified and monitorError on every entry, so after a transfer boxes draw in
        /// colorNormal unless the transfer flags them.
        /// </summary>
        private void SetWriteModifyFlags(TextBoxState[] textBoxStatesArray) {
            for (int index = 0; index < textBoxStatesArray.Length; index++) {
                textBoxStatesArray[index].writeModified = false;
                textBoxStatesArray[index].monitorError = false;
            }
        }

        /// <summary>
        /// Scales value to the transfer integer by 10, 100 or 1 in decimal arithmetic and
        /// truncates, so 12.34 percent becomes "1234" and 327.6 litres becomes "3276". Any
        /// exception yields "0".
        /// </summary>
        private string PacketIntegerString(TextBoxState textBoxState) {
            string returnString;
            try {
                double resultDouble = textBoxState.value;
                int resultInt;
                double multiplier;
                switch (textBoxState.variableType) {
                    case VariableType.l_x10:
                        multiplier = 10;
                        break;
                    case VariableType.percent_x100:
                        multiplier = 100;
                        break;
                    case VariableType.sensor:
                    default:
                        multiplier = 1;
                        break;
                }
                resultDouble = (double)((decimal)resultDouble * (decimal)multiplier);
                resultDouble = Math.Truncate(resultDouble);
                resultInt = (int)resultDouble;
                returnString = resultInt.ToString();
                return (returnString);
            }
            catch (Exception) {
                return ("0");
            }
        }

        /// <summary>
        /// Writes each entry that parsed, passed its checks and has a variable name. Skipped or
        /// failed entries get monitorError, which UIUpdateTextBox shows in red.
        /// </summary>
        private void WriteTextBoxStateValue(TextBoxState[] textBoxStates) {
            for (int index = 0; index < textBoxStates.Length; index++) {
                bool success;

                if (textBoxStates[index].NaN || textBoxStates[index].error) {
                    textBoxStates[index].monitorError = true;
                    continue;
                }

                if ((textBoxStates[index].monitorVariableName == null) || (textBoxStates[index].monitorVariableName == "")) {
                    textBoxStates[index].monitorError = true;
                    continue;
                }

                System.Diagnostics.Debug.WriteLine("WRITE : " + textBoxStates[index].textBox.Name + " = " + PacketIntegerString(textBoxStates[index]));
                success = _common.WriteVariable(textBoxStates[index].monitorVariableName, "I", PacketIntegerString(textBoxStates[index]), (char)0x01);
                if (!success) {
                    textBoxStates[index].monitorError = true;
                    continue;
                }
                else {
                    textBoxStates[index].monitorError = false;
                    continue;
                }
            }
        }

        /// <summary>
        /// Flags are cleared before writing so each box reflects only this write's outcome; the
        /// force-sensor box is not written here.
        /// </summary>
        private void btnWriteConfig_Click(object sender, EventArgs e) {
            SetWriteModifyFlags(volumeProfileTextBoxStates);
            SetWriteModifyFlags(normalTextBoxStates);

            WriteTextBoxStateValue(volumeProfileTextBoxStates);
            WriteTextBoxStateValue(normalTextBoxStates);

            UIUpdateTextBoxes();
        }



        /// <summary>
        /// Inverse of PacketIntegerString: "1234" for a percent_x100 entry gives 12.34. Empty or
        /// non-integer text sets monitorError, zeroes value and shows "----", which UIUpdateTextBox
        /// leaves in place because it only rewrites valid boxes.
        /// </summary>
        private void DoubleFromPacketIntegerString(ref TextBoxState textBoxState, string packetIntegerString) {
            if ((packetIntegerString == null) || (packetIntegerString == "")) {
                textBoxState.monitorError = true;
                textBoxState.value = 0;
                textBoxState.textBox.Text = "----";
                return;
            }
            int integerValue;
            try {
                integerValue = int.Parse(packetIntegerString);
            }
            catch (Exception) {
                textBoxState.monitorError = true;
                textBoxState.value = 0;
                textBoxState.textBox.Text = "----";
                return;
            }
            double doubleValue = integerValue;
            double divider;
            switch (textBoxState.variableType) {
                case VariableType.l_x10:
                    divider = 10;
                    break;
                case VariableType.percent_x100:
                    divider = 100;
                    break;
                case VariableType.sensor:
                default:
                    divider = 1;
                    break;
            }
            doubleValue /= divider;
            textBoxState.value = doubleValue;
            textBoxState.monitorError = false;
        }

        /// <summary>
        /// Clearing NaN and error before each read stops an earlier validation failure from hiding
        /// the freshly read value. Entries without a variable name are marked as failed and not
        /// read.
        /// </summary>
        private void ReadTextBoxStateValue(TextBoxState[] textBoxStates) {
            string readString;

            for (int index = 0; index < textBoxStates.Length; index++) {
                if ((textBoxStates[index].monitorVariableName == null) || (textBoxStates[index].monitorVariableName == "")) {
                    textBoxStates[index].monitorError = true;
                    continue;
                }

                textBoxStates[index].NaN = false;
                textBoxStates[index].error = false;
                readString = _common.ReadVariable(textBoxStates[index].monitorVariableName, "I", (char)0x01);
                System.Diagnostics.Debug.WriteLine("Read [" + readString + "]");

                DoubleFromPacketIntegerString(ref textBoxStates[index], readString);

                continue;
            }
        }

        /// <summary>
        /// The first redraw writes the read values into the boxes, which is needed because
        /// VolumeProfile_CheckConsistency re-parses box text. The profile check then runs over all
        /// volume boxes, and the last redraw shows its outcome.
        /// </summary>
        private void ReadConfig() {
            SetWriteModifyFlags(volumeProfileTextBoxStates);
            SetWriteModifyFlags(normalTextBoxStates);

            ReadTextBoxStateValue(volumeProfileTextBoxStates);
            ReadTextBoxStateValue(normalTextBoxStates);

            UIUpdateTextBoxes();
            VolumeProfile_CheckConsistency(-1);
            UIUpdateTextBoxes();
        }

        /// <summary>
        /// The button stays disabled while RefreshControl runs SetUp again and reads the
        /// configuration.
        /// </summary>
        private void btnReadConfig_Click(object sender, EventArgs e) {
            btnReadConfig.Enabled = false;
            RefreshControl();
            btnReadConfig.Enabled = true;
        }
    }
}
