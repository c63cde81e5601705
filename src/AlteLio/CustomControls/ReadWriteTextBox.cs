/*
 * Wraps an existing TextBox and Button so the box shows polled values until the user edits it. The
 * edited text is then written through `Common.WriteVariable` or through a caller-supplied
 * callback, depending on which `InitMonitorVariable` overload ran last. Focus, key and leave
 * events drive an editing state. While editing is set, `NewPollData` only records the value; a
 * timer later ends the edit and restores the last polled text. Colours show the state: Menu
 * background while editing, red text for unsent changes. A failed write keeps the edit open for
 * five seconds, and leaving the box without committing reverts after one second.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlteLio.CustomControls
{
    class ReadWriteTextBox
    {
        /// <summary>
        /// Callback used in place of a variable write. It receives the caller's ID and the box
        /// text, and returns true when the value was accepted.
        /// </summary>
        public delegate bool VariableWriteOverride(int callbackID, String textBoxText);
        private VariableWriteOverride variableWriteOverride;

        private Common _common;

        //Constructors
        public ReadWriteTextBox(TextBox newTextBox, Button newButton, bool newButtonAlwaysVisible, Common newCommon, String newVariableParameterName, String newVariableType, char newVariableAddress)
        {
            InitTextBox(newTextBox);
            InitButton(newButton, newButtonAlwaysVisible);
            InitTimer();
            InitMonitorVariable(newCommon, newVariableParameterName, newVariableType, newVariableAddress);
        }

        /// <summary>
        /// This version of the constructor is to be used when the user wants to write the ReadWriteTextBox to a Macro or SCADA instead of a variable.
        /// When this version of the constructor is used, the initMonitorVariable function will be called to set up the variable writing callback function.
        /// </summary>
        /// <param name="newTextBox"></param>
        /// <param name="newButton"></param>
        /// <param name="newButtonAlwaysVisible"></param>
        /// <param name="newVariableWriteOverride"></param>
        /// <param name="newCallbackID"></param>
        public ReadWriteTextBox(TextBox newTextBox, Button newButton, bool newButtonAlwaysVisible, VariableWriteOverride newVariableWriteOverride, int newCallbackID)
        {
            InitTextBox(newTextBox);
            InitButton(newButton, newButtonAlwaysVisible);
            InitTimer();
            InitMonitorVariable(newVariableWriteOverride, newCallbackID);
        }

        public void InitMonitorVariable(Common newCommon, String newVariableParameterName, String newVariableType, char newVariableAddress)
        {
            _common = newCommon;
            variableParameterName = newVariableParameterName;
            variableType = newVariableType;
            variableAddress = newVariableAddress;
            useCallback = false;
            variableWriteOverride = null;
            callbackID = -1;
        }

        /// <summary>
        /// Switches to callback mode and clears the variable settings. `WriteVariable` then always
        /// returns false, and `CommitValue` calls the delegate instead.
        /// </summary>
        public void InitMonitorVariable(VariableWriteOverride newVariableWriteOverride, int newCallbackID)
        {
            _common = null;
            variableParameterName = "";
            variableType = "";
            variableAddress = '\0';
            useCallback = true;
            variableWriteOverride = newVariableWriteOverride;
            callbackID = newCallbackID;
        }

        public void InitTextBox(TextBox newTextBox)
        {
            textBox = newTextBox;
            textBox.Enter += new EventHandler(TextBoxEnter);
            textBox.Leave += new EventHandler(TextBoxLeave);
            textBox.KeyPress += new KeyPressEventHandler(TextBoxKeypress);
            textBox.KeyDown += new KeyEventHandler(TextBoxKeyDown);
            textBox.Text = "";
        }

        /// <summary>
        /// Sets only the delegate. `CommitValue` calls it only when `useCallback` was set by the
        /// callback overload of `InitMonitorVariable`.
        /// </summary>
        public void InitWriteOverride(VariableWriteOverride newVariableWriteOverride)
        {
            variableWriteOverride = newVariableWriteOverride;
        }

        public void InitButton(Button newButton, bool newButtonAlwaysVisible)
        {
            button = newButton;
            button.Click += new EventHandler(ButtonClick);

            butttonAlwaysVisible = newButtonAlwaysVisible;
            // The button starts hidden unless it is always visible, and appears once a key is
            // pressed.
            buttonIsVisible = false;
            UpdateButtonVisibility();
        }

        public void NewPollData(String newData)
        {
            LastPolledText = newData;
            // The poll is always recorded, so a later timeout or Escape can restore it. The
            // visible text is left alone while the user is editing.
            if (!editing)
            {
                textBox.Text = newData;
            }
        }

        public void SetControlVisibility(bool isVisible)
        {
            controlIsVisible = isVisible;
            UpdateButtonVisibility();
        }

        private void UpdateButtonVisibility()
        {
            // A hidden control hides the button in every case. Otherwise the always-visible
            // setting wins over the per-edit flag.
            if (!controlIsVisible)
            {
                button.Visible = false;
            }
            else if (butttonAlwaysVisible)
                button.Visible = true;
            else
                button.Visible = buttonIsVisible;
        }

        //internal functions

        private void InitTimer()
        {
            timer = new Timer();
            // This is a Windows Forms timer, so Tick runs on the UI thread. It would fire
            // repeatedly, but `EditingTimeout` disables it on the first tick.
            timer.Tick += new EventHandler(TimerExpire);
        }

        private void SetTimer(int milliseconds)
        {
            if (timerSet)
                AbortTimer();
            timer.Interval = milliseconds;
            timer.Enabled = true;
        }

        private void AbortTimer()
        {
            timer.Enabled = false;
            timerSet = false;
        }

        //colour contents editable
        private void EditColour(bool inEditMode)
        {
            if (inEditMode)
            {
                textBox.BackColor = System.Drawing.SystemColors.Menu;
            }
            else
            {
                textBox.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void ChangedColour(bool changed)
        {
            if (changed)
            {
                textBox.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                textBox.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }


        //if user enters editing and fails to enter new value, show this new value for a while, and them
        //return to the polled value
        private void EditingTimeout()
        {
            // Undoes every part of the edit state: it stops the timer, hides the button, restores
            // the colours, and puts back the last polled text, or empty text if nothing has been
            // polled yet.
            timer.Enabled = false;
            timerSet = false;
            buttonIsVisible = false;
            UpdateButtonVisibility();
            editing = false;
            EditColour(false);
            ChangedColour(false);
            if (LastPolledText != null)
                textBox.Text = LastPolledText;
            else
                textBox.Text = "";
        }

        private void TimerExpire(object sender, EventArgs e)
        {
            EditingTimeout();
        }

        private bool WriteVariable()
        {

            if (_common == null)
                return false;
            else if (useCallback)
                return false;
            else
            {
                // Sends the current box text with the stored parameter name, type and address. The
                // result decides whether `CommitValue` ends the edit.
                bool success = _common.WriteVariable(variableParameterName, variableType, textBox.Text, variableAddress);
                return success;
            }
        }

        //value passed validation - save it
        private void CommitValue()
        {
            // Stopping the timer first keeps a pending leave timeout from reverting the value
            // while it is being written.
            AbortTimer();
            bool success;
            if (useCallback)
                success = variableWriteOverride(callbackID, textBox.Text);
            else
                success = WriteVariable();

            //if the value was invalid, display error and wait for more keyboard entry
            if (!success)
            {
                // On failure, editing stays true so polls do not overwrite the rejected text. The
                // five-second timer then reverts it.
                EditColour(true);
                SetTimer(ERROR_TIMEOUT);
            }
            //if value is valid, display in normal colour
            else
            {
                EditColour(false);
                editing = false;
                ChangedColour(false);
                buttonIsVisible = false;
                UpdateButtonVisibility();
            }
        }

        private void ButtonClick(Object sender, EventArgs e)
        {
            CommitValue();
        }

        private void TextBoxKeyDown(Object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress event, so a backspace KeyPress is passed to the same
            // handler to start editing. The switch there ignores code 8, and the text box still
            // performs the deletion itself.
            if (e.KeyCode == Keys.Delete)
            {
                //raise a delete keypressevent
                KeyPressEventArgs newKeyPressArgs = new KeyPressEventArgs((char)8);
                TextBoxKeypress(sender, newKeyPressArgs);
            }
        }
        public void ForceValue(String forcedText)
        {
            // Shows the given text as settled, with no edit colours and the button hidden, then
            // moves focus on. The box must have a parent for that focus move to work.
            AbortTimer();
            EditColour(false);
            ChangedColour(false);
            buttonIsVisible = false;
            UpdateButtonVisibility();
            textBox.Text = forcedText;
            textBox.Parent.SelectNextControl(textBox, true, true, true, true);
        }
        private void TextBoxKeypress(Object sender, KeyPressEventArgs e)
        {
            // Every key press, including Enter and Escape, first marks the box as changed and
            // editing. Escape then undoes this straight away through `EditingTimeout`.
            buttonIsVisible = true;
            UpdateButtonVisibility();
            ChangedColour(true);
            editing = true;
            EditColour(true);

            switch ((int)e.KeyChar)
            {
                case 13:  //carriage return
                    CommitValue();
                    // Moving focus after the commit raises Leave, which starts the one-second edit
                    // timeout.
                    textBox.Parent.SelectNextControl(textBox, true, true, true, true);
                    break;
                case 27:  //escape
                    EditingTimeout();
                    break;
            }
        }

        private void TextBoxEnter(Object sender, EventArgs e)
        {
            // Focusing the box cancels any pending timeout, so returning to the box keeps the edit
            // in progress.
            AbortTimer();
            editing = true;
            EditColour(true);
        }

        private void TextBoxLeave(Object sender, EventArgs e)
        {
            SetTimer(EDIT_TIMEOUT);
        }

        //member variables
        private int callbackID = -1;
        private bool useCallback = false;
        private TextBox textBox = null;
        private Button button = null;
        string LastPolledText = null;

        private bool buttonIsVisible = false;
        private bool controlIsVisible = true;
        private bool butttonAlwaysVisible = false;

        //this is set when editing is in progress
        private Boolean timerSet = false;
        private Boolean editing = false;

        /// <summary>
        /// How long after leaving the box an uncommitted edit is reverted.
        /// </summary>
        private const int EDIT_TIMEOUT = (1 * 1000); //1 second
        /// <summary>
        /// How long rejected text stays visible before it is reverted.
        /// </summary>
        private const int ERROR_TIMEOUT = (5 * 1000); //5 seconds

        private System.Windows.Forms.Timer timer = null;

        private String variableParameterName = null;
        private String variableType = null;
        private char variableAddress = '\x01';
    }
}
