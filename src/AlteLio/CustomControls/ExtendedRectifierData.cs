namespace AlteLio.CustomControls
{
    /// <summary>
    /// The extended data of one power module, read through the rectifier bridge.
    /// </summary>
    public class ExtendedRectifierData
    {
        public int product_id;
        public uint alarm_status;
        public string serial_number;
        public string software_version;
        public string output_power;
        public string input_voltage;
        public string output_current;
        public string output_voltage;
        public string temperature1;
        public string temperature2;
        public string load_share_current;
        public string fan_speed1;
        public string fan_speed2;
        public string address_voltage_horisontal;
        public string address_voltage_vertical;
        public string ac_phase_number;
        public string mpp_mode;
        public string debug;
    }
}
