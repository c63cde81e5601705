/*
 * Builds the fuel tank user control, places it from a ControlList entry and ties it to the Common
 * instance used for every variable read and write. SetUp decides the tank number and whether the
 * tank is in use, then binds the text-box state tables. RefreshControl repeats that setup and
 * loads the stored configuration. PrintControl lays the stored values out as label and value
 * columns on a print page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlteLio.CustomControls {
    public partial class FuelTankProfile : UserControl {
        /// <summary>
        /// Supplies the position and the tank selector read by SetUp.
        /// </summary>
        private LORLEVO_ConfigReader.ControlList _control;
        private Common _common;

        /// <summary>
        /// Leaves _common and _control unset and skips SetUp.
        /// </summary>
        public FuelTankProfile() {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned before SetUp because SetUp reads both; the control is then added
        /// to the given parent.
        /// </summary>
        public FuelTankProfile(Common common, GroupBox gb, LORLEVO_ConfigReader.ControlList cont) {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            gb.Controls.Add(this);
        }

        public FuelTankProfile(Common common, Form frm, LORLEVO_ConfigReader.ControlList cont) {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            frm.Controls.Add(this);
        }

        public FuelTankProfile(Common common, Panel pnl, LORLEVO_ConfigReader.ControlList cont) {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
            pnl.Controls.Add(this);
        }

        /// <summary>
        /// Same setup, without attaching to a parent.
        /// </summary>
        public FuelTankProfile(Common common, LORLEVO_ConfigReader.ControlList cont) {
            _common = common;
            _control = cont;
            InitializeComponent();
            SetUp();
        }

        /// <summary>
        /// Tank 2 not in use gives "Tank 2 (Not Used)"; any other tank number gives plain "Tank".
        /// </summary>
        private string GetTankTitleText() {
            string title;

            switch (tankNumber) {
                case 1:
                    title = "Tank 1";
                    break;
                case 2:
                    title = "Tank 2";
                    break;
                default:
                    title = "Tank";
                    break;
            }

            if (!tankUsed) {
                title += " (Not Used)";
            }

            return (title);
        }

        /// <summary>
        /// Order matters: tankNumber must be set before the Initialise methods, which pick variable
        /// names from it. Calling this again resets all entry states and values.
        /// </summary>
        public void SetUp() {
            Left = _control.X;
            Top = _control.Y;
            switch (_control.VarType) {
                case "Tank1":
                    tankNumber = 1;
                    break;
                case "Tank2":
                    tankNumber = 2;
                    break;
                default:
                    tankNumber = 0;
                    break;
            }

            // Shared and individual1 use only tank 1, individual2 uses both, and none or any
            // unrecognised value leaves the tank unused. Disabling the group box disables all
            // controls inside it.
            switch (ReadConfigurationWord()) {
                case TankConfiguration.none :
                default:
                    tankUsed = false;
                    break;
                case TankConfiguration.shared:
                case TankConfiguration.individual1:
                    if (tankNumber == 1)
                        tankUsed = true;
                    else
                        tankUsed = false;
                    break;
                case TankConfiguration.individual2:
                    tankUsed = true;
                    break;
            }
            grpFuelTank.Enabled = tankUsed;

            grpFuelTank.Text = GetTankTitleText();

            InitialiseVolumeProfileTextBoxList();
            InitialiseNormalProfileTextBoxList();
            InitialiseForceSensorProfileTextBoxList();
            InitialiseDebugValueParameterNameList();
        }

        /// <summary>
        /// Casts the integer straight to TankConfiguration. A failed read or parse gives none, and
        /// an out-of-range number becomes an unnamed value that SetUp's default case treats as
        /// none.
        /// </summary>
        private TankConfiguration ReadConfigurationWord() {
            try {
                string tankConfigString;
                int tankConfig;

                tankConfigString = _common.ReadVariable("H´", "I", (char)1);
                tankConfig = int.Parse(tankConfigString);

                return ((TankConfiguration)tankConfig);
            }
            catch (System.Exception) {
                return (TankConfiguration.none);
            }
        }

        /// <summary>
        /// ReadConfig follows SetUp because SetUp resets every entry before the values are read
        /// back.
        /// </summary>
        public void RefreshControl() {
            SetUp();
            ReadConfig();
        }

        /// <summary>
        /// Advances baseRect by Y only if the new top stays above the bottom margin. A false result
        /// tells PrintControl the page is full, and baseRect is then left unchanged.
        /// </summary>
        private bool IncrementY(ref PrintPageEventArgs e, ref Rectangle baseRect, int Y) {
            if ((baseRect.Y + Y) < e.MarginBounds.Bottom) {
                baseRect.Y += Y;
                return true;
            }
            else
                return (false);
        }

        /// <summary>
        /// Prints one row every 15 units, with values 200 units right of the labels, using the
        /// stored values rather than the box text. Returns false as soon as a row would pass the
        /// bottom margin, and true when finished or when the tank is unused.
        /// </summary>
        public bool PrintControl(ref PrintPageEventArgs e, ref Rectangle baseRect) {
            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            if (!tankUsed) {
                e.Graphics.DrawString("Tank not used", MonitorSnR.printFont, Brushes.Black, baseRect);
                return (true);
            }

            e.Graphics.DrawString("Sensor at 0% level", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 200;
            e.Graphics.DrawString(normalTextBoxStates[0].value.ToString(), MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 200;

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            e.Graphics.DrawString("Sensor at 100% level", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 200;
            e.Graphics.DrawString(normalTextBoxStates[1].value.ToString(), MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 200;

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            string dispString;
            // Rows go from 100% down to 0%, so i = 0 prints index 5 as "100% Level =" and i = 5
            // prints index 0 as "0% Level =".
            for (int i = 0; i < 6; i++) {
                if (!IncrementY(ref e, ref baseRect, 15))
                    return (false);

                dispString = (100 - (i * 20)).ToString() + "% Level =";
                e.Graphics.DrawString(dispString, MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X += 200;
                dispString = volumeProfileTextBoxStates[5 - i].value.ToString() + "% Volume";
                e.Graphics.DrawString(dispString, MonitorSnR.printFont, Brushes.Black, baseRect);
                baseRect.X -= 200;
            }

            // Two steps leave a blank line between sections.
            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            e.Graphics.DrawString("100% Volume", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 200;
            dispString = normalTextBoxStates[2].value.ToString() + " Litres";
            e.Graphics.DrawString(dispString, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 200;

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);

            e.Graphics.DrawString("Refill Level", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 200;
            dispString = normalTextBoxStates[3].value.ToString() + "% Volume";
            e.Graphics.DrawString(dispString, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 200;

            if (!IncrementY(ref e, ref baseRect, 15))
                return (false);


            e.Graphics.DrawString("Urgent Level", MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X += 200;
            dispString = normalTextBoxStates[4].value.ToString() + "% Volume";
            e.Graphics.DrawString(dispString, MonitorSnR.printFont, Brushes.Black, baseRect);
            baseRect.X -= 200;

            return (true);
        }

        private void FuelTankProfile_Load(object sender, EventArgs e) {
        }

    }
}
