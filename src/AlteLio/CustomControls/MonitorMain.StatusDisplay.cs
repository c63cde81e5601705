/*
 * Builds the monitor status page and turns polled device data into what it shows: two rectifier
 * bus grids, a static bypass box, peripheral presence colours and a list of active alarms coloured
 * by priority. The constructors create the scan-thread callback delegates and subscribe to the
 * static scanning events. SetUp then creates the grids, the 32 alarm label pairs and the priority
 * mask arrays, which UpdateAlarmStatus and GetAlarmPriority read, so it must run first. Static
 * helpers map product IDs to module types, map alarm bits to priorities through the static
 * myMonitorMain, and convert device indices into bus, SBI address, row and column. Closing the
 * parent form interrupts and then joins both scanning threads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Norsarix.DeviceAccess;
using AlteLio;

namespace AlteLio.CustomControls
{
	public partial class MonitorMain : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
	    /// <summary>
	    /// Coloured 15x15 squares, one per alarm slot, paired by index with AlarmLabels; SetUp
	    /// fills all 32, and UpdateAlarmStatus shows no more than 32 alarms.
	    /// </summary>
	    public Label[] AlarmPanels = new Label[32];
		public Label[] AlarmLabels = new Label[32];
	    private volatile bool ScanningMonitorUnfocused = false;
	    private bool BatteryMonitorVisible = false;
	    private int[] rack_scheme = null;
	    private int ACMCheckCounter = 0;

	    /// <summary>
	    /// Both IsAlive states are captured before anything is interrupted, so both threads get
	    /// their interrupt before the UI thread blocks in Join. Interrupt only takes effect when a
	    /// thread is in, or next enters, a wait, sleep or join state. Each Join returns only once
	    /// that thread has ended.
	    /// </summary>
	    private void parentForm_Closing(object sender, FormClosingEventArgs e)
	    {
	        bool arg_20_0 = this.scanningThread != null && this.scanningThread.IsAlive;
	        bool arg_30_0 = this.phaseBalancingScanningThread != null && this.phaseBalancingScanningThread.IsAlive;
	        if (arg_20_0)
	        {
	            this.scanningThread.Interrupt();
	        }
	        if (arg_30_0)
	        {
	            this.phaseBalancingScanningThread.Interrupt();
	        }
	        if (arg_20_0)
	        {
	            this.scanningThread.Join();
	        }
	        if (arg_30_0)
	        {
	            this.phaseBalancingScanningThread.Join();
	        }
	    }
        private bool phaseBalancePollToggle = false;
        private int[] rack_scheme_background = null;
        
		/// <summary>
		/// Parameterless constructor: _common is not set and SetUp is not called, so the alarm
		/// arrays stay empty and the masks stay null. FindForm returns null here because the
		/// control has no parent yet, so no closing handler is attached.
		/// </summary>
		public MonitorMain()
		{
            this.InitializeComponent();
            this.m_DelegateScanCycleDone = new DelegateScanCycleDone(this.ScanCycleDone);
            this.m_DelegateScanCycleError = new DelegateScanCycleError(this.ScanCycleError);
            this.m_DelegateScanThreadEnd = new DelegateScanThreadEnd(this.ScanThreadEnd);
            this.m_DelegateScanProgress = new DelegateScanProgress(this.ScanProgress);
            // StopScanningEvent is static, so raising it reaches every MonitorMain that subscribed
            // in its constructor.
            Common.StopScanningEvent += new AlteLio.Common.StopScanningEventHandler(this.StopScanningThread);
            this.m_DelegatePhaseBalancingScanCycleDone = new DelegatePhaseBalancingScanCycleDone(this.PhaseBalancingScanCycleDone);
            this.phaseBalanceDisplay1.Init(null);
            FormClosingEventHandler handler = new FormClosingEventHandler(parentForm_Closing);
            Form parentForm = this.FindForm();
            if (parentForm != null)
                parentForm.FormClosing += handler;
        }

	    /// <summary>
	    /// _common must be set before SetUp and TranslateComponents, which read its config. The
	    /// FormClosing subscription comes after frm.Controls.Add because FindForm only finds the
	    /// form once the control is on it.
	    /// </summary>
	    public MonitorMain(Common com, Form frm, int x, int y)
	    {
	        this._common = com;
	        this.InitializeComponent();
	        this.m_DelegateScanCycleDone = new DelegateScanCycleDone(this.ScanCycleDone);
	        this.m_DelegateScanCycleError = new DelegateScanCycleError(this.ScanCycleError);
	        this.m_DelegateScanThreadEnd = new DelegateScanThreadEnd(this.ScanThreadEnd);
	        this.m_DelegateScanProgress = new DelegateScanProgress(this.ScanProgress);
	        Common.StopScanningEvent += new Common.StopScanningEventHandler(this.StopScanningThread);
	        Common.AutoStartScanningEvent += new Common.AutoStartScanningEventHandler(this.StartScanningThread);
	        this.m_DelegatePhaseBalancingScanCycleDone =
                new DelegatePhaseBalancingScanCycleDone(this.PhaseBalancingScanCycleDone);
	        this.SetUp(x, y);
	        frm.Controls.Add(this);
	        this._common.TranslateComponents(this.Controls);
	        this.refreshThisPanelToolStripMenuItem.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem1.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem2.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem3.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.phaseBalanceDisplay1.Init(com);
	        this.FindForm().FormClosing += new FormClosingEventHandler(this.parentForm_Closing);
	        // Auto-start runs last, after the closing handler is attached, so a thread started
	        // here is stopped when the form closes.
	        if (this._common._mainapp.AutoStartScanning) this.StartScanningThread();
	    }

	    /// <summary>
	    /// The panel must already sit on a form: FindForm() is dereferenced without a null check,
	    /// so a loose panel throws.
	    /// </summary>
	    public MonitorMain(Common com, Panel pnl, int x, int y)
	    {
	        this._common = com;
	        this.InitializeComponent();
	        this.m_DelegateScanCycleDone = new DelegateScanCycleDone(this.ScanCycleDone);
	        this.m_DelegateScanCycleError = new DelegateScanCycleError(this.ScanCycleError);
	        this.m_DelegateScanThreadEnd = new DelegateScanThreadEnd(this.ScanThreadEnd);
	        this.m_DelegateScanProgress = new DelegateScanProgress(this.ScanProgress);
	        Common.StopScanningEvent += new Common.StopScanningEventHandler(this.StopScanningThread);
	        Common.AutoStartScanningEvent += new Common.AutoStartScanningEventHandler(this.StartScanningThread);
	        this.m_DelegatePhaseBalancingScanCycleDone =
	            new DelegatePhaseBalancingScanCycleDone(this.PhaseBalancingScanCycleDone);
	        // Anchoring to all four edges makes the page stretch with the panel.
	        this.Anchor =
	            ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) |
	            AnchorStyles.Right;
	        this.SetUp(x, y);
	        pnl.Controls.Add(this);
	        this._common.TranslateComponents(this.Controls);
	        this.refreshThisPanelToolStripMenuItem.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem1.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem2.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.toolStripMenuItem3.Text = this._common._config.getDisplayText("RefreshThisPanel");
	        this.phaseBalanceDisplay1.Init(com);
	        this.FindForm().FormClosing += new FormClosingEventHandler(this.parentForm_Closing);
	        if (this._common._mainapp.AutoStartScanning) this.StartScanningThread();
	    }

		/// <summary>
		/// Only clears the five callback delegate fields; it does not remove the static event
		/// subscriptions or the form handler.
		/// </summary>
		~MonitorMain(){

			this.m_DelegateScanCycleDone = null; 
		    this.m_DelegateScanCycleError = null; 
		    this.m_DelegateScanThreadEnd = null; 
		    this.m_DelegateScanProgress = null;
		    this.m_DelegatePhaseBalancingScanCycleDone = null;

        }

	    public void SetUp(int xpos, int ypos)
	    {
	        // The latest monitor page holds the priority masks the other screens colour by.
	        myMonitorMain = this;
	        this.Left = xpos;
	        this.Top = ypos;
	        // The second argument picks the bus, 0 for the first grid and 1 for the second.
	        this.Bus1Grid = new RectifierGridPanel(this._common, 0);
	        this.Bus2Grid = new RectifierGridPanel(this._common, 1);
            this.Bus1Grid.ClearCommsAlarmEvent += new RectifierGridPanel.ClearCommsAlarmEventHandler(this.OnClearCommsEvent);
            this.Bus2Grid.ClearCommsAlarmEvent += new RectifierGridPanel.ClearCommsAlarmEventHandler(this.OnClearCommsEvent);
	        this.Bus1Grid.Location = new System.Drawing.Point(4, 0);
	        // Bus2Grid starts 5 px below Bus1Grid; UpdateRectifierStatus may move it beside
	        // Bus1Grid later.
	        this.Bus2Grid.Location = new System.Drawing.Point(this.Bus1Grid.Left, this.Bus1Grid.Bottom + 5);
	        this.Bus1Grid.SelectDeviceEvent += new RectifierGridPanel.SelectDeviceHandler(this.OnSelectRectifier);
	        this.Bus2Grid.SelectDeviceEvent += new RectifierGridPanel.SelectDeviceHandler(this.OnSelectRectifier);
	        this.panelRectStatus.Controls.Add(this.Bus1Grid);
	        this.panelRectStatus.Controls.Add(this.Bus2Grid);
	        // The rectifier box is stretched down to where the hidden static bypass box ends;
	        // UpdateStaticBypassStatus shrinks it again when a static switch is reported.
	        this.groupBoxRectStatus.Height = this.groupBoxStaticBypass.Bottom - this.groupBoxRectStatus.Top;
	        this.groupBoxStaticBypass.Visible = false;
	        this.groupBoxAlarms.Top = 212;
	        this.groupBox_Custom.MouseEnter += new EventHandler(this.groupBox_Custom_MouseEnter);
	        this.groupBox_Custom.MouseLeave += new EventHandler(this.groupBox_Custom_MouseLeave);
	        // num runs 0 to 31 across the 2x16 loops, which matches the 32-slot arrays.
	        int num = 0;
	        for (int i = 0; i < 2; i++)
	        {
	            for (int j = 0; j < 16; j++)
	            {
	                this.AlarmPanels[num] = new Label();
	                this.AlarmPanels[num].BackColor = SystemColors.ControlDark;
	                this.AlarmPanels[num].Location = new System.Drawing.Point(8, 22);
	                this.AlarmPanels[num].Size = new System.Drawing.Size(15, 15);
	                this.AlarmPanels[num].TextAlign = ContentAlignment.MiddleCenter;
	                this.AlarmPanels[num].Visible = false;
	                // The square ends up red here; UpdateAlarmStatus recolours it per priority
	                // each time it is shown.
	                this.AlarmPanels[num].BackColor = Color.Red;
	                this.AlarmLabels[num] = new Label();
	                this.AlarmLabels[num].AutoSize = true;
	                this.AlarmLabels[num].Location = new System.Drawing.Point(20, 2);
	                this.AlarmLabels[num].Size = new System.Drawing.Size(39, 15);
	                this.AlarmLabels[num].Visible = false;
	                // InvokeRequired is false before a handle exists, so during construction the
	                // labels are added. If SetUp ran off the UI thread after the box had a handle,
	                // the labels would be created but never added.
	                if (!this.groupBoxAlarms.InvokeRequired)
	                {
	                    this.groupBoxAlarms.Controls.Add(this.AlarmPanels[num]);
	                    this.groupBoxAlarms.Controls.Add(this.AlarmLabels[num]);
	                }

	                num++;
	            }
	        }
	        // Each mask is [alarm word, bit]. Critical starts all true and the other four start
	        // all false, so until the masks are changed every active alarm is listed as critical
	        // in red. NumAlarmsPerWord must be at least 16, because both GetAlarmPriority and
	        // UpdateAlarmStatus index bits 0 to 15.
	        this.PriorityCriticalMask = new bool[32, this._common._config.NumAlarmsPerWord];
	        for (int k = 0; k < 32; k++)
	        {
	            for (int l = 0; l < this._common._config.NumAlarmsPerWord; l++)
	            {
	                this.PriorityCriticalMask[k, l] = true;
	            }
	        }
	        this.PriorityMajorMask = new bool[32, this._common._config.NumAlarmsPerWord];
	        this.PriorityMinorMask = new bool[32, this._common._config.NumAlarmsPerWord];
	        this.PriorityWarningMask = new bool[32, this._common._config.NumAlarmsPerWord];
	        this.PriorityInformationMask = new bool[32, this._common._config.NumAlarmsPerWord];
	    }

		/// <summary>
		/// devid is ignored; only the bus and grid position go to ChangeRectifier.
		/// </summary>
		public void OnSelectRectifier(int bus, int row, int col, int devid)
		{
			_common._mainapp.ChangeRectifier(bus,row,col,true);
		}

		#region Alarm Priorities
		
		/// <summary>
		/// Uses the same colours, in the same order, that UpdateAlarmStatus passes per mask, so
		/// both must be changed together. Unknown and any unlisted value fall back to
		/// panelColourDefault.
		/// </summary>
		public static Color GetAlarmColour(AlarmPriority.AlarmPriorities priorityEnum)
		{
		    switch (priorityEnum)
		    {
		        case AlarmPriority.AlarmPriorities.Unknown:
		            return panelColourDefault;
		        case AlarmPriority.AlarmPriorities.Critical:
		            return Color.Red;
		        case AlarmPriority.AlarmPriorities.Major:
		            return Color.Orange;
		        case AlarmPriority.AlarmPriorities.Minor:
		            return Color.Magenta;
		        case AlarmPriority.AlarmPriorities.Warning:
		            return Color.DeepSkyBlue;
		        case AlarmPriority.AlarmPriorities.Information:
		            return PriorityColourInformational;
		        default:
		            return panelColourDefault;
		    }
		}
		
		/// <summary>
		/// Finds the priority of one module alarm bit from the masks of the last MonitorMain set
		/// up, else of the first in the main app's control list; Unknown while there is none.
		/// </summary>
		public static AlarmPriority.AlarmPriorities GetAlarmPriority(Common common, PowerModuleType powerModuleType, int alarmIndex)
		{
		    // num is the mask row for alarm bits 0 to 15 and num2 the row for bits 16 to 31; -1
		    // means the module type has no such word.
		    int num = -1;
		    int num2 = -1;

            if (powerModuleType == PowerModuleType.Unkown) return AlarmPriority.AlarmPriorities.Unknown;
		
			if(common == null)
				return AlarmPriority.AlarmPriorities.Unknown;
			
			if(myMonitorMain == null)
			{
				try{
					// The first control whose exact type is MonitorMain is cached in the static
					// field. A subclass would not match, and any exception while enumerating is
					// treated as Unknown.
					foreach(Control ctrl in common._mainapp.myControls)
					{
						if(ctrl == null)
							continue;
						if(ctrl.GetType() == typeof(MonitorMain)){
							myMonitorMain = (MonitorMain)ctrl;
							break;
						}
					}
				}catch{
					myMonitorMain = null;
					return AlarmPriority.AlarmPriorities.Unknown;
				}
				if(myMonitorMain == null)
					return AlarmPriority.AlarmPriorities.Unknown;
			}
		
		    // Rectifier, converter and inverter have only a low word. Solar and wind have two. Any
		    // other type leaves both rows at -1, which yields Unknown.
		    switch (powerModuleType)
		    {
		        case PowerModuleType.Rectifier:
		            num = 2;
		            num2 = -1;
		            break;
		        case PowerModuleType.Converter:
		            num = 3;
		            num2 = -1;
		            break;
		        case PowerModuleType.Inverter:
		            num = 4;
		            num2 = -1;
		            break;
		        case PowerModuleType.SolarConverter:
		            num = 12;
		            num2 = 13;
		            break;
		        case PowerModuleType.WindConverter:
		            num = 14;
		            num2 = 15;
		            break;
		    }

		    // alarmIndex must not be negative, or the mask lookup throws. Masks are tested from
		    // critical down, so a bit set in several masks gets the highest priority.
		    if (alarmIndex < 16)
		    {
		        if (num < 0)
		        {
		            return AlarmPriority.AlarmPriorities.Unknown;
		        }
		        if (myMonitorMain.PriorityCriticalMask[num, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Critical;
		        }
		        if (myMonitorMain.PriorityMajorMask[num, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Major;
		        }
		        if (myMonitorMain.PriorityMinorMask[num, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Minor;
		        }
		        if (myMonitorMain.PriorityWarningMask[num, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Warning;
		        }
		        if (myMonitorMain.PriorityInformationMask[num, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Information;
		        }
		    }
		    else if (alarmIndex >= 16)
		    {
		        // Example: SolarConverter with alarmIndex 20 becomes row 13, bit 4. An index of 32
		        // or more comes out at 16 or above and returns Unknown.
		        alarmIndex -= 16;
		        if (alarmIndex >= 16)
		        {
		            return AlarmPriority.AlarmPriorities.Unknown;
		        }
		        if (num2 < 0)
		        {
		            return AlarmPriority.AlarmPriorities.Unknown;
		        }
		        if (myMonitorMain.PriorityCriticalMask[num2, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Critical;
		        }
		        if (myMonitorMain.PriorityMajorMask[num2, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Major;
		        }
		        if (myMonitorMain.PriorityMinorMask[num2, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Minor;
		        }
		        if (myMonitorMain.PriorityWarningMask[num2, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Warning;
		        }
		        if (myMonitorMain.PriorityInformationMask[num2, alarmIndex])
		        {
		            return AlarmPriority.AlarmPriorities.Information;
		        }
		    }
		    // Reached when no mask has the bit set.
		    return AlarmPriority.AlarmPriorities.Unknown;
		}
		
		public static PowerModuleType ProductID2PowerModuleType(int productID)
		{
			// Only the bits above the low byte are tested, for example 0x1234 becomes 0x12. The
			// first family test that matches wins, in the order listed.
			productID >>= 8;
			
			if(Common.IsRectifier(productID))
				return PowerModuleType.Rectifier;
			
			if(Common.IsConverter(productID))
				return PowerModuleType.Converter;
			
			if(Common.IsInverter(productID))
				return PowerModuleType.Inverter;
			
			if(Common.IsSolarConverter(productID))
				return PowerModuleType.SolarConverter;
			
			if(Common.IsWindConverter(productID))
				return PowerModuleType.WindConverter;
			
			return PowerModuleType.Unkown;
		}
		
		#endregion
		
		#region Rack Scheme conversion
		
        /// <summary>
        /// Raised by either bus grid; both write "0000" to the same base parameter, whichever bus
        /// asked.
        /// </summary>
        private void OnClearCommsEvent()
        {
            _common._monitor.WriteVariable(RectifierClearCommsAlarmParam, null, "0000", SubSys.BASE);
        }

		/// <summary>
		/// Index ranges: 0-63 go to bus 1, 64-127 to bus 2, 128-148 to bus 1 and 149 upward to bus
		/// 2.
		/// </summary>
		public static int TranslateBusFromOldStyleIndex(int oldStyleIndex)
		{
			if(oldStyleIndex < 64)
				return 1;
			if(oldStyleIndex < 128)
				return 2;
			if(oldStyleIndex < 149)
				return 1;
			return 2;
		}
		/// <summary>
		/// Uses the same ranges: 0-63 become 1-64, 64-127 become 1-64, 128-148 become 100-120, and
		/// 149 upward start again at 100. Example: 130 gives bus 1, address 102.
		/// </summary>
		public static int TranslateSBIAddressFromOldStyleIndex(int oldStyleIndex)
		{
			if(oldStyleIndex < 64)
				return oldStyleIndex + 1;
			if(oldStyleIndex < 128)
				return (oldStyleIndex - 64) + 1;
			if(oldStyleIndex < 149)
				return (oldStyleIndex - 128) + 100;
			return (oldStyleIndex - 149) + 100;
		}
		
		/// <summary>
		/// Addresses 1-63 lie on a 9-wide grid: 20 becomes 19, which gives row 3, column 2.
		/// Addresses of 100 or more lie on a 3-wide grid in columns 10-12: 105 becomes 5, which
		/// gives row 2, column 12. Addresses 64 to 99 leave both outputs at 0.
		/// </summary>
		public static void TranslateRowColumnFromSBIAddress(int SBIAddress, ref int row, ref int column)
		{
			row = 0;
			column = 0;
			if(SBIAddress < 64)
			{
				SBIAddress -= 1;
				row = (SBIAddress / 9) + 1;
				column = (SBIAddress % 9) + 1;
			}
			else if(SBIAddress >= 100)
			{
				SBIAddress -= 100;
				row = (SBIAddress / 3) + 1;
				column = (SBIAddress % 3) + 10;
			}
		}
		
		/// <summary>
		/// Without the extended bus each bus holds 64 devices; with it, each bus holds
		/// Common.MaxRectifiersPerBus devices.
		/// </summary>
		public static int TranslateBusFromDevIndex(int deviceIndex, bool isExtendedBus)
		{
			if(!isExtendedBus)
			{			
				if(deviceIndex < 64)
					return 1;
				return 2;
			}
			if(deviceIndex < Common.MaxRectifiersPerBus)
				return 1;
			return 2;
		}
		
		/// <summary>
		/// Without the extended bus, indices of 128 or more give addresses above 64, since only one
		/// 64 is subtracted. With it, the index is first made relative to its bus; positions 0-63
		/// then become 1-64, and position 70, for example, becomes 106.
		/// </summary>
		public static int TranslateSBIAddressFromDevIndex(int deviceIndex, bool isExtendedBus)
		{
			if(!isExtendedBus)
			{			
				if(deviceIndex >= 64)
					deviceIndex -= 64;
				return deviceIndex + 1;
			}
			if(deviceIndex >= Common.MaxRectifiersPerBus)
				deviceIndex -= Common.MaxRectifiersPerBus;
			if(deviceIndex < 64)
				return deviceIndex + 1;
			return (deviceIndex - 64) + 100;
		}
		
		/// <summary>
		/// Takes zero-based shelf and column and is the inverse of TranslateRowColumnFromSBIAddress
		/// with row = shelf+1 and column = column+1. Shelf 2, column 4 gives 23. Shelf 1, column 10
		/// gives 100+3+1 = 104.
		/// </summary>
		public static int TranslateSBIAddress(int shelf, int column)
		{
			if(column < 9) {
				return (shelf*9) + column + 1;
			} else
				return 100+(shelf*3+(column-9));
		}
		
		#endregion
		
		/// <summary>
		/// Both grids receive the full status and rack arrays. Layout is suspended while they
		/// resize, and ResumeLayout(false) skips an immediate layout pass.
		/// </summary>
		private void UpdateRectifierStatus(RectifierData[] rectifier_status, int[] rack_scheme)
		{
			this.SuspendLayout();
			Bus1Grid.UpdateModules(rectifier_status, rack_scheme);
			Bus2Grid.UpdateModules(rectifier_status, rack_scheme);
			// If both grids plus the 5 px gap fit in the panel height, they stack. Otherwise
			// Bus2Grid moves 10 px to the right of Bus1Grid.
			if((Bus1Grid.Height + Bus2Grid.Height + 5) < panelRectStatus.Height)
			{
				Bus2Grid.Location = new Point(Bus1Grid.Left, Bus1Grid.Bottom + 5);
			}
			else
			{
				Bus2Grid.Location = new Point(Bus1Grid.Right + 10, Bus1Grid.Top);
			}
			this.ResumeLayout(false);
			// Flipped on every update, so this hint blinks once per scan cycle.
			pnlPollToggleHint.Visible = !pnlPollToggleHint.Visible;
		}
		
		private void UpdateStaticBypassStatus(StaticBypassData static_bypass, uint[] peripherals)
		{	
			// peripherals needs at least two words. The STS bit in either word shows the box and
			// shrinks the rectifier box above it; with the bit in neither word, SetUp's layout is
			// restored.
			if((peripherals[0] & PeripheralMap_STS) != 0 || 
               (peripherals[1] & PeripheralMap_STS) != 0)
			{
				groupBoxRectStatus.Height = groupBoxStaticBypass.Top - groupBoxRectStatus.Top;
				groupBoxStaticBypass.Visible = true;
				if((peripherals[1] & PeripheralMap_STS) != 0)
				{
					// With the bit in word 1, fixed "----" and "Missing" texts are shown and the
					// output priority box keeps its old text.
					textBox_STS_Power.Text = "----";
					textBox_STS_MBSStatus.Text = "Missing";
				}
				else
				{
					textBox_STS_Power.Text = static_bypass.sts_output_power.ToString();
					textBox_STS_MBSStatus.Text = StaticBypass.MBSString(static_bypass.mbs_status, _common);
					textBox_STS_OutputPriority.Text = StaticBypass.OutputPriorityString(static_bypass.output_priority, _common);
				}
			}
			else
			{
				groupBoxRectStatus.Height = groupBoxStaticBypass.Bottom - groupBoxRectStatus.Top;
				groupBoxStaticBypass.Visible = false;
			}
		}
		
		#region Update Alarm Status
		
		public static string ReplaceAlarmTitleWithHybridOverride(Common common, int alarmWord, int alarmBit)
		{
			// The first override whose Var equals the alarm's Var wins. The loop is bounded by
			// NumHybridAlarmTitleOverrides, not by the array length.
			string ret = common._config.Alarms[alarmWord].AlarmEntries[alarmBit].Title;
			
			for(int i=0; i<common._config.NumHybridAlarmTitleOverrides; ++i){
				if(common._config.HybridAlarmTitleOverrides[i].Var == common._config.Alarms[alarmWord].AlarmEntries[alarmBit].Var){
					ret = common._config.HybridAlarmTitleOverrides[i].Title;
					break;
				}
			}
			
			return ret;
		}
		
		
		public static string ConditionAlarmTitle(Common common, int alarmWord, int alarmBit)
		{ 
            string text;
            // Only hybrid types 3 and 4 use the title overrides.
            switch (Common.WhatHybridType(common, true))
            {
                case HybridType.HybridType3:
                case HybridType.HybridType4:
                    text = ReplaceAlarmTitleWithHybridOverride(common, alarmWord, alarmBit);
                    break;
                default:
                    text = common._config.Alarms[alarmWord].AlarmEntries[alarmBit].Title;
                    break;
            }
            if (!(text == "Unused"))
            {
                return text;
            }
            // An "Unused" title becomes a label that names its position. Word 5, bit 3 with Var[2]
            // equal to 31 gives "Unused (5,3 [" + Var[1] + ",0x1F] )".
            string text2 = "Unused (";
            text2 += alarmWord;
            text2 += ",";
            text2 += alarmBit;
            text2 += " [";
            text2 += common._config.Alarms[alarmWord].AlarmEntries[alarmBit].Var[1];
            text2 += ",0x";
            text2 += ((int)common._config.Alarms[alarmWord].AlarmEntries[alarmBit].Var[2]).ToString("X2");
            text2 += "] )";
            return text2;
		}
		
		/// <summary>
		/// Called once per priority. alarm_index, left and top are shared by reference across the
		/// five calls, so each priority continues where the one before stopped, and everything
		/// stops once the 32 slots are used.
		/// </summary>
		private void UpdateAlarmStatus(uint[] alarm_state, bool[,] prioritymask, ref int alarm_index, ref int left, ref int top, Color colour)
		{
		    for (int i = 0; i < alarm_state.Length; i++)
		    {
		        // Alarm words are indexed absolutely in alarm_state but relatively in the mask
		        // rows; words that map to -1 are skipped.
		        int num = Common.AlarmWordAbsoluteToRelative(this._common, i, true);
		        if (num != -1)
		        {
		            uint num2 = 1u;
		            for (int j = 0; j < 16; j++)
		            {
		                if (alarm_index >= this.AlarmLabels.Length)
		                {
		                    return;
		                }
		                if ((alarm_state[i] & num2) == num2 && prioritymask[num, j])
		                {
		                    // Missing titles are fetched from the device once and cached in the
		                    // config entry.
		                    if (this._common._config.Alarms[i].AlarmEntries[j].Title == null)
		                    {
		                        this._common._config.Alarms[i].AlarmEntries[j].Title =
		                            this._common.ReadAlarmString(
		                                this._common._config.Alarms[i].AlarmEntries[j].ID);
		                    }
		                    this.AlarmLabels[alarm_index].Font = new Font(this.AlarmLabels[alarm_index].Font.FontFamily,
		                        7f);
		                    this.AlarmLabels[alarm_index].Text = ConditionAlarmTitle(this._common, i, j);
		                    this.AlarmLabels[alarm_index].Visible = true;
		                    this.AlarmLabels[alarm_index].Location = new System.Drawing.Point(left + 16, top);
		                    this.AlarmPanels[alarm_index].Visible = true;
		                    this.AlarmPanels[alarm_index].Location = new System.Drawing.Point(left, top);
		                    this.AlarmPanels[alarm_index].BackColor = colour;
		                    // Each alarm takes 16 px. With a box 200 px high and 200 px wide, the
		                    // entry at top 180 moves top to 196; since 196+16 > 200, top resets to
		                    // 20 and left goes from 8 to 8+100-8 = 100, starting a second column.
		                    top += 16;
		                    if (top + 16 > this.groupBoxAlarms.Height)
		                    {
		                        top = 20;
		                        left += this.groupBoxAlarms.Width / 2 - 8;
		                    }
		                    alarm_index++;
		                }
		                num2 <<= 1;
		            }
		        }
		    }
		}
		
		private void UpdateAlarmStatus(uint[] alarm_state)
		{
		    int num = 0;
		    int num2 = 20;
		    int num3 = 8;
		    // Start values are slot 0, left 8 and top 20. The refs are passed as (index, left,
		    // top), so num3 is the left edge and num2 the top.
		    Common.AlarmWordsTotal(this._common, true);
		    // alarm_state needs at least 8 words. Word 7 is tested with the IO1 peripheral bit to
		    // show the sensor-clear menu item.
		    this.clearBatteryTemperatureSensorFailToolStripMenuItem.Visible =
		        ((alarm_state[7] & PeripheralMap_IO1) != 0u);
		    // The call order fixes the listing order: critical first, information last.
		    this.UpdateAlarmStatus(alarm_state, this.PriorityCriticalMask, ref num, ref num3, ref num2, Color.Red);
		    this.UpdateAlarmStatus(alarm_state, this.PriorityMajorMask, ref num, ref num3, ref num2, Color.Orange);
		    this.UpdateAlarmStatus(alarm_state, this.PriorityMinorMask, ref num, ref num3, ref num2, Color.Magenta);
		    this.UpdateAlarmStatus(alarm_state, this.PriorityWarningMask, ref num, ref num3, ref num2,
		        Color.DeepSkyBlue);
		    this.UpdateAlarmStatus(alarm_state, this.PriorityInformationMask, ref num, ref num3, ref num2,
		        PriorityColourInformational);
		    // Hides the slots left over from a previous scan, so alarms that have cleared
		    // disappear.
		    while (num < this.AlarmLabels.Length)
		    {
		        this.AlarmLabels[num].Visible = false;
		        this.AlarmPanels[num].Visible = false;
		        num++;
		    }
		}
		#endregion
		
		#region Update Peripheral Map Values
		
		private void UpdatePeripheralMapValues(uint[] peripherals)
		{
		    // Word 1 bits 1 and 2 alone set the two AC meter boxes to red or back to the default
		    // colour.
		    if ((peripherals[1] & 1u) != 0u)
		        this.groupBoxACMeter1.BackColor = System.Drawing.Color.Red;
            else this.groupBoxACMeter1.BackColor = System.Drawing.SystemColors.Control;
		    if ((peripherals[1] & 2u) != 0u)
		        this.groupBoxACMeter2.BackColor = System.Drawing.Color.Red;
		    else this.groupBoxACMeter2.BackColor = System.Drawing.SystemColors.Control;
		    // For each board, a bit in word 0 gives green and takes precedence; otherwise the same
		    // bit in word 1 gives red; with neither, the label is dark grey.
		    if ((peripherals[0] & PeripheralMap_BCM1) != 0u)
		        this.label_BattMon1.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_BCM1) != 0u)
		        this.label_BattMon1.BackColor = System.Drawing.Color.Red;
		    else this.label_BattMon1.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_BCM2) != 0u)
		        this.label_BattMon2.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_BCM2) != 0u)
		        this.label_BattMon2.BackColor = System.Drawing.Color.Red;
		    else this.label_BattMon2.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_BCM3) != 0u)
		        this.label_BattMon3.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_BCM3) != 0u)
		        this.label_BattMon3.BackColor = System.Drawing.Color.Red;
		    else this.label_BattMon3.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_BCM4) != 0u)
		        this.label_BattMon4.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_BCM4) != 0u)
		        this.label_BattMon4.BackColor = System.Drawing.Color.Red;
		    else this.label_BattMon4.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_IO1) != 0u)
		        this.label_IOBoard1.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_IO1) != 0u)
		        this.label_IOBoard1.BackColor = System.Drawing.Color.Red;
		    else this.label_IOBoard1.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_IO2) != 0u)
		        this.label_IOBoard2.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_IO2) != 0u)
		        this.label_IOBoard2.BackColor = System.Drawing.Color.Red;
		    else this.label_IOBoard2.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_IO3) != 0u)
		        this.label_IOBoard3.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_IO3) != 0u)
		        this.label_IOBoard3.BackColor = System.Drawing.Color.Red;
		    else this.label_IOBoard3.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[0] & PeripheralMap_IO4) != 0u)
		        this.label_IOBoard4.BackColor = System.Drawing.Color.LimeGreen;
		    else if ((peripherals[1] & PeripheralMap_IO4) != 0u)
		        this.label_IOBoard4.BackColor = System.Drawing.Color.Red;
		    else this.label_IOBoard4.BackColor = System.Drawing.SystemColors.ControlDark;
		    if ((peripherals[1] & PeripheralMap_STS) != 0u)
		        this.groupBoxStaticBypass.BackColor = System.Drawing.Color.Red;
		    else this.groupBoxStaticBypass.BackColor = System.Drawing.SystemColors.Control;
		    // Shown while any bit in word 1 is set.
		    this.clearPeripheralMissingAlarmToolStripMenuItem.Visible = (peripherals[1] != 0u);
		}
		
		#endregion
		
        private void buttonStartScanning_Click(object sender, EventArgs e)
        {
            if (this.ScanningThreadActive())
            {
                this.StopScanningThread();
            }
            else
            {
                this.StartScanningThread();
            }
        }
		private void MonitorMain_Resize(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// coreStatus is sized by AlarmWordAbsMax but filled up to index 22, so that constant must
		/// be at least 23. Slots 17 and 18 stay null when their fan bit is clear or the fan block
		/// throws.
		/// </summary>
		private void contextMenuStrip1_Click(object sender, System.EventArgs e)
		{
			string[] coreStatus = new string[AlarmWordAbsMax];
			
			coreStatus[0] = _common.ReadVariable(SysVoltageParam, "div100", SubSys.BASE);			// System Voltage
			coreStatus[1] = _common.ReadVariable(RectifierCurrentParam, "Current", SubSys.BASE);		// Rectifier Current
			coreStatus[2] = _common.ReadVariable(BatteryCurrentParam, "Current", SubSys.BASE);		// Battery Current
			coreStatus[3] = _common.ReadVariable(LoadCurrentParam, "Current", SubSys.BASE);			// Load Current
			coreStatus[4] = _common.ReadVariable(BatteryTemperatureParam, "div10", SubSys.BASE);		// Battery Temperature
			coreStatus[5] = _common.ReadVariable(AmbientTemperatureParam, "div10", SubSys.BASE);		// Ambient Temperature
			
			uint value;
			// Each optional pair is read only when its count is nonzero. A DeviceAccessException
			// while reading the count counts as 0 and shows "----"; other exceptions propagate out
			// of the handler.
			try{
				value = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_12V, null, SubSys.BASE));			// Is the 12V converter included
			}catch(DeviceAccessException){
				value = 0;
			}
			if(value != 0){
				coreStatus[6] = _common.ReadVariable_NoStatus(ConverterVoltage_12V, "div100", SubSys.BASE);	// 12V converter Voltage
				coreStatus[7] = _common.ReadVariable_NoStatus(ConverterCurrent_12V, "Current", SubSys.BASE);	// 12V converter current
			}else{
				coreStatus[6] = "----";
				coreStatus[7] = "----";
			}
			
			try{
				value = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_24V, null, SubSys.BASE));			// Is the 24V converter included
			}catch(DeviceAccessException){
				value = 0;
			}
			if(value != 0){
				coreStatus[8] = _common.ReadVariable_NoStatus(ConverterVoltage_24V, "div100", SubSys.BASE);	// 24V converter Voltage
				coreStatus[9] = _common.ReadVariable_NoStatus(ConverterCurrent_24V, "Current", SubSys.BASE);	// 24V converter current
			}else{
				coreStatus[8] = "----";
				coreStatus[9] = "----";
			}
			
			try{
				value = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_48V, null, SubSys.BASE));			// Is the 48V converter included
			}catch(DeviceAccessException){
				value = 0;
			}
			if(value != 0){
				coreStatus[10] = _common.ReadVariable_NoStatus(ConverterVoltage_48V, "div100", SubSys.BASE);	// 48V converter Voltage
				coreStatus[11] = _common.ReadVariable_NoStatus(ConverterCurrent_48V, "Current", SubSys.BASE);	// 48V converter current
			}else{
				coreStatus[10] = "----";
				coreStatus[11] = "----";
			}
			
			try{
				value = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_60V, null, SubSys.BASE));			// Is the 60V converter included
			}catch(DeviceAccessException){
				value = 0;
			}
			if(value != 0){
				coreStatus[12] = _common.ReadVariable_NoStatus(ConverterVoltage_60V, "div100", SubSys.BASE);	// 60V converter Voltage
				coreStatus[13] = _common.ReadVariable_NoStatus(ConverterCurrent_60V, "Current", SubSys.BASE);	// 60V converter current
			}else{
				coreStatus[12] = "----";
				coreStatus[13] = "----";
			}
			
			try{
				value = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberInverters, null, SubSys.BASE));			// Is the Inverter included
			}catch(DeviceAccessException){
				value = 0;
			}
			if(value != 0){
				coreStatus[14] = _common.ReadVariable_NoStatus(InverterVoltage, "div10", SubSys.BASE);	// Inverter Voltage
				// The current is read by the literal variable name "I2" rather than a named
				// constant.
				coreStatus[15] = _common.ReadVariable_NoStatus("I2", "div100", SubSys.BASE);	// Inverter current
			}else{
				coreStatus[14] = "----";
				coreStatus[15] = "----";
			}
			
			try{
				// On a read failure the custom box is hidden.
				coreStatus[16] = _common._monitor.ReadVariable(CustomValue, null, SubSys.BASE);	// Custom value
			}catch(DeviceAccessException){
				coreStatus[16] = "----";
			}
			
			try{
				// The map text is read in "I" format and parsed as uint. Any exception, including
				// a parse failure, skips both fan reads.
				uint pMap = uint.Parse(_common.ReadVariable_NoStatus(PeripheralMapParam, "I", SubSys.BASE));		// peripheral map
				if((pMap & PeripheralMap_FanControl1) != 0)
					coreStatus[17] = _common.ReadVariable_NoStatus(FanSpeed1, "div10", SubSys.BASE);	// Fan control 1
				if((pMap & PeripheralMap_FanControl2) != 0)
					coreStatus[18] = _common.ReadVariable_NoStatus(FanSpeed2, "div10", SubSys.BASE);	// Fan control 2
			}catch(Exception){
				;
			}
			
			// These four reads have no try block, so a failure here escapes before
			// UpdateCoreMonitorValues runs.
			coreStatus[19] = _common.ReadVariable_NoStatus(TimeRemainingParam, "I", SubSys.BASE);	// Time Remaining
			coreStatus[22] = _common.ReadVariable_NoStatus(CapacityRemainingParam, "div10", SubSys.BASE);	// Capacity Remaining
			
			coreStatus[20] = _common.ReadVariable_NoStatus(HybridStateParam, "I", SubSys.BASE);	// Hybrid state parameter
			coreStatus[21] = _common.ReadTimer(HybridTimeRemParam, null, SubSys.BASE);				// Hybrid time remaining
			
			UpdateCoreMonitorValues(coreStatus);
		}
	}
}
