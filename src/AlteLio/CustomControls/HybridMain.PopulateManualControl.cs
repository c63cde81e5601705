/*
 * Decodes fixed-offset fields from three raw packet strings into the HybridMain control's hybrid
 * status, fuel tank, run hour and manual generator widgets, and builds text for power limit
 * explanations. Every field goes through FormatPacketField with a substring and a format code, and
 * the returned PacketValue supplies the string, int or double form that is used.
 * PopulateManualGeneratorControls stores the manual mode timers, state and opcode in fields.
 * UpdateManualGeneratorUI reads those fields to set visibility, enabling and status text, and
 * calls PopulateManualTimers to mark the active timer. WordWrap and BreakLine are standalone
 * static helpers that break text at whitespace.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace AlteLio.CustomControls
{
	public partial class HybridMain : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Fills the hybrid status fields from rawPacket1 and the clock and schedule fields from
		/// rawPacket2, then picks the rectifier text from rawPacket3. Each Substring takes a start
		/// offset and a length, and the highest reads need 64, 91 and 121 characters in the three
		/// packets. A shorter packet makes Substring throw ArgumentOutOfRangeException before the
		/// later fields are written.
		/// </summary>
		private void PopulateHybridMiscV3(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacket1.Substring(17, 1), "HS");
			txtHybridState.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring(34, 4), "TIM");
			txtNextMPP.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring(42, 4), "TIM");
			// A TIM field that decodes to EXPIRED is shown as dashes rather than as that word.
			if (tmpPV.stringValue == "EXPIRED")
				txtCycleLengthSoFar.Text = "----";
			else
				txtCycleLengthSoFar.Text = tmpPV.stringValue;

			// The same six characters at offset 85 are decoded twice, once with the time format
			// and once with the date format, to fill two separate labels.
			tmpPV = FormatPacketField(rawPacket2.Substring(85, 6), "DTTIME_TIME");
			lblTimeOfDay_Time.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(85, 6), "DTTIME_DATE");
			lblTimeOfDay_Date.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring( 46, 2), "IU");
			// Only one start attempts counter is shown, and GeneratorDuty chooses which. The value
			// 1 shows the Gen 1 pair, and any other value, including 0, shows the Gen 2 pair. The
			// hidden text box is reset to dashes so that no stale count stays behind it.
			if (GeneratorDuty == 1)
			{
				lblGen1StartAttemptsRemaining.Visible = true;
				txtGen1StartAttemptsRemaining.Text = tmpPV.stringValue;
				txtGen1StartAttemptsRemaining.Visible = true;

				lblGen2StartAttemptsRemaining.Visible = false;
				txtGen2StartAttemptsRemaining.Text = "--";
				txtGen2StartAttemptsRemaining.Visible = false;
			}
			else
			{

				lblGen1StartAttemptsRemaining.Visible = false;
				txtGen1StartAttemptsRemaining.Text = "--";
				txtGen1StartAttemptsRemaining.Visible = false;

				lblGen2StartAttemptsRemaining.Visible = true;
				txtGen2StartAttemptsRemaining.Text = tmpPV.stringValue;
				txtGen2StartAttemptsRemaining.Visible = true;

			}

			tmpPV = FormatPacketField(rawPacket1.Substring( 48, 2), "IU");
			txtHybrid1HAttempts.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring(50, 2), "IU");
			txtRapidRepeats.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring(62, 1), "HSTART");
			txtHybridStart.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket1.Substring(63, 1), "HSTOP");
			txtHybridFinish.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(29, 6), "DTTIME");
			txtHybridNextExtendedCharge.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(79, 6), "DTTIME");
			txtHybridNextGeneratorTest.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket3.Substring(120, 1), "IU");
			int statusIU = tmpPV.intValue;
			tmpPV = FormatPacketField(rawPacket3.Substring(116, 2), "I");
			int totalPowerI = tmpPV.intValue;

			// The rectifier text depends on a one-character status and a two-character power
			// value. Status 1 with power 2000 gives 2048HE, with 3000 gives 3048HE, and with any
			// other power gives #ERR2#. There is no default case, so a status outside 0 to 3
			// leaves the label showing whatever an earlier call wrote.
			switch (statusIU)
			{
				case 0:
					lblRectLowestPower.Text = "#ERR1#";
					break;

				case 1:
					switch (totalPowerI)
					{
						case 2000:
							lblRectLowestPower.Text = "2048HE";
							break;

						case 3000:
							lblRectLowestPower.Text = "3048HE";
							break;

						default:
							lblRectLowestPower.Text = "#ERR2#";
							break;
					}
					break;

				case 2:
					lblRectLowestPower.Text = "No Rectifiers!";
					break;

				case 3:
					lblRectLowestPower.Text = "Unknown Rectifier(s)!\r\nLimit 2kW";
					break;

			}
		}

		/// <summary>
		/// Reads both tank percentages and the tank layout from rawPacket3, sets the shared and
		/// installed flags, and pushes values to the two gauges. The alarm and logic error flags
		/// passed to the gauges are fields that this method reads but does not set.
		/// </summary>
		private void PopulateFuelTanksV3(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacket3.Substring(59, 2), "div100");
			fuelTank1Percentage = tmpPV.doubleValue;
			tmpPV = FormatPacketField(rawPacket3.Substring(61, 2), "div100");
			fuelTank2Percentage = tmpPV.doubleValue;

			tmpPV = FormatPacketField(rawPacket3.Substring(63, 2), "I");
			// The integer is cast straight to the enum, so a number with no named member falls to
			// the default branch together with None.
			fuelTankConfiguration = (FuelTankConfiguration)tmpPV.intValue;

			switch (fuelTankConfiguration)
			{
				// With no tanks the flags are cleared, but neither gauge is updated, so both keep
				// their last drawn values.
				case FuelTankConfiguration.None:
				default:
					fuelTank1Shared = false;
					fuelTank2Shared = false;
					fuelTank1Installed = false;
					fuelTank2Installed = false;
					break;

				// In the shared layout both gauges show tank 1's percentage and alarms, and only
				// tank 1 is flagged as shared.
				case FuelTankConfiguration.Shared:
					fuelTank1Shared = true;
					fuelTank2Shared = false;
					fuelTank1Installed = true;
					fuelTank2Installed = true;

					vfgGen1FuelGauge.UpdateValues(fuelTank1Percentage, fuelTank1UrgentAlarm, fuelTank1NonUrgentAlarm,
					                              fuelTank1Shared, fuelTank1LogicError);

					vfgGen2FuelGauge.UpdateValues(fuelTank1Percentage, fuelTank1UrgentAlarm, fuelTank1NonUrgentAlarm,
					                              fuelTank1Shared, fuelTank1LogicError);

					break;

				// Individual1 marks only tank 1 as installed, yet it still sends tank 2's values
				// to the Gen 2 gauge. Individual2 differs only in marking tank 2 as installed as
				// well.
				case FuelTankConfiguration.Individual1:
					fuelTank1Shared = false;
					fuelTank2Shared = false;
					fuelTank1Installed = true;
					fuelTank2Installed = false;

					vfgGen1FuelGauge.UpdateValues(fuelTank1Percentage, fuelTank1UrgentAlarm, fuelTank1NonUrgentAlarm,
					                              fuelTank1Shared, fuelTank1LogicError);

					vfgGen2FuelGauge.UpdateValues(fuelTank2Percentage, fuelTank2UrgentAlarm, fuelTank2NonUrgentAlarm,
					                              fuelTank2Shared, fuelTank2LogicError);

					break;

				case FuelTankConfiguration.Individual2:
					fuelTank1Shared = false;
					fuelTank2Shared = false;
					fuelTank1Installed = true;
					fuelTank2Installed = true;

					vfgGen1FuelGauge.UpdateValues(fuelTank1Percentage, fuelTank1UrgentAlarm, fuelTank1NonUrgentAlarm, 
					                              fuelTank1Shared, fuelTank1LogicError);

					vfgGen2FuelGauge.UpdateValues(fuelTank2Percentage, fuelTank2UrgentAlarm, fuelTank2NonUrgentAlarm, 
					                              fuelTank2Shared, fuelTank2LogicError);

					break;
			}
		}

		/// <summary>
		/// Sends the three run hour counters to their poll-driven text boxes. It also shows the
		/// last start time and its duration for Gen 1, Gen 2 and the grid. Each start record in
		/// rawPacket3 is six characters of date-time followed by two characters of duration, laid
		/// out back to back from offset 92 to offset 116.
		/// </summary>
		private void PopulateRunHoursV3(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacket3.Substring( 53, 2), "I");
			rwtxtGen1Hours.NewPollData(tmpPV.stringValue);

			tmpPV = FormatPacketField(rawPacket3.Substring( 55, 2), "I");
			rwtxtGen2Hours.NewPollData(tmpPV.stringValue);

			tmpPV = FormatPacketField(rawPacket3.Substring( 57, 2), "I");
			rwtxtGridHours.NewPollData(tmpPV.stringValue);

			tmpPV = FormatPacketField(rawPacket3.Substring( 92, 6), "DTTIME_RH_DATETIME");
			txtGen1LastStart.Text = tmpPV.stringValue;
			tmpPV = FormatPacketField(rawPacket3.Substring(98, 2), "DURATION_RH");
			txtGen1LastStartDuration.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket3.Substring(100, 6), "DTTIME_RH_DATETIME");
			txtGen2LastStart.Text = tmpPV.stringValue;
			tmpPV = FormatPacketField(rawPacket3.Substring(106, 2), "DURATION_RH");
			txtGen2LastStartDuration.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket3.Substring(108, 6), "DTTIME_RH_DATETIME");
			txtGridLastStart.Text = tmpPV.stringValue;
			tmpPV = FormatPacketField(rawPacket3.Substring(114, 2), "DURATION_RH");
			txtGridLastStartDuration.Text = tmpPV.stringValue;
		}


		/// <summary>
		/// Shows the timer text in exactly one of the six start/stop timer boxes and colours that
		/// box's panel green. The other five boxes are cleared and their panels reset to the system
		/// control colour. The status label names the action.
		/// </summary>
		private void PopulateManualTimers(ManualControlOpcode opcode, string timerString)
		{
			Debug.WriteLine("PopulateManualTimers(" + opcode.ToString() + " , \"" + timerString + "\")");

			// None, GoManual, Quit and any unlisted opcode all clear every timer and colour and
			// blank the status label.
			switch (manualControlOpcode)
			{
				case ManualControlOpcode.None:
				case ManualControlOpcode.GoManual:
				case ManualControlOpcode.Quit:
				default:
					// clear all timers
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "";
					break;


				case ManualControlOpcode.RunGen1:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData(timerString);
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = Color.Green;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Running Gen 1";
					break;
				case ManualControlOpcode.StopGen1:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData(timerString);
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = Color.Green;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Stopping Gen 1";
					break;
				case ManualControlOpcode.RunGen2:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData(timerString);
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = Color.Green;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Running Gen 2";
					break;
				case ManualControlOpcode.StopGen2:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData(timerString);
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = Color.Green;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Stopping Gen 2";
					break;
				case ManualControlOpcode.RunGrid:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData(timerString);
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = Color.Green;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Connected Grid";
					break;
				case ManualControlOpcode.StopGrid:
					// populate the appropriate timer, clear all others
					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData(timerString);

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = Color.Green;

					lblManualModeStatusText.Text = "Disconnected Grid";
					break;
			}
		}


		/// <summary>
		/// Brings the manual control widgets in line with manualControlState,
		/// manualModeVisibileGraceCounter and the installed flags, using the timer and opcode
		/// fields last stored by PopulateManualGeneratorControls. It works in three passes: first
		/// visibility, then per-state content and enabling, then a final lock-out that overrides
		/// the second pass.
		/// </summary>
		private void UpdateManualGeneratorUI()
		{
			// manage overall visibility
			if (manualControlState == ManualControlState.Inactive)
				manualModeVisible = false;
			else
				manualModeVisible = true;


			// The panels and timer boxes for a source are shown only when that source is
			// installed. In the inactive state everything is hidden and the toggle button offers
			// Activate.
			if (manualModeVisible)
			{
				pnlGen1ManualStart.Visible = gen1Installed;
				pnlGen1ManualStop.Visible = gen1Installed;
				pnlGen2ManualStart.Visible = gen2Installed;
				pnlGen2ManualStop.Visible = gen2Installed;
				pnlGridManualStart.Visible = gridInstalled;
				pnlGridManualStop.Visible = gridInstalled;

				txtManualMins.Visible = true;
				lblManualMins.Visible = true;
				btnManualModeToggle.Text = "Deactivate";
				
				rwtxtGen1StartTime.SetControlVisibility(gen1Installed);
				rwtxtGen1StopTime.SetControlVisibility(gen1Installed);
				rwtxtGen2StartTime.SetControlVisibility(gen2Installed);
				rwtxtGen2StopTime.SetControlVisibility(gen2Installed);
				rwtxtGridStartTime.SetControlVisibility(gridInstalled);
				rwtxtGridStopTime.SetControlVisibility(gridInstalled);


			} else {
				pnlGen1ManualStart.Visible = false;
				pnlGen1ManualStop.Visible = false;
				pnlGen2ManualStart.Visible = false;
				pnlGen2ManualStop.Visible = false;
				pnlGridManualStart.Visible = false;
				pnlGridManualStop.Visible = false;

				txtManualMins.Visible = false;
				lblManualMins.Visible = false;
				btnManualModeToggle.Text = "Activate";

				rwtxtGen1StartTime.SetControlVisibility(false);
				rwtxtGen1StopTime.SetControlVisibility(false);
				rwtxtGen2StartTime.SetControlVisibility(false);
				rwtxtGen2StopTime.SetControlVisibility(false);
				rwtxtGridStartTime.SetControlVisibility(false);
				rwtxtGridStopTime.SetControlVisibility(false);
			}

			// Inactive, Quit and any unknown state share one branch. It clears the minutes box,
			// disables all editing except the toggle button and resets every timer to blank.
			switch (manualControlState)
			{
				case ManualControlState.Inactive:
				case ManualControlState.Quit:
				default:
					txtManualMins.Text = "";

					txtGen1StartTime.Enabled = false;
					txtGen1StopTime.Enabled = false;
					txtGen2StartTime.Enabled = false;
					txtGen2StopTime.Enabled = false;
					txtGridStartTime.Enabled = false;
					txtGridStopTime.Enabled = false;

					btnManualModeToggle.Enabled = true;

					btnGen1ForceStart.Enabled = false;
					btnGen1ForceStop.Enabled = false;
					btnGen2ForceStart.Enabled = false;
					btnGen2ForceStop.Enabled = false;
					btnGridForceStart.Enabled = false;
					btnGridForceStop.Enabled = false;

					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Inactive";
					break;

				case ManualControlState.Idle:

					// In Idle and Running the controls are enabled only when the grace counter is
					// zero. Otherwise they are left untouched here, and the lock-out pass below
					// disables them.
					txtManualMins.Text = manualModeMasterTimer.ToString();

					if (manualModeVisibileGraceCounter == 0)
					{
						txtGen1StartTime.Enabled = true;
						txtGen1StopTime.Enabled = true;
						txtGen2StartTime.Enabled = true;
						txtGen2StopTime.Enabled = true;
						txtGridStartTime.Enabled = true;
						txtGridStopTime.Enabled = true;

						btnManualModeToggle.Enabled = true;

						btnGen1ForceStart.Enabled = true;
						btnGen1ForceStop.Enabled = true;
						btnGen2ForceStart.Enabled = true;
						btnGen2ForceStop.Enabled = true;
						btnGridForceStart.Enabled = true;
						btnGridForceStop.Enabled = true;
					}


					rwtxtGen1StartTime.NewPollData("");
					rwtxtGen1StopTime.NewPollData("");
					rwtxtGen2StartTime.NewPollData("");
					rwtxtGen2StopTime.NewPollData("");
					rwtxtGridStartTime.NewPollData("");
					rwtxtGridStopTime.NewPollData("");

					pnlGen1ManualStart.BackColor = SystemColors.Control;
					pnlGen1ManualStop.BackColor = SystemColors.Control;
					pnlGen2ManualStart.BackColor = SystemColors.Control;
					pnlGen2ManualStop.BackColor = SystemColors.Control;
					pnlGridManualStart.BackColor = SystemColors.Control;
					pnlGridManualStop.BackColor = SystemColors.Control;

					lblManualModeStatusText.Text = "Awaiting Command";
					break;
				// While contactors are being set, waited on or pulsed, the user-entered time is
				// shown in the active timer box. The minutes box shows that time plus 60, so for
				// example 30 becomes 90. Every editing control, including the toggle button, is
				// disabled.
				case ManualControlState.SetContactors:
				case ManualControlState.WaitContactors:
				case ManualControlState.RunPulse:
					PopulateManualTimers(manualControlOpcode, manualModeUserEnteredTime.ToString());

					txtManualMins.Text = (manualModeUserEnteredTime + 60).ToString();

					txtGen1StartTime.Enabled = false;
					txtGen1StopTime.Enabled = false;
					txtGen2StartTime.Enabled = false;
					txtGen2StopTime.Enabled = false;
					txtGridStartTime.Enabled = false;
					txtGridStopTime.Enabled = false;

					btnManualModeToggle.Enabled = false;

					btnGen1ForceStart.Enabled = false;
					btnGen1ForceStop.Enabled = false;
					btnGen2ForceStart.Enabled = false;
					btnGen2ForceStop.Enabled = false;
					btnGridForceStart.Enabled = false;
					btnGridForceStop.Enabled = false;

					lblManualModeStatusText.Text = "Contactors In Motion";

					break;
				case ManualControlState.Running:
					// While running, the active timer box shows the cycle timer and the minutes
					// box shows the master timer.
					PopulateManualTimers(manualControlOpcode, manualModeCycleTimer.ToString());

					txtManualMins.Text = manualModeMasterTimer.ToString();

					if (manualModeVisibileGraceCounter == 0)
					{
						txtGen1StartTime.Enabled = true;
						txtGen1StopTime.Enabled = true;
						txtGen2StartTime.Enabled = true;
						txtGen2StopTime.Enabled = true;
						txtGridStartTime.Enabled = true;
						txtGridStopTime.Enabled = true;

						btnManualModeToggle.Enabled = true;

						btnGen1ForceStart.Enabled = true;
						btnGen1ForceStop.Enabled = true;
						btnGen2ForceStart.Enabled = true;
						btnGen2ForceStop.Enabled = true;
						btnGridForceStart.Enabled = true;
						btnGridForceStop.Enabled = true;
					}
					break;
			}

			// limit editing
			if (manualModeVisibileGraceCounter != 0)
			{
				// Any nonzero grace counter, positive or negative, disables all editing and the
				// toggle button, whatever the state branch above enabled, so no command can be
				// issued during the grace period.
				txtGen1StartTime.Enabled = false;
				txtGen1StopTime.Enabled = false;
				txtGen2StartTime.Enabled = false;
				txtGen2StopTime.Enabled = false;
				txtGridStartTime.Enabled = false;
				txtGridStopTime.Enabled = false;

				btnManualModeToggle.Enabled = false;

				btnGen1ForceStart.Enabled = false;
				btnGen1ForceStop.Enabled = false;
				btnGen2ForceStart.Enabled = false;
				btnGen2ForceStop.Enabled = false;
				btnGridForceStart.Enabled = false;
				btnGridForceStop.Enabled = false;
			}


		}

		/// <summary>
		/// Once the grace counter has reached zero, reads the manual mode fields from rawPacket2
		/// into this control's fields and sets the generator forced flag. The counter moves one
		/// step toward zero per call. Starting at 3 it becomes 2, 1 and then 0, so the first two
		/// calls return early and the third reads the packet. Starting at -1 it reaches 0 on the
		/// first call, and that call reads the packet.
		/// </summary>
		private void PopulateManualGeneratorControls(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			PacketValue tmpPV;

			// manage our grace counter
			if (manualModeVisibileGraceCounter < 0)
			{
				// if we're deactivating the manual mode UI, we give a second
				// to be sure the deactivated state was reported back to us
				// so that this pathway doesn't try to re-enable the mode
				manualModeVisibileGraceCounter++;
			} else if (manualModeVisibileGraceCounter > 0)
			{
				// if we're activating manual mode, we give it a few seconds to
				// set itself up. this ensures that duriung the setup period,
				// we're not possibly picking up a stable manual mode that was
				// active before we turned it on
				manualModeVisibileGraceCounter--;
			}

			// The check runs after the step. While calls return early, the stored timers, state
			// and opcode keep their previous values and txtManualMins is not overwritten.
			if (manualModeVisibileGraceCounter != 0)
			{
				return;
			}


			// Fetch all the data we neeed

			tmpPV = FormatPacketField(rawPacket2.Substring(53, 4), "TIM_MINS");
			// The master timer is kept as an int for UpdateManualGeneratorUI, and its text is
			// shown at once.
			manualModeMasterTimer = tmpPV.intValue;
			txtManualMins.Text = tmpPV.stringValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(57, 4), "TIM_MINS");
			manualModeCycleTimer = tmpPV.intValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(61, 1), "I");
			// The state character at offset 61 is cast to ManualControlState without a range
			// check, so unknown values land in the default branch of UpdateManualGeneratorUI.
			manualControlState = (ManualControlState)tmpPV.intValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(64, 2), "I");
			manualModeUserEnteredTime = tmpPV.intValue;


			// retain the last manual mode opcode while no new one is active

			tmpPV = FormatPacketField(rawPacket2.Substring(62, 1), "I");
			ManualControlOpcode tmpOcC = (ManualControlOpcode)tmpPV.intValue;

			tmpPV = FormatPacketField(rawPacket2.Substring(63, 1), "I");
			ManualControlOpcode tmpOcD = (ManualControlOpcode)tmpPV.intValue;

			// The opcode at offset 63 is copied only when the one at offset 62 decodes to None.
			// While offset 62 holds any other opcode, manualControlOpcode keeps its earlier value.
			if (tmpOcC == ManualControlOpcode.None)
				manualControlOpcode = tmpOcD;


			tmpPV = FormatPacketField(rawPacket2.Substring(66, 1), "I");
			// Any nonzero value counts as forced.
			bool genForced = ( tmpPV.intValue != 0 );

			setLabelActiveFlag(lblGenForced, genForced);
		}

		/// <summary>
		/// Decodes a DTTIME field and wraps it in square brackets followed by a trailing space,
		/// ready to prefix a message.
		/// </summary>
		private string PowerLimitTimestampFormat(string rawPacketTimeStamp)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacketTimeStamp, "DTTIME");
			string tsText = tmpPV.stringValue;

			tsText = "[" + tsText + "] ";

			return tsText;
		}
		/// <summary>
		/// Formats a ONE_PU field as a percentage by appending a percent sign to the decoded text.
		/// </summary>
		private string PowerLimit1PUPercentage(string rawPacketValue)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacketValue, "ONE_PU");
			string retVal = tmpPV.stringValue + "%";

			return retVal;
		}
		/// <summary>
		/// Formats a div100 field with a kW suffix. The digits and decimals are exactly as
		/// FormatPacketField returns them.
		/// </summary>
		private string PowerLimitKW(string rawPacketValue)
		{
			PacketValue tmpPV;

			tmpPV = FormatPacketField(rawPacketValue, "div100");
			string retVal = tmpPV.stringValue + "kW";

			return retVal;
		}



		/// <summary>
		/// Replaces shortReason with the intro plus a fixed warmup note, and appends a sentence to
		/// longReason, so the caller's longReason must already hold any text it wants to keep. When
		/// warmupWasLimited is true, misc3String is the load and misc2String is the clamp limit.
		/// Otherwise misc2String is the load.
		/// </summary>
		private void PowerLimitWarmupBlurb(PowerLimitReason reason, bool warmupWasLimited, string introShort, string introLong,
		                                   string misc1String, string misc2String, string misc3String,
		                                   ref string shortReason, ref string longReason)
		{
			shortReason = introShort + ", set \"Warmup Power\"";

			if (warmupWasLimited)
			{
				longReason = longReason + introLong + ", so we set our power to warmup power, which is normally equal to the load. However the load at the time (" + PowerLimitKW(misc3String) + ") had exceeded the \"Generator Warm Up Power\" limit; and has been clamped to that limit (" + PowerLimitKW(misc2String) + ")";
			} else
			{
				longReason = longReason + introLong + ", so we set our power to warmup power; which is equal to the load at the time (" + PowerLimitKW(misc2String) + ") and was lower than the \"Generator Warm Up Power\" limit at the time.";
			}
		}


		/// <summary>
		/// Follows the same ref contract as the warmup blurb: shortReason is replaced and
		/// longReason is appended to. misc2String is the rated power, misc1String the derating
		/// percentage and misc3String the resulting limit, each formatted by the PowerLimit helpers
		/// above.
		/// </summary>
		private void PowerLimitBestGuessBlurb(PowerLimitReason reason, bool warmupWasLimited, string introShort, string introLong,
		                                      string misc1String, string misc2String, string misc3String,
		                                      ref string shortReason, ref string longReason)
		{
			shortReason = introShort + ", set to \"Best Guess\"";

			longReason = longReason + introLong + ", so power limit is set to \"Best Guess\""  +
			" which is \"Generator Rated Power\" (" + PowerLimitKW(misc2String) +
			") derated by \"Optimal Generator Load\" " + PowerLimit1PUPercentage(misc1String) +
			", which equals " + PowerLimitKW(misc3String);

		}

		/// <summary>
		/// Word wraps the given text to consume no more than the specified width.
		/// </summary>
		public static string WordWrap(string text, int width)
		{
			int pos, next;
			// A width below 1 returns the text unchanged. Otherwise a null text throws when its
			// Length is read.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			// Lets check that the width is proper
			if ( width < 1 )
				return text;
			
			// Parse each line of text
			for (pos = 0; pos < text.Length; pos = next)
			{
				// Find end of line
				int eol = text.IndexOf(Environment.NewLine, pos);
				
				// Lines are split only on Environment.NewLine, and a last line with no terminator
				// ends at the end of the text. Every line written gets a newline appended, so
				// non-empty input always yields output ending in a newline, while empty input
				// yields an empty string.
				if (eol == -1)
					next = eol = text.Length;
				else
					next = eol + Environment.NewLine.Length;
				
				// Copy this line of text, breaking into smaller lines as needed
				if (eol > pos)
				{
					do
					{
						// Worked example with width 5 on aaa bbb ccc. The 11-character line is too
						// long, so BreakLine returns 3, aaa is written and the space is skipped.
						// The remaining bbb ccc is still too long and yields bbb. Then ccc fits,
						// giving three lines.
						int len = eol - pos;
						
						// BreakLine returns 0 when the only whitespace within reach is at the
						// start of the segment. For example, two spaces then abcdefgh at width 4
						// produce an empty line, then abcd and efgh, the last two from a hard
						// split because no whitespace was found.
						if (len > width)
							len = BreakLine(text, pos, width);
						
						sb.Append(text, pos, len);
						sb.Append(Environment.NewLine);
						
						// Trim whitespace following break
						pos += len;
						
						// Whitespace after a break is dropped so the next line does not start with
						// it. This also moves pos past a zero-length break, which keeps the loop
						// advancing.
						while (pos < eol && Char.IsWhiteSpace(text[pos])){
							pos++;
						}
					} while (eol > pos);
				}else sb.Append(Environment.NewLine); // Empty line
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Locates position to break the given line so as to avoid
		/// breaking words.
		/// </summary>
		private static int BreakLine(string text, int pos, int max)
		{
			// Find last whitespace in line
			int i = max;
			
			// The scan starts at offset max, the character just past the allowed width, so a word
			// that ends exactly at the width stays whole when whitespace follows it. Callers reach
			// this only with more than max characters left in the line, so pos + max stays inside
			// the text. With no whitespace at all, the word is split hard at max.
			while (i >= 0 && !Char.IsWhiteSpace(text[pos + i]))
				i--;
			
			// If no whitespace found, break at maximum length
			if (i < 0)
				return max;
			
			// Find start of whitespace
			while (i >= 0 && Char.IsWhiteSpace(text[pos + i]))
				i--;
			
			// Return length of text before whitespace
			return i + 1;
		}
	}
}
