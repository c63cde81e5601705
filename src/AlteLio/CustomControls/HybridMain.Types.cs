/*
 * Declares the types the hybrid control shares. PacketValue holds one decoded field of a bulk
 * packet. Enums name fuel-tank layouts, hybrid start and finish reasons, and battery charge
 * states. Delegates report scan progress: one passes three bulk packet strings with battery
 * description and AH text, one passes an exception, and one signals the end of the scan thread.
 */
namespace AlteLio.CustomControls
{
    public partial class HybridMain
    {
        /// <summary>
        /// One decoded field of a hybrid bulk packet: its text, integer and double forms.
        /// </summary>
        public class PacketValue
        {
            public bool isNull;
            public string stringValue;
            public int intValue;
            public double doubleValue;
            public int rawValue;
        }

        /// <summary>
        /// Explicit values fix each member to its number.
        /// </summary>
        public enum FuelTankConfiguration
        {
            None = 0,
            Shared = 1,
            Individual1 = 2,
            Individual2 = 3
        }

        /// <summary>
        /// Members number from 0 in declaration order, so Gen2Test is 13, and inserting a member
        /// shifts every later value.
        /// </summary>
        public enum HybridStartReason
        {
            None,
            Commissioning,
            ScheduledA,
            ScheduledB,
            LowVoltage,
            LowCapacity,
            Extended,
            OneHourTest,
            GridFloat,
            SolarOptimisticLEGACY,
            SolarPessimisticLEGACY,
            ExtraLowVoltage,
            Gen1Test,
            Gen2Test
        }

        /// <summary>
        /// Numbered the same way, so VoltageStopELV is 14.
        /// </summary>
        public enum HybridFinishReason
        {
            None,
            GenFail,
            LowCurrent,
            CapacityFull,
            Duration,
            UserAbort,
            GridFail,
            Curfew,
            LowRectifierCurrent,
            FloatCurrent,
            SolarOptimisationInhibit,
            LowCurrentELV,
            CapacityFullELV,
            VoltageStop,
            VoltageStopELV
        }

        /// <summary>
        /// Float is 0, the default value of this enum.
        /// </summary>
        public enum BatteryChargeState
        {
            Float,
            BatteryDischarge,
            BatteryTest,
            FastCharge,
            ManualEqualise,
            PeriodicEqualise
        }

        public delegate void DelegateHybridScanCycleDone(string hybridBulkPacketString1, string hybridBulkPacketString2, string hybridBulkPacketString3, string batteryDescription, string batteryAH);
        public delegate void DelegateHybridScanCycleError(System.Exception e);
        public delegate void DelegateHybridScanThreadEnd();
    }
}
