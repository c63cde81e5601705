using System.Windows.Forms;

namespace AlteLio
{
    /// <summary>
    /// Progress window of the kWh realtime load. kWhLogging shows, fills and hides it.
    /// </summary>
    public partial class LRECRealtimeLoad : Form
    {
        public LRECRealtimeLoad()
        {
            InitializeComponent();
            this.Text = Common.GetTranslationGlobal("kwh_loading_data");
        }
    }
}
