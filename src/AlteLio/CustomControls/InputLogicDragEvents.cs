/*
 * Records a drag between two input logic combo boxes and whether the drop lands above or below the
 * target, or neither.
 */
namespace AlteLio.CustomControls
{
    public class InputLogicDragEvents
    {
        public InputLogicComboBox from_input;
        public InputLogicComboBox to_input;
        public InputLogicDragMode drag_mode;
    }
    public enum InputLogicDragMode
    {
        Above,
        Below,
        None,
    }
}
