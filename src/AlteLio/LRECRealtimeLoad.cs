using System.Windows.Forms;

namespace AlteLio
{
    /// <summary>
    /// Progress window of the kWh realtime load.
    /// </summary>
    public partial class LRECRealtimeLoad : Form
    {
        public Label lblDescription = new Label();
        public ProgressBar pbProgressBar = new ProgressBar();

        public LRECRealtimeLoad()
        {
        }
    }
}
