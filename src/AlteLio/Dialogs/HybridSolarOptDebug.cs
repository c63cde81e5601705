using System.Windows.Forms;

namespace AlteLio.Dialogs
{
    /// <summary>
    /// Shows the solar-optimisation values of the hybrid page, as HybridMain has decoded them.
    /// </summary>
    public partial class HybridSolarOptDebug : Form
    {
        public HybridSolarOptDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// state is the decoded state's name, status the text shown on the hybrid page.
        /// </summary>
        public void UpdateValues(bool enabled, string state, string status, string inhibitStart, string inhibitStop, bool inhibiting)
        {
            txtEnabled.Text = enabled ? "Yes" : "No";
            txtState.Text = state;
            txtStatus.Text = status;
            txtInhibitStart.Text = inhibitStart;
            txtInhibitStop.Text = inhibitStop;
            txtInhibiting.Text = inhibiting ? "Yes" : "No";
        }
    }
}
