using System.Drawing;
using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// The hybrid controller's inputs and outputs. HybridMain colours the labels and sets the four
    /// contactor and supply states on every poll, then calls UpdateConnectionLines.
    /// </summary>
    public partial class HybridIO : Form
    {
        public bool genRunning;
        public bool genContactorPositionUp;
        public bool gridContactorPositionUp;
        public bool gridACOn;

        public HybridIO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws each contactor in its position and colours the lines green where power flows, as
        /// HybridMain's UpdateUI does for the power-flow diagram: generator 1 with the gen
        /// contactor up, generator 2 with it down, and the grid with the grid contactor up.
        /// </summary>
        public void UpdateConnectionLines()
        {
            pnlGen1In.BackColor = LineColour(genRunning && genContactorPositionUp);
            pnlGen2In.BackColor = LineColour(genRunning && !genContactorPositionUp);
            pnlGridIn.BackColor = LineColour(gridACOn);

            pnlGenSwitch1.Visible = genContactorPositionUp;
            pnlGenSwitch2.Visible = !genContactorPositionUp;
            pnlGenSwitch1.BackColor = LineColour(genRunning);
            pnlGenSwitch2.BackColor = LineColour(genRunning);
            pnlGenOut.BackColor = LineColour(genRunning);

            pnlGridSwitchGrid.Visible = gridContactorPositionUp;
            pnlGridSwitchGen.Visible = !gridContactorPositionUp;
            pnlGridSwitchGrid.BackColor = LineColour(gridACOn);
            pnlGridSwitchGen.BackColor = LineColour(genRunning);

            pnlOutput.BackColor = LineColour(genRunning || (gridContactorPositionUp && gridACOn));
        }

        private Color LineColour(bool powerOn)
        {
            return powerOn ? Color.Green : Color.Gray;
        }

        private void HybridIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close keeps the form from being disposed, so HybridMain can show
            // it again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }
    }
}
