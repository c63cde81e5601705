/*
 * Shows rectifier save-list entries in a grid, reads their values through Common, saves them to
 * and loads them from an ini file, and writes the ticked rows back. The grid's cells 0 to 6 hold
 * Upload, Variable, Description, Value, Div, Type and Filter, and every handler uses these
 * indexes, so the designer column order must not change. Rows are built only by the constructors
 * that take Common. Generate List fills the Value cells; saving takes them from the grid, loading
 * puts them back in, and Upload sends them through Common.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    public partial class RectifierSnR : UserControl
    {

        /// <summary>
        /// Used for translation, progress messages and every variable read and write; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private Common _common;
        /// <summary>
        /// Supplies the X and Y position applied in SetUp.
        /// </summary>
        private LORLEVO_ConfigReader.ControlList _control;

        /// <summary>
        /// Designer constructor: no Common or ControlList is given, so no rows are built and the
        /// translate call is skipped because _common is null.
        /// </summary>
        public RectifierSnR()
        {
            InitializeComponent();
            if (_common != null) _common.TranslateComponents(this.Controls);
        }


        /// <summary>
        /// SetUp needs _common and _control, so both are assigned first; the control is added to
        /// its host before the rows are built and the text is translated.
        /// </summary>
        public RectifierSnR(Common com, Form frm, LORLEVO_ConfigReader.ControlList cont)
        {
            InitializeComponent();
            _common = com;
            _control = cont;

            SetUp();

            frm.Controls.Add(this);
            CreateBaseList();
            _common.TranslateComponents(this.Controls);
        }

        /// <summary>
        /// Same sequence as the form constructor, with a Panel as the host.
        /// </summary>
        public RectifierSnR(Common com, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
        {
            InitializeComponent();
            _common = com;
            _control = cont;

            SetUp();

            pnl.Controls.Add(this);
            // Fills the grid from the save list.
            CreateBaseList();

            _common.TranslateComponents(this.Controls);
        }



        /// <summary>
        /// Headers are set by index, so columns 0 to 3 must stay Upload, Variable, Description and
        /// Value.
        /// </summary>
        public void SetUp()
        {
            this.Left = _control.X;
            this.Top = _control.Y;
            this.dataGridViewSnR.Columns[0].HeaderText = _common.getTranslation("ColumnUpload");
            this.dataGridViewSnR.Columns[1].HeaderText = _common.getTranslation("ColumnVariable");
            this.dataGridViewSnR.Columns[2].HeaderText = _common.getTranslation("ColumnDescription");
            this.dataGridViewSnR.Columns[3].HeaderText = _common.getTranslation("ColumnValue");
        }


        /// <summary>
        /// Each row starts with Upload true and an empty Value. CheckFilters then replaces that
        /// Upload value for filters "0" to "2", so with the designer defaults Factory rows start
        /// unticked.
        /// </summary>
        private void CreateBaseList()
        {
            dataGridViewSnR.Rows.Clear();
            // Row index equals list index only because the grid was just cleared; the read-only
            // step below depends on that.
            for (int cnt = 0; cnt < _common._config.NumRectSaveEntrys; cnt++)
            {
                dataGridViewSnR.Rows.Add(new object[]
                {
                    true,
                    _common._config.RectSaveList[cnt].Var,
                    _common._config.RectSaveList[cnt].Description,
                    "",
                    _common._config.RectSaveList[cnt].Div,
                    _common._config.RectSaveList[cnt].VarType,
                    _common._config.RectSaveList[cnt].Filter
                });
                if (_common._config.RectSaveList[cnt].Filter == "2")
                {
                    dataGridViewSnR.Rows[cnt].ReadOnly = true;
                }
            }

            CheckFilters();
        }

        /// <summary>
        /// Filter "0" follows Calibration, "1" follows Control and "2" follows Factory; any other
        /// Filter text leaves the Upload cell unchanged.
        /// </summary>
        private void CheckFilters()
        {
            for (int cnt = 0; cnt < this.dataGridViewSnR.Rows.Count; cnt++)
            {
                string filterType = this.dataGridViewSnR.Rows[cnt].Cells[6].Value.ToString();
                switch (filterType)
                {
                    case "0":
                        this.dataGridViewSnR.Rows[cnt].Cells[0].Value = checkBoxCalibration.Checked;
                        break;
                    case "1":
                        this.dataGridViewSnR.Rows[cnt].Cells[0].Value = checkBoxControl.Checked;
                        break;
                    case "2":
                        this.dataGridViewSnR.Rows[cnt].Cells[0].Value = checkBoxFactory.Checked;
                        break;
                }
            }
        }


        /// <summary>
        /// Each checkbox handler re-runs CheckFilters, which overwrites hand-set Upload ticks on
        /// every row with filter "0" to "2", not only the rows of the changed box.
        /// </summary>
        private void checkBoxFactory_CheckedChanged(object sender, EventArgs e)
        {
            CheckFilters();
        }

        private void checkBoxControl_CheckedChanged(object sender, EventArgs e)
        {
            CheckFilters();
        }

        private void checkBoxCalibration_CheckedChanged(object sender, EventArgs e)
        {
            CheckFilters();
        }

        /// <summary>
        /// Rows are read one at a time. A Variable of more than two characters that starts with 'D'
        /// is read as an alarm, with the id taken from the third character on, so "D_5" gives 5.
        /// Other rows with Type "0" are read with a format chosen by Div, and all remaining rows
        /// are read as strings.
        /// </summary>
        private void buttonGenerateList_Click(object sender, EventArgs e)
        {
            int progress = 0;
            for (int cnt = 0; cnt < this.dataGridViewSnR.Rows.Count; cnt++)
            {
                string reg = this.dataGridViewSnR.Rows[cnt].Cells[1].Value.ToString();
                string type = this.dataGridViewSnR.Rows[cnt].Cells[5].Value.ToString();
                string div = this.dataGridViewSnR.Rows[cnt].Cells[4].Value.ToString();

                if ((reg.Length > 2) && (reg[0] == 'D'))
                {
                    // Its an Alarm so read alarm to String
                    int id = int.Parse(reg.Substring(2));
                    this.dataGridViewSnR.Rows[cnt].Cells[3].Value = this._common.ReadAlarmString(id);
                }
                else if (type == "0")
                {
                    // Its an Int and need the correct div
                    switch (div)
                    {
                        case "0":
                            this.dataGridViewSnR.Rows[cnt].Cells[3].Value = this._common.ReadVariable(reg, "I");
                            break;
                        case "10":
                            this.dataGridViewSnR.Rows[cnt].Cells[3].Value = this._common.ReadVariable(reg, "div10");
                            break;
                        case "100":
                            this.dataGridViewSnR.Rows[cnt].Cells[3].Value = this._common.ReadVariable(reg, "div100");
                            break;
                    }
                    // "----" from the read is shown as an empty cell; a Div other than 0, 10 or
                    // 100 leaves the cell unchanged.
                    if ((string)this.dataGridViewSnR.Rows[cnt].Cells[3].Value == "----") this.dataGridViewSnR.Rows[cnt].Cells[3].Value = "";
                }
                else
                {
                    // Its a string
                    this.dataGridViewSnR.Rows[cnt].Cells[3].Value = this._common.ReadVariable(reg, "S");
                }
                // Percent done before this row: row 3 of 10 gives 3*100/10 = 30. Update and
                // DoEvents repaint the grid during the loop.
                progress = cnt * 100 / this.dataGridViewSnR.Rows.Count;
                _common.ShowMessage("Reading Var " + reg, progress);
                this.Update();
                Application.DoEvents();
            }
            _common.ShowMessage("List Creation Complete", 100);
        }

        private void buttonWriteVariables_Click(object sender, EventArgs e)
        {

            // Only sets the suggested name, type_version_serial.ini, and the filter; the file is
            // written in saveFileDialog1_FileOk.
            string rectifierType = this._common.ReadRectifierType(this._common.ReadDeviceID());

            string filename = rectifierType + "_" + this._common.ReadRectifierSoftwareVersion(1) + "_" + this._common.ReadRectifierSerialNumber() + ".ini";
            this.saveFileDialog1.FileName = filename;
            this.saveFileDialog1.Filter = rectifierType + " files (*.ini)|*.ini|All files (*.*)|*.*";
            this.saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Builds the whole file in memory: a header, then one key=value line per row in grid
        /// order. Rows with Type "0" and Div 10 or 100 are stored as raw integers, and all other
        /// values are written as shown.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            string filename = this.saveFileDialog1.FileName;
            string file = "[CalibrationSettings]\r\n";
            for (int cnt = 0; cnt < this.dataGridViewSnR.Rows.Count; cnt++)
            {
                string reg = "";
                string type = this.dataGridViewSnR.Rows[cnt].Cells[5].Value.ToString();
                string div = this.dataGridViewSnR.Rows[cnt].Cells[4].Value.ToString();
                string value = this.dataGridViewSnR.Rows[cnt].Cells[3].Value.ToString();

                if ((type == "0") && (value != "----") && (value != ""))
                {
                    switch (div)
                    {
                        case "0":
                            break;
                        case "10":
                            // Scaled values are shown as decimals but stored as raw integers: with
                            // Div "10", "23.5" is saved as "235". The value is rounded to the
                            // nearest raw unit, so extra precision is lost: "23.57" becomes "236".
                            value = string.Format("{0:D}", (int)Math.Round(double.Parse(value) * 10.0));
                            break;
                        case "100":
                            value = string.Format("{0:D}", (int)Math.Round(double.Parse(value) * 100.0));
                            break;
                    }
                }

                reg = this.dataGridViewSnR.Rows[cnt].Cells[1].Value.ToString();
                // The key is the first character plus everything from index 2 on, so "C_12"
                // becomes "C12"; a Variable shorter than two characters throws here.
                reg = reg[0] + reg.Substring(2);
                file += reg + "=" + value + "\r\n";
            }

            _common.ShowMessage("File Save Complete", 100);

            // WriteLine adds a newline after the final "\r\n", so the file ends with an empty
            // line, which is where the loader stops.
            StreamWriter sw = new StreamWriter(filename);
            sw.WriteLine(file);
            sw.Close();
        }

        private void buttonLoadVariables_Click(object sender, EventArgs e)
        {
            string rectifierType = this._common.ReadRectifierType(this._common.ReadDeviceID());

            string filename = rectifierType + "_" + this._common.ReadRectifierSoftwareVersion(1) + "_" + this._common.ReadRectifierSerialNumber() + ".ini";
            this.openFileDialog1.FileName = filename;
            // The filter label uses MonitorType, while the suggested name uses the rectifier type.
            this.openFileDialog1.Filter = this._common.MonitorType + " files (*.ini)|*.ini|All files (*.*)|*.*";
            this.openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// The first line is skipped as the header. Each later line is split on '=', its key is
        /// rebuilt, and the line is compared with every row, so all rows with a matching Variable
        /// take the value. A line without '=' throws on splitLine[1].
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            string fileName = this.openFileDialog1.FileName;
            StreamReader file = new StreamReader(fileName);
            string line = file.ReadLine(); // headder
            while (!file.EndOfStream)
            {
                line = file.ReadLine();
                // Reading stops at the first empty line, and any lines after it are ignored.
                if (line == "")
                {
                    break;
                }
                string[] splitLine = line.Split('=');
                // File keys drop the character after the first one; this puts an underscore back
                // and keeps the remaining characters, so "C12" becomes "C_12" to match the
                // Variable column. An empty key throws here.
                splitLine[0] = splitLine[0][0] + "_" + splitLine[0].Substring(1);
                for (int cnt = 0; cnt < this.dataGridViewSnR.Rows.Count; cnt++)
                {
                    if (splitLine[0] == this.dataGridViewSnR.Rows[cnt].Cells[1].Value.ToString())
                    {
                        string type = this.dataGridViewSnR.Rows[cnt].Cells[5].Value.ToString();
                        string div = this.dataGridViewSnR.Rows[cnt].Cells[4].Value.ToString();
                        if ((type == "0") && (splitLine[1] != "----") && (splitLine[1] != ""))
                        {
                            switch (div)
                            {
                                case "0":
                                    this.dataGridViewSnR.Rows[cnt].Cells[3].Value = splitLine[1];
                                    break;
                                // Raw file values are scaled back for display: "235" with Div 10
                                // becomes 23.5. The cell then holds a double, not a string.
                                case "10":
                                    this.dataGridViewSnR.Rows[cnt].Cells[3].Value = (double.Parse(splitLine[1]) / 10.0);
                                    break;
                                case "100":
                                    this.dataGridViewSnR.Rows[cnt].Cells[3].Value = (double.Parse(splitLine[1]) / 100.0);
                                    break;
                            }
                            if ((this.dataGridViewSnR.Rows[cnt].Cells[3].Value as string) == "----") this.dataGridViewSnR.Rows[cnt].Cells[3].Value = "";
                        }
                        else
                        {
                            this.dataGridViewSnR.Rows[cnt].Cells[3].Value = splitLine[1];
                        }
                    }
                }
            }
            file.Close();
        }

        /// <summary>
        /// Only rows whose Upload cell is true are sent. Each Value cell is sent as its current
        /// text, so an empty Value is sent as an empty string.
        /// </summary>
        private void buttonUploadVariables_Click(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < this.dataGridViewSnR.Rows.Count; cnt++)
            {
                // The Upload cell holds a bool, so its text is "True" when the row is selected.
                // Each value is sent as Generate List reads it: alarm string, scaled or plain
                // integer, or string.
                if (this.dataGridViewSnR.Rows[cnt].Cells[0].Value.ToString() == "True")
                {
                    string reg = this.dataGridViewSnR.Rows[cnt].Cells[1].Value.ToString();
                    string value = this.dataGridViewSnR.Rows[cnt].Cells[3].Value.ToString();
                    string type = this.dataGridViewSnR.Rows[cnt].Cells[5].Value.ToString();
                    string div = this.dataGridViewSnR.Rows[cnt].Cells[4].Value.ToString();
                    // Any Div other than "10" or "100", including "0", is written with format "I".
                    if ((reg.Length > 2) && (reg[0] == 'D'))
                        this._common.WriteAlarmString(value, int.Parse(reg.Substring(2)));
                    else if (type == "0")
                        this._common.WriteVariable(reg, (div == "10") ? "div10" : (div == "100") ? "div100" : "I", value);
                    else
                        this._common.WriteVariable(reg, "S", value);
                }
            }
        }
    }
}
