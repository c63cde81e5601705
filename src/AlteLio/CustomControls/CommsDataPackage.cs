namespace AlteLio.CustomControls
{
    /// <summary>
    /// Sizes of the monitor's data packages.
    /// </summary>
    public static class CommsDataPackage
    {
        /// <summary>
        /// Alarm bits in one alarm word.
        /// </summary>
        public const int MM_ALARM_SIZE = 16;
    }

    /// <summary>
    /// Hybrid types beyond those Common.WhatHybridType reads from the monitor (0 none, 1 and 2);
    /// they arrive through Common.ForceHybrid.
    /// </summary>
    public static class HybridType
    {
        public const int HybridType3 = 3;
        public const int HybridType4 = 4;
    }
}
