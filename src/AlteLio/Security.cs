using System;

namespace AlteLio
{
    /// <summary>
    /// Write permission from the access level that the monitor reports in "PS": 15 is
    /// read-write, 63 is factory. The login variables themselves are always allowed.
    /// </summary>
    public class Security
    {
        public const int ReadWriteLevel = 15;
        public const int FactoryLevel = 63;

        private Common _common;
        private int accessLevel = 0;

        public void Refresh(Common common)
        {
            _common = common;
            accessLevel = 0;
            if (_common == null || _common._monitor == null)
                return;
            string level = _common.ReadVariable_NoStatus("PS", "I");
            int.TryParse(level, out accessLevel);
        }

        public bool Authorised(string level, string parameter)
        {
            if (parameter == "PW" || parameter == "PL")
                return true;
            if (_common != null && _common._monitor != null && _common._monitor.offline)
                return true;
            return accessLevel >= ReadWriteLevel;
        }
    }
}
