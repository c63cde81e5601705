using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AlteLio.Dialogs;
using Norsarix.DeviceAccess;

namespace AlteLio.CustomControls
{
	public partial class HybridMain : UserControl
	{
		// Command variables of the hybrid controller (main micro, address 1). No file names them;
		// these names are this program's own and are seeded in the stand-in (see README).
		// Manual control takes type "H": the opcode as 4 hex digits followed by the minutes as 4 hex
		// digits, which packet 2 reports back at [62]/[63] and [64..65].
		public const string HybridManualControlVar = "H\xC0";
		// The three commands below take type "I" with the value 1.
		public const string HybridAbortCycleVar = "H\xC1";
		public const string HybridForceMPPVar = "H\xC2";
		public const string HybridManualEqualiseVar = "H\xC3";

		// Polls ignored after the manual mode toggle: a few seconds when activating, a second when
		// deactivating (see PopulateManualGeneratorControls).
		private const int ManualModeActivateGrace = 6;
		private const int ManualModeDeactivateGrace = -2;

		private static int currentDivider = -1;

		#region Scanning
		private void ScanStart()
		{
			if (!isScanning())
			{
				hybridScanningThread = new Thread(new ThreadStart(HybridMainScan));
				hybridScanningThread.Name = "HybridMain Scanning Thread";
				hybridScanningThread.Start();
			}
			btnStartScan.Text = _common.getTranslation("buttonStopScanning");
		}

		private void ScanEnd()
		{
			if (isScanning())
			{
				hybridScanningThread.Interrupt();
			}
			btnStartScan.Text = _common.getTranslation("buttonStartScanning");
		}

		private bool isScanning()
		{
			return hybridScanningThread != null && hybridScanningThread.IsAlive;
		}

		/// <summary>
		/// Lights the polling block on each received packet; tmrUI_Tick fades it back to black.
		/// </summary>
		private void PollingPulseIndicatorRefresh()
		{
			pnlPollingBlock.BackColor = Color.FromArgb(0, 255, 0);
		}

		private void tmrUI_Tick(object sender, EventArgs e)
		{
			int green = Math.Max(0, pnlPollingBlock.BackColor.G - pollingFade);
			pnlPollingBlock.BackColor = Color.FromArgb(0, green, 0);
		}
		#endregion

		#region Event Handlers
		private void HybridMain_VisibleChanged(object sender, EventArgs e)
		{
			VisibilityChangePolling(this.Visible);
		}

		private void btnStartScan_Click(object sender, EventArgs e)
		{
			if (isScanning())
				ScanEnd();
			else
				ScanStart();
		}

		private void btnShowIO_Click(object sender, EventArgs e)
		{
			// The user variables come with the IO: both dialogs are filled on every poll.
			hybridIO.Show();
			hybridIO.BringToFront();
			hybridUserVars.Show();
			hybridUserVars.BringToFront();
		}

		private void txtSolarOptStatus_DoubleClick(object sender, EventArgs e)
		{
			if (solarOptDebugWindow == null || solarOptDebugWindow.IsDisposed)
			{
				solarOptDebugWindow = new HybridSolarOptDebug();
			}
			UpdateSolarOptDebugWindow();
			solarOptDebugWindow.Show();
			solarOptDebugWindow.BringToFront();
		}

		private void btnAbortCycle_Click(object sender, EventArgs e)
		{
			_common.WriteVariable(HybridAbortCycleVar, "I", "1", BaseProtocol.addr_main_micro);
		}

		private void btnForceMPP_Click(object sender, EventArgs e)
		{
			_common.WriteVariable(HybridForceMPPVar, "I", "1", BaseProtocol.addr_main_micro);
		}

		private void btnManualEqualise_Click(object sender, EventArgs e)
		{
			_common.WriteVariable(HybridManualEqualiseVar, "I", "1", BaseProtocol.addr_main_micro);
		}

		/// <summary>
		/// Activate sends GoManual with the minutes box, Deactivate sends Quit. The UI takes the new
		/// state at once, and the grace counter keeps the next polls from reverting it.
		/// </summary>
		private void btnManualModeToggle_Click(object sender, EventArgs e)
		{
			if (manualControlState == ManualControlState.Inactive || manualControlState == ManualControlState.Quit)
			{
				if (!ManualModeOpcode((int) ManualControlOpcode.GoManual, txtManualMins.Text))
					return;
				manualControlState = ManualControlState.Idle;
				manualModeVisibileGraceCounter = ManualModeActivateGrace;
			}
			else
			{
				if (!ManualModeOpcode((int) ManualControlOpcode.Quit, ""))
					return;
				manualControlState = ManualControlState.Inactive;
				manualModeVisibileGraceCounter = ManualModeDeactivateGrace;
			}
			UpdateManualGeneratorUI();
		}
		#endregion

		/// <summary>
		/// ReadWriteTextBox.VariableWriteOverride of the manual control boxes: writes the opcode and
		/// the minutes (blank means 0). Returns false for minutes that are not a number from 0 to
		/// 65535, or when the write fails.
		/// </summary>
		private bool ManualModeOpcode(int callbackID, string textBoxText)
		{
			int minutes = 0;
			if (textBoxText != null && textBoxText.Trim() != "")
			{
				if (!Int32.TryParse(textBoxText.Trim(), out minutes) || minutes < 0 || minutes > 0xFFFF)
					return false;
			}
			return _common.WriteVariable(HybridManualControlVar, "H", BaseProtocol.it4h(callbackID) + BaseProtocol.it4h(minutes), BaseProtocol.addr_main_micro);
		}

		/// <summary>
		/// Copies the solar-optimisation values already decoded into the debug window, if it is open.
		/// </summary>
		private void UpdateSolarOptDebugWindow()
		{
			if (solarOptDebugWindow == null || solarOptDebugWindow.IsDisposed)
				return;
			solarOptDebugWindow.UpdateValues(SolarOptEnabled, solarOptimisationState.ToString(), txtSolarOptStatus.Text,
			                                 txtSolarOptInhibitStart.Text, txtSolarOptInhibitStop.Text, SolarOptInhibiting);
		}
	}
}
