/*
 * Holds 16 custom screen items, each with a raw device value, a divisor, a label and a unit,
 * loaded lazily from the device. Fetch reads all values and all setup words in two multi-variable
 * reads. GetDivisor and GetUnits call Fetch when their entry is unknown, and fall back to the
 * per-item ReadVariableSetup if it fails. A setup word's high byte picks the divisor and its low
 * byte indexes units_labels. Clear resets everything so the next getter reloads.
 */
using System;
using System.Windows.Forms;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
    public class CustomVariableData
    {
        public const int ITEM_COUNT = 16;

        internal Common _common;

        /// <summary>
        /// Parallel arrays indexed by item 0 to 15; a NaN divisor or a null unit means not yet
        /// loaded.
        /// </summary>
        internal double[] value = new double[ITEM_COUNT];
        internal double[] divisor = new double[ITEM_COUNT];
        internal string[] label = new string[ITEM_COUNT];
        internal string[] units = new string[ITEM_COUNT];

        /// <summary>
        /// Entry i names the variable for item i's value (param_values) or setup word
        /// (param_config); Fetch maps result position i back to item i, so both arrays must stay in
        /// the same order.
        /// </summary>
        internal string[] param_values = new string[] { "X\x14", "X\x15", "X\x16", "X\x17", "X\x18", "X\x19", "X\n", "X\v", "X\f", "X\r", "X\x0e", "X\x0f", "X\x10", "X\x11", "X\x12", "X\x13", };
        internal string[] param_config = new string[] { "X0", "X1", "X2", "X3", "X4", "X5", "X6", "X7", "X8", "X9", "X:", "X;", "X<", "X=", "X>", "X?", };

        /// <summary>
        /// Indexed by the low byte of a setup word; codes past the end fall back to entry 0, the
        /// blank unit.
        /// </summary>
        public static string[] units_labels = new string[]{
                "",
                "A",
                "V",
                "°C",
                "%",
                "kW",
                "W",
                "kWh",
                "Ah",
                "Hz",
                "Days",
                "Hours",
                "Minutes",
                "Seconds",
                "L",
                "kg",
                "mm",
                "cm",
                "m",
            };

        /// <summary>
        /// Only the divisor starts as NaN; values start at 0 rather than NaN until Fetch, and units
        /// stay null.
        /// </summary>
        public CustomVariableData(Common common)
        {
            _common = common;
            for (int i = 0; i < ITEM_COUNT; i++)
            {
                divisor[i] = double.NaN;
            }
        }

        /// <summary>
        /// Cached per item; a failed read caches an empty label, which is read again only with
        /// force_read or after Clear.
        /// </summary>
        public string GetLabel(int index, bool force_read)
        {
            if (label[index] == null || force_read)
            {
                try
                {
                    label[index] = _common.ReadCustomScreenString(index).Replace('\r', ' ');
                }
                catch (Exception)
                {
                    label[index] = "";
                }
            }
            return label[index];
        }
        public void SetLabel(int index, string value)
        {
            label[index] = value.Replace('\r', ' ');
        }
        /// <summary>
        /// Fetch loads all items at once; this item's setup word is read alone only if Fetch fails.
        /// </summary>
        public double GetDivisor(int index)
        {
            if (double.IsNaN(divisor[index]))
            {
                if (Fetch() == false) ReadVariableSetup(index, param_config[index]);
            }
            return divisor[index];
        }
        public void SetDivisor(int index, double value)
        {
            divisor[index] = value;
        }
        /// <summary>
        /// Never reads the device; the value is current only as of the last Fetch.
        /// </summary>
        public double GetValue(int index)
        {
            return value[index];
        }
        /// <summary>
        /// Scales by the divisor unless it is NaN, and formats with the current culture. Example:
        /// raw 235 with setup word 0x0104 gives divisor 10 and unit "%", so the text is 23.5.
        /// </summary>
        public string GetFormattedValue(int index)
        {
            string str;
            double div = GetDivisor(index);
            double val = GetValue(index);
            if (!double.IsNaN(div)) val /= div;
            str = val.ToString();
            return str;
        }
        public string GetUnits(int index)
        {
            if (units[index] == null)
            {
                if (Fetch() == false) ReadVariableSetup(index, param_config[index]);
            }
            return units[index];
        }
        public void SetUnits(int index, string value)
        {
            units[index] = value;
        }
        /// <summary>
        /// Always returns true. An unparsable or unset setup word counts as 0, which gives divisor
        /// 1 and the blank unit. High-byte codes other than 0x00, 0x01 and 0x03 leave the divisor as it was.
        /// </summary>
        private bool ReadVariableSetup(int index, string settings_param)
        {
            int setup_word = 0;
            try
            {
                label[index] = _common.ReadCustomScreenString(index).Replace('\r', ' ');
            }
            catch (Exception)
            {
                label[index] = "";
            }

            int.TryParse(_common.ReadVariable_NoStatus(settings_param, "I", '\u0001'), out setup_word);
            // An unset word (FFFF) gives divisor 1 and the blank unit, as in Fetch.
            if (setup_word == -1) setup_word = 0;
            switch (setup_word & 0xFF00)
            {
                case 0x0000: divisor[index] = 1; break;
                case 0x0100: divisor[index] = 10; break;
                case 0x0300: divisor[index] = 100; break;
            }
            int config_index = setup_word & 0x00FF;
            if (config_index < units_labels.Length)
            {
                units[index] = units_labels[config_index];
            }
            else
            {
                units[index] = units_labels[0];
            }
            return true;
        }
        /// <summary>
        /// Returns false on a device access error or a missing or mismatched reply, leaving earlier
        /// data in place. A value of "----" or 7FFF becomes NaN. A setup word of "----" or FFFF
        /// gives divisor 1 and the blank unit. High bytes other than 0x00, 0x01 and 0x03 keep the
        /// previous divisor, which may still be NaN.
        /// </summary>
        public bool Fetch()
        {
            string[] values = null;
            string[] configs = null;
            try
            {
                values = _common._monitor.ReadVariableMulti(param_values, '\u0001');
                configs = _common._monitor.ReadVariableMulti(param_config, '\u0001');
            }
            catch(DeviceAccessException)
            {
                return false;
            }

            if (values == null || configs == null || values.Length == 0 || configs.Length != values.Length)
                return false;

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null || values[i] == "----" || values[i] == "7FFF")
                    value[i] = double.NaN;
                else
                    value[i] = BaseProtocol.ToInteger(values[i]);

                if (configs[i] == null || configs[i] == "----" || configs[i] == "FFFF")
                {
                    divisor[i] = 1;
                    units[i] = "";
                }
                else
                {
                    int setup_word = BaseProtocol.ToInteger(configs[i]);
                    switch (setup_word & 0xFF00)
                    {
                        case 0x0000: divisor[i] = 1; break;
                        case 0x0100: divisor[i] = 10; break;
                        case 0x0300: divisor[i] = 100; break;
                    }
                    int config_index = setup_word & 0x00FF;
                    if (config_index >= units_labels.Length)
                        config_index = 0;
                    units[i] = units_labels[config_index];
                }
            }
            return true;
        }
        /// <summary>
        /// Marks every item unloaded so the next GetLabel, GetDivisor or GetUnits reads from the
        /// device again; GetValue returns NaN until the next Fetch.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < value.Length; i++)
            {
                value[i] = double.NaN;
                divisor[i] = double.NaN;
                label[i] = null;
                units[i] = null;
            }
        }
    }
}
