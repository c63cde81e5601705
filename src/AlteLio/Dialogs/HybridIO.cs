using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// The hybrid controller's inputs and outputs.
    /// </summary>
    public partial class HybridIO : Form
    {
        public bool genRunning;
        public bool genContactorPositionUp;
        public bool gridContactorPositionUp;
        public bool gridACOn;

        public Label lbl1HChargeSwitch = new Label();
        public Label lblComChargeSwitch = new Label();
        public Label lblGen1DisableKey = new Label();
        public Label lblGen2DisableKey = new Label();
        public Label lblGridFail = new Label();
        public Label lblGenRunning = new Label();
        public Label lblGen12Select = new Label();
        public Label lblGridGenSelect = new Label();
        public Label lblGen1StartPulse = new Label();
        public Label lblGen1StartLevel = new Label();
        public Label lblGen2StartPulse = new Label();
        public Label lblGen2StartLevel = new Label();
        public Label lblGen1Coil = new Label();
        public Label lblGen2Coil = new Label();
        public Label lblGenCoil = new Label();
        public Label lblGridCoil = new Label();
        public Label lblComChargeLED = new Label();
        public Label lbl1HChargeLED = new Label();

        public HybridIO()
        {
        }

        public void UpdateConnectionLines()
        {
        }
    }
}
