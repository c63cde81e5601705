namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// One power module's status from "RS"; status 0xFFFF marks a failed read.
    /// </summary>
    public class RectifierData
    {
        public int status;
        public int product_id;
        public uint alarm_status_32;
        public float current;
    }

    /// <summary>
    /// Static bypass switch values from "R_SS"/"SB" and the module at 0x5F.
    /// </summary>
    public class StaticBypassData
    {
        public float sts_output_power;
        public uint alarm_status;
        public int mbs_status;
        public int output_priority;
        public int ac_phase_number;
        public float mains_input_frequency;
        public float inverter_output_frequency;
        public int sts_output_frequency;
        public float sts_output_current;
        public float sts_temperature;
        public float mains_input_voltage;
        public float inverter_input_voltage;
        public float sts_output_voltage;
    }

    /// <summary>
    /// Sub-system addresses on the monitor's bus.
    /// </summary>
    public static class SubSys
    {
        public const char BASE = BaseProtocol.addr_main_micro;
    }
}
