/*
 * Polls a monitoring device in an endless loop that reaches the controls only through Invoke and
 * BeginInvoke, so it is meant to run off the UI thread. Each cycle fills reused buffers with
 * display strings and peripheral bits, reports progress through ScanProgress, and hands the
 * buffers to ScanCycleDone, which applies them to the panels. The loop ends on interruption, on an
 * unexpected exception (posted to ScanCycleError) or when the application is offline, and each of
 * these posts ScanThreadEnd. The mouse handlers open and close borderless hover popups for the
 * battery monitor and the custom variables. AssignAlarmPriorityMasks decodes hex priority strings
 * into five parallel per-alarm flag grids.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
	public partial class MonitorMain : System.Windows.Forms.UserControl
	{
		#region "Constant Declarations"

		/// <summary>
		/// Static, so one reference is shared by every instance; it starts as null.
		/// </summary>
		public static MonitorMain myMonitorMain = null;
		static public Color PriorityColourInformational = Color.FromArgb(169, 255, 183);

		/// <summary>
		/// Panel colours: unused panels take the system dark control colour, panels without alarms
		/// lime green, and red is the default.
		/// </summary>
		public static Color panelColourUnused = SystemColors.ControlDark;
		public static Color panelColourNoAlarm = Color.LimeGreen;
		public static Color panelColourDefault = Color.Red;

		/// <summary>
		/// Member order fixes the underlying values, with Rectifier as 0 and Unkown as 5.
		/// </summary>
		public enum PowerModuleType { Rectifier, Converter, Inverter, SolarConverter, WindConverter, Unkown };

		#endregion

		#region Monitor Scan Method

		/// <summary>
		/// The buffers are created once and refilled every cycle. This works because Invoke is
		/// synchronous: ScanCycleDone finishes with the arrays on the UI thread before the next
		/// cycle overwrites them.
		/// </summary>
		private void MonitorMainScan()
		{
			Debug.WriteLine("Start MonitorMainScan");

			// Slots 0-24 hold display strings. A slot that is not read because its equipment is
			// absent gets "----", and slots 20 and 21 get null on non-hybrid products.
			string[] core_values			= new string[25];
            // Row 0 belongs to the AC mains monitor flagged by peripheral bit 0 and row 1 to bit
            // 1. Columns 0-2 hold voltages, 3-5 currents, 6 frequency and 7 alarms.
            string[,] ac_mains_values		= new string[2,9];
			// Element 0 is the peripheral map bit set and element 1 the missing-peripheral value.
			// Both are tested as bit masks below.
			uint[] peripheral_values		= new uint[2];
			// Sized by Common.MaxRectifierCount and passed by ref to GetRectifierStatusAndScheme
			// every cycle.
			RectifierData[] rectifiers		= new RectifierData[Common.MaxRectifierCount];
			// Only overwritten when the status string is long enough, so a short reply leaves the
			// previous cycle's values in place.
			StaticBypassData static_bypass	= new StaticBypassData();

			// The loop exits only through break. A DeviceAccessException that reaches the outer
			// catch skips Thread.Sleep, so the next cycle starts at once.
			while (true)
			{
				try
				{
					// read the main parameters
					Invoke(m_DelegateScanProgress, new object[] { 0 });

                    core_values[0] = _common.ReadVariable_NoStatus(SysVoltageParam, "div100");
                    core_values[1] = _common.ReadVariable_NoStatus(RectifierCurrentParam, "Current");
                    core_values[2] = _common.ReadVariable_NoStatus(BatteryCurrentParam, "Current");
                    core_values[3] = _common.ReadVariable_NoStatus(LoadCurrentParam, "Current");
					// The progress steps are 0, 15, 30, 45, 60, 75, 90, 95 and 100. ScanProgress
					// writes each one into the progress bar.
					Invoke(m_DelegateScanProgress, new object[] { 15 });

                    // 0x17 is slot 23, placed next to slot 24 for the wind current.
                    core_values[0x17] = _common.ReadVariable_NoStatus(SolarCurrentParam, "Current");
                    core_values[24] = _common.ReadVariable_NoStatus(WindCurrentParam, "Current");
                    core_values[4] = _common.ReadVariable_NoStatus(BatteryTemperatureParam, "div10");
                    core_values[5] = _common.ReadVariable_NoStatus(AmbientTemperatureParam, "div10");
					Invoke(m_DelegateScanProgress, new object[] { 30 });

					// read all the converter stuff
					uint num_converters;
					try
					{
						// A DeviceAccessException is treated as a count of zero, so an unreadable
						// count shows placeholders instead of abandoning the cycle. Other
						// exceptions still reach the outer catch.
						num_converters = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_12V, null));
					}
					catch (DeviceAccessException)
					{
						num_converters = 0;
					}
					// Voltage and current are read only when at least one 12 V converter is
					// reported. The 24 V, 48 V and 60 V blocks repeat this pattern for slots 8-13.
					if (num_converters != 0)
					{
                        core_values[6] = _common.ReadVariable_NoStatus(ConverterVoltage_12V, "div100");
                        core_values[7] = _common.ReadVariable_NoStatus(ConverterCurrent_12V, "Current");
					}
					else
					{
						core_values[6] = "----";
						core_values[7] = "----";
					}
					try
					{
						num_converters = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_24V, null));
					}
					catch (DeviceAccessException)
					{
						num_converters = 0;
					}
					if (num_converters != 0)
					{
                        core_values[8] = _common.ReadVariable_NoStatus(ConverterVoltage_24V, "div100");
                        core_values[9] = _common.ReadVariable_NoStatus(ConverterCurrent_24V, "Current");
					}
					else
					{
						core_values[8] = "----";
						core_values[9] = "----";
					}

					Invoke(m_DelegateScanProgress, new object[] { 45 });

					try
					{
						num_converters = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_48V, null));
					}
					catch (DeviceAccessException)
					{
						num_converters = 0;
					}
					if (num_converters != 0)
					{
						core_values[10] = _common.ReadVariable_NoStatus(ConverterVoltage_48V, "div100");
						core_values[11] = _common.ReadVariable_NoStatus(ConverterCurrent_48V, "Current");
					}
					else
					{
						core_values[10] = "----";
						core_values[11] = "----";
					}

					try
					{
						num_converters = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberConverters_60V, null));
					}
					catch (DeviceAccessException)
					{
						num_converters = 0;
					}
					if (num_converters != 0)
					{
						core_values[12] = _common.ReadVariable_NoStatus(ConverterVoltage_60V, "div100");
						core_values[13] = _common.ReadVariable_NoStatus(ConverterCurrent_60V, "Current");
					}
					else
					{
						core_values[12] = "----";
						core_values[13] = "----";
					}

					Invoke(m_DelegateScanProgress, new object[] { 60 });

					// read the inverter stuff
					try
					{
						// num_converters is reused here to hold the inverter count.
						num_converters = BaseProtocol.ToUint(_common._monitor.ReadVariable(NumberInverters, null));
					}
					catch (DeviceAccessException)
					{
						num_converters = 0;
					}
					if (num_converters != 0)
					{
						core_values[14] = _common.ReadVariable_NoStatus(InverterVoltage, "div10");
						core_values[15] = _common.ReadVariable_NoStatus("I2", "div100");
					}
					else
					{
						core_values[14] = "----";
						core_values[15] = "----";
					}

					// read the custom value
					try
					{
						// The raw reply is stored without a format name, and a read failure shows
						// the placeholder.
						core_values[16] = _common._monitor.ReadVariable(CustomValue, null);
					}
					catch (DeviceAccessException)
					{
						core_values[16] = "----";
					}


					// read the peripheral map
					try
					{
						// Both reads share one try. If either throws, the array is replaced with
						// zeros, so every peripheral bit test below fails and every peripheral is
						// shown as absent.
						peripheral_values[0] = BaseProtocol.ToUint(_common._monitor.ReadVariable(PeripheralMapParam, null));
						peripheral_values[1] = BaseProtocol.ToUint(_common._monitor.ReadVariable(PeripheralMissingParam, null));
					}
					catch (DeviceAccessException)
					{
						peripheral_values = new uint[2];
					}

					// Bit 0 selects the first AC mains monitor, phases 1-3. When it is absent, the
					// alarm slot gets "0" rather than the placeholder.
					if ((peripheral_values[0] & 1) != 0)
					{
						ac_mains_values[0, 0] = _common.ReadVariable_NoStatus(ACPhase1VoltageParam, "div10");
						ac_mains_values[0, 1] = _common.ReadVariable_NoStatus(ACPhase2VoltageParam, "div10");
						ac_mains_values[0, 2] = _common.ReadVariable_NoStatus(ACPhase3VoltageParam, "div10");

						ac_mains_values[0, 3] = _common.ReadVariable_NoStatus(ACPhase1CurrentParam, "div10");
						ac_mains_values[0, 4] = _common.ReadVariable_NoStatus(ACPhase2CurrentParam, "div10");
						ac_mains_values[0, 5] = _common.ReadVariable_NoStatus(ACPhase3CurrentParam, "div10");

						ac_mains_values[0, 6] = _common.ReadVariable_NoStatus(ACPhase1FrequencyParam, "I");

						ac_mains_values[0, 7] = _common.ReadVariable_NoStatus(ACMainsMonitor1Alarms, "I");
					}
					else
					{
						ac_mains_values[0, 0] = "----";
						ac_mains_values[0, 1] = "----";
						ac_mains_values[0, 2] = "----";

						ac_mains_values[0, 3] = "----";
						ac_mains_values[0, 4] = "----";
						ac_mains_values[0, 5] = "----";

						ac_mains_values[0, 6] = "----";

						ac_mains_values[0, 7] = "0";
					}

					Invoke(m_DelegateScanProgress, new object[] { 75 });

					// Bit 1 selects the second AC mains monitor, which uses the phase 4-6
					// parameters.
					if ((peripheral_values[0] & 2) != 0)
					{
						ac_mains_values[1, 0] = _common.ReadVariable_NoStatus(ACPhase4VoltageParam, "div10");
						ac_mains_values[1, 1] = _common.ReadVariable_NoStatus(ACPhase5VoltageParam, "div10");
						ac_mains_values[1, 2] = _common.ReadVariable_NoStatus(ACPhase6VoltageParam, "div10");

						ac_mains_values[1, 3] = _common.ReadVariable_NoStatus(ACPhase4CurrentParam, "div10");
						ac_mains_values[1, 4] = _common.ReadVariable_NoStatus(ACPhase5CurrentParam, "div10");
						ac_mains_values[1, 5] = _common.ReadVariable_NoStatus(ACPhase6CurrentParam, "div10");

						ac_mains_values[1, 6] = _common.ReadVariable_NoStatus(ACPhase4FrequencyParam, "I");

						ac_mains_values[1, 7] = _common.ReadVariable_NoStatus(ACMainsMonitor2Alarms, "I");
					}
					else
					{
						ac_mains_values[1, 0] = "----";
						ac_mains_values[1, 1] = "----";
						ac_mains_values[1, 2] = "----";

						ac_mains_values[1, 3] = "----";
						ac_mains_values[1, 4] = "----";
						ac_mains_values[1, 5] = "----";

						ac_mains_values[1, 6] = "----";

						ac_mains_values[1, 7] = "0";
					}

					// read alarms
					uint[] alarm_values = ReadAlarmWords();
					// Alarm words are read before this step, and the rectifier and static bypass
					// reads follow it.
					Invoke(m_DelegateScanProgress, new object[] { 90 });

					// read the rectifiers
					GetRectifierStatusAndScheme(ref rectifiers, ref rack_scheme_background, _common);

					// read static bypass
					string staticBypassStatus = _common.ReadVariable_NoStatus(StaticBypassStatusParam, "H");
					// The hex reply is cut into four 4-character fields. For a 16-character reply,
					// characters 0-3 give the output power, 4-7 the alarm status, 8-11 the mbs
					// status and 12-15 the output priority. Any characters past 16 are ignored.
					if (staticBypassStatus.Length >= 16)
					{
						static_bypass.sts_output_power = BaseProtocol.ToInteger(staticBypassStatus.Substring(0, 4));
						static_bypass.alarm_status = BaseProtocol.ToUint(staticBypassStatus.Substring(4, 4));
						static_bypass.mbs_status = BaseProtocol.ToInteger(staticBypassStatus.Substring(8, 4));
						static_bypass.output_priority = BaseProtocol.ToInteger(staticBypassStatus.Substring(12, 4));
					}
					Invoke(m_DelegateScanProgress, new object[] { 95 });

					// read fan speeds
					if ((peripheral_values[0] & PeripheralMap_FanControl1) != 0)
						core_values[17] = _common.ReadVariable_NoStatus(FanSpeed1, "div10");
					else
						core_values[17] = "----";

					// Fan 2 follows the same rule as fan 1, each gated by its own peripheral map
					// bit.
					if ((peripheral_values[0] & PeripheralMap_FanControl2) != 0)
						core_values[18] = _common.ReadVariable_NoStatus(FanSpeed2, "div10");
					else
						core_values[18] = "----";

					// Time remaining (slot 19) and capacity remaining (slot 22) are read on every
					// cycle without a peripheral check.
					core_values[19] = _common.ReadVariable_NoStatus(TimeRemainingParam, "I");
					core_values[22] = _common.ReadVariable_NoStatus(CapacityRemainingParam, "div10");

					// On non-hybrid products slots 20 and 21 are set to null rather than "----",
					// which clears any value left from an earlier cycle.
					if (_common.IsHybridProduct(true))
					{
						core_values[20] = _common.ReadVariable_NoStatus(HybridStateParam, "I");
						core_values[21] = _common.ReadTimer(HybridTimeRemParam, null);
					}
					else
					{
						core_values[20] = null;
						core_values[21] = null;
					}

					// read the custom variables
					if (_common.CustomVariables.Fetch())
					{
						// The popup is refreshed only when Fetch reports true and the popup is
						// showing. UpdateDisplay touches controls, so it is marshalled to the UI
						// thread.
						if ((custom_variables_popup != null) && custom_variables_popup.Visible)
						{
							this.Invoke(new MethodInvoker(() => 
							{
								custom_variables.UpdateDisplay();
							}));
						}
					}

					Invoke(m_DelegateScanProgress, new object[] { 100 });
					// rack_scheme_background is a field that GetRectifierStatusAndScheme fills by
					// ref. The argument order must match DelegateScanCycleDone.
					Invoke(m_DelegateScanCycleDone, new object[] { core_values, ac_mains_values, alarm_values, rectifiers, rack_scheme_background, peripheral_values, static_bypass });
					
					// Checked after the cycle is published, so the last values stay on screen.
					// Auto-scan is switched off and the message is shown on the UI thread before
					// the loop breaks.
					if(_common._mainapp.OfflineState)
					{
						this.Invoke(new MethodInvoker(() => 
						{
							_common.mAutoScan = false;
							_common.ShowStatusMessage("OfflineScanningModeError");
						}));
						break;
					}

					// Waits one second between cycles. An interrupt during this sleep raises the
					// ThreadInterruptedException handled below.
					Thread.Sleep(1000); 
				}
				catch (DeviceAccessException de)
				{
					// Device errors are only logged, and the loop keeps polling.
					Debug.WriteLine(de.ToString());
				}
				catch (ThreadInterruptedException)
				{
					// An interruption stops the loop without posting ScanCycleError.
					Debug.WriteLine("Interrupted MonitorMainScan");
					break;
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
					Debug.WriteLine("Error MonitorMainScan");

					// Posted asynchronously, so ScanCycleError is queued ahead of the
					// ScanThreadEnd posted after the loop.
					BeginInvoke(m_DelegateScanCycleError, new object[] { ex });
					break;
				}
			}// while

			// This runs after a break, also the offline one, and after ScanCycleError has been
			// posted.
			BeginInvoke(m_DelegateScanThreadEnd);
			Debug.WriteLine("Exit MonitorMainScan");
		}

        /// <summary>
        /// Runs on the UI thread through Invoke. Each panel group is skipped when its input is
        /// null, and the static bypass needs the peripheral map as well. An exception in any step
        /// ends the method silently and skips every later step.
        /// </summary>
        private void ScanCycleDone(string[] core_values, string[,] ac_values, UInt32[] alarms, RectifierData[] rectifiers, int[] rack_scheme, 
										UInt32[] peripherals, StaticBypassData static_bypass)
		{
            try
            {
                this.SuspendLayout();

                if (core_values != null)
                    UpdateCoreMonitorValues(core_values);

                if (ac_values != null)
                    UpdateACMonitorValues(ac_values);

                if (alarms != null)
                    UpdateAlarmStatus(alarms);

                if ((rectifiers != null) && (rack_scheme != null))
                    UpdateRectifierStatus(rectifiers, rack_scheme);

                if ((static_bypass != null) && (peripherals != null))
                    UpdateStaticBypassStatus(static_bypass, peripherals);

                if (peripherals != null)
					UpdatePeripheralMapValues(peripherals);

				// Sets the scanning indicator to (1,1) after a delivered cycle. The stop paths set
				// it to (0,1).
				_common._mainapp.SetScanningIndicatorState(1,1);
				this.ResumeLayout();

				this.Update();
            }

            catch (Exception)
            {
            }

		}

		/// <summary>
		/// On the error path ScanThreadEnd is posted right after this, so StopScanningThread and
		/// the indicator reset run twice.
		/// </summary>
		private void ScanCycleError(Exception e)
		{
			Debug.WriteLine("unhandled error in scan thread: " + e.ToString());
			StopScanningThread();
			_common._mainapp.SetScanningIndicatorState(0,1);
		}

		private void ScanThreadEnd()
		{
			StopScanningThread();
			_common._mainapp.SetScanningIndicatorState(0,1);
		}

		/// <summary>
		/// progressPercent is always 0-100 from the scan loop and must lie within the bar's range.
		/// Update repaints at once instead of waiting for the next paint message.
		/// </summary>
		private void ScanProgress(int progressPercent)
		{
			pbPollProgress.Value = progressPercent;
			pbPollProgress.Update();
		}
		#endregion
		
		#region Event Handlers

		/// <summary>
		/// Closing also stops the battery monitor's own scanning thread. Clearing
		/// BatteryMonitorVisible lets the next MouseEnter build a fresh popup.
		/// </summary>
		private void textBoxSMIbatt_MouseLeave(object sender, EventArgs e)
		{
			// when leaving check if it is really a leave event, because popup will steal focus
			if (!textBoxSMIbatt.ClientRectangle.Contains(textBoxSMIbatt.PointToClient(Control.MousePosition)))
			{
				BatteryMonitorVisible = false;
				batt_monitor_popup.Close();
				batt_monitor.StopScanningThread();
			}
		}

		/// <summary>
		/// Each entry creates a new Form and BMMain. The popup is placed 20 pixels right of the
		/// text box at the same height, with the box's Location converted to screen coordinates
		/// through this control.
		/// </summary>
		private void textBoxSMIbatt_MouseEnter(object sender, System.EventArgs e)
		{
			if (!BatteryMonitorVisible)
			{
				Point popup_location;
				popup_location = this.PointToScreen(textBoxSMIbatt.Location);

				batt_monitor_popup = new Form();
				batt_monitor = new BMMain(_common, batt_monitor_popup, false, true);

                batt_monitor_popup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                batt_monitor_popup.AutoSize = true;
				batt_monitor_popup.FormBorderStyle = FormBorderStyle.None;
				batt_monitor_popup.Left = popup_location.X + textBoxSMIbatt.Width + 20;
				batt_monitor_popup.Top = popup_location.Y;
				batt_monitor_popup.Opacity = 0.9;
				batt_monitor_popup.StartPosition = FormStartPosition.Manual;
				batt_monitor_popup.ShowInTaskbar = false;
				batt_monitor_popup.Show();

				BatteryMonitorVisible = true;
			}
        }

        /// <summary>
        /// The CustomVariables control is created once and reused, while a new popup Form is built
        /// on each entry, 50 pixels below the group box top. UpdateDisplay runs after Show.
        /// </summary>
        private void groupBox_Custom_MouseEnter(object sender, EventArgs e)
        {
            if ((custom_variables_popup == null) || !custom_variables_popup.Visible)
            {
                Point popup_location;
                popup_location = this.PointToScreen(groupBox_Custom.Location);

                if (custom_variables == null)
                {
                    custom_variables = new CustomVariables(_common);
                }

                custom_variables_popup = new Form();

                custom_variables_popup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                custom_variables_popup.AutoSize = true;
                custom_variables_popup.FormBorderStyle = FormBorderStyle.None;
                custom_variables_popup.Opacity = 0.9;
                custom_variables_popup.StartPosition = FormStartPosition.Manual;
                custom_variables_popup.ShowInTaskbar = false;
                custom_variables_popup.Left = popup_location.X;
                custom_variables_popup.Top = popup_location.Y + 50;

                custom_variables_popup.Controls.Add(custom_variables);
                custom_variables_popup.Show();

                custom_variables.UpdateDisplay();
            }
        }

        /// <summary>
        /// The control is removed before Close because closing a modeless Form disposes its child
        /// controls, and custom_variables is reused by the next popup.
        /// </summary>
        private void groupBox_Custom_MouseLeave(object sender, EventArgs e)
        {
            // when leaving check if it is really a leave event, because popup will steal focus
            if (!groupBox_Custom.ClientRectangle.Contains(groupBox_Custom.PointToClient(Control.MousePosition)))
            {
                if ((custom_variables_popup != null) && custom_variables_popup.Visible)
                {
                    custom_variables_popup.Controls.Remove(custom_variables);
                    custom_variables_popup.Close();
                }
            }
        }

		#endregion

		/// <summary>
		/// Each string is a run of 12-hex-digit groups, and every group holds 16 alarms of 3 bits
		/// each. Groups from all strings fill consecutive rows of the Priority*Mask grids. The
		/// method returns false only when the first string is null or "----". The total group count
		/// must fit the grids' first dimension.
		/// </summary>
		public bool AssignAlarmPriorityMasks(string[] masks)
		{
			UInt64 pri_mask_fill_bits = 0;
			// Builds the fallback used when a 12-hex-digit group fails to parse: the loop shifts
			// and then sets 3-bit value 4, 16 times, so every field is 4 (Critical). For example,
			// after one pass the value is 0x4, and after two it is 0x24.
			for (int bi = 0; bi < 16; bi++)
			{
				pri_mask_fill_bits <<= 3;
				pri_mask_fill_bits |= 0x04;
			}

			if (masks[0] == null || masks[0] == "----")
			{
				return false;
			}
			else
			{
				int offset = 0;
				foreach (string mask in masks)
				{
					if (mask == null || mask == "----")
						continue;

					int mask_size = mask.Length / 12; //three nibbles, at 4 bits per nibble

					// A length that is not a multiple of 12 skips the string without advancing
					// offset. For example, 24 characters give two groups, while 30 give 2*12=24≠30
					// and are skipped.
					if (mask_size * 12 != mask.Length)
						continue;

					for (int pi = offset; pi < offset + mask_size; pi++)
					{
						UInt64 priorities;
						try
						{
							// Any group that fails hex parsing takes the fill value, which marks
							// all 16 of its alarms the same way.
							priorities = UInt64.Parse(mask.Substring((pi - offset) * 12, 12), NumberStyles.HexNumber);
						}
						catch
						{
							priorities = pri_mask_fill_bits;
						}

						for (int bi = 0; bi < 16; bi++)
						{
							// Alarm bi takes bits (15-bi)*3 to (15-bi)*3+2, so bi=0 reads the top
							// three bits (45-47) and bi=15 the lowest three. A field value that
							// matches no case leaves that alarm's five flags as they were.
							switch ((AlarmPriority.AlarmPriorities)((int)(priorities >> ((15 - bi) * 3)) & 0x07))
							{
								case AlarmPriority.AlarmPriorities.Critical:
									PriorityCriticalMask[pi, bi] = true;
									PriorityMajorMask[pi, bi] = false;
									PriorityMinorMask[pi, bi] = false;
									PriorityWarningMask[pi, bi] = false;
									PriorityInformationMask[pi, bi] = false;
									break;

								case AlarmPriority.AlarmPriorities.Major:
									PriorityCriticalMask[pi, bi] = false;
									PriorityMajorMask[pi, bi] = true;
									PriorityMinorMask[pi, bi] = false;
									PriorityWarningMask[pi, bi] = false;
									PriorityInformationMask[pi, bi] = false;
									break;

								case AlarmPriority.AlarmPriorities.Minor:
									PriorityCriticalMask[pi, bi] = false;
									PriorityMajorMask[pi, bi] = false;
									PriorityMinorMask[pi, bi] = true;
									PriorityWarningMask[pi, bi] = false;
									PriorityInformationMask[pi, bi] = false;
									break;

								case AlarmPriority.AlarmPriorities.Warning:
									PriorityCriticalMask[pi, bi] = false;
									PriorityMajorMask[pi, bi] = false;
									PriorityMinorMask[pi, bi] = false;
									PriorityWarningMask[pi, bi] = true;
									PriorityInformationMask[pi, bi] = false;
									break;

								case AlarmPriority.AlarmPriorities.Information:
									PriorityCriticalMask[pi, bi] = false;
									PriorityMajorMask[pi, bi] = false;
									PriorityMinorMask[pi, bi] = false;
									PriorityWarningMask[pi, bi] = false;
									PriorityInformationMask[pi, bi] = true;
									break;
							}
						}
					}

					offset += mask_size;
				}

				return true;
			}
		}

		/// <summary>
		/// Refreshes alarms on demand on the UI thread. A null result leaves the display unchanged.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			// Update the Alarms
			uint[] alarm_values = ReadAlarmWords();
			if (alarm_values != null)
				UpdateAlarmStatus(alarm_values);
		}

		private void clearBatteryTemperatureSensorFailToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu item is hidden only when the write reports success. Alarms are re-read
			// either way.
			if(_common.WriteVariable(ClearBattTempSensorFailParam, "I", "0"))
                clearBatteryTemperatureSensorFailToolStripMenuItem.Visible = false;
			
			// Update the Alarms
			uint[] alarm_values = ReadAlarmWords();
			if (alarm_values != null)
				UpdateAlarmStatus(alarm_values);
		}

        /// <summary>
        /// Restarts scanning only if it was running when DeselectControl last ran.
        /// </summary>
        public void ReselectControl()
        {
			if (ScanningMonitorUnfocused)
			{
				StartScanningThread();
			}
        }

        public void DeselectControl()
        {
			// Records whether the thread was running before stopping it, so ReselectControl can
			// restore that state.
			ScanningMonitorUnfocused = ScanningThreadActive() ;
			StopScanningThread();
        }

		/// <summary>
		/// Invoke passes arguments as object[], so these signatures must match ScanCycleDone,
		/// ScanCycleError, ScanThreadEnd and ScanProgress exactly. A mismatch only fails when the
		/// call is made.
		/// </summary>
		public delegate void DelegateScanCycleDone(string[] core_values, string[,] ac_values, UInt32[] alarms, RectifierData[] rectifiers, int[] rack_scheme, UInt32[] peripherals, StaticBypassData static_bypass);
		public delegate void DelegateScanCycleError(Exception e);
		public delegate void DelegateScanThreadEnd();
		public delegate void DelegateScanProgress(int progressPercent);

		//...............
		//PHASE BALANCING
		//...............
		public delegate void DelegatePhaseBalancingScanCycleDone();
		public delegate void DelegatePhaseBalancingScanThreadEnd();
	}
}
