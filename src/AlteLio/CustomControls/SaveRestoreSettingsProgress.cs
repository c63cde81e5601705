/*
 * Lists the settings one at a time in a scrolling list and counts how each write ended. A line is
 * either temporary or lasting: the next line of any kind replaces a temporary one ("Reading…",
 * "Writing…" or a running count), and errors, skips and read-only notices stay. Each Start call
 * stores the setting's name in currentSetting, which the outcome calls that follow print, so a
 * Start must come before its outcome. The buttons and closing the window only set public flags for
 * the caller to poll.
 */
using System;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// Progress window of a settings save or restore. It lists each setting read or written and
    /// counts the outcomes; the caller waits on SavePressed / CancelPressed.
    /// </summary>
    public partial class SaveRestoreSettingsProgress : Form
    {
        private MainApp _mainapp;
        public bool SavePressed = false;
        public bool CancelPressed = false;
        /// <summary>
        /// Set by a failed read or a failed write, and never cleared.
        /// </summary>
        public bool WasErrors = false;

        private string currentSetting = "";
        /// <summary>
        /// True while the last list item is a temporary line that the next ShowLine must remove.
        /// </summary>
        private bool lastLineTemporary = false;
        private int settingsRead = 0, settingsWritten = 0, settingsSkipped = 0, settingsReadonly = 0, settingsFailed = 0;

        public SaveRestoreSettingsProgress(MainApp Parent)
        {
            _mainapp = Parent;
            InitializeComponent();
        }

        private void RemoveTemporaryLine()
        {
            // The Count check keeps RemoveAt from throwing when the list is empty.
            if (lastLineTemporary && listBoxProgress.Items.Count > 0)
                listBoxProgress.Items.RemoveAt(listBoxProgress.Items.Count - 1);
            lastLineTemporary = false;
        }

        private void ShowLine(string text, bool temporary)
        {
            RemoveTemporaryLine();
            listBoxProgress.Items.Add(text);
            // Scrolls the list so that the newest line is in view.
            listBoxProgress.TopIndex = listBoxProgress.Items.Count - 1;
            lastLineTemporary = temporary;
            // Repaints the window now instead of when the message loop next runs.
            Update();
        }

        /// <summary>
        /// Adds a line that stays.
        /// </summary>
        public void AddLine(string text)
        {
            ShowLine(text, false);
        }

        /// <summary>
        /// Shows a line that the next line replaces.
        /// </summary>
        public void AddLineTemporary(string text)
        {
            ShowLine(text, true);
        }

        private static string SettingName(string param, string ext, char addr)
        {
            string name = param;
            if (!string.IsNullOrEmpty(ext))
                name += " " + ext;
            // The address byte is printed as a number: param "Volt", ext "Max" and addr (char)12
            // give "Volt Max @12".
            return name + " @" + (int)addr;
        }

        public void SettingReadingStart(string param, string ext, char addr)
        {
            currentSetting = SettingName(param, ext, addr);
            AddLineTemporary("Reading " + currentSetting);
        }

        public void SettingReadingSuccess()
        {
            settingsRead++;
            // Replaces the temporary "Reading" line. After three successes the last line is "3
            // settings read.", and the next Start replaces it.
            AddLineTemporary(settingsRead + " settings read.");
        }

        public void SettingReadingFailure()
        {
            WasErrors = true;
            // The temporary "Reading" line gives way to this error, which stays in the list.
            AddLine("ERROR : " + currentSetting + " could not be read.");
        }

        public void SettingWritingStart(string param, string ext, char addr)
        {
            currentSetting = SettingName(param, ext, addr);
            AddLineTemporary("Writing " + currentSetting);
        }

        public void SettingWritingSuccess()
        {
            settingsWritten++;
            AddLineTemporary(settingsWritten + " settings written.");
        }

        public void SettingWritingSkipped()
        {
            settingsSkipped++;
            AddLine(currentSetting + " skipped.");
        }

        public void SettingWritingReadonly()
        {
            settingsReadonly++;
            AddLine(currentSetting + " is read-only.");
        }

        public void SettingWritingFailure()
        {
            settingsFailed++;
            WasErrors = true;
            AddLine("ERROR : " + currentSetting + " failed to write.");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SavePressed = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelPressed = true;
        }

        private void SaveRestoreSettingsProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The callers wait for a button; closing the window counts as Cancel.
            CancelPressed = true;
        }
    }
}
