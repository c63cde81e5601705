using System.Drawing;
using System.Windows.Forms;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// A window for stepping between power modules, shown from the rectifier page: the module
    /// grids of both buses as the monitor page shows them. A double-click on a module selects it
    /// on the rectifier page and closes the window, as does a click elsewhere.
    /// </summary>
    public partial class RectNavigator : Form
    {
        private Common _common;

        public RectifierGridPanel Bus1Grid;
        public RectifierGridPanel Bus2Grid;

        /// <summary>
        /// start is the bus (0 or 1) whose grid comes first.
        /// </summary>
        public RectNavigator(Common common, int start)
        {
            InitializeComponent();
            _common = common;

            this.Bus1Grid = new RectifierGridPanel(_common, start);
            this.Bus2Grid = new RectifierGridPanel(_common, 1 - start);
            this.Bus1Grid.SelectDeviceEvent += new RectifierGridPanel.SelectDeviceHandler(this.OnSelectRectifier);
            this.Bus2Grid.SelectDeviceEvent += new RectifierGridPanel.SelectDeviceHandler(this.OnSelectRectifier);
            this.Controls.Add(this.Bus1Grid);
            this.Controls.Add(this.Bus2Grid);

            RectifierData[] rectifiers = null;
            int[] rack_scheme = null;
            try
            {
                MonitorMain.GetRectifierStatusAndScheme(ref rectifiers, ref rack_scheme, _common);
            }
            catch (DeviceAccessException)
            {
            }
            this.Bus1Grid.UpdateModules(rectifiers, rack_scheme);
            this.Bus2Grid.UpdateModules(rectifiers, rack_scheme);
        }

        private void RectNavigator_Shown(object sender, System.EventArgs e)
        {
            // The grids lay out only the shelves of a shown window: once more now it is shown.
            this.Bus1Grid.UpdateLayout();
            this.Bus2Grid.UpdateLayout();
            this.Bus1Grid.Location = new Point(4, 4);
            this.Bus2Grid.Location = new Point(4, this.Bus1Grid.Bottom + 5);
            this.ClientSize = new Size(System.Math.Max(this.Bus1Grid.Right, this.Bus2Grid.Right) + 4, this.Bus2Grid.Bottom + 4);
        }

        private void OnSelectRectifier(int bus, int row, int col, int devid)
        {
            _common._mainapp.ChangeRectifier(bus, row, col, false);
            this.Close();
        }

        private void RectNavigator_Deactivate(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
