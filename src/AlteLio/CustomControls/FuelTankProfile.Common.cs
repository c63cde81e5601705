/*
 * Keeps the per-tank editing state of the fuel tank control and validates, cross-checks and
 * redraws its text boxes. Each editable box is paired with a TextBoxState in one of three arrays.
 * The Initialise methods fill each entry with its box, its scaling type and a variable name chosen
 * by tankNumber. ImmediateValidate turns box text into value and sets the NaN or error flags, and
 * VolumeProfile_CheckConsistency adds ordering errors across the volume boxes. UIUpdateTextBoxes
 * then recolors every box and enables the write button only when the volume and normal arrays are
 * error-free.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace AlteLio.CustomControls {
    public partial class FuelTankProfile {
        /// <summary>
        /// Colors chosen by UIUpdateTextBox: red for any error, green for entries changed since the
        /// last read or write, black otherwise.
        /// </summary>
        Color colorError = Color.Red;
        Color colorNormal = Color.Black;
        Color colorChanged = Color.Green;

        /// <summary>
        /// Fixed-point scaling per entry: l_x10 transfers in tenths, percent_x100 in hundredths and
        /// sensor as a whole number. The same type picks the truncation, range limits, transfer
        /// scaling and display format.
        /// </summary>
        enum VariableType {
            l_x10,
            percent_x100,
            sensor,
        }

        /// <summary>
        /// ReadConfigurationWord casts the read integer straight to this enum, so the declaration
        /// order sets none=0, shared=1, individual1=2 and individual2=3.
        /// </summary>
        enum TankConfiguration {
            none,
            shared,
            individual1,
            individual2,
        }

        /// <summary>
        /// Editing state for one box. Being a struct, it is copied on assignment or when passed by
        /// value, so updates only stick when made through an array element or a ref parameter.
        /// </summary>
        struct TextBoxState {
            /// <summary>
            /// Set by a key press and cleared once the entry is validated, so Leave only
            /// re-validates boxes that were typed in.
            /// </summary>
            public bool modified;
            public bool error;
            public bool NaN;
            /// <summary>
            /// Selects colorChanged over colorNormal; it is true from initialisation or any key
            /// press until a read or write clears it.
            /// </summary>
            public bool writeModified;
            /// <summary>
            /// Set when this entry's last read or write failed or was skipped; cleared by typing,
            /// at the start of a read or write, or by a successful transfer.
            /// </summary>
            public bool monitorError;
            public double value;
            public TextBox textBox;
            public string monitorVariableName;
            public VariableType variableType;
        }


        /// <summary>
        /// Each array is filled by its Initialise method, which SetUp calls once tankNumber is
        /// known; the sizes come from the constants in the UserInterface part.
        /// </summary>
        TextBoxState[] volumeProfileTextBoxStates = new TextBoxState[volumeProfileTextBoxListSize];
        TextBoxState[] normalTextBoxStates = new TextBoxState[normalTextBoxListSize];
        TextBoxState[] forceSensorTextBoxStates = new TextBoxState[forceSensorTextBoxListSize];

        /// <summary>
        /// Decoded from the flag word on each successful PollTankValues call; they keep their
        /// previous values when the flag read fails to parse.
        /// </summary>
        public bool flagRefillAlarm;
        public bool flagLowAlarm;
        public bool flagLogicError;
        public bool flagTankInUse;

        /// <summary>
        /// 1 or 2 from the control's VarType, otherwise 0, which the name tables here treat like
        /// tank 1.
        /// </summary>
        public int tankNumber;
        public bool tankUsed;

        struct DebugParameterNames {
            public string sensorValue;
            public string percentLevel;
            public string percentVolume;
            public string litresVolume;
            public string flags;
        }

        DebugParameterNames debugValueParameterNames = new DebugParameterNames();
        
        /// <summary>
        /// Picks the debug variable names for this tank; tank 1 and any other number, including 0,
        /// share the first set.
        /// </summary>
        private void InitialiseDebugValueParameterNameList() {
            switch (tankNumber) {
                case 1:
                default:
                    debugValueParameterNames.sensorValue = "H\u009E";
                    debugValueParameterNames.percentLevel = "H¡";
                    debugValueParameterNames.percentVolume = "H\u009F";
                    debugValueParameterNames.litresVolume = "H\u00A0";
                    debugValueParameterNames.flags = "H±";
                    break;
                case 2:
                    debugValueParameterNames.sensorValue = "H\u00AD";
                    debugValueParameterNames.percentLevel = "H°";
                    debugValueParameterNames.percentVolume = "H®";
                    debugValueParameterNames.litresVolume = "H¯";
                    debugValueParameterNames.flags = "H²";
                    break;
            }
        }

        /// <summary>
        /// Resets every entry's flags and value and detaches its box. writeModified starts true, so
        /// fresh boxes draw as changed until the first read or write. variableType and
        /// monitorVariableName are left for the caller to set.
        /// </summary>
        private void InitialiseTextBoxStateArray(TextBoxState[] textBoxStates) {
            for (int index = 0; index < textBoxStates.Length; index++) {
                textBoxStates[index].error = false;
                textBoxStates[index].NaN = false;
                textBoxStates[index].modified = false;
                textBoxStates[index].value = 0;
                textBoxStates[index].textBox = null;
                textBoxStates[index].writeModified = true;
                textBoxStates[index].monitorError = false;
            }
        }
        
        /// <summary>
        /// Binds the six volume boxes in ascending level order, index 0 for the 0% level up to
        /// index 5 for 100%. VolumeProfile_CheckConsistency and PrintControl both rely on this
        /// order.
        /// </summary>
        private void InitialiseVolumeProfileTextBoxList() {
            InitialiseTextBoxStateArray(volumeProfileTextBoxStates);

            volumeProfileTextBoxStates[0].textBox = txt0Vol;
            volumeProfileTextBoxStates[0].variableType = VariableType.percent_x100;
            volumeProfileTextBoxStates[1].textBox = txt20Vol;
            volumeProfileTextBoxStates[1].variableType = VariableType.percent_x100;
            volumeProfileTextBoxStates[2].textBox = txt40Vol;
            volumeProfileTextBoxStates[2].variableType = VariableType.percent_x100;
            volumeProfileTextBoxStates[3].textBox = txt60Vol;
            volumeProfileTextBoxStates[3].variableType = VariableType.percent_x100;
            volumeProfileTextBoxStates[4].textBox = txt80Vol;
            volumeProfileTextBoxStates[4].variableType = VariableType.percent_x100;
            volumeProfileTextBoxStates[5].textBox = txt100Vol;
            volumeProfileTextBoxStates[5].variableType = VariableType.percent_x100;

            switch (tankNumber) {
                case 1:
                default:
                    volumeProfileTextBoxStates[0].monitorVariableName = "H\u0098";
                    volumeProfileTextBoxStates[1].monitorVariableName = "H\u0099";
                    volumeProfileTextBoxStates[2].monitorVariableName = "H\u009A";
                    volumeProfileTextBoxStates[3].monitorVariableName = "H\u009B";
                    volumeProfileTextBoxStates[4].monitorVariableName = "H\u009C";
                    volumeProfileTextBoxStates[5].monitorVariableName = "H\u009D";
                    break;
                case 2:
                    volumeProfileTextBoxStates[0].monitorVariableName = "H§";
                    volumeProfileTextBoxStates[1].monitorVariableName = "H¨";
                    volumeProfileTextBoxStates[2].monitorVariableName = "H©";
                    volumeProfileTextBoxStates[3].monitorVariableName = "Hª";
                    volumeProfileTextBoxStates[4].monitorVariableName = "H«";
                    volumeProfileTextBoxStates[5].monitorVariableName = "H¬";
                    break;
            }
        }
        /// <summary>
        /// The index positions are fixed: PrintControl reads indices 0 to 4 directly as bottom
        /// sensor, top sensor, full volume in litres, refill level and urgent level.
        /// </summary>
        private void InitialiseNormalProfileTextBoxList() {
            InitialiseTextBoxStateArray(normalTextBoxStates);

            normalTextBoxStates[0].textBox = txtSensorValueBottom;
            normalTextBoxStates[0].variableType = VariableType.sensor;
            normalTextBoxStates[1].textBox = txtSensorValueTop;
            normalTextBoxStates[1].variableType = VariableType.sensor;
            normalTextBoxStates[2].textBox = txt100VolLitres;
            normalTextBoxStates[2].variableType = VariableType.l_x10;
            normalTextBoxStates[3].textBox = txtRefillLevel;
            normalTextBoxStates[3].variableType = VariableType.percent_x100;
            normalTextBoxStates[4].textBox = txtUrgentLevel;
            normalTextBoxStates[4].variableType = VariableType.percent_x100;

            switch (tankNumber) {
                case 1:
                default:
                    normalTextBoxStates[0].monitorVariableName = "H\u0094";
                    normalTextBoxStates[1].monitorVariableName = "H\u0095";
                    normalTextBoxStates[2].monitorVariableName = "H\u0093";
                    normalTextBoxStates[3].monitorVariableName = "H\u0097";
                    normalTextBoxStates[4].monitorVariableName = "H\u0096";
                    break;
                case 2:
                    normalTextBoxStates[0].monitorVariableName = "H£";
                    normalTextBoxStates[1].monitorVariableName = "H¤";
                    normalTextBoxStates[2].monitorVariableName = "H¢";
                    normalTextBoxStates[3].monitorVariableName = "H¦";
                    normalTextBoxStates[4].monitorVariableName = "H¥";
                    break;
            }
        }

        /// <summary>
        /// The single force-sensor entry uses the same variable name as the debug sensorValue for
        /// the same tank.
        /// </summary>
        private void InitialiseForceSensorProfileTextBoxList() {
            InitialiseTextBoxStateArray(forceSensorTextBoxStates);

            forceSensorTextBoxStates[0].textBox = txtForceSensor;
            forceSensorTextBoxStates[0].variableType = VariableType.sensor;

            switch (tankNumber) {
                case 1:
                default:
                    forceSensorTextBoxStates[0].monitorVariableName = "H\u009E";
                    break;
                case 2:
                    forceSensorTextBoxStates[0].monitorVariableName = "H\u00AD";
                    break;
            }
        }

        /// <summary>
        /// Matches by reference. A result of -1 means the box is not in the array, and the handlers
        /// that call this return early on it.
        /// </summary>
        private int GetTextBoxIndex(TextBoxState[] textBoxStateArray, TextBox textBox) {
            for (int i = 0; i < textBoxStateArray.Length; i++) {
                if (textBoxStateArray[i].textBox == textBox)
                    return i;
            }
            return -1;
        }

        private string TruncateString(string theString, int maxChars) {
            string resultString;

            if (theString.Length < maxChars)
                resultString = theString.Substring(0, theString.Length);
            else
                resultString = theString.Substring(0, maxChars);

            return (resultString);
        }

        /// <summary>
        /// Parses the box text into value and sets NaN for unusable text or error for out-of-range
        /// numbers. Both flags are reset first, so an earlier failure clears once the text is
        /// corrected.
        /// </summary>
        private void ImmediateValidate(ref TextBoxState textBoxState) {
            textBoxState.NaN = false;
            textBoxState.error = false;

            string number = textBoxState.textBox.Text;

            // Empty text, a lone point or more than one point is rejected before parsing; IndexOf
            // and LastIndexOf differ only when two points exist.
            if (number == "" || number == "." || number.IndexOf('.') != number.LastIndexOf('.')) {
                textBoxState.NaN = true;
                textBoxState.value = 0;
                return;
            }
            // Both are taken before truncation so the checks below can tell whether characters, or
            // the point itself, were cut off.
            int decimalPos = number.LastIndexOf('.');
            int inputLength = number.Length;
            switch (textBoxState.variableType) {
                case VariableType.l_x10:
                    number = TruncateString(number, 6);
                    break;
                case VariableType.percent_x100:
                    number = TruncateString(number, 6);
                    break;
                case VariableType.sensor:
                    number = TruncateString(number, 6);
                    break;
                default:
                    textBoxState.NaN = true;
                    textBoxState.value = 0;
                    return;
            }
            // When the point survives truncation, a trailing point is dropped, so "12345.6" cut to
            // "12345." parses as 12345. The else-if is reached only when truncation removed the
            // point itself, as with "123456.7" becoming "123456", which is rejected.
            if (decimalPos > 0) {
                if (decimalPos == number.Length - 1) {
                    number = number.Substring(0, number.Length - 1);
                }
                else if (decimalPos > number.Length - 2) {
                    textBoxState.NaN = true;
                    textBoxState.value = 0;
                    return;
                }
            }
            else {
                // Without a point, any lost characters mean the integer part was too long, so
                // "1234567" is rejected rather than read as 123456. A leading point such as ".5"
                // also takes this branch and parses as 0.5.
                if (number.Length < inputLength) {
                    textBoxState.NaN = true;
                    textBoxState.value = 0;
                    return;
                }
            }
            // The invariant culture makes the point the decimal separator. Converting to decimal
            // before scaling avoids binary rounding, so 12.345 becomes 1234.5, truncates to 1234
            // and ends as 12.34.
            try {
                double value;
                switch (textBoxState.variableType) {
                    case VariableType.l_x10:
                        value = double.Parse(number, CultureInfo.InvariantCulture);
                        textBoxState.value = (double)(Math.Truncate((decimal)value * 10) / 10);
                        textBoxState.NaN = false;
                        break;
                    case VariableType.percent_x100:
                        value = double.Parse(number, CultureInfo.InvariantCulture);
                        textBoxState.value = (double)(Math.Truncate((decimal)value * 100) / 100);
                        textBoxState.NaN = false;
                        break;
                    case VariableType.sensor:
                    default:
                        value = double.Parse(number, CultureInfo.InvariantCulture);
                        textBoxState.value = Math.Truncate(value);
                        textBoxState.NaN = false;
                        break;
                }
            }
            catch (Exception) {
                textBoxState.NaN = true;
                textBoxState.value = 0;
                return;
            }
            // The limits match the signed 16-bit range applied to the scaled integer: litres up to
            // 3276.7 (0x7FFF tenths) and sensors from -32768 to 32767. Percentages must lie within
            // 0 to 100.
            switch (textBoxState.variableType) {
                case VariableType.l_x10:
                    if (textBoxState.value > 0x7FFF / 10.0) textBoxState.error = true;
                    if (textBoxState.value < 0) textBoxState.error = true;
                    break;
                case VariableType.percent_x100:
                    if (textBoxState.value > 100) textBoxState.error = true;
                    if (textBoxState.value < 0) textBoxState.error = true;
                    break;
                case VariableType.sensor:
                    if (textBoxState.value > 0x7FFF) textBoxState.error = true;
                    if (textBoxState.value < -0x8000) textBoxState.error = true;
                    break;
            }
        }

        /// <summary>
        /// Recolors one box from its flags and returns true when the box is in error. Only a valid
        /// box has its text rewritten in its type's format, so a percent_x100 value of 5 shows
        /// "5.00". The struct arrives as a copy, so only the TextBox changes.
        /// </summary>
        private bool UIUpdateTextBox(TextBoxState textBoxState) {
            if (textBoxState.NaN) {
                textBoxState.textBox.ForeColor = colorError;
                return true;
            }
            else if (textBoxState.error || textBoxState.monitorError) {
                textBoxState.textBox.ForeColor = colorError;
                return true;
            }
            else {
                if (textBoxState.writeModified) {
                    textBoxState.textBox.ForeColor = colorChanged;
                }
                else {
                    textBoxState.textBox.ForeColor = colorNormal;
                }

                string outFormat;

                switch (textBoxState.variableType) {
                    case VariableType.l_x10:
                        outFormat = "0.0";
                        break;
                    case VariableType.percent_x100:
                        outFormat = "0.00";
                        break;
                    case VariableType.sensor:
                    default:
                        outFormat = "0.##";
                        break;
                }

                textBoxState.textBox.Text = textBoxState.value.ToString(outFormat, CultureInfo.InvariantCulture);
                return false;
            }
        }

        private bool UIUpdateTextBoxArray(TextBoxState[] textBoxes) {
            bool anyError = false;

            for (int index = 0; index < textBoxes.Length; index++) {
                if (UIUpdateTextBox(textBoxes[index]))
                    anyError = true;
            }

            return (anyError);
        }

        /// <summary>
        /// The force-sensor result is ignored, so an invalid forced value never disables the
        /// configuration write button.
        /// </summary>
        private void UIUpdateTextBoxes() {
            bool anyError = false;

            if (UIUpdateTextBoxArray(volumeProfileTextBoxStates))
                anyError = true;
            if (UIUpdateTextBoxArray(normalTextBoxStates))
                anyError = true;
            UIUpdateTextBoxArray(forceSensorTextBoxStates);

            btnWriteConfig.Enabled = !anyError;

        }

        /// <summary>
        /// Re-validates all six volume boxes, then requires the profile to be non-decreasing from
        /// index 0 to 5. It walks outward from the changed index and flags neighbours rather than
        /// the edited box. An index of -1 checks the whole profile upward from index 0.
        /// </summary>
        private void VolumeProfile_CheckConsistency(int changedTextBoxIndex) {
            // Check for internal validity
            double Max;
            int index = 0;

            // Check all text boxes independent of changed one.
            for (; index < volumeProfileTextBoxStates.Length; index++) {
                ImmediateValidate(ref volumeProfileTextBoxStates[index]);
            }

            // If the edited box (other than index 0) is itself unusable, there is no reference
            // value, so only the colors are refreshed.
            if ((changedTextBoxIndex > 0) &&
                 (volumeProfileTextBoxStates[changedTextBoxIndex].NaN ||
                 volumeProfileTextBoxStates[changedTextBoxIndex].error)) {
                UIUpdateTextBoxes();
                return;
            }

            if (changedTextBoxIndex < 0) {
                // It was all.
                changedTextBoxIndex = 0;
            }

            Max = 0;

            // Walking down, Max is the smallest accepted value so far, starting at the edited one.
            // For 0,20,50,40,80,100 with index 3 edited, 50 exceeds 40 and is flagged, while 20
            // passes and becomes the new bound. Skipped or flagged entries never move the bound.
            if (changedTextBoxIndex > 0) {
                Max = volumeProfileTextBoxStates[changedTextBoxIndex].value;
                for (index = changedTextBoxIndex - 1; index >= 0; index--) {
                    if (volumeProfileTextBoxStates[index].NaN ||
                        volumeProfileTextBoxStates[index].error) {
                        // Can't compare - no valid number entered.
                    }
                    else if (volumeProfileTextBoxStates[index].value > Max) {
                        volumeProfileTextBoxStates[index].error = true;
                    }
                    else {
                        volumeProfileTextBoxStates[index].error = false;
                        Max = volumeProfileTextBoxStates[index].value;
                    }
                }
            }

            // Walking up, each valid entry must be at least the last accepted value, so in the
            // same example 80 and 100 pass.
            if (changedTextBoxIndex < volumeProfileTextBoxStates.Length - 1) {
                Max = volumeProfileTextBoxStates[changedTextBoxIndex].value;
                for (index = changedTextBoxIndex + 1; index < volumeProfileTextBoxStates.Length; index++) {
                    if (volumeProfileTextBoxStates[index].NaN ||
                        volumeProfileTextBoxStates[index].error) {
                        // Can't compare - no valid number entered.
                    }
                    else if (volumeProfileTextBoxStates[index].value < Max) {
                        volumeProfileTextBoxStates[index].error = true;
                    }
                    else {
                        volumeProfileTextBoxStates[index].error = false;
                        Max = volumeProfileTextBoxStates[index].value;
                    }
                }
            }

            UIUpdateTextBoxes();
            return;
        }
    }
}
