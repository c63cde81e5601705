using System.Windows.Forms;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// Shows the monitor's custom variables (Common.CustomVariables): one row per slot that holds
    /// a reading, with its label, scaled value and unit.
    /// </summary>
    public partial class CustomVariables : UserControl
    {
        private Common _common;
        private Label[] labels = new Label[CustomVariableData.ITEM_COUNT];
        private Label[] values = new Label[CustomVariableData.ITEM_COUNT];

        public CustomVariables(Common common)
        {
            _common = common;
            InitializeComponent();
            tableLayoutPanelVariables.RowCount = CustomVariableData.ITEM_COUNT;
            for (int i = 0; i < CustomVariableData.ITEM_COUNT; i++)
            {
                labels[i] = new Label();
                labels[i].AutoSize = true;
                values[i] = new Label();
                values[i].AutoSize = true;
                tableLayoutPanelVariables.Controls.Add(labels[i], 0, i);
                tableLayoutPanelVariables.Controls.Add(values[i], 1, i);
            }
        }

        /// <summary>
        /// Runs on the GUI thread. The value is formatted first, because that loads the slots
        /// that were never fetched; slots without a reading (NaN) are hidden.
        /// </summary>
        public void UpdateDisplay()
        {
            CustomVariableData data = _common.CustomVariables;
            for (int i = 0; i < CustomVariableData.ITEM_COUNT; i++)
            {
                string value = data.GetFormattedValue(i);
                bool shown = !double.IsNaN(data.GetValue(i));
                labels[i].Visible = shown;
                values[i].Visible = shown;
                if (shown)
                {
                    labels[i].Text = data.GetLabel(i, false);
                    values[i].Text = value + " " + data.GetUnits(i);
                }
            }
        }
    }
}
