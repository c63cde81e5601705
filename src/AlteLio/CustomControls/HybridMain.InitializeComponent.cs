using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteLio.Properties;

namespace AlteLio.CustomControls
{
    public partial class HybridMain : UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpGen1 = new System.Windows.Forms.GroupBox();
            this.txtGen1LastStartDuration = new System.Windows.Forms.TextBox();
            this.txtGen1LastStart = new System.Windows.Forms.TextBox();
            this.lblGen1LastStartDurationUnit = new System.Windows.Forms.Label();
            this.lblGen1LastStart = new System.Windows.Forms.Label();
            this.lblGen1LastStartDuration = new System.Windows.Forms.Label();
            this.pnlGen1ManualStop = new System.Windows.Forms.Panel();
            this.lblGen1StopMins = new System.Windows.Forms.Label();
            this.btnGen1ForceStop = new System.Windows.Forms.Button();
            this.txtGen1StopTime = new System.Windows.Forms.TextBox();
            this.pnlGen1ManualStart = new System.Windows.Forms.Panel();
            this.lblGen1StartMins = new System.Windows.Forms.Label();
            this.txtGen1StartTime = new System.Windows.Forms.TextBox();
            this.btnGen1ForceStart = new System.Windows.Forms.Button();
            this.vfgGen1FuelGauge = new AlteLio.CustomControls.VerticalFuelGauge();
            this.lblGen1NotInstalled = new System.Windows.Forms.Label();
            this.lblGen1StartLevel = new System.Windows.Forms.Label();
            this.lblGen1StartPulse = new System.Windows.Forms.Label();
            this.picGen1Icon = new System.Windows.Forms.PictureBox();
            this.pnlGen1Seg1 = new System.Windows.Forms.Panel();
            this.btnGen1HoursWrite = new System.Windows.Forms.Button();
            this.lblGen1kWhYesterday = new System.Windows.Forms.Label();
            this.txtGen1kWhYesterday = new System.Windows.Forms.TextBox();
            this.lblGen1kWhToday = new System.Windows.Forms.Label();
            this.lblGen1StartAttemptsRemaining = new System.Windows.Forms.Label();
            this.txtGen1kWhToday = new System.Windows.Forms.TextBox();
            this.txtGen1Hours = new System.Windows.Forms.TextBox();
            this.lblGen1Hours = new System.Windows.Forms.Label();
            this.txtGen1StartAttemptsRemaining = new System.Windows.Forms.TextBox();
            this.lblGen1FailedToStop = new System.Windows.Forms.Label();
            this.lblGen1LowBatteryVolts = new System.Windows.Forms.Label();
            this.lblGen1HighTemperature = new System.Windows.Forms.Label();
            this.lblGen1LowOilPressure = new System.Windows.Forms.Label();
            this.lblGen1UrgentLowPower = new System.Windows.Forms.Label();
            this.lblGen1LowPower = new System.Windows.Forms.Label();
            this.lblGen1PhaseFail = new System.Windows.Forms.Label();
            this.lblGen1Fail = new System.Windows.Forms.Label();
            this.lblGen1Alarms = new System.Windows.Forms.Label();
            this.lblGen1FixedPower = new System.Windows.Forms.Label();
            this.lblGen1Optimised = new System.Windows.Forms.Label();
            this.lblGen1Stopped = new System.Windows.Forms.Label();
            this.lblGen1Lockout = new System.Windows.Forms.Label();
            this.lblGen1Running = new System.Windows.Forms.Label();
            this.lblGen1Retry = new System.Windows.Forms.Label();
            this.lblGen1DutyGen = new System.Windows.Forms.Label();
            this.grpGen2 = new System.Windows.Forms.GroupBox();
            this.txtGen2LastStartDuration = new System.Windows.Forms.TextBox();
            this.txtGen2LastStart = new System.Windows.Forms.TextBox();
            this.lblGen2LastStartDurationUnit = new System.Windows.Forms.Label();
            this.pnlGen2ManualStart = new System.Windows.Forms.Panel();
            this.btnGen2ForceStart = new System.Windows.Forms.Button();
            this.txtGen2StartTime = new System.Windows.Forms.TextBox();
            this.lblGen2StartMins = new System.Windows.Forms.Label();
            this.lblGen2LastStart = new System.Windows.Forms.Label();
            this.pnlGen2ManualStop = new System.Windows.Forms.Panel();
            this.btnGen2ForceStop = new System.Windows.Forms.Button();
            this.lblGen2StopMins = new System.Windows.Forms.Label();
            this.txtGen2StopTime = new System.Windows.Forms.TextBox();
            this.lblGen2LastStartDuration = new System.Windows.Forms.Label();
            this.vfgGen2FuelGauge = new AlteLio.CustomControls.VerticalFuelGauge();
            this.lblGen2NotInstalled = new System.Windows.Forms.Label();
            this.lblGen2StartLevel = new System.Windows.Forms.Label();
            this.lblGen2StartPulse = new System.Windows.Forms.Label();
            this.picGen2Icon = new System.Windows.Forms.PictureBox();
            this.pnlGen2Seg1 = new System.Windows.Forms.Panel();
            this.btnGen2HoursWrite = new System.Windows.Forms.Button();
            this.lblGen2kWhYesterday = new System.Windows.Forms.Label();
            this.txtGen2kWhYesterday = new System.Windows.Forms.TextBox();
            this.lblGen2kWhToday = new System.Windows.Forms.Label();
            this.txtGen2Hours = new System.Windows.Forms.TextBox();
            this.txtGen2kWhToday = new System.Windows.Forms.TextBox();
            this.lblGen2Hours = new System.Windows.Forms.Label();
            this.txtGen2StartAttemptsRemaining = new System.Windows.Forms.TextBox();
            this.lblGen2StartAttemptsRemaining = new System.Windows.Forms.Label();
            this.lblGen2FailedToStop = new System.Windows.Forms.Label();
            this.lblGen2LowBatteryVolts = new System.Windows.Forms.Label();
            this.lblGen2HighTemperature = new System.Windows.Forms.Label();
            this.lblGen2LowOilPressure = new System.Windows.Forms.Label();
            this.lblGen2UrgentLowPower = new System.Windows.Forms.Label();
            this.lblGen2LowPower = new System.Windows.Forms.Label();
            this.lblGen2PhaseFail = new System.Windows.Forms.Label();
            this.lblGen2Fail = new System.Windows.Forms.Label();
            this.lblGen2Alarms = new System.Windows.Forms.Label();
            this.lblGen2FixedPower = new System.Windows.Forms.Label();
            this.lblGen2Optimised = new System.Windows.Forms.Label();
            this.lblGen2Stopped = new System.Windows.Forms.Label();
            this.lblGen2Lockout = new System.Windows.Forms.Label();
            this.lblGen2Running = new System.Windows.Forms.Label();
            this.lblGen2Retry = new System.Windows.Forms.Label();
            this.lblGen2DutyGen = new System.Windows.Forms.Label();
            this.grpGrid = new System.Windows.Forms.GroupBox();
            this.txtGridLastStartDuration = new System.Windows.Forms.TextBox();
            this.txtGridLastStart = new System.Windows.Forms.TextBox();
            this.lblGridLastStartDurationUnit = new System.Windows.Forms.Label();
            this.pnlGridManualStart = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGridStartTime = new System.Windows.Forms.TextBox();
            this.btnGridForceStart = new System.Windows.Forms.Button();
            this.lblGridLastStart = new System.Windows.Forms.Label();
            this.pnlGridManualStop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGridForceStop = new System.Windows.Forms.Button();
            this.txtGridStopTime = new System.Windows.Forms.TextBox();
            this.lblGridLastStartDuration = new System.Windows.Forms.Label();
            this.lblGridNotInstalled = new System.Windows.Forms.Label();
            this.picGridIcon = new System.Windows.Forms.PictureBox();
            this.pnlGridSeg1 = new System.Windows.Forms.Panel();
            this.btnGridHoursWrite = new System.Windows.Forms.Button();
            this.lblGridkWhYesterday = new System.Windows.Forms.Label();
            this.txtGridkWhYesterday = new System.Windows.Forms.TextBox();
            this.lblGridkWhToday = new System.Windows.Forms.Label();
            this.txtGridkWhToday = new System.Windows.Forms.TextBox();
            this.lblGridLostConditioned = new System.Windows.Forms.Label();
            this.lblGridLostImmediate = new System.Windows.Forms.Label();
            this.txtGridHours = new System.Windows.Forms.TextBox();
            this.lblGridHours = new System.Windows.Forms.Label();
            this.lblGridActive = new System.Windows.Forms.Label();
            this.pnlGen2Seg3 = new System.Windows.Forms.Panel();
            this.lblFastCharge = new System.Windows.Forms.Label();
            this.lblGenACMFail = new System.Windows.Forms.Label();
            this.lblAllRectifiersFail = new System.Windows.Forms.Label();
            this.lblAllGenFailLockout = new System.Windows.Forms.Label();
            this.lblResumeCycle = new System.Windows.Forms.Label();
            this.lbl1HourCharge = new System.Windows.Forms.Label();
            this.lblManualGensetOverride = new System.Windows.Forms.Label();
            this.lblGenStartupTrial = new System.Windows.Forms.Label();
            this.lblRunningFixedPower = new System.Windows.Forms.Label();
            this.lblGenStopped = new System.Windows.Forms.Label();
            this.lblMPPRapidRepeat = new System.Windows.Forms.Label();
            this.lblCommissioningCharge = new System.Windows.Forms.Label();
            this.lblStallPower = new System.Windows.Forms.Label();
            this.lblAbort = new System.Windows.Forms.Label();
            this.lblPreviousMPPFail = new System.Windows.Forms.Label();
            this.lblIgnoringGenDerating = new System.Windows.Forms.Label();
            this.lblBatMCBOpen = new System.Windows.Forms.Label();
            this.grpInternalFlags = new System.Windows.Forms.GroupBox();
            this.lblCurfew = new System.Windows.Forms.Label();
            this.lblAntistallGridOff = new System.Windows.Forms.Label();
            this.lblAntistallConfigOff = new System.Windows.Forms.Label();
            this.lblGridForced = new System.Windows.Forms.Label();
            this.lblGenForced = new System.Windows.Forms.Label();
            this.lblSolarInhibitingCycles = new System.Windows.Forms.Label();
            this.lblGenRunning = new System.Windows.Forms.Label();
            this.grpHybridState = new System.Windows.Forms.GroupBox();
            this.txtHybridStart = new System.Windows.Forms.TextBox();
            this.txtCycleLengthSoFar = new System.Windows.Forms.TextBox();
            this.lblCycleLengthSoFar = new System.Windows.Forms.Label();
            this.txtHybridNextGeneratorTest = new System.Windows.Forms.TextBox();
            this.lblHybridNextGeneratorTest = new System.Windows.Forms.Label();
            this.txtHybridNextExtendedCharge = new System.Windows.Forms.TextBox();
            this.lblHybridNextExtendedCharge = new System.Windows.Forms.Label();
            this.txtHybridFinish = new System.Windows.Forms.TextBox();
            this.lblHybridFinish = new System.Windows.Forms.Label();
            this.txtHybrid1HAttempts = new System.Windows.Forms.TextBox();
            this.lblHybrid1HAttempts = new System.Windows.Forms.Label();
            this.lblHybridStart = new System.Windows.Forms.Label();
            this.txtHybridState = new System.Windows.Forms.TextBox();
            this.lblHybridState = new System.Windows.Forms.Label();
            this.grpPowerLimit = new System.Windows.Forms.GroupBox();
            this.txtPowerLimitReason = new System.Windows.Forms.TextBox();
            this.lblPowerLimitKW = new System.Windows.Forms.Label();
            this.txtPowerLimit = new System.Windows.Forms.TextBox();
            this.lblPowerLimit = new System.Windows.Forms.Label();
            this.grpMPP = new System.Windows.Forms.GroupBox();
            this.txtRapidRepeats = new System.Windows.Forms.TextBox();
            this.lblRapidRepeats = new System.Windows.Forms.Label();
            this.lblLoadPeakKW = new System.Windows.Forms.Label();
            this.txtLoadPeak = new System.Windows.Forms.TextBox();
            this.lblLoadPeak = new System.Windows.Forms.Label();
            this.lblGeneratorPeakKW = new System.Windows.Forms.Label();
            this.txtGeneratorPeak = new System.Windows.Forms.TextBox();
            this.lblGeneratorPeak = new System.Windows.Forms.Label();
            this.txtNextMPP = new System.Windows.Forms.TextBox();
            this.lblNextMPP = new System.Windows.Forms.Label();
            this.grpACMonitor = new System.Windows.Forms.GroupBox();
            this.lblPhaseFreq = new System.Windows.Forms.Label();
            this.lblPhaseKW_Final = new System.Windows.Forms.Label();
            this.txtPhaseKW_Final = new System.Windows.Forms.TextBox();
            this.lblPhaseEff = new System.Windows.Forms.Label();
            this.txtPhaseEff = new System.Windows.Forms.TextBox();
            this.lblPhaseKW_DCEff = new System.Windows.Forms.Label();
            this.txtPhaseKW_DCEff = new System.Windows.Forms.TextBox();
            this.lblPhaseHz = new System.Windows.Forms.Label();
            this.txtPhaseHz = new System.Windows.Forms.TextBox();
            this.lblPhaseKW_ACM = new System.Windows.Forms.Label();
            this.txtPhaseKW_ACM = new System.Windows.Forms.TextBox();
            this.lblPhase3A = new System.Windows.Forms.Label();
            this.txtPhase3A = new System.Windows.Forms.TextBox();
            this.lblPhase3V = new System.Windows.Forms.Label();
            this.txtPhase3V = new System.Windows.Forms.TextBox();
            this.lblPhase3 = new System.Windows.Forms.Label();
            this.lblPhase2A = new System.Windows.Forms.Label();
            this.txtPhase2A = new System.Windows.Forms.TextBox();
            this.lblPhase2V = new System.Windows.Forms.Label();
            this.txtPhase2V = new System.Windows.Forms.TextBox();
            this.lblPhase2 = new System.Windows.Forms.Label();
            this.lblPhase1A = new System.Windows.Forms.Label();
            this.txtPhase1A = new System.Windows.Forms.TextBox();
            this.lblPhase1V = new System.Windows.Forms.Label();
            this.txtPhase1V = new System.Windows.Forms.TextBox();
            this.lblPhase1 = new System.Windows.Forms.Label();
            this.pnlGridSeg3 = new System.Windows.Forms.Panel();
            this.pnlGen1Seg2 = new System.Windows.Forms.Panel();
            this.pnlGen2Seg2 = new System.Windows.Forms.Panel();
            this.pnlGridSeg2 = new System.Windows.Forms.Panel();
            this.pnlGen1Seg3 = new System.Windows.Forms.Panel();
            this.pnlBusSeg1 = new System.Windows.Forms.Panel();
            this.pnlSolarSeg = new System.Windows.Forms.Panel();
            this.lblSolarKWHYesterday = new System.Windows.Forms.Label();
            this.txtSolarKWHYesterday = new System.Windows.Forms.TextBox();
            this.lblSolarKWHToday = new System.Windows.Forms.Label();
            this.txtSolarKWHToday = new System.Windows.Forms.TextBox();
            this.lblSolarKW = new System.Windows.Forms.Label();
            this.txtSolarKW = new System.Windows.Forms.TextBox();
            this.lblSolarAmps = new System.Windows.Forms.Label();
            this.txtSolarAmps = new System.Windows.Forms.TextBox();
            this.pnlWindSeg = new System.Windows.Forms.Panel();
            this.pnlBatSeg = new System.Windows.Forms.Panel();
            this.pnlBusSeg2 = new System.Windows.Forms.Panel();
            this.pnlBusSeg3 = new System.Windows.Forms.Panel();
            this.pnlBusSeg4 = new System.Windows.Forms.Panel();
            this.txtBusVoltage = new System.Windows.Forms.TextBox();
            this.lblBusVoltage = new System.Windows.Forms.Label();
            this.grpBusVoltage = new System.Windows.Forms.GroupBox();
            this.lblSolar = new System.Windows.Forms.Label();
            this.lblWind = new System.Windows.Forms.Label();
            this.lblWindKW = new System.Windows.Forms.Label();
            this.txtWindKW = new System.Windows.Forms.TextBox();
            this.lblWindAmps = new System.Windows.Forms.Label();
            this.txtWindAmps = new System.Windows.Forms.TextBox();
            this.lblWindKWHYesterday = new System.Windows.Forms.Label();
            this.txtWindKWHYesterday = new System.Windows.Forms.TextBox();
            this.lblWindKWHToday = new System.Windows.Forms.Label();
            this.txtWindKWHToday = new System.Windows.Forms.TextBox();
            this.lblBat = new System.Windows.Forms.Label();
            this.lblBatKW = new System.Windows.Forms.Label();
            this.txtBatKW = new System.Windows.Forms.TextBox();
            this.lblBatAmps = new System.Windows.Forms.Label();
            this.txtBatAmps = new System.Windows.Forms.TextBox();
            this.lblBatChargeKWHYesterday = new System.Windows.Forms.Label();
            this.txtBatChargeKWHYesterday = new System.Windows.Forms.TextBox();
            this.lblBatChargeKWHToday = new System.Windows.Forms.Label();
            this.txtBatChargeKWHToday = new System.Windows.Forms.TextBox();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblLoadKW = new System.Windows.Forms.Label();
            this.txtLoadKW = new System.Windows.Forms.TextBox();
            this.lblLoadAmps = new System.Windows.Forms.Label();
            this.txtLoadAmps = new System.Windows.Forms.TextBox();
            this.lblBatAHLastCycle = new System.Windows.Forms.Label();
            this.txtBatAHLastCycle = new System.Windows.Forms.TextBox();
            this.lblBatChargeStatus = new System.Windows.Forms.Label();
            this.grpBatDetails = new System.Windows.Forms.GroupBox();
            this.lblC10RateAH = new System.Windows.Forms.Label();
            this.txtC10Rate = new System.Windows.Forms.TextBox();
            this.lblC10Rate = new System.Windows.Forms.Label();
            this.lblBatDetails = new System.Windows.Forms.Label();
            this.btnBatCapacityRemainingWrite = new System.Windows.Forms.Button();
            this.lblRectifiers = new System.Windows.Forms.Label();
            this.lblRectKW = new System.Windows.Forms.Label();
            this.txtRectKW = new System.Windows.Forms.TextBox();
            this.lblRectAmps = new System.Windows.Forms.Label();
            this.txtRectAmps = new System.Windows.Forms.TextBox();
            this.txtBatDishargeKWHYesterday = new System.Windows.Forms.TextBox();
            this.lblBatDischargeKWHYesterday = new System.Windows.Forms.Label();
            this.txtBatDischargeKWHToday = new System.Windows.Forms.TextBox();
            this.lblBatDischargeKWHToday = new System.Windows.Forms.Label();
            this.txtBatCapacityRemaining = new System.Windows.Forms.TextBox();
            this.lblBatCapacityRemaining = new System.Windows.Forms.Label();
            this.grpButtons = new System.Windows.Forms.GroupBox();
            this.btnManualEqualise = new System.Windows.Forms.Button();
            this.btnAbortCycle = new System.Windows.Forms.Button();
            this.btnForceMPP = new System.Windows.Forms.Button();
            this.btnStartScan = new System.Windows.Forms.Button();
            this.btnShowIO = new System.Windows.Forms.Button();
            this.lblManualMins = new System.Windows.Forms.Label();
            this.pnlManual = new System.Windows.Forms.Panel();
            this.txtManualMins = new System.Windows.Forms.TextBox();
            this.btnManualModeToggle = new System.Windows.Forms.Button();
            this.pnlPollingBlock = new System.Windows.Forms.Panel();
            this.lblLoadKWHYesterday = new System.Windows.Forms.Label();
            this.txtLoadKWHYesterday = new System.Windows.Forms.TextBox();
            this.lblLoadKWHToday = new System.Windows.Forms.Label();
            this.txtLoadKWHToday = new System.Windows.Forms.TextBox();
            this.tmrUI = new System.Windows.Forms.Timer(this.components);
            this.pnlBusBatLoad = new System.Windows.Forms.Panel();
            this.grpManualControl = new System.Windows.Forms.GroupBox();
            this.lblManualModeStatusText = new System.Windows.Forms.Label();
            this.grpSolarOpt = new System.Windows.Forms.GroupBox();
            this.lblTimeOfDay_Time = new System.Windows.Forms.Label();
            this.lblTimeOfDay_Date = new System.Windows.Forms.Label();
            this.txtSolarOptInhibitStop = new System.Windows.Forms.TextBox();
            this.lblSolarOptProjSunset = new System.Windows.Forms.Label();
            this.txtSolarOptInhibitStart = new System.Windows.Forms.TextBox();
            this.lblSolarOptProjSunrise = new System.Windows.Forms.Label();
            this.txtSolarOptStatus = new System.Windows.Forms.TextBox();
            this.lblSolarOptStatus = new System.Windows.Forms.Label();
            this.lblRectLowestPower = new System.Windows.Forms.Label();
            this.picBatAmpsNeg = new System.Windows.Forms.PictureBox();
            this.picBatAmpsPos = new System.Windows.Forms.PictureBox();
            this.picLoadIcon = new System.Windows.Forms.PictureBox();
            this.picRectifiersIcon = new System.Windows.Forms.PictureBox();
            this.picBatIcon = new System.Windows.Forms.PictureBox();
            this.picWindIcon = new System.Windows.Forms.PictureBox();
            this.picSolarIcon = new System.Windows.Forms.PictureBox();
            this.vfgBatteryCapacity = new AlteLio.CustomControls.VerticalFuelGauge();
            this.grpGen1.SuspendLayout();
            this.pnlGen1ManualStop.SuspendLayout();
            this.pnlGen1ManualStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGen1Icon)).BeginInit();
            this.grpGen2.SuspendLayout();
            this.pnlGen2ManualStart.SuspendLayout();
            this.pnlGen2ManualStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGen2Icon)).BeginInit();
            this.grpGrid.SuspendLayout();
            this.pnlGridManualStart.SuspendLayout();
            this.pnlGridManualStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGridIcon)).BeginInit();
            this.grpInternalFlags.SuspendLayout();
            this.grpHybridState.SuspendLayout();
            this.grpPowerLimit.SuspendLayout();
            this.grpMPP.SuspendLayout();
            this.grpACMonitor.SuspendLayout();
            this.grpBusVoltage.SuspendLayout();
            this.grpBatDetails.SuspendLayout();
            this.grpButtons.SuspendLayout();
            this.pnlManual.SuspendLayout();
            this.grpManualControl.SuspendLayout();
            this.grpSolarOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBatAmpsNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBatAmpsPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRectifiersIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBatIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWindIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSolarIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGen1
            // 
            this.grpGen1.Controls.Add(this.txtGen1LastStartDuration);
            this.grpGen1.Controls.Add(this.txtGen1LastStart);
            this.grpGen1.Controls.Add(this.lblGen1LastStartDurationUnit);
            this.grpGen1.Controls.Add(this.lblGen1LastStart);
            this.grpGen1.Controls.Add(this.lblGen1LastStartDuration);
            this.grpGen1.Controls.Add(this.pnlGen1ManualStop);
            this.grpGen1.Controls.Add(this.pnlGen1ManualStart);
            this.grpGen1.Controls.Add(this.vfgGen1FuelGauge);
            this.grpGen1.Controls.Add(this.lblGen1NotInstalled);
            this.grpGen1.Controls.Add(this.lblGen1StartLevel);
            this.grpGen1.Controls.Add(this.lblGen1StartPulse);
            this.grpGen1.Controls.Add(this.picGen1Icon);
            this.grpGen1.Controls.Add(this.pnlGen1Seg1);
            this.grpGen1.Controls.Add(this.btnGen1HoursWrite);
            this.grpGen1.Controls.Add(this.lblGen1kWhYesterday);
            this.grpGen1.Controls.Add(this.txtGen1kWhYesterday);
            this.grpGen1.Controls.Add(this.lblGen1kWhToday);
            this.grpGen1.Controls.Add(this.lblGen1StartAttemptsRemaining);
            this.grpGen1.Controls.Add(this.txtGen1kWhToday);
            this.grpGen1.Controls.Add(this.txtGen1Hours);
            this.grpGen1.Controls.Add(this.lblGen1Hours);
            this.grpGen1.Controls.Add(this.txtGen1StartAttemptsRemaining);
            this.grpGen1.Controls.Add(this.lblGen1FailedToStop);
            this.grpGen1.Controls.Add(this.lblGen1LowBatteryVolts);
            this.grpGen1.Controls.Add(this.lblGen1HighTemperature);
            this.grpGen1.Controls.Add(this.lblGen1LowOilPressure);
            this.grpGen1.Controls.Add(this.lblGen1UrgentLowPower);
            this.grpGen1.Controls.Add(this.lblGen1LowPower);
            this.grpGen1.Controls.Add(this.lblGen1PhaseFail);
            this.grpGen1.Controls.Add(this.lblGen1Fail);
            this.grpGen1.Controls.Add(this.lblGen1Alarms);
            this.grpGen1.Controls.Add(this.lblGen1FixedPower);
            this.grpGen1.Controls.Add(this.lblGen1Optimised);
            this.grpGen1.Controls.Add(this.lblGen1Stopped);
            this.grpGen1.Controls.Add(this.lblGen1Lockout);
            this.grpGen1.Controls.Add(this.lblGen1Running);
            this.grpGen1.Controls.Add(this.lblGen1Retry);
            this.grpGen1.Controls.Add(this.lblGen1DutyGen);
            this.grpGen1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGen1.Location = new System.Drawing.Point(3, 20);
            this.grpGen1.Name = "grpGen1";
            this.grpGen1.Size = new System.Drawing.Size(245, 310);
            this.grpGen1.TabIndex = 0;
            this.grpGen1.TabStop = false;
            this.grpGen1.Text = "Generator 1";
            // 
            // txtGen1LastStartDuration
            // 
            this.txtGen1LastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1LastStartDuration.Location = new System.Drawing.Point(192, 221);
            this.txtGen1LastStartDuration.Name = "txtGen1LastStartDuration";
            this.txtGen1LastStartDuration.ReadOnly = true;
            this.txtGen1LastStartDuration.Size = new System.Drawing.Size(30, 20);
            this.txtGen1LastStartDuration.TabIndex = 46;
            this.txtGen1LastStartDuration.Text = "8";
            this.txtGen1LastStartDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGen1LastStart
            // 
            this.txtGen1LastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1LastStart.Location = new System.Drawing.Point(82, 221);
            this.txtGen1LastStart.Name = "txtGen1LastStart";
            this.txtGen1LastStart.ReadOnly = true;
            this.txtGen1LastStart.Size = new System.Drawing.Size(117 - 32, 20);
            this.txtGen1LastStart.TabIndex = 44;
            this.txtGen1LastStart.Text = "23:59:59 28 Dec";
            // 
            // lblGen1LastStartDurationUnit
            // 
            this.lblGen1LastStartDurationUnit.AutoSize = true;
            this.lblGen1LastStartDurationUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LastStartDurationUnit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1LastStartDurationUnit.Location = new System.Drawing.Point(221, 224);
            this.lblGen1LastStartDurationUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblGen1LastStartDurationUnit.Name = "lblGen1LastStartDurationUnit";
            this.lblGen1LastStartDurationUnit.Size = new System.Drawing.Size(23, 13);
            this.lblGen1LastStartDurationUnit.TabIndex = 83;
            this.lblGen1LastStartDurationUnit.Text = "min";
            // 
            // lblGen1LastStart
            // 
            this.lblGen1LastStart.AutoSize = true;
            this.lblGen1LastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LastStart.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1LastStart.Location = new System.Drawing.Point(58, 218);
            this.lblGen1LastStart.Name = "lblGen1LastStart";
            this.lblGen1LastStart.Size = new System.Drawing.Size(25, 24);
            this.lblGen1LastStart.TabIndex = 45;
            this.lblGen1LastStart.Text = "Last\r\nStart\r\n";
            // 
            // lblGen1LastStartDuration
            // 
            this.lblGen1LastStartDuration.AutoSize = true;
            this.lblGen1LastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LastStartDuration.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1LastStartDuration.Location = new System.Drawing.Point(170, 218);
            this.lblGen1LastStartDuration.Name = "lblGen1LastStartDuration";
            this.lblGen1LastStartDuration.Size = new System.Drawing.Size(23, 24);
            this.lblGen1LastStartDuration.TabIndex = 47;
            this.lblGen1LastStartDuration.Text = "Last\r\nDur";
            // 
            // pnlGen1ManualStop
            // 
            this.pnlGen1ManualStop.BackColor = System.Drawing.Color.Green;
            this.pnlGen1ManualStop.Controls.Add(this.lblGen1StopMins);
            this.pnlGen1ManualStop.Controls.Add(this.btnGen1ForceStop);
            this.pnlGen1ManualStop.Controls.Add(this.txtGen1StopTime);
            this.pnlGen1ManualStop.Location = new System.Drawing.Point(76, 193);
            this.pnlGen1ManualStop.Name = "pnlGen1ManualStop";
            this.pnlGen1ManualStop.Size = new System.Drawing.Size(166, 25);
            this.pnlGen1ManualStop.TabIndex = 43;
            this.pnlGen1ManualStop.Visible = false;
            // 
            // lblGen1StopMins
            // 
            this.lblGen1StopMins.AutoSize = true;
            this.lblGen1StopMins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1StopMins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1StopMins.Location = new System.Drawing.Point(127, 6);
            this.lblGen1StopMins.Name = "lblGen1StopMins";
            this.lblGen1StopMins.Size = new System.Drawing.Size(28, 13);
            this.lblGen1StopMins.TabIndex = 28;
            this.lblGen1StopMins.Text = "mins";
            // 
            // btnGen1ForceStop
            // 
            this.btnGen1ForceStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGen1ForceStop.Location = new System.Drawing.Point(2, 1);
            this.btnGen1ForceStop.Name = "btnGen1ForceStop";
            this.btnGen1ForceStop.Size = new System.Drawing.Size(75, 23);
            this.btnGen1ForceStop.TabIndex = 22;
            this.btnGen1ForceStop.Text = "Force Stop";
            this.btnGen1ForceStop.UseVisualStyleBackColor = true;
            // 
            // txtGen1StopTime
            // 
            this.txtGen1StopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1StopTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            this.txtGen1StopTime.Name = "txtGen1StopTime";
            this.txtGen1StopTime.Size = new System.Drawing.Size(46, 20);
            this.txtGen1StopTime.TabIndex = 24;
            // 
            // pnlGen1ManualStart
            // 
            this.pnlGen1ManualStart.BackColor = System.Drawing.Color.Green;
            this.pnlGen1ManualStart.Controls.Add(this.lblGen1StartMins);
            this.pnlGen1ManualStart.Controls.Add(this.txtGen1StartTime);
            this.pnlGen1ManualStart.Controls.Add(this.btnGen1ForceStart);
            this.pnlGen1ManualStart.Location = new System.Drawing.Point(76, 166);
            this.pnlGen1ManualStart.Name = "pnlGen1ManualStart";
            this.pnlGen1ManualStart.Size = new System.Drawing.Size(166, 25);
            this.pnlGen1ManualStart.TabIndex = 42;
            this.pnlGen1ManualStart.Visible = false;
            // 
            // lblGen1StartMins
            // 
            this.lblGen1StartMins.AutoSize = true;
            this.lblGen1StartMins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1StartMins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1StartMins.Location = new System.Drawing.Point(127, 6);
            this.lblGen1StartMins.Name = "lblGen1StartMins";
            this.lblGen1StartMins.Size = new System.Drawing.Size(28, 13);
            this.lblGen1StartMins.TabIndex = 27;
            this.lblGen1StartMins.Text = "mins";
            // 
            // txtGen1StartTime
            // 
            this.txtGen1StartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1StartTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            this.txtGen1StartTime.Name = "txtGen1StartTime";
            this.txtGen1StartTime.Size = new System.Drawing.Size(46, 20);
            this.txtGen1StartTime.TabIndex = 23;
            // 
            // btnGen1ForceStart
            // 
            this.btnGen1ForceStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGen1ForceStart.Location = new System.Drawing.Point(2, 1);
            this.btnGen1ForceStart.Name = "btnGen1ForceStart";
            this.btnGen1ForceStart.Size = new System.Drawing.Size(75, 23);
            this.btnGen1ForceStart.TabIndex = 21;
            this.btnGen1ForceStart.Text = "Force Start";
            this.btnGen1ForceStart.UseVisualStyleBackColor = true;
            // 
            // vfgGen1FuelGauge
            // 
            this.vfgGen1FuelGauge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vfgGen1FuelGauge.Location = new System.Drawing.Point(3, 64);
            this.vfgGen1FuelGauge.MaximumSize = new System.Drawing.Size(72, 110);
            this.vfgGen1FuelGauge.MinimumSize = new System.Drawing.Size(72, 110);
            this.vfgGen1FuelGauge.Name = "vfgGen1FuelGauge";
            this.vfgGen1FuelGauge.Size = new System.Drawing.Size(72, 110);
            this.vfgGen1FuelGauge.TabIndex = 41;
            // 
            // lblGen1NotInstalled
            // 
            this.lblGen1NotInstalled.AutoSize = true;
            this.lblGen1NotInstalled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1NotInstalled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblGen1NotInstalled.Location = new System.Drawing.Point(64, 20);
            this.lblGen1NotInstalled.Name = "lblGen1NotInstalled";
            this.lblGen1NotInstalled.Size = new System.Drawing.Size(95, 16);
            this.lblGen1NotInstalled.TabIndex = 40;
            this.lblGen1NotInstalled.Text = "Not Installed";
            // 
            // lblGen1StartLevel
            // 
            this.lblGen1StartLevel.AutoSize = true;
            this.lblGen1StartLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1StartLevel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1StartLevel.Location = new System.Drawing.Point(82, 152);
            this.lblGen1StartLevel.Name = "lblGen1StartLevel";
            this.lblGen1StartLevel.Size = new System.Drawing.Size(58, 13);
            this.lblGen1StartLevel.TabIndex = 39;
            this.lblGen1StartLevel.Text = "Start Level";
            // 
            // lblGen1StartPulse
            // 
            this.lblGen1StartPulse.AutoSize = true;
            this.lblGen1StartPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1StartPulse.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1StartPulse.Location = new System.Drawing.Point(82, 138);
            this.lblGen1StartPulse.Name = "lblGen1StartPulse";
            this.lblGen1StartPulse.Size = new System.Drawing.Size(58, 13);
            this.lblGen1StartPulse.TabIndex = 38;
            this.lblGen1StartPulse.Text = "Start Pulse";
            // 
            // picGen1Icon
            // 
            this.picGen1Icon.Image = global::AlteLio.Properties.Resources.Generator;
            this.picGen1Icon.Location = new System.Drawing.Point(9, 182);
            this.picGen1Icon.Name = "picGen1Icon";
            this.picGen1Icon.Size = new System.Drawing.Size(pollingFade, pollingFade);
            this.picGen1Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picGen1Icon.TabIndex = 31;
            this.picGen1Icon.TabStop = false;
            // 
            // pnlGen1Seg1
            // 
            this.pnlGen1Seg1.BackColor = System.Drawing.Color.Gray;
            this.pnlGen1Seg1.Location = new System.Drawing.Point(32, 211);
            this.pnlGen1Seg1.Name = "pnlGen1Seg1";
            this.pnlGen1Seg1.Size = new System.Drawing.Size(4, 100);
            this.pnlGen1Seg1.TabIndex = 35;
            // 
            // btnGen1HoursWrite
            // 
            this.btnGen1HoursWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGen1HoursWrite.Location = new System.Drawing.Point(125, 33);
            this.btnGen1HoursWrite.Name = "btnGen1HoursWrite";
            this.btnGen1HoursWrite.Size = new System.Drawing.Size(19, 23);
            this.btnGen1HoursWrite.TabIndex = 36;
            this.btnGen1HoursWrite.Text = "W";
            this.btnGen1HoursWrite.UseVisualStyleBackColor = true;
            this.btnGen1HoursWrite.Visible = false;
            // 
            // lblGen1kWhYesterday
            // 
            this.lblGen1kWhYesterday.AutoSize = true;
            this.lblGen1kWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1kWhYesterday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1kWhYesterday.Location = new System.Drawing.Point(138, 291);
            this.lblGen1kWhYesterday.Name = "lblGen1kWhYesterday";
            this.lblGen1kWhYesterday.Size = new System.Drawing.Size(TOOLTIP_WIDTH, 13);
            this.lblGen1kWhYesterday.TabIndex = 35;
            this.lblGen1kWhYesterday.Text = "kWh Yesterday";
            // 
            // txtGen1kWhYesterday
            // 
            this.txtGen1kWhYesterday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1kWhYesterday.Location = new System.Drawing.Point(71, 287);
            this.txtGen1kWhYesterday.Name = "txtGen1kWhYesterday";
            this.txtGen1kWhYesterday.ReadOnly = true;
            this.txtGen1kWhYesterday.Size = new System.Drawing.Size(66, 20);
            this.txtGen1kWhYesterday.TabIndex = 34;
            this.txtGen1kWhYesterday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGen1kWhToday
            // 
            this.lblGen1kWhToday.AutoSize = true;
            this.lblGen1kWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1kWhToday.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1kWhToday.Location = new System.Drawing.Point(138, 270);
            this.lblGen1kWhToday.Name = "lblGen1kWhToday";
            this.lblGen1kWhToday.Size = new System.Drawing.Size(63, 13);
            this.lblGen1kWhToday.TabIndex = 33;
            this.lblGen1kWhToday.Text = "kWh Today";
            // 
            // lblGen1StartAttemptsRemaining
            // 
            this.lblGen1StartAttemptsRemaining.AutoSize = true;
            this.lblGen1StartAttemptsRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1StartAttemptsRemaining.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1StartAttemptsRemaining.Location = new System.Drawing.Point(101, 249);
            this.lblGen1StartAttemptsRemaining.Name = "lblGen1StartAttemptsRemaining";
            this.lblGen1StartAttemptsRemaining.Size = new System.Drawing.Size(131, 13);
            this.lblGen1StartAttemptsRemaining.TabIndex = 25;
            this.lblGen1StartAttemptsRemaining.Text = "Starts Attempts Remaining";
            // 
            // txtGen1kWhToday
            // 
            this.txtGen1kWhToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1kWhToday.Location = new System.Drawing.Point(71, 266);
            this.txtGen1kWhToday.Name = "txtGen1kWhToday";
            this.txtGen1kWhToday.ReadOnly = true;
            this.txtGen1kWhToday.Size = new System.Drawing.Size(66, 20);
            this.txtGen1kWhToday.TabIndex = 32;
            this.txtGen1kWhToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGen1Hours
            // 
            this.txtGen1Hours.BackColor = System.Drawing.SystemColors.Window;
            this.txtGen1Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1Hours.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGen1Hours.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 34);
            this.txtGen1Hours.Name = "txtGen1Hours";
            this.txtGen1Hours.Size = new System.Drawing.Size(45, 20);
            this.txtGen1Hours.TabIndex = 30;
            // 
            // lblGen1Hours
            // 
            this.lblGen1Hours.AutoSize = true;
            this.lblGen1Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Hours.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen1Hours.Location = new System.Drawing.Point(7, 38);
            this.lblGen1Hours.Name = "lblGen1Hours";
            this.lblGen1Hours.Size = new System.Drawing.Size(72, 13);
            this.lblGen1Hours.TabIndex = 29;
            this.lblGen1Hours.Text = "Genset Hours";
            // 
            // txtGen1StartAttemptsRemaining
            // 
            this.txtGen1StartAttemptsRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen1StartAttemptsRemaining.Location = new System.Drawing.Point(71, 245);
            this.txtGen1StartAttemptsRemaining.Name = "txtGen1StartAttemptsRemaining";
            this.txtGen1StartAttemptsRemaining.ReadOnly = true;
            this.txtGen1StartAttemptsRemaining.Size = new System.Drawing.Size(28, 20);
            this.txtGen1StartAttemptsRemaining.TabIndex = 26;
            this.txtGen1StartAttemptsRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGen1FailedToStop
            // 
            this.lblGen1FailedToStop.AutoSize = true;
            this.lblGen1FailedToStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1FailedToStop.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1FailedToStop.Location = new System.Drawing.Point(147, 132);
            this.lblGen1FailedToStop.Name = "lblGen1FailedToStop";
            this.lblGen1FailedToStop.Size = new System.Drawing.Size(72, 13);
            this.lblGen1FailedToStop.TabIndex = 19;
            this.lblGen1FailedToStop.Text = "Failed to Stop";
            // 
            // lblGen1LowBatteryVolts
            // 
            this.lblGen1LowBatteryVolts.AutoSize = true;
            this.lblGen1LowBatteryVolts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LowBatteryVolts.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1LowBatteryVolts.Location = new System.Drawing.Point(147, 117);
            this.lblGen1LowBatteryVolts.Name = "lblGen1LowBatteryVolts";
            this.lblGen1LowBatteryVolts.Size = new System.Drawing.Size(89, 13);
            this.lblGen1LowBatteryVolts.TabIndex = 18;
            this.lblGen1LowBatteryVolts.Text = "Low Battery Volts";
            // 
            // lblGen1HighTemperature
            // 
            this.lblGen1HighTemperature.AutoSize = true;
            this.lblGen1HighTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1HighTemperature.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1HighTemperature.Location = new System.Drawing.Point(147, 102);
            this.lblGen1HighTemperature.Name = "lblGen1HighTemperature";
            this.lblGen1HighTemperature.Size = new System.Drawing.Size(92, 13);
            this.lblGen1HighTemperature.TabIndex = 17;
            this.lblGen1HighTemperature.Text = "High Temperature";
            // 
            // lblGen1LowOilPressure
            // 
            this.lblGen1LowOilPressure.AutoSize = true;
            this.lblGen1LowOilPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LowOilPressure.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1LowOilPressure.Location = new System.Drawing.Point(147, 87);
            this.lblGen1LowOilPressure.Name = "lblGen1LowOilPressure";
            this.lblGen1LowOilPressure.Size = new System.Drawing.Size(86, 13);
            this.lblGen1LowOilPressure.TabIndex = 16;
            this.lblGen1LowOilPressure.Text = "Low Oil Pressure";
            // 
            // lblGen1UrgentLowPower
            // 
            this.lblGen1UrgentLowPower.AutoSize = true;
            this.lblGen1UrgentLowPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1UrgentLowPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1UrgentLowPower.Location = new System.Drawing.Point(147, 72);
            this.lblGen1UrgentLowPower.Name = "lblGen1UrgentLowPower";
            this.lblGen1UrgentLowPower.Size = new System.Drawing.Size(95, 13);
            this.lblGen1UrgentLowPower.TabIndex = 14;
            this.lblGen1UrgentLowPower.Text = "Urgent Low Power";
            // 
            // lblGen1LowPower
            // 
            this.lblGen1LowPower.AutoSize = true;
            this.lblGen1LowPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1LowPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1LowPower.Location = new System.Drawing.Point(147, 57);
            this.lblGen1LowPower.Name = "lblGen1LowPower";
            this.lblGen1LowPower.Size = new System.Drawing.Size(60, 13);
            this.lblGen1LowPower.TabIndex = 13;
            this.lblGen1LowPower.Text = "Low Power";
            // 
            // lblGen1PhaseFail
            // 
            this.lblGen1PhaseFail.AutoSize = true;
            this.lblGen1PhaseFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1PhaseFail.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1PhaseFail.Location = new System.Drawing.Point(147, 42);
            this.lblGen1PhaseFail.Name = "lblGen1PhaseFail";
            this.lblGen1PhaseFail.Size = new System.Drawing.Size(56, 13);
            this.lblGen1PhaseFail.TabIndex = 12;
            this.lblGen1PhaseFail.Text = "Phase Fail";
            // 
            // lblGen1Fail
            // 
            this.lblGen1Fail.AutoSize = true;
            this.lblGen1Fail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Fail.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Fail.Location = new System.Drawing.Point(147, 27);
            this.lblGen1Fail.Name = "lblGen1Fail";
            this.lblGen1Fail.Size = new System.Drawing.Size(23, 13);
            this.lblGen1Fail.TabIndex = 11;
            this.lblGen1Fail.Text = "Fail";
            // 
            // lblGen1Alarms
            // 
            this.lblGen1Alarms.AutoSize = true;
            this.lblGen1Alarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Alarms.Location = new System.Drawing.Point(147, 12);
            this.lblGen1Alarms.Name = "lblGen1Alarms";
            this.lblGen1Alarms.Size = new System.Drawing.Size(38, 13);
            this.lblGen1Alarms.TabIndex = 9;
            this.lblGen1Alarms.Text = "Alarms";
            // 
            // lblGen1FixedPower
            // 
            this.lblGen1FixedPower.AutoSize = true;
            this.lblGen1FixedPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1FixedPower.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1FixedPower.Location = new System.Drawing.Point(82, 124);
            this.lblGen1FixedPower.Name = "lblGen1FixedPower";
            this.lblGen1FixedPower.Size = new System.Drawing.Size(65, 13);
            this.lblGen1FixedPower.TabIndex = 8;
            this.lblGen1FixedPower.Text = "Fixed Power";
            // 
            // lblGen1Optimised
            // 
            this.lblGen1Optimised.AutoSize = true;
            this.lblGen1Optimised.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Optimised.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Optimised.Location = new System.Drawing.Point(82, 110);
            this.lblGen1Optimised.Name = "lblGen1Optimised";
            this.lblGen1Optimised.Size = new System.Drawing.Size(53, 13);
            this.lblGen1Optimised.TabIndex = 7;
            this.lblGen1Optimised.Text = "Optimised";
            // 
            // lblGen1Stopped
            // 
            this.lblGen1Stopped.AutoSize = true;
            this.lblGen1Stopped.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Stopped.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Stopped.Location = new System.Drawing.Point(82, 82);
            this.lblGen1Stopped.Name = "lblGen1Stopped";
            this.lblGen1Stopped.Size = new System.Drawing.Size(47, 13);
            this.lblGen1Stopped.TabIndex = 6;
            this.lblGen1Stopped.Text = "Stopped";
            // 
            // lblGen1Lockout
            // 
            this.lblGen1Lockout.AutoSize = true;
            this.lblGen1Lockout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Lockout.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Lockout.Location = new System.Drawing.Point(82, 96);
            this.lblGen1Lockout.Name = "lblGen1Lockout";
            this.lblGen1Lockout.Size = new System.Drawing.Size(46, 13);
            this.lblGen1Lockout.TabIndex = 5;
            this.lblGen1Lockout.Text = "Lockout";
            // 
            // lblGen1Running
            // 
            this.lblGen1Running.AutoSize = true;
            this.lblGen1Running.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Running.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Running.Location = new System.Drawing.Point(82, 68);
            this.lblGen1Running.Name = "lblGen1Running";
            this.lblGen1Running.Size = new System.Drawing.Size(47, 13);
            this.lblGen1Running.TabIndex = 4;
            this.lblGen1Running.Text = "Running";
            // 
            // lblGen1Retry
            // 
            this.lblGen1Retry.AutoSize = true;
            this.lblGen1Retry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1Retry.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1Retry.Location = new System.Drawing.Point(82, 54);
            this.lblGen1Retry.Name = "lblGen1Retry";
            this.lblGen1Retry.Size = new System.Drawing.Size(32, 13);
            this.lblGen1Retry.TabIndex = 3;
            this.lblGen1Retry.Text = "Retry";
            // 
            // lblGen1DutyGen
            // 
            this.lblGen1DutyGen.AutoSize = true;
            this.lblGen1DutyGen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen1DutyGen.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGen1DutyGen.Location = new System.Drawing.Point(7, 15);
            this.lblGen1DutyGen.Name = "lblGen1DutyGen";
            this.lblGen1DutyGen.Size = new System.Drawing.Size(79, 13);
            this.lblGen1DutyGen.TabIndex = 2;
            this.lblGen1DutyGen.Text = "Duty Generator";
            // 
            // grpGen2
            // 
            this.grpGen2.Controls.Add(this.txtGen2LastStartDuration);
            this.grpGen2.Controls.Add(this.txtGen2LastStart);
            this.grpGen2.Controls.Add(this.lblGen2LastStartDurationUnit);
            this.grpGen2.Controls.Add(this.pnlGen2ManualStart);
            this.grpGen2.Controls.Add(this.lblGen2LastStart);
            this.grpGen2.Controls.Add(this.pnlGen2ManualStop);
            this.grpGen2.Controls.Add(this.lblGen2LastStartDuration);
            this.grpGen2.Controls.Add(this.vfgGen2FuelGauge);
            this.grpGen2.Controls.Add(this.lblGen2NotInstalled);
            this.grpGen2.Controls.Add(this.lblGen2StartLevel);
            this.grpGen2.Controls.Add(this.lblGen2StartPulse);
            this.grpGen2.Controls.Add(this.picGen2Icon);
            this.grpGen2.Controls.Add(this.pnlGen2Seg1);
            this.grpGen2.Controls.Add(this.btnGen2HoursWrite);
            this.grpGen2.Controls.Add(this.lblGen2kWhYesterday);
            this.grpGen2.Controls.Add(this.txtGen2kWhYesterday);
            this.grpGen2.Controls.Add(this.lblGen2kWhToday);
            this.grpGen2.Controls.Add(this.txtGen2Hours);
            this.grpGen2.Controls.Add(this.txtGen2kWhToday);
            this.grpGen2.Controls.Add(this.lblGen2Hours);
            this.grpGen2.Controls.Add(this.txtGen2StartAttemptsRemaining);
            this.grpGen2.Controls.Add(this.lblGen2StartAttemptsRemaining);
            this.grpGen2.Controls.Add(this.lblGen2FailedToStop);
            this.grpGen2.Controls.Add(this.lblGen2LowBatteryVolts);
            this.grpGen2.Controls.Add(this.lblGen2HighTemperature);
            this.grpGen2.Controls.Add(this.lblGen2LowOilPressure);
            this.grpGen2.Controls.Add(this.lblGen2UrgentLowPower);
            this.grpGen2.Controls.Add(this.lblGen2LowPower);
            this.grpGen2.Controls.Add(this.lblGen2PhaseFail);
            this.grpGen2.Controls.Add(this.lblGen2Fail);
            this.grpGen2.Controls.Add(this.lblGen2Alarms);
            this.grpGen2.Controls.Add(this.lblGen2FixedPower);
            this.grpGen2.Controls.Add(this.lblGen2Optimised);
            this.grpGen2.Controls.Add(this.lblGen2Stopped);
            this.grpGen2.Controls.Add(this.lblGen2Lockout);
            this.grpGen2.Controls.Add(this.lblGen2Running);
            this.grpGen2.Controls.Add(this.lblGen2Retry);
            this.grpGen2.Controls.Add(this.lblGen2DutyGen);
            this.grpGen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGen2.Location = new System.Drawing.Point(254, 20);
            this.grpGen2.Name = "grpGen2";
            this.grpGen2.Size = new System.Drawing.Size(245, 310);
            this.grpGen2.TabIndex = 32;
            this.grpGen2.TabStop = false;
            this.grpGen2.Text = "Generator 2";
            // 
            // txtGen2LastStartDuration
            // 
            this.txtGen2LastStartDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen2LastStartDuration.Location = new System.Drawing.Point(192, 221);
            this.txtGen2LastStartDuration.Name = "txtGen2LastStartDuration";
            this.txtGen2LastStartDuration.ReadOnly = true;
            this.txtGen2LastStartDuration.Size = new System.Drawing.Size(30, 20);
            this.txtGen2LastStartDuration.TabIndex = 86;
            this.txtGen2LastStartDuration.Text = "8";
            this.txtGen2LastStartDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGen2LastStart
            // 
            this.txtGen2LastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen2LastStart.Location = new System.Drawing.Point(82, 221);
            this.txtGen2LastStart.Name = "txtGen2LastStart";
            this.txtGen2LastStart.ReadOnly = true;
            this.txtGen2LastStart.Size = new System.Drawing.Size(117 - 32, 20);
            this.txtGen2LastStart.TabIndex = 84;
            this.txtGen2LastStart.Text = "23:59:59 28 Dec";
            // 
            // lblGen2LastStartDurationUnit
            // 
            this.lblGen2LastStartDurationUnit.AutoSize = true;
            this.lblGen2LastStartDurationUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen2LastStartDurationUnit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen2LastStartDurationUnit.Location = new System.Drawing.Point(221, 224);
            this.lblGen2LastStartDurationUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lblGen2LastStartDurationUnit.Name = "lblGen2LastStartDurationUnit";
            this.lblGen2LastStartDurationUnit.Size = new System.Drawing.Size(23, 13);
            this.lblGen2LastStartDurationUnit.TabIndex = 88;
            this.lblGen2LastStartDurationUnit.Text = "min";
            // 
            // pnlGen2ManualStart
            // 
            this.pnlGen2ManualStart.BackColor = System.Drawing.Color.Green;
            this.pnlGen2ManualStart.Controls.Add(this.btnGen2ForceStart);
            this.pnlGen2ManualStart.Controls.Add(this.txtGen2StartTime);
            this.pnlGen2ManualStart.Controls.Add(this.lblGen2StartMins);
            this.pnlGen2ManualStart.Location = new System.Drawing.Point(74, 166);
            this.pnlGen2ManualStart.Name = "pnlGen2ManualStart";
            this.pnlGen2ManualStart.Size = new System.Drawing.Size(166, 25);
            this.pnlGen2ManualStart.TabIndex = 130;
            // 
            // btnGen2ForceStart
            // 
            this.btnGen2ForceStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGen2ForceStart.Location = new System.Drawing.Point(2, 1);
            this.btnGen2ForceStart.Name = "btnGen2ForceStart";
            this.btnGen2ForceStart.Size = new System.Drawing.Size(75, 23);
            this.btnGen2ForceStart.TabIndex = 21;
            this.btnGen2ForceStart.Text = "Force Start";
            this.btnGen2ForceStart.UseVisualStyleBackColor = true;
            // 
            // txtGen2StartTime
            // 
            this.txtGen2StartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGen2StartTime.Location = new System.Drawing.Point(TOOLTIP_WIDTH, 2);
            this.txtGen2StartTime.Name = "txtGen2StartTime";
            this.txtGen2StartTime.Size = new System.Drawing.Size(46, 20);
            this.txtGen2StartTime.TabIndex = 23;
            // 
            // lblGen2StartMins
            // 
            this.lblGen2StartMins.AutoSize = true;
            this.lblGen2StartMins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen2StartMins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen2StartMins.Location = new System.Drawing.Point(127, 6);
            this.lblGen2StartMins.Name = "lblGen2StartMins";
            this.lblGen2StartMins.Size = new System.Drawing.Size(28, 13);
            this.lblGen2StartMins.TabIndex = 27;
            this.lblGen2StartMins.Text = "mins";
            this.lblGen2StartMins.Visible = false;
            // 
            // lblGen2LastStart
            // 
            this.lblGen2LastStart.AutoSize = true;
            this.lblGen2LastStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGen2LastStart.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblGen2LastStart.Location = new System.Drawing.Point(58, 218);
            this.lblGen2LastStart.Name = "lblGen2LastStart";
            this.lblGen2LastStart.Size = new System.Drawing.Size(25, 24);
            this.lblGen2LastStart.TabIndex = 85;
            this.lblGen2LastStart.Text = "Last\r\nStart\r\n";
            // 
            // pnlGen2ManualStop
            // 
            this.pnlGen2ManualStop.BackColor = System.Drawing.Color.Green;
            this.pnlGen2ManualStop.Controls.Add(this.btnGen2ForceStop);
            this.pnlGen2ManualStop.Controls.Add(this.lblGen2StopMins);
            this.pnlGen2ManualStop.Controls.Add(this.txtGen2StopTime);
            this.pnlGen2ManualStop.Location = new System.Drawing.Point(74, 193);
            this.pnlGen2ManualStop.Name = "pnlGen2ManualStop";
            this.pnlGen2ManualStop.Size = new System.Drawing.Size(166, 25);
            this.pnlGen2ManualStop.TabIndex = 132;
            this.pnlGen2ManualStop.Visible = false;
            // 
            // btnGen2ForceStop
            // 
            this.btnGen2ForceStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGen2ForceStop.Location = new System.Drawing.Point(2, 1);
            this.btnGen2ForceStop.Name = "btnGen2ForceStop";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
