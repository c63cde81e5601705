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

        private Common _common;
        private int accessLevel = 0;
        private bool levelChanged = false;

        public void Refresh(Common common)
        {
            _common = common;
            accessLevel = 0;
            levelChanged = false;
            if (_common == null || _common._monitor == null)
                return;
            string level = _common.ReadVariable_NoStatus("PS", "I");
            int.TryParse(level, out accessLevel);
        }

        public bool Authorised(string level, string parameter)
        {
            // A login or logout (the Security page's too) changes the level: read it again at
            // the next check.
            if (parameter == "PW" || parameter == "PL")
                return levelChanged = true;
            if (_common != null && _common._monitor != null && _common._monitor.offline)
                return true;
            if (levelChanged)
                Refresh(_common);
            return accessLevel >= ReadWriteLevel;
        }
    }
}
