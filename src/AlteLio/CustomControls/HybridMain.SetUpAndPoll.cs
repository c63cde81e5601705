using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using AlteLio.CustomControls.ControlStates;
using AlteLio.Dialogs;
using System.ComponentModel;

using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.Permissions;
using Norsarix.DeviceAccess;
using System.Xml.Serialization;

namespace AlteLio.CustomControls
{
	/// <summary>
	/// A custom control that incorporates all the HYBRID and GENERATOR variables
	/// together so as to present a user interface that allows the user to
	/// monitor and configure their hybridsystem.
	/// </summary>
	public partial class HybridMain : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		private TransparentPictureBox xpicboxGen1Icon = null;
		private TransparentPictureBox xpicboxGen2Icon = null;
		private TransparentPictureBox xpicboxGridIcon = null;
		
		// Thread stuff
		// - Note that they cannot be inside the conditional function
		//   straight-away, not sure why but you get cross-thread errors
		private bool lastCurrentDiv10 = false;
		private string currentScalingFactor = "div1";
		
		#region Hybrid Variables
		private double rectifierPower = 0.0;
		private double loadPower = 0.0;
		private double batPower = 0.0;
		private double solarPower = 0.0;
		private double windPower = 0.0;
		private double busVolts = 0.0;
		
		private bool gen1Installed = true;
		private bool gen2Installed = true;
		private bool gridInstalled = true;
		
		private bool powerGrid = false;
		private bool powerGen1 = false;
		private bool powerGen2 = false;
		private int GeneratorDuty = 0;
		
		// Hybrid #1 - alarm bit-mask flags
		private bool Gen1LowOil_Used = false;
		private bool Gen1HighTemp_Used = false;
		private bool Gen1LowBat_Used = false;
		private bool Gen2LowOil_Used = false;
		private bool Gen2HighTemp_Used = false;
		private bool Gen2LowBat_Used = false;
		
		// Hybrid #2 - alarm configuration variables (LoBat is #1)
		private bool SolarOptEnabled = false;
		
		// Hybrid #3 - alarm configuration variables (LoBat is #2)
		private bool SolarOptInhibiting = false;
		private enum SolarOptimisationState
		{
			Init,
			FirstSunrise,
			FirstSunset,
			BeforeInhibit,
			Inhibit,
			AfterInhibit,
			ErrorStartAfterStop,
			ErrorGeneral
		}
		private SolarOptimisationState solarOptimisationState = SolarOptimisationState.Init;
		
		// Manual Generator Control
		private int manualModeVisibileGraceCounter = 0; // PATCH: This tries to prevent flickering
		private bool manualModeVisible = false;
		private enum ManualControlState
		{
			Inactive,
			Idle,
			SetContactors,
			WaitContactors,
			RunPulse,
			Running,
			Quit
		}
		// The buttons' names are aliases of the opcodes the device reports back, so a pressed
		// button's value equals the one read from packet 2.
		private enum ManualControlOpcode
		{
			None,
			GoManual,
			Quit,
			RunGen1,
			StopGen1,
			RunGen2,
			StopGen2,
			RunGrid,
			StopGrid,
			Start1 = RunGen1,
			Stop1 = StopGen1,
			Start2 = RunGen2,
			Stop2 = StopGen2,
			StartAll = RunGrid,
			StopAll = StopGrid
		}
		private ManualControlState manualControlState = ManualControlState.Inactive;
		private ManualControlOpcode manualControlOpcode = ManualControlOpcode.None;
		private int manualModeUserEnteredTime = 0;
		private int manualModeCycleTimer = 0;
		private int manualModeMasterTimer = 0;
		#endregion
		
		private bool debugPowerLimitReason = false;
		private int lastPolling = -1;
		private HybridSolarOptDebug solarOptDebugWindow = null;
		
		#region Power Limit Reason
		enum PowerLimitReason
		{
			None = 0,
			Unknown = 1,
			FastToGridExit = 2,
			ShutdownToGridExit = 3,
			GridCommissioningCharge = 4,
			CycleFinishedOnGrid = 5,
			HybridToGrid = 6,
			AboutToStartGenerator = 7,
			FastToGridRevoked = 8,
			GridToHybrid = 9,
			GenCooldownToShutdown = 10,
			GenCooldownToGrid = 11,
			Antistall = 12,
			BestGuessJustInCase = 13,
			BestGuessMPPDisabled = 14,
			BestGuessACMFailed = 15,
			BestGuessMPPFailed = 16,
			BestGuessFastToGrid = 17,
			BestGuessRogueInitial = 18,
			Nameplate1Hour = 19,
			MPPResult = 20,
			LowPowerMPPIgnoreOpt = 21,
			MPPRamp = 22,
			NameplateManual = 23,
			GridManual = 24,
			BestGuessManual = 25,
			BestGuessBatExist = 26,
			BestGuessContinuousRun = 27
		}
		#endregion
		
		#region Populate
		private void PopulatePowerLimitReason(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			PacketValue packetValue;
			
			PowerLimitReason powerLimitReason;
			string powerLimitReasonTimestamp;
			string batteryType;
			int generatorControlFlags;
			bool isBatteryDischarging;
			string wp1;
			string wp2;
			string wp3;
			string tooltip = "";
			
			// --- Parse the fields one by one ---
			
			packetValue = this.FormatPacketField(rawPacket3.Substring(65, 1), "I");		// 65
			// The byte is cast straight to the enum, so values outside the declared range still
			// reach the switch and fall to the default branch, which shows the raw number in
			// brackets.
			powerLimitReason = (PowerLimitReason) packetValue.intValue;
			
			// Six raw bytes starting at offset 66 form the timestamp; they are passed undecoded to
			// PowerLimitTimestampFormat and that result starts every line that appends text.
			powerLimitReasonTimestamp = rawPacket3.Substring(66, 6);						// 66..71
			powerLimitReasonTimestamp = PowerLimitTimestampFormat(powerLimitReasonTimestamp);
			
			packetValue = this.FormatPacketField(rawPacket3.Substring(72, 1), "HS");		// 72
			batteryType = (string) packetValue.stringValue;
			
			packetValue = this.FormatPacketField(rawPacket3.Substring(73, 1), "I");		// 73
			generatorControlFlags = (int) packetValue.intValue;
			
			// Bit 0 of the generator control flags byte is the only flag read here; the other bits
			// are ignored by this method.
			isBatteryDischarging = (((generatorControlFlags & 0x01) != 0));
			
			// Each of wp1, wp2 and wp3 is a two-character field that the PowerLimit helpers turn
			// into a figure. The simulator writes them high byte first, so 0x04D2 becomes the two
			// characters 0x04 and 0xD2.
			wp1 = rawPacket3.Substring(74, 2);												// 74..75
			wp2 = rawPacket3.Substring(76, 2);												// 76..77
			wp3 = rawPacket3.Substring(78, 2);												// 78..79
			
			
			// --- Construct a line of text, and a tooltip ---
			
			string wholeLine = powerLimitReasonTimestamp;
			// Most cases append to the timestamp, but the manual and battery-check cases assign
			// wholeLine outright, so their tooltip text carries no timestamp.
			switch (powerLimitReason)
			{
				case PowerLimitReason.None:
				case PowerLimitReason.Unknown:
				// None, Unknown and any unrecognised code share this branch, and it drops the
				// timestamp in favour of the numeric code.
				default:
					tooltip = "----";
					wholeLine = "---- (" + Convert.ToInt32(powerLimitReason) + ")";
					break;
				
				case PowerLimitReason.FastToGridExit:
					tooltip = "Forced to grid, set \"System Power Limit\"";
					wholeLine += (
						"System forced to move to grid power, power limit was therefore set to \"System Power Limit\" setting of " + PowerLimitKW(wp2)
					);
					break;
				
				case PowerLimitReason.ShutdownToGridExit:
					tooltip = "Finishing cycle on grid, set \"System Power Limit\"";
					wholeLine += (
						"We have shut down generator in the middle of cycle (in order to finish the cycle on grid power), and therefore power limit was set to \"System Power Limit\" ("
						+ PowerLimitKW(wp2) + ")"
					);
					break;
				
				case PowerLimitReason.GridCommissioningCharge:
					tooltip = "Commission charge on grid, set \"System Power Limit\"";
					wholeLine += (
						"Moved to carry out a commisioning charge on the grid, therefore setting \"System Power Limit\" ("
						+ PowerLimitKW(wp2) + ")"
					);
					break;
				
				case PowerLimitReason.CycleFinishedOnGrid:
					tooltip = "Grid powered cycle completed\\aborted, set \"System Power Limit\"";
					wholeLine += (
						"A grid powered cycle either completed or was aborted, and we will continue to use grid power, therefore setting \"System Power Limit\" ("
						+ PowerLimitKW(wp2) + ")"
					);
					break;
				
				case PowerLimitReason.HybridToGrid:
					tooltip = "Grid recently restored, set \"System Power Limit\"";
					wholeLine += (
						"Grid power has recently been restored, system will therefore float batteries at grid power, and set \"System Power Limit\" ("
						+ PowerLimitKW(wp2) + ")"
					);
					break;
				
				case PowerLimitReason.AboutToStartGenerator:
					PowerLimitWarmupBlurb(powerLimitReason, isBatteryDischarging, "Generator about to start", "We are about to start the generator", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;
				
				case PowerLimitReason.FastToGridRevoked:
					PowerLimitWarmupBlurb(powerLimitReason, isBatteryDischarging, "Forced to generator", "We have been forced to transition rapidly back to generator (from grid)", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;
				
				case PowerLimitReason.GridToHybrid:
					PowerLimitWarmupBlurb(powerLimitReason, isBatteryDischarging, "Transition to generator", "We are transitioning from grid power back to generator", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;
				
				case PowerLimitReason.GenCooldownToShutdown:
					PowerLimitWarmupBlurb(powerLimitReason, isBatteryDischarging, "Cooldown generator", "We are cooling down generator at the completion of a cycle", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;
				
				case PowerLimitReason.GenCooldownToGrid:
					PowerLimitWarmupBlurb(powerLimitReason, isBatteryDischarging, "Cooldown generator", "We are cooling down the generator in order to transition to grid", wp1, wp2, wp3, ref tooltip, ref wholeLine);					
					break;
				
				// The displayed 87.5% is fixed text; the two figures shown, wp2 and wp3, come from
				// the packet and are not checked against each other here.
				case PowerLimitReason.Antistall:
					tooltip = "Generator Stall, Backoff Power";
					wholeLine += (
						"A generator pre-stall was detected; power has been backed off to prevent stall, the anitstall power limit (which is " +
						PowerLimitKW(wp2) + ") is 87.5% of the power just before the pre-stall (which was " + PowerLimitKW(wp3) + ")"
					);
					break;

				case PowerLimitReason.BestGuessJustInCase:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "Idle", "In idle mode, in anticipation of a generator being started externally to the software", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.BestGuessMPPDisabled:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "No MPP Enabled", "MPP Has been disabled", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.BestGuessACMFailed:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "ACM fail", "The generator ACM has failed so we are unable to dynamically find MPP", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.BestGuessMPPFailed:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "MPP fail", "Couldn't find MPP on the last attempt; therefore setting a safe power level for generator", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.BestGuessFastToGrid:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "Forced to grid", "We\'ve been forced to run grid; but we will initially set a generator friendly power until everything settles", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.BestGuessRogueInitial:
					PowerLimitBestGuessBlurb(powerLimitReason, isBatteryDischarging, "Rogue generator", "We have recently entered the \"Rogue Geneatror\" state and haven't carried out an MPP yet", wp1, wp2, wp3, ref tooltip, ref wholeLine);
					break;

				case PowerLimitReason.Nameplate1Hour:
					tooltip = "1h run, set \"Generator Rated Power\"";
					wholeLine += (
						"A 1h generator test run has been started to excercise the generator, therefore power limit is set to \"Generator Rated Power\" ("
						+ PowerLimitKW(wp2) + ")"
					);
					break;

				// Here wp1 is shown as a per-unit percentage, while wp2 and wp3 are shown as kW.
				case PowerLimitReason.MPPResult:
					tooltip = "MPP Result";
					wholeLine += (
						"The last MPP successfully found the maximum power of generator (" +
						PowerLimitKW(wp2) + ") we have derated this by the \"Optimal Generator Load\" (which is " +
						PowerLimit1PUPercentage(wp1) + ") for a final power limit of " +
						PowerLimitKW(wp3)
					);
					break;

				case PowerLimitReason.LowPowerMPPIgnoreOpt:
					tooltip = "MPP Not Derated";
					wholeLine += (
						"The last MPP successfully found the maximum power of generator (" +
						PowerLimitKW(wp2) + ") but because it was unusually low, we are NOT applying the \"Optimal Generator Load\" factor to it"
					);
					break;

				case PowerLimitReason.MPPRamp:
					tooltip = "MPP Power Ramp";
					wholeLine +=
						"An MPP is in progress where we are slowly ramping the generator power to detect a pre-stall"
					;
					break;
				
				case PowerLimitReason.NameplateManual:
					tooltip = "Manual generator, nameplate power";
					wholeLine = "A generatore has been started in manual mode, full nameplate power being set to ensure generator can be tested.";
					break;

				case PowerLimitReason.GridManual:
					tooltip = "Manual grid, system power limit";
					wholeLine = "Grid has been manually selected to run by user, using system power limit.";
					break;

				case PowerLimitReason.BestGuessManual:
					tooltip = "Manual best guess";
					wholeLine = "Set up a sensible power limit when doing a manual \"stop\", just in case something is going wrong, to prevent generator stall.";
					break;

				case PowerLimitReason.BestGuessBatExist:
					tooltip = "Best guess (check for battery)";
					wholeLine = "\"Best guess\" has been established in order to test for the existence of a battery. (Voltage set to equalise, power set to BG, look at batt amps).";
					break;

				case PowerLimitReason.BestGuessContinuousRun:
					tooltip = "Best guess for continuous run";
					wholeLine = "Because of a missing battery (or user selection) we are choosing to run the generator continuously.";
					break;
			}
			
			#region Debugging
			if ((debugPowerLimitReason == true))
			{
				System.Diagnostics.Debug.WriteLine("");
				System.Diagnostics.Debug.WriteLine(powerLimitReason);
				System.Diagnostics.Debug.WriteLine(tooltip);
				System.Diagnostics.Debug.WriteLine(wholeLine);
			}
			#endregion
			
			// --- Assign the line or text, and a tooltip ---

			this.txtPowerLimitReason.Text = tooltip;

			// The tooltip is created on first use, so later polls reuse one instance and do not
			// pile up new ones.
			if (this.ttPowerLimitReason == null)
			{
			   this.ttPowerLimitReason = new System.Windows.Forms.ToolTip();
			}

			// The long explanation is wrapped before it goes into the tooltip; the text box itself
			// only gets the short tooltip string.
			wholeLine = WordWrap(wholeLine, TOOLTIP_WIDTH);
			this.ttPowerLimitReason.SetToolTip(this.txtPowerLimitReason, wholeLine);
		}
		
		/// <summary>
		/// Builds a fake third packet for PopulatePowerLimitReason. It uses 65 spaces of padding so
		/// the reason byte lands at offset 65, then six timestamp bytes, a battery-type byte, the
		/// flags byte and three two-byte values.
		/// </summary>
		private string SimulatePopulatePowerLimitReason(PowerLimitReason reason, bool warmupWasLimited, int misc1, int misc2, int misc3)
		{
			string result = "";
			result = result.PadLeft(65);
			result = result + (char) reason;
			result = result + "\x0F\x05\x05\x0B\x1E\x1E";
			result = result + "\x00";
			// The warmupWasLimited flag is placed in bit 0 of the flags byte, which is the same
			// bit PopulatePowerLimitReason reads as isBatteryDischarging.
			if (warmupWasLimited == true) result = result + "\x01"; else result = result + "\x00";
			// Only the low 16 bits of misc1 are kept, and they are split high byte first.
			result = result + (char) ((misc1 & 0xFF00) >> 8) + (char) (misc1 & 0x00FF);
			result = result + (char) ((misc2 & 0xFF00) >> 8) + (char) (misc2 & 0x00FF);
			result = result + (char) ((misc3 & 0xFF00) >> 8) + (char) (misc3 & 0x00FF);
			return result;
		}
		
		/// <summary>
		/// Runs every reason code through the parser with debug output switched on, so each line
		/// and tooltip appears in the debug log. It also overwrites the text box and tooltip on
		/// screen.
		/// </summary>
		private void ExcercisePopulatePowerLimitReason()
		{
			debugPowerLimitReason = true;
			// The first two packets are passed as empty strings; PopulatePowerLimitReason reads
			// only the third.
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.None, false, (int) 0x0000, (int) 0x0000, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.Unknown, false, (int) 0x0000, (int) 0x0000, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.FastToGridExit, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.ShutdownToGridExit, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GridCommissioningCharge, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GridManual, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.CycleFinishedOnGrid, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.HybridToGrid, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.AboutToStartGenerator, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.FastToGridRevoked, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GridToHybrid, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GenCooldownToShutdown, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GenCooldownToGrid, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.AboutToStartGenerator, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.FastToGridRevoked, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GridToHybrid, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GenCooldownToShutdown, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.GenCooldownToGrid, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.Antistall, false, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessJustInCase, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessMPPDisabled, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessACMFailed, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessMPPFailed, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessFastToGrid, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessRogueInitial, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessManual, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessBatExist, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.BestGuessContinuousRun, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.Nameplate1Hour, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.NameplateManual, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.MPPResult, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.LowPowerMPPIgnoreOpt, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			PopulatePowerLimitReason(
				"", "",
				SimulatePopulatePowerLimitReason(PowerLimitReason.MPPRamp, true, (int) 0x0000, (int) 0x04D2, (int) 0x0000)
			);
			debugPowerLimitReason = false;
		}
		
		  /// <summary>
		  /// Internal callback that receives the HYBRID and GENERATOR variables poll results
		  /// and populates the control with them
		  /// </summary>
		  /// <param name="rawPacket1"></param>
		  /// <param name="rawPacket2"></param>
		  /// <param name="rawPacket3"></param>
		  /// <remarks>
		  /// In order to minimise the length of the poll cycle I've put multiple similar
		  /// commands into the same reply packet, and parse all those offset fields within
		  /// this function
		  /// </remarks>
		private void HybridScanCycleProcessV3(string rawPacket1, string rawPacket2, string rawPacket3)
		{
			// Don't left them appear until after they've successfully polled once
			if(hybridIO == null)
			{
				hybridIO = new HybridIO();
				hybridIO.Hide();
			}
			
			if(hybridUserVars == null)
			{
				hybridUserVars = new HybridUserVars();
				hybridUserVars.Hide();
			}
			
			// User variables and flags are parsed first. The later populate steps, UpdateUI and
			// the connection lines come after them so they all work from this poll's values.
			PopulateUserVariablesV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateHybridFlagsV3(rawPacket1, rawPacket2, rawPacket3);
			
			PopulateACMon1ValuesV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateStandardDCValuesV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateDCPowersV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateKWhBoxesV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateHybridMiscV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateRunHoursV3(rawPacket1, rawPacket2, rawPacket3);
			PopulateFuelTanksV3(rawPacket1, rawPacket2, rawPacket3);
			PopulatePowerLimitReason(rawPacket1, rawPacket2, rawPacket3);
			// Manual control state has to be parsed before UpdateManualGeneratorUI draws it.
			PopulateManualGeneratorControls(rawPacket1, rawPacket2, rawPacket3);
			UpdateManualGeneratorUI();
			PopulateSolarOptimisationV3(rawPacket1, rawPacket2, rawPacket3);
			
			UpdateUI();

			hybridIO.UpdateConnectionLines();
		}

		private void HybridScanCycleProcessV1(string packetString1)
		{
			// No longer supported - we only support packet version 3 now
		}
		
		  /// <summary>
		  /// Callback upon poll success, handles the raw packet data
		  /// </summary>
		  /// <param name="packetString"></param>
		private void HybridScanCycleDone(string hybridBulkPacketString1, string hybridBulkPacketString2, string hybridBulkPacketString3, string batteryDescription, string batteryAH)
		{
			// The version is decoded from the unprefixed packet, while the copies passed on get a
			// two-character "**" prefix. The field offsets used by the populate methods therefore
			// count those two extra characters.
			int packetVersion = DecodePacketVersion(hybridBulkPacketString1);

			string packet1 = "**" + hybridBulkPacketString1;
			string packet2 = "**" + hybridBulkPacketString2;
			string packet3 = "**" + hybridBulkPacketString3;
			
			// A null value means this poll skipped the slow battery read, so the previous text is
			// left in place.
			if (batteryDescription != null)
				lblBatDetails.Text = batteryDescription 	;
			if (batteryAH != null)
				txtC10Rate.Text = batteryAH;
			
			try
			{
				PollingPulseIndicatorRefresh();
				
				// Once polling has stopped in offline mode, this packet is still processed.
				if (_common._mainapp.OfflineState == true)
				{
					ScanEnd(); 	// Stop polling when Offline Documentation is opened
				}
				
				// A packet whose version byte is missing or null is dropped silently.
				if (packetVersion == -1) return; // Error in packet version

				// SPECIAL VERSION 3
				if (packetVersion == 3)
				{
					HybridScanCycleProcessV3(packet1, packet2, packet3);	
				}
				else
				{
					HybridScanCycleProcessV1(packet1);
				}
			}
			catch(System.Exception)
			{
				// If the user closes the form, but leaves the GenStat control
				// running, the above may fail with an exception, depending on
				// how slowly the user closed the form compare to the display
				// polling speed.
				//
				// It would technically be better to stop the display polling
				// when the form is closed, but I'm not sure how to go about
				// doing that.
			}
		}
		#endregion
		
        #region VisibilityChangePolling
		/// <summary>
		/// Callback to run when the control is either hidden or cease to be visible,
		/// or when the control is shown or becomes visible.
		/// </summary>
		/// <param name="newVisibility">
		/// True if the control has become visible, or if the control has been shown
		/// False if the control has been either hidden or moved off-screen
		/// </param>
		public void VisibilityChangePolling(bool newVisibility)
		{
			// Records whether polling was running before stopping it, so that showing the control
			// again only resumes polling that was active.
			if(newVisibility == false)
			{
				this.lastPolling = (this.isScanning() == true ? 1 : 0);
				this.ScanEnd();
			}
			else
			{
				// A value of -1 means the control was never hidden, so there is nothing to
				// restore.
				if(this.lastPolling == -1) return;
				if(this.lastPolling == 1) this.ScanStart();
			}
		}
		
		public void DeselectControl()
		{
			System.Diagnostics.Debug.WriteLine("HYBRID THREAD : Deselected");
			VisibilityChangePolling(false);
		}
		
		public void ReselectControl()
		{
			System.Diagnostics.Debug.WriteLine("HYBRID THREAD : Reselected");
			VisibilityChangePolling(true);
		}
		#endregion
		
		#region Thread Based Initialisation and Poll
		/// <summary>
		/// The first character of the packet holds the version. A null packet or a null field both
		/// return -1, which callers treat as an unusable poll.
		/// </summary>
		private int DecodePacketVersion(string rawpacket)
		{
			if (rawpacket == null)
			{
				return -1;
			}
			else
			{
				HybridMain.PacketValue packetValue = this.FormatPacketField(rawpacket.Substring(0, 1), "IU");
				if (packetValue.isNull == true) return -1;
				return packetValue.intValue;
			}
		}
		
		private void HybridMainScan()
		{

			string hybridBulkPacketString = "";
			string hybridBulkPacketString2 = "";
			string hybridBulkPacketString3 = "";
			string batteryDescription = null;
			string batteryAH = null;
			
			//
			// This extra poll is put in to get the packet version and divider: it
			// should always be the first packet of information, and cannot possibly
			// mis-interpret call-back packets because hteir lengths wouldn't match and
			// they'd be ingnored, so no need to guard this bit of code with an
			// interlock semaphore.
			//
			int pollLoop = 0;
			//
			// Note: This hymbridBulkPacketString contains more than just the packet
			//       version and divider, it also contains a bunch of other information
			//       that's needed to support the same opcode polled in the main loop
			//       a little further down.
			//       It's here because we need to get the divider otherwise fields
			//       will not construct correctly but I don't want to pepper the rest
			//       of the monitoring with a load of if clauses to handle operation
			//       before version was known.
			//
			int pollPacketVersion = -1;
			// Runs until the thread is interrupted. Device access errors and other exceptions keep
			// the loop going, and only ThreadInterruptedException ends it.
			while (true)
			{
				try
				{
					// The two 250 ms sleeps set a poll period of at least half a second. They are
					// also the points where Interrupt is seen while the thread is idle.
					Thread.Sleep(250);
					hybridBulkPacketString = _common._monitor.ReadVariable_Raw("HÙ", string.Concat((char) 0x01), (char) 0x01); // Hybrid_Flags is asking for packet V3
					pollPacketVersion = DecodePacketVersion(hybridBulkPacketString);
					// While the version cannot be read, nothing is posted to the UI and no other
					// packets are requested.
					if (pollPacketVersion == -1)
					{
						continue;
					}
					else if (pollPacketVersion == 3)
					{
						hybridBulkPacketString2 = _common._monitor.ReadVariable_Raw("Hû", string.Concat((char) 0x01), (char) 0x01); 
						hybridBulkPacketString3 = _common._monitor.ReadVariable_Raw("Hü", string.Concat((char) 0x01), (char) 0x01); 
					}
					else
					{
						// Versions other than 3 get empty second and third packets, which the
						// version 1 handler ignores anyway.
						hybridBulkPacketString2 = "";
						hybridBulkPacketString3 = "";
					}
					if (pollLoop > 0)
					{
						pollLoop--;
					}
					else
					{
						// The battery strings are read on one pass in eleven. On the other passes
						// they keep their last values, which are still posted with each update.
						pollLoop = 10;
						// Polls infrequently to let the buffers collect a full pack,
						// and not to muddle the read/write leds so much - they're a
						// very useful diagnostic and the eye shouldn't be distracted.
						batteryDescription = _common.ReadBatteryTypeString();
						batteryAH = _common.ReadVariable("B@", "I", (char) 0x01);
					}
					
					Thread.Sleep(250);
					object[] objects = new object[]{hybridBulkPacketString, hybridBulkPacketString2, hybridBulkPacketString3, batteryDescription, batteryAH};
					// The call is marshalled with BeginInvoke, so the packets are handled on the
					// UI thread without blocking this loop. The delegate has to be set before the
					// thread starts, which is what SetUpThreading guarantees.
					if(this.m_DelegateHybridScanCycleDone != null)
					{
						this.BeginInvoke(this.m_DelegateHybridScanCycleDone, objects);
					}
				}
				catch (DeviceAccessException)
				{
					// Semaphore deadlock (timeout=5s) when the connection
					// has been interrupted.
					//
					// Does nothing, lets loop continue forever until the
					// thread is killed.
				}
				catch(ThreadInterruptedException)
				{
					System.Diagnostics.Debug.WriteLine("HYBRID THREAD : Interrupted " + Thread.CurrentThread.Name);
					break;
				}
				catch (System.Exception ex)
				{
					ex.ToString();
					// More exceptions might appear as this
					// control is built upon.
					System.Diagnostics.Debug.WriteLine("HYBRID THREAD : Exception A " + Thread.CurrentThread.Name);
				}
			}
			
			System.Diagnostics.Debug.WriteLine("HYBRID THREAD : Ended " + Thread.CurrentThread.Name);
		}
		#endregion
		//---------------------------------------------------------------------
		// Instance constructor
		//---------------------------------------------------------------------

		#region SetUp
		private TransparentPictureBox MakeTransparentPictureBox(PictureBox oldPictureBox)
		{
			// Copies the image into a transparent box placed at the same screen position. The copy
			// is added to this control and brought to the front, and the original is hidden.
			TransparentPictureBox newPictureBox = new TransparentPictureBox(oldPictureBox.Image);
			
			// Calculate the desired location on our form
			Point newLocationPoint = this.PointToClient(oldPictureBox.Parent.PointToScreen(oldPictureBox.Location));
			
			// Record the desired location in the transparent control
			newPictureBox.Name = oldPictureBox.Name + TRANSPARENT_PICBOX_SUFFIX;
			// The Parent is set to the original's parent and then overwritten when Controls.Add
			// moves the box into this control, so the location computed against this control is
			// what ends up applying.
			newPictureBox.Parent = oldPictureBox.Parent;
			
			// Copy incidental UI properties
			newPictureBox.SizeMode = oldPictureBox.SizeMode;
			
			// Copy calculated UI properties
			newPictureBox.Left = newLocationPoint.X;
			newPictureBox.Top = newLocationPoint.Y;
			newPictureBox.Width = oldPictureBox.Width;
			newPictureBox.Height = oldPictureBox.Height;
			newPictureBox.Visible = true;
			
			// Add a reference to the transparent control in our hierarchy
			this.Controls.Add(newPictureBox);
			newPictureBox.BringToFront();
			
			// Hide the old control
			oldPictureBox.Visible = false;

			return newPictureBox;
		}
		#endregion
		
		#region Colour and visibility swapping of various power sources
		/// <summary>
		/// Toggles everything in the group box except the icon. The "not installed" label is always
		/// set to the opposite state, and the line segment and the icon's transparent copy follow
		/// the visible flag.
		/// </summary>
		void PowerSourceVisibility(GroupBox groupBox, Label label, PictureBox pictureBox, Panel lineSegment, bool visible)
		{
			Control c;

			// All controls buty the text label
			foreach(object cc in groupBox.Controls)
			{
				c = (System.Windows.Forms.Control) cc;
				
				// The original icon is left alone because MakeTransparentPictureBox has already
				// hidden it and the copy stands in for it.
				if(c.Name == pictureBox.Name)
				{
				}
				else if(c.Name == label.Name)
				{
					c.Visible = !visible; // Except for the text label
				}
				else
					c.Visible = visible;
			}

			lineSegment.Visible = visible;
			
			// Select the icon and it's line segment
			foreach(object cc in this.Controls)
			{
				c = (System.Windows.Forms.Control) cc;
				
				// And the TransparentPictureBox we copied
				if(c.Name == pictureBox.Name + TRANSPARENT_PICBOX_SUFFIX)
				{
					c.Visible = visible;
				}
			}
		}
		
		  /// <summary>
		  /// Shows and hides power sources depending on their install state
		  /// </summary>
		  /// <param name="gen1Installed"></param>
		  /// <param name="gen2Installed"></param>
		  /// <param name="gridInstalled"></param>

		void PowerSourcesInstalled(bool gen1Installed, bool gen2Installed, bool gridInstalled)
		{
			PowerSourceVisibility(grpGen1, lblGen1NotInstalled, picGen1Icon, pnlGen1Seg2, gen1Installed);
			PowerSourceVisibility(grpGen2, lblGen2NotInstalled, picGen2Icon, pnlGen2Seg2, gen2Installed);
			PowerSourceVisibility(grpGrid, lblGridNotInstalled, picGridIcon, pnlGridSeg2, gridInstalled);
			
			pnlGridSeg3.Visible = gridInstalled;
			// Each segment closer to the shared bus stays visible if any source further along the
			// chain is installed. For example, with only the grid installed, all three seg3 panels
			// are shown.
			pnlGen2Seg3.Visible = (gen2Installed ? true : gridInstalled);
			pnlGen1Seg3.Visible = ((gen1Installed == true) || (gen2Installed == true) ? true : gridInstalled);
		}
		#endregion
		#region SetUp (Controls)
		private void SetUp(int xpos, int ypos)
		{
			// Move to desired location
			this.Left = xpos;
			this.Top = ypos;

			// Replace the standard picture boxes with transparent versions
			xpicboxGen1Icon = MakeTransparentPictureBox(picGen1Icon);
			xpicboxGen2Icon = MakeTransparentPictureBox(picGen2Icon);
			xpicboxGridIcon = MakeTransparentPictureBox(picGridIcon);
			
			MakeTransparentPictureBox(picRectifiersIcon);
			MakeTransparentPictureBox(picSolarIcon);
			MakeTransparentPictureBox(picWindIcon);
			MakeTransparentPictureBox(picBatIcon);
			MakeTransparentPictureBox(picLoadIcon);
			
			// Wire up and initialise generator-related values
			PowerSourcesInstalled(true, true, true);
			
			// Initialise and wire up the generator hours locations
			this.rwtxtGen1Hours = new ReadWriteTextBox(txtGen1Hours, btnGen1HoursWrite, false, _common, "H\x90", "I", (char) 0x01);
			this.rwtxtGen2Hours = new ReadWriteTextBox(txtGen2Hours, btnGen2HoursWrite, false, _common, "H\x91", "I", (char) 0x01);
			this.rwtxtGridHours = new ReadWriteTextBox(txtGridHours, btnGridHoursWrite, false, _common, "H\x92", "I", (char) 0x01);
			
			this.rwtxtBatCapacityRemaining = new ReadWriteTextBox(txtBatCapacityRemaining, btnBatCapacityRemainingWrite, false, _common, "BF", "div10", (char) 0x01);
			
			// Initialise and assign the "Battery" value graphics element
			this.vfgBatteryCapacity.Setup("Capacity", false, false);
			this.vfgBatteryCapacity.UpdateValues(0, false, false, false, false);
			
			// Manual Control Buttons
			this.manualModeOpcodeCallback = new ReadWriteTextBox.VariableWriteOverride(ManualModeOpcode);
			// The manual control boxes send their value through ManualModeOpcode instead of
			// writing a device variable, and each one carries its own opcode. The grid buttons are
			// mapped to StartAll and StopAll.
			this.rwtxtGen1StartTime = new ReadWriteTextBox(txtGen1StartTime, btnGen1ForceStart, true, manualModeOpcodeCallback, (int) ManualControlOpcode.Start1);
			this.rwtxtGen1StopTime = new ReadWriteTextBox(txtGen1StopTime, btnGen1ForceStop, true, manualModeOpcodeCallback, (int) ManualControlOpcode.Stop1);
			this.rwtxtGen2StartTime = new ReadWriteTextBox(txtGen2StartTime, btnGen2ForceStart, true, manualModeOpcodeCallback, (int) ManualControlOpcode.Start2);
			this.rwtxtGen2StopTime = new ReadWriteTextBox(txtGen2StopTime, btnGen2ForceStop, true, manualModeOpcodeCallback, (int) ManualControlOpcode.Stop2);
			this.rwtxtGridStartTime = new ReadWriteTextBox(txtGridStartTime, btnGridForceStart, true, manualModeOpcodeCallback, (int) ManualControlOpcode.StartAll);
			this.rwtxtGridStopTime = new ReadWriteTextBox(txtGridStopTime, btnGridForceStop, true, manualModeOpcodeCallback, (int) ManualControlOpcode.StopAll);
			
			// Setup extra Hybrid Dialogs to be Hidden
			hybridIO = new HybridIO();
			hybridIO.Hide();
			hybridUserVars = new HybridUserVars();
			hybridUserVars.Hide();
		}
		#endregion
		#region SetUpThreads
		// Must launch before the scanning threads
		// - at least Hybrid requires them and the delegates can initially
		//   be null at the point the thread begins to run, causing
		//   null mref exceptions.
		private void SetUpThreading()
		{
			// The delegates are created before ScanStart can run, because the poll thread posts
			// through m_DelegateHybridScanCycleDone.
			this.m_DelegateHybridScanCycleDone = new DelegateHybridScanCycleDone(this.HybridScanCycleDone);
			this.m_DelegateHybridScanCycleError = new DelegateHybridScanCycleError(this.ScanCycleError);
			this.m_DelegateHybridScanThreadEnd = new DelegateHybridScanThreadEnd(this.ScanThreadEnd);
			if (_common != null && _common._mainapp != null)
			{
				if (_common._mainapp.AutoStartScanning == true)
				{
					System.Diagnostics.Debug.WriteLine("HYBRID THREAD : SetUpThreading() - Auto Poll");
					ScanStart();
				}
			}
		}
		#endregion

		#region Finaliser and Form close
		~HybridMain()
		{
			System.Diagnostics.Debug.WriteLine("HYBRID THREAD : ~HybridMain()");
		}

		/// <summary>
		/// Interrupts the poll thread and waits up to 5 s for it to leave its loop; if it does not
		/// finish in that time, closing goes ahead anyway.
		/// </summary>
		private void parentForm_Closing(object sender, FormClosingEventArgs e)
		{
			if (hybridScanningThread != null && hybridScanningThread.IsAlive == true)
			{
				hybridScanningThread.Interrupt();
				hybridScanningThread.Join(5000);		// 5s timeout
			}
		}
		#endregion
		
		#region Constructors
		public HybridMain()
		{
			InitializeComponent();
			SetUpThreading();
			SetUp(0, 0);
			if (_common != null) _common.TranslateComponents(this.Controls);
			
			FormClosingEventHandler f = new FormClosingEventHandler(parentForm_Closing);
			// FindForm only returns a form once the control has a parent form.
			Form parentForm = this.FindForm();
			if (parentForm != null)
			{
				parentForm.FormClosing += f;
			}
		}

		public HybridMain(Common com, Form frm, int x, int y)
		{
			InitializeComponent();
			_common = com;
			SetUpThreading();
			SetUp(x, y);
			// The control is added to the form before FindForm is called, so the closing handler
			// can attach to it.
			frm.Controls.Add(this);
			_common.TranslateComponents(this.Controls);

			FormClosingEventHandler f = new FormClosingEventHandler(parentForm_Closing);
			this.FindForm().FormClosing += f;
		}

		public HybridMain(Common com, Panel pnl, int x, int y)
		{
			InitializeComponent();

			_common = com;
			SetUpThreading();
			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			SetUp(x, y);
			pnl.Controls.Add(this);
			_common.TranslateComponents(this.Controls);

			FormClosingEventHandler f = new FormClosingEventHandler(parentForm_Closing);
			this.FindForm().FormClosing += f;
		}
		#endregion
		
		#region Utility Functions
		/// <summary>
		/// The divider is cached after the first successful read: 10 when the device returns "0001"
		/// and 1 for any other value. A null reply or a device error returns 1 without caching, so
		/// the next call tries again.
		/// </summary>
		public static int GetCurrentDivider(Common _common)
		{
			if(currentDivider == -1)
			{
				try
				{
					string dividerValue = _common._monitor.ReadVariable("I\x009F", null, (char) 0x01);
					if (dividerValue != null)
					{
						if(dividerValue == "0001")
							currentDivider = 10;
						else
							currentDivider = 1;
						return currentDivider;
					}
				}
				catch (DeviceAccessException)
				{
					// A device error returns 1 and leaves the cache unset, so the next call reads
					// the device again.
					return 1;
				}
			}
			else return currentDivider;
			
			// Assume div1 as the default
			return 1;
		}
		#endregion
	}
}
