/*
 * Wires the text-box events to the validation state: key presses mark an entry as edited, and
 * Enter or leaving the box runs validation and a redraw. Volume boxes run the full profile check,
 * while the normal and force-sensor boxes are validated alone.
 */
using System;
using System.Windows.Forms;
using LORLEVO_ConfigReader;


namespace AlteLio.CustomControls {
    public partial class FuelTankProfile {
        /// <summary>
        /// Sizes of the three TextBoxState arrays; they must match the number of boxes bound in the
        /// Initialise methods.
        /// </summary>
        private const int volumeProfileTextBoxListSize = 6;
        private const int normalTextBoxListSize = 5;
        private const int forceSensorTextBoxListSize = 1;

        /// <summary>
        /// An empty box takes colorChanged on focus, so new text shows as an edit.
        /// </summary>
        private void VolumeProfile_Enter(object sender, EventArgs e) {
            if (sender is TextBox) {
                if (((TextBox)sender).Text == "") {
                    ((TextBox)sender).ForeColor = colorChanged;
                }
            }
        }

        private void NormalTextBox_Enter(object sender, EventArgs e) {
            if (sender is TextBox) {
                if (((TextBox)sender).Text == "") {
                    ((TextBox)sender).ForeColor = colorChanged;
                }
            }
        }

        /// <summary>
        /// Runs only if the box was typed in since its last validation. modified is cleared first,
        /// so the check runs once per edit.
        /// </summary>
        private void VolumeProfile_Leave(object sender, EventArgs e) {
            if (sender is TextBox) {
                int index;
                index = GetTextBoxIndex(volumeProfileTextBoxStates, (TextBox)sender);
                if (index < 0)
                    return;
                if (!volumeProfileTextBoxStates[index].modified)
                    return;

                volumeProfileTextBoxStates[index].modified = false;
                VolumeProfile_CheckConsistency(index);
            }
        }

        /// <summary>
        /// Validates just this box, since normal entries have no ordering rule between them.
        /// </summary>
        private void NormalTextBox_Leave(object sender, EventArgs e) {
            if (sender is TextBox) {
                int index;
                index = GetTextBoxIndex(normalTextBoxStates, (TextBox)sender);
                if (index < 0)
                    return;
                if (!normalTextBoxStates[index].modified)
                    return;

                ImmediateValidate(ref normalTextBoxStates[index]);
                normalTextBoxStates[index].modified = false;
                UIUpdateTextBoxes();
            }
        }

        /// <summary>
        /// KeyPress fires before the character enters the text, so this only records the edit.
        /// writeModified selects colorChanged, and monitorError is cleared because the old transfer
        /// result no longer applies.
        /// </summary>
        private void VolumeProfile_KeyPress(object sender, KeyPressEventArgs e) {
            if (sender is TextBox) {
                int index;
                bool startModified = false;
                index = GetTextBoxIndex(volumeProfileTextBoxStates, (TextBox)sender);
                if (index < 0)
                    return;

                // startModified records whether the box was already marked changed, so the redraw
                // happens only on the first key after a read or write.
                startModified = volumeProfileTextBoxStates[index].writeModified;
                volumeProfileTextBoxStates[index].modified = true;
                volumeProfileTextBoxStates[index].writeModified = true;
                volumeProfileTextBoxStates[index].monitorError = false;

                // Only need to do anything if it was not modified and now is
                if (!startModified)
                    UIUpdateTextBox(volumeProfileTextBoxStates[index]);
                // If carriage return, do the full validation
                if (e.KeyChar == '\r') {
                    // A carriage return validates at once and clears modified, so the following
                    // Leave does not repeat the check.
                    volumeProfileTextBoxStates[index].modified = false;
                    VolumeProfile_CheckConsistency(index);
                }
            }
        }

        /// <summary>
        /// Same flow as the volume handler, except that a carriage return validates only this box.
        /// </summary>
        private void NormalTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            if (sender is TextBox) {
                int index;
                bool startModified = false;
                index = GetTextBoxIndex(normalTextBoxStates, (TextBox)sender);
                if (index < 0)
                    return;

                startModified = normalTextBoxStates[index].writeModified;
                normalTextBoxStates[index].modified = true;
                normalTextBoxStates[index].writeModified = true;
                normalTextBoxStates[index].monitorError = false;

                // Only need to do anything if it was not modified and now is
                if (!startModified)
                    UIUpdateTextBox(normalTextBoxStates[index]);
                // If carriage return, do the full validation
                if (e.KeyChar == '\r') {
                    ImmediateValidate(ref normalTextBoxStates[index]);
                    normalTextBoxStates[index].modified = false;
                    UIUpdateTextBoxes();
                }
            }
        }

        private void ForceSensorTextBox_Enter(object sender, EventArgs e) {
            if (sender is TextBox) {
                if (((TextBox)sender).Text == "") {
                    ((TextBox)sender).ForeColor = colorChanged;
                }
            }
        }

        /// <summary>
        /// The force-sensor handlers address entry 0 directly because that array holds one box.
        /// </summary>
        private void ForceSensorTextBox_Leave(object sender, EventArgs e) {
            if (!forceSensorTextBoxStates[0].modified)
                return;

            ImmediateValidate(ref forceSensorTextBoxStates[0]);
            forceSensorTextBoxStates[0].modified = false;
            UIUpdateTextBoxes();
        }

        private void ForceSensorTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            bool startModified = false;
            startModified = forceSensorTextBoxStates[0].writeModified;
            forceSensorTextBoxStates[0].modified = true;
            forceSensorTextBoxStates[0].writeModified = true;
            forceSensorTextBoxStates[0].monitorError = false;

            // Only need to do anything if it was not modified and now is
            if (!startModified)
                UIUpdateTextBox(forceSensorTextBoxStates[0]);
            // If carriage return, do the full validation
            if (e.KeyChar == '\r') {
                ImmediateValidate(ref forceSensorTextBoxStates[0]);
                forceSensorTextBoxStates[0].modified = false;
                UIUpdateTextBoxes();
            }
        }

    }
}
