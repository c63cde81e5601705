/*
 * Plain holder for battery monitor readings: counts of strings, cells, string currents and
 * temperatures, integer alarm words, and readings kept as strings.
 */
namespace AlteLio.CustomControls
{
    public class BatteryMonitorData
    {
        public int numberOfStrings;
        public int numberOfCellsPerString;
        public int numberOfStringCurrents;
        public int numberOfTemperatures;
        public int battery_string_current_high_alarm_word;
        public int battery_string_current_imbalance_alarm_word;
        public int battery_string_open_alarm_word;
        public int battery_string_temperature_high_word;
        public int battery_string_temperature_low_word;
        public int battery_string_temperature_fault_word;
        /// <summary>
        /// Only the six symmetry alarm words start allocated; the three string arrays stay null
        /// until assigned.
        /// </summary>
        public int[] battery_symmetry_alarm_words = new int[6];
        public string[] voltages;
        public string[] currents;
        public string[] temperatures;
    }
}
