/*
 * Value types and enumerations for a bootloader session and a hybrid cycle log. BootloaderData
 * holds session state, error code, counters and component version numbers. BootloaderRequestData
 * pairs a request opcode with login details. The enums supply the numeric codes those structs
 * carry. The flag enums use one bit per member, so members can be combined with bitwise OR and
 * tested with AND. In several enums the zero value is a named member, so a default-initialized
 * struct already reads as a concrete state.
 */
using System;

namespace AlteLio.CustomControls
{
    /// <summary>
    /// Because this is a struct, copying it copies each field, but challengeSalt is an array
    /// reference, so both copies share the same bytes.
    /// </summary>
    struct BootloaderData
    {
        /// <summary>
        /// In a default BootloaderData this is false.
        /// </summary>
        public bool dataOK;
        /// <summary>
        /// In a default BootloaderData this is Error (value 0), and errorCode below is Success
        /// (value 0).
        /// </summary>
        public AlteLio.CustomControls.BootloaderState bootloaderState;
        public BootloaderErrorCode errorCode;
        public int timeout;
        public int retries;
        public int progress;
        public int address;
        public byte[] challengeSalt;
        public int versionBootloader;
        public int versionMainMicro;
        public int versionNetworkCard;
        public int versionDisplay;
        public int versionADC;
    }

    /// <summary>
    /// Each member is a single bit (1, 2, 4), so combined sources form distinct sums, for example
    /// Grid plus Generator2 gives 5.
    /// </summary>
    public enum HybridPowerSourceFlags
    {
        Grid      = 1,
        Generator1      = 2,
        Generator2      = 4,
    }

    /// <summary>
    /// Members use bits 0 to 6, so a cycle with Bulk, Absorption and Complete set has the value 7.
    /// </summary>
    [Flags]
    public enum HybridCycleByCycleFlags
    {
        Bulk = 1 << 0,
        Absorption = 1 << 1,
        Complete = 1 << 2,
        GridUsed = 1 << 3,
        Aborted = 1 << 4,
        LostFastCharge = 1 << 5,
        Finialised = 1 << 6,
    }
    /// <summary>
    /// Default values are false for empty, zero for every float and TimeSpan, and zero for both
    /// flag fields, so no flags are set.
    /// </summary>
    public struct HybridCycleByCycleLog
    {
        public int version;
        public bool empty;
        public float volts_sod, volts_sog, volts_eog;
        public float temp_sod, temp_sog, temp_eog;
        public float SoC_sod, SoC_sog, SoC_eog, SoC_lowest;
        public float AH_charge, AH_discharge;
        public float ratio_charge_discharge_AH;
        public float AH_generator, AH_solar, AH_wind, AH_grid, AH_load;
        public float kWh_battery, kWh_generator, kWh_solar, kWh_wind, kWh_grid, kWh_load;
        public TimeSpan discharge_duration, charge_duration;
        public float ratio_charge_discharge_duration;
        public float battery_cycles_remaining;
        public float temp_max, temp_min, temp_avg;
        public float peak_gen_power, avg_mpp, avg_gen_power;
        public TimeSpan gen_eff_time, gen_run_time;
        public float ratio_gen_eff_time;
        public float fuel_consumed_total;
        public float absorption_AH, bulk_AH;
        public TimeSpan absorption_duration, bulk_duration;
        public float fuel_consumed_bulk, fuel_consumed_aborption;
        public HybridMain.HybridStartReason start_reason;
        public HybridMain.HybridFinishReason stop_reason;
        public HybridCycleByCycleFlags flags;
        public HybridPowerSourceFlags power_sources;
    }

    /// <summary>
    /// Each member is a distinct power of two, so several UI parts can be active at once and each
    /// is tested separately by masking.
    /// </summary>
    [Flags]
    enum UIComponents
    {
        Connected = 1,
        LoginPrompt = 2,
        FilePrompt = 8,
        VersionPoll = 16,
        BackupCalibration = 32,
        FileEEPROMErase = 64,
        FileUploading = 128,
        Upgrading = 256,
        UpgradeComplete = 512,
        LoginLockout = 1024,
        LoggingOut = 2048,
        RetrievingVersions = 4096,

        ErrorState = 8192,

        /// <summary>
        /// This member sits on bit 15, above every other member.
        /// </summary>
        CONTEXT_REQUIRED = 32768,
    }

    enum BootloaderErrorCode
    {
        Success = 0,
        SessionLock = 1,
        SessionTimeout = 2,
        ChallengeResponseIncorrect = 3,
        FileTransferFailed = 4,
        FileChecksumFailed = 5,
        FileSecurityFailed = 6,
        FilenameIncorrect = 7,
        UpgradeFailed = 8,
        SessionWrong = 9,
        IllegalRequest = 10,
        Rebooted = 11,
    }

    struct BootloaderRequestData
    {
        public BootloaderRequestOpcode opcode;
        public string username;
        public byte[] challengeResponse;
    }

    /// <summary>
    /// Members from Error to RetrievingVersions take the implicit values 0 to 11.
    /// </summary>
    enum BootloaderState
    {
        Error,
        WaitChallengeRequest,
        WaitChallengeResponse,
        FilePreparation,
        WaitFileUpload,
        FileUploading,
        FileUpgrading,
        FileUpgradingCompleted,
        SessionLockout,
        LoggedInIdle,
        SessionLoggingOut,
        RetrievingVersions,

        /// <summary>
        /// 65535 lies well outside the sequential range 0 to 11.
        /// </summary>
        INVALID = 0xFFFF,
    }

    /// <summary>
    /// Implicit numbering after Poll gives RequestChallenge 1 and continues up to AckReboot 7.
    /// </summary>
    enum BootloaderRequestOpcode
    {
        Poll = 0,
        RequestChallenge,
        SubmitLogin,
        AckUpgrade,
        Logout,
        PreUpload,
        PollVersions,
        AckReboot,

        /// <summary>
        /// 1000 is far above the sequential opcodes 0 to 7.
        /// </summary>
        NONE = 1000,
    }

    /// <summary>
    /// Idle is 0, so a default FileUploadStatus reads as Idle.
    /// </summary>
    enum FileUploadStatus
    {
        Idle,
        Working,
        Success,
        Failure,
        SystemError
    }
}
