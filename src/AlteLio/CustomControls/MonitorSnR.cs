/*
 * Moves a monitor's configuration between the device, .sm3x settings files, printed sheets and a
 * factory calibration XML file. A load reads a file into the offline copy held by
 * _common._monitor, removes excluded entries and then filters the rest through skip lists. It
 * writes each remaining entry to the device with retries, and writes logic and relay blocks last
 * while logic execution is paused. A save empties and refills the offline copy by refreshing every
 * page, waits for Save or Cancel, and strips exclusions before the file is written. Printing walks
 * the configured pages, and page_no, printed_page_no and previous_page_no carry state from one
 * PrintPage call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Norsarix.DeviceAccess;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using System.IO;

namespace AlteLio.CustomControls
{
	public partial class MonitorSnR : UserControl
	{
		/// <summary>
		/// Takes no Common or ControlList, so _common and _control keep their field defaults here.
		/// </summary>
		public MonitorSnR()
		{
			InitializeComponent();
			// _common is never assigned in this constructor, so the translation is skipped.
			if (_common != null) _common.TranslateComponents(this.Controls);
			SetUp();
		}

		/// <summary>
		/// Builds the buttons, stores the shared Common and the layout entry, positions itself from
		/// that entry, then adds itself to the group box; translation runs last, after
		/// InitializeComponent has created every child.
		/// </summary>
		public MonitorSnR(Common com, GroupBox gb, LORLEVO_ConfigReader.ControlList cont)
		{
			InitializeComponent();
			_common = com;
			_control = cont;
			SetUp();
			gb.Controls.Add(this);
			_common.TranslateComponents(this.Controls);
		}



		/// <summary>
		/// Same sequence as the GroupBox overload, but the control is hosted directly on a form.
		/// </summary>
		public MonitorSnR(Common com, Form frm, LORLEVO_ConfigReader.ControlList cont)
		{
			InitializeComponent();
			_common = com;
			_control = cont;
			SetUp();
			frm.Controls.Add(this);
			_common.TranslateComponents(this.Controls);
		}

		/// <summary>
		/// Unlike the other overloads, this one anchors all four sides so the control resizes with
		/// the panel.
		/// </summary>
		public MonitorSnR(Common com, Panel pnl, LORLEVO_ConfigReader.ControlList cont)
		{
			InitializeComponent();
			_common = com;
			_control = cont;
			this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			SetUp();
			pnl.Controls.Add(this);
			_common.TranslateComponents(this.Controls);
		}

		/// <summary>
		/// Places the control at the X and Y from the ControlList entry and fills
		/// networkSettingsExclusions, the list that the "No network identity" load and save pass to
		/// DeleteSettings. Each constructor calls it once; a second call would add the same names
		/// again.
		/// </summary>
		public void SetUp()
		{
			this.Left = _control.X;
			this.Top = _control.Y;

			// These names use the same Var-prefixed hex form as the settings-file elements that
			// LoadVariablesFromFile parses.
			networkSettingsExclusions.Add("Var4E4C04");
			networkSettingsExclusions.Add("Var4E4604");
			networkSettingsExclusions.Add("Var4E4704");
			networkSettingsExclusions.Add("Var495004");
			networkSettingsExclusions.Add("Var4E4904");
			networkSettingsExclusions.Add("Var4E4A04");
			networkSettingsExclusions.Add("Var4E4B04");
			networkSettingsExclusions.Add("Var4C5304");
			networkSettingsExclusions.Add("Var540104");
			networkSettingsExclusions.Add("Var540204");
			networkSettingsExclusions.Add("Var540304");
		}


				#region Presence Buttons

		/// <summary>
		/// Loads a settings file only into the offline copy and switches the application to offline
		/// mode; nothing is written to the device.
		/// </summary>
		private void buttonLoadVariablesAndEnterOfflineMode_Click(object sender, EventArgs e)
		{
			_common.StopAllScanning();
			openFileDialog1.Filter = _common.MonitorType + " files (*.sm3x)|*.sm3x|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this._common._monitor.LoadXMLFile(openFileDialog1.FileName);
				this._common._mainapp.OfflineState = true;
				ConfigSanitiser();
			}
		}

		private void ConfigSanitiser()
		{
		}
		#endregion


		/// <summary>
		/// Writes a saved settings file to the device. settingsExclusions is null for the complete
		/// load and the network list otherwise. The order matters: load into the offline copy, lock
		/// factory access, write plain settings in file order, then write the logic (LW) and relay
		/// (LX) blocks while LY holds logic paused, and finally clear LY.
		/// </summary>
		private void LoadVariablesFromFile(List<string> settingsExclusions)
		{
			string name, address, value, param;
			char datatype;
			bool comp_errors = false;
			int i, j, progress = 0;
			char addressA, addressB;
			SaveRestoreSettingsProgress f=null;
			bool isWebCommsMonitor = false;
			// The type must match one of the two remote transports exactly, so a subclass would
			// not match. Remote monitors get a login-failure message, extra skip rules for data
			// type 4 and an OK button the user must press at the end.
			if (_common._monitor.GetType() == typeof(Norsarix.DeviceAccess.WebGet3x)) isWebCommsMonitor = true;
			if (_common._monitor.GetType() == typeof(Norsarix.DeviceAccess.UDPComms3x)) isWebCommsMonitor = true;
			
			// The progress form is shown before the file dialog opens. Its OK button is btnCancel
			// relabelled, and it stays disabled until the end of a remote write.
			f = new SaveRestoreSettingsProgress(_common._mainapp);
			f.Text = "Writing Settings To Monitor...";
			f.Show();
			f.btnSave.Visible = false;
			f.btnSave.Enabled = false;
			f.btnCancel.Visible = true;
			f.btnCancel.Text = "OK";
			f.btnCancel.Enabled = false;

			// Centres the form over the main window. For example, with the window at screen x 100
			// and 800 wide and a form 300 wide, Left is 100 + 400 - 150 = 350.
			Point sp = _common._mainapp.PointToScreen(new Point(0, 0));
			f.Left = sp.X + (_common._mainapp.Width / 2) - (f.Width / 2);
			f.Top = sp.Y + (_common._mainapp.Height / 2) - (f.Height / 2);
			f.AddLine("Writing Settings To Monitor....");

			// Raised to 5 for the bulk transfer, as SaveVariablesToFile also does.
			_common._mainapp.commsRobustness = 5;

			_common.StopAllScanning();
			openFileDialog1.Filter = _common.MonitorType + " files (*.sm3x)|*.sm3x|All files (*.*)|*.*";
			// Cancelling the file dialog jumps straight to the end, where the progress form is
			// hidden.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// if we didn't get authorisation, then prompt the user to login
				if (!_common._mainapp.security.Authorised("Customer", ""))
				{
					// A failed or cancelled login returns before the file is loaded, so neither
					// the offline copy nor the device is touched.
					if (!_common._mainapp.LoginPrompt())
					{
						// failed to login - for a remote monitor show a message first
						if (isWebCommsMonitor)
						{
							f.AddLine("Login Failed.");
							System.Threading.Thread.Sleep(1000); // show the message for a sec
						}
						f.Hide();
						f = null;
						return; // don't try to write any settings.
					}
				}

				f.AddLineTemporary("Loading settings file...");
				_common._monitor.LoadXMLFile(openFileDialog1.FileName);
				f.AddLine("Settings file loaded.");

				f.AddLineTemporary("Detecting network...");
				
				// Read once, before the loop, so that entries of data type 4 can be skipped
				// whenever this returns false.
				bool isNetModuleInstalled = _common.IsNetworkPresent();

				_common._monitor._offline_monitor.DeleteSettings(settingsExclusions); // remove the excluded settings

				// user settings are OK to overwrite now.
				_common._monitor._offline_monitor.DeleteSettings(new List<string>(new string[] { "SV", "??", "?H", "?P" }));


				f.AddLineTemporary("Locking Factory Settings...");
				_common.LockFactoryAccess();
				if (isNetModuleInstalled)
					_common.LockFactoryAccess((char)4); // if the net module is in they we need to lock factory access there too
				f.AddLine("Factory settings locked.");

				ConfigSanitiser();

				// Walks each top-level element of the offline XML in document order; each element
				// is one setting, and its name is decoded below.
				for (i = 0; i < _common._monitor._offline_monitor.Data.DocumentElement.ChildNodes.Count; i++)
				{
					name = _common._monitor._offline_monitor.Data.DocumentElement.ChildNodes[i].Name; // The parameter name
					value = _common._monitor._offline_monitor.Data.DocumentElement.ChildNodes[i].InnerText; // The parameter value
					address = "";
					// Each element name is hex pairs after a three-character prefix: two address
					// characters, then zero or more parameter characters, then the data type as
					// the last pair. For example, an element named "Var" + "4C57" + "0001" + "01"
					// yields address "LW", parameter "0001" and data type 1. A name shorter than
					// 9 characters throws here, because no guard is shown.
					address += (char)int.Parse(name.Substring(3, 2), System.Globalization.NumberStyles.HexNumber); // convert it to text
					address += (char)int.Parse(name.Substring(5, 2), System.Globalization.NumberStyles.HexNumber); // convert it to text

					// The same two characters are also kept as single chars for the comparisons
					// further down, some of which are against numeric character codes.
					addressA = (char)int.Parse(name.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
					addressB = (char)int.Parse(name.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

					// The parameter runs from index 7 up to, but not including, the last pair, and
					// stays hex, as WriteVariable expects. A name with exactly 9 characters gives an
					// empty parameter, which becomes null so that the write call gets no parameter.
					param = name.Substring(7, name.Length - 9); // Parameters may be zero length so no number element
					if (param.Length == 0) param = null;
					// The final hex pair is the data type; the branches below single out types 1,
					// 3 and 4.
					datatype = (char)int.Parse(name.Substring(name.Length - 2), System.Globalization.NumberStyles.HexNumber);

					if (datatype == 4 && !isNetModuleInstalled) 
						continue; // Skip network settings if not applicable

					// Opens a progress entry that one of the Success, Skipped, Readonly or Failure
					// calls below closes.
					f.SettingWritingStart(addressA.ToString() + addressB.ToString(), param, datatype);

					// call alarm prioritiy class to handle this uniquely
					if (addressA == 'A' && addressB == 'p' && datatype == 1)
					{
						// The alarm priority entry (Ap, type 1) is passed whole to AlarmPriority
						// instead of going through a single WriteVariable call, and it is reported
						// as a success without any result being checked.
						AlarmPriority.WritePrioritiesWithAdjustment(_common, value);
						f.SettingWritingSuccess();
						continue;
					}

					// Logic configuration items are skipped in this loop. LW and LX are written
					// block by block after the loop, and LY is used there to pause and resume
					// logic.
					if ((address == "LY") ||
						(address == "PF") ||
						(address == "LW") ||
						(address == "LX") ||
						(address == "LA") ||
						(address == "LL") ||
						(address == "LR") ||
						(address == "LU") ||
						((address == "DR") && (datatype == 3))	//A file converted from SM33T to SM3x will contain a firmware version, but this should not be applied.
						)
					{
						//Skip Logic Configuration Items
						f.SettingWritingSkipped();
						continue;
					}
					else
					{
						// Read-only identity items are reported as skipped and never sent to the
						// device.
						if ((address == "SW") ||
						(address == "SV") ||
						(address == "SN") ||
						(address == "SM") ||
						(address == "??")
						)
						{
							//Skip Read-only settings
							f.SettingWritingSkipped();
							continue;

						}
						else
						{


							#region Additional rules to add for settings that must not be a
							//Somehow these get saved to the file, but should not be loaded back in

							var blockedAttempt = false;

							//Always skip these, regardless of local or remote
							if (datatype == 1)
							{
								if ((addressA == '?') && (addressB == 'H')) blockedAttempt = true;
								if ((addressA == 'G') && (addressB == 161)) blockedAttempt = true;
								if ((addressA == 'G') && (addressB == 162)) blockedAttempt = true;
								if ((addressA == 'L') && (addressB == 'Z')) blockedAttempt = true;
								if ((addressA == 'B') && (addressB == 19)) blockedAttempt = true;
								if ((addressA == 'B') && (addressB == 50)) blockedAttempt = true;
								if ((addressA == 'B') && (addressB == 56)) blockedAttempt = true;
								if ((addressA == 'C') && (addressB == 00)) blockedAttempt = true;

								if (blockedAttempt)
								{
									f.SettingWritingSkipped();
									continue;
								}
							}

							if (datatype == 4)
							{

								blockedAttempt = false;
								// For type 4, T1 to T3 and the listed P, N and LS addresses are
								// skipped only on remote monitors, because blockedAttempt takes
								// the value of isWebCommsMonitor; T15 is always skipped. An
								// address that matches no case keeps the false set just above.
								if ((addressA == 'T') && (addressB == 1)) blockedAttempt=isWebCommsMonitor;
								if ((addressA == 'T') && (addressB == 2)) blockedAttempt = isWebCommsMonitor;
								if ((addressA == 'T') && (addressB == 3)) blockedAttempt = isWebCommsMonitor;
								if ((addressA == 'T') && (addressB == 15)) blockedAttempt = true;
								switch (address)
								{

									case "PA":
									case "PB":
									case "PC":
									case "PD":
										blockedAttempt=isWebCommsMonitor;
										break;

									case "NA":
									case "NB":
									case "NC":
									case "ND":
									case "NE":
										blockedAttempt = isWebCommsMonitor;
										break;

									case "NH":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "NF":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "NG":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "NK":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "NL":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "NM":
										blockedAttempt = isWebCommsMonitor;
										break;
									case "LS":
										blockedAttempt = isWebCommsMonitor;
										break;

									default:
										break;
								}

								if (blockedAttempt)
								{
									f.SettingWritingSkipped();
									continue;
								}									
							}

							#endregion



							// Makes up to three tries. A missing variable or denied access ends
							// the tries at once and counts as read-only. Any other
							// DeviceAccessException retries, and three in a row mark the setting
							// as failed and set comp_errors. Other exception types are not caught
							// here.
							bool was_readonly=false;
							bool was_written = false;
							for (j = 0; j < 3; j++)	// retries
							{
								try
								{
										_common._monitor.WriteVariable(address, param, value, datatype);
										f.SettingWritingSuccess();
										was_written = true;
										break;
								}
								catch (VariableNotPresentException)
								{
									f.SettingWritingReadonly();
									was_readonly=true;
									break;	// no point retrying, its not there.
								}
								catch (AccessDeniedException)
								{
									f.SettingWritingReadonly();
									was_readonly = true;
									break;	// no point retrying, access is denied.
								}
								catch (DeviceAccessException)
								{ 
								}
							}
							// Progress counts only entries that reached the write loop, so skipped
							// entries do not advance it. With 200 elements, the 50th call reports
							// 49 * 100 / 200 = 24 percent.
							this._common.ShowStatusMessage("", (progress++ * 100)/this._common._monitor._offline_monitor.Data.DocumentElement.ChildNodes.Count); // calc percentage done

							if (was_readonly || was_written)
								continue;



							comp_errors = true;
							f.SettingWritingFailure();
						}

						
					}
				}


				f.AddLineTemporary("Pausing Logic Execution...");
				try
				{
					// LY is set to 0001 before the blocks are written and back to 0000 afterwards,
					// matching the pause and resume messages. A failure of either write is
					// ignored, and the one-second sleep follows the pause.
					_common._monitor.WriteVariable("LY", null, "0001", (char)1);
				}
				catch (DeviceAccessException)
				{ }
				System.Threading.Thread.Sleep(1000);
				f.AddLine("Logic Execution Paused.");

				// Logic blocks are read from the offline copy by index and written in order. The
				// loop stops at the first index with no stored block. A write that returns false
				// or throws DeviceAccessException is retried, and j reaching 3 means every try
				// failed.
				for (i = 0; i < 64; i++)
				{
					f.AddLineTemporary("Writing Logic Block " + i);
					value = _common._monitor._offline_monitor.ReadVariable("LW", BaseProtocol.it4h(i), (char)1);
					if (value != null)
					{
						for (j = 0; j < 3; j++)	// retries
						{
							try
							{
								if (_common._monitor.WriteVariable("LW", BaseProtocol.it4h(i), value, (char)1) == true)
									break;
							}
							catch (DeviceAccessException)
							{ }
						}

						if (j == 3)
						{
							f.AddLine("ERROR : Logic Block " + i + " Failed to write correctly.");
							comp_errors = true;
							continue;
						}
						else
							f.AddLine("Logic Block " + i + " Done.");
					}
					else
						break;
				// A failed block leaves through continue before reaching this line, so failures do
				// not advance the progress.
				this._common.ShowStatusMessage("", (progress++ * 100)/this._common._monitor._offline_monitor.Data.DocumentElement.ChildNodes.Count); // calc percentage done
				}
				// Relay blocks follow the same pattern over at most 48 indices, and also stop at
				// the first missing one.
				for (i = 0; i < 48; i++)
				{
					f.AddLineTemporary("Writing Relay Block " + i);
					value = _common._monitor._offline_monitor.ReadVariable("LX", BaseProtocol.it4h(i), (char)1);
					if (value != null)
					{
						for (j = 0; j < 3; j++)	// retries
						{
							try
							{
								if (_common._monitor.WriteVariable("LX", BaseProtocol.it4h(i), value, (char)1) == true)
									break;
							}
							catch (DeviceAccessException)
							{ }
						}

						if (j == 3)
						{
							f.AddLine("ERROR : Relay Block " + i + " Failed to write correctly.");
							comp_errors = true;
							continue;
						}
						else
							f.AddLine("Relay Block " + i + " Done.");
					}
					else
						break;
					this._common.ShowStatusMessage("", (progress++ * 100)/this._common._monitor._offline_monitor.Data.DocumentElement.ChildNodes.Count); // calc percentage done
				}

				try
				{
					_common._monitor.WriteVariable("LY", null, "0000", (char)1);
				}
				catch (DeviceAccessException)
				{ }
				// Only the file name without its folder is recorded on the device, so
				// cfg\site.sm3x becomes site.sm3x.
				_common.WriteFilenameString(Path.GetFileName(openFileDialog1.FileName));
				f.AddLine("Logic Execution Resumed.");


				f.AddLine("");
				f.AddLine("");
				// comp_errors covers failed settings as well as failed logic or relay blocks, and
				// it chooses both the final message and the status code.
				if (comp_errors)
				{
					f.AddLine("WARNING!!! : Some settings could not be written.");
					this._common.ShowStatusMessage("WriteFail", 100);
				}
				else
				{
					f.AddLine("SUCCESS : All settings written correctly.");
					this._common.ShowStatusMessage("WriteSuccess", 100);
				}

				// For remote monitors the summary stays up until the user presses OK. DoEvents
				// keeps the form responsive while this loop waits on the UI thread.
				if (isWebCommsMonitor)
				{
					f.CancelPressed = false;
					f.btnCancel.Enabled = true;


					while (!f.CancelPressed)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(50);
					}
				}
			}
			// Reached after a cancelled file dialog and after a finished write; the login-failure
			// path hides the form itself.
			f.Hide();
			f = null;
		}


		/// <summary>
		/// Complete load, with no entries excluded.
		/// </summary>
		private void buttonLoadVariablesFromFileComplete_Click(object sender, EventArgs e)
		{
			LoadVariablesFromFile(null);
		}

		/// <summary>
		/// Removes the entries in networkSettingsExclusions from the loaded data before anything is
		/// written.
		/// </summary>
		private void buttonLoadVariablesFromFileNoNetworkIdentity_Click(object sender, EventArgs e)
		{
			LoadVariablesFromFile(networkSettingsExclusions);
		}


		/// <summary>
		/// Reads every setting from the device into the offline copy, lets the user confirm,
		/// removes settingsExclusions, and writes the offline copy to an .sm3x file. The progress
		/// form is held in _common._mainapp.saveRestoreSettingsDialog instead of a local, and its
		/// WasErrors is checked after RefreshAllPages.
		/// </summary>
		private void SaveVariablesToFile(List<string> settingsExclusions)
		{
			bool isWebGet3x = false;
			if (_common._monitor.GetType() == typeof(Norsarix.DeviceAccess.WebGet3x)) isWebGet3x = true;
			if (_common._monitor.GetType() == typeof(Norsarix.DeviceAccess.UDPComms3x)) isWebGet3x = true;

			_common._mainapp.saveRestoreSettingsDialog = new SaveRestoreSettingsProgress(_common._mainapp);
			if (isWebGet3x)
				_common._mainapp.saveRestoreSettingsDialog.Text = "Loading Settings From Remote Monitor...";
			else
				_common._mainapp.saveRestoreSettingsDialog.Text = "Loading Settings From Local Monitor...";

			_common._mainapp.saveRestoreSettingsDialog.Show();

			Point sp = _common._mainapp.PointToScreen(new Point(0, 0));
			_common._mainapp.saveRestoreSettingsDialog.Left = sp.X + (_common._mainapp.Width / 2) - (_common._mainapp.saveRestoreSettingsDialog.Width / 2);
			_common._mainapp.saveRestoreSettingsDialog.Top = sp.Y + (_common._mainapp.Height / 2) - (_common._mainapp.saveRestoreSettingsDialog.Height / 2);

            _common._mainapp.commsRobustness = 5;

            _common.StopAllScanning();
			// Local monitors wait two seconds after scanning stops; remote ones wait ten seconds,
			// with the countdown shown below.
			if (!isWebGet3x)
				System.Threading.Thread.Sleep(2000); // 2 sec delay 

			if (isWebGet3x)
			{
				for (int i = 10; i > 0; i--)
				{
					_common._mainapp.saveRestoreSettingsDialog.AddLineTemporary("Waiting for polling to stop " + i + "....");
					System.Threading.Thread.Sleep(1000);
				}
				_common._mainapp.saveRestoreSettingsDialog.AddLine("Polling stopped.");

				_common._mainapp.saveRestoreSettingsDialog.AddLine("Reading Settings From Remote Monitor....");
			}
			else
			{
				_common._mainapp.saveRestoreSettingsDialog.AddLine("Reading Settings From Local Monitor....");
			}

			// When online, the offline copy is emptied first, so the file holds only values read
			// now; when offline, the existing copy is kept.
			if (!_common._monitor.offline)
			{
				this._common._monitor._offline_monitor.ClearAllSettings(); // make sure the current committed settings get deleted first.
			}
			this._common.CustomVariables.Clear();
			this._common.ReadProductID();
			//Read in all of the items from the monitor by using the RefreshAllPages function
			this._common._mainapp.RefreshAllPages();
			_common._mainapp.saveRestoreSettingsDialog.AddLine("Reading Settings Complete.");
			// Save and Cancel are enabled only once reading has finished.
			_common._mainapp.saveRestoreSettingsDialog.btnCancel.Enabled = true;
			_common._mainapp.saveRestoreSettingsDialog.btnSave.Enabled = true;

			if (_common._mainapp.saveRestoreSettingsDialog.WasErrors)
			{
				_common._mainapp.saveRestoreSettingsDialog.AddLine("WARNING!!! : Some settings could not be read.");
			}
			else
			{
				_common._mainapp.saveRestoreSettingsDialog.AddLine("SUCCESS : All settings read correctly.");
			}
			// Blocks until Save or Cancel is pressed on the progress form, pumping messages so
			// that its buttons can be clicked.
			while (!_common._mainapp.saveRestoreSettingsDialog.SavePressed && !_common._mainapp.saveRestoreSettingsDialog.CancelPressed)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}

			// Exclusions are removed after reading and before the file dialog, whichever button
			// was pressed; a complete save passes null.
			_common._monitor._offline_monitor.DeleteSettings(settingsExclusions);	// remove unwanted items

			if (_common._mainapp.saveRestoreSettingsDialog.SavePressed)
			{
				saveFileDialog1.Filter = _common.MonitorType + " files (*.sm3x)|*.sm3x|All files (*.*)|*.*";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					_common._monitor.SaveXMLFile(saveFileDialog1.FileName);
				}

				_common._mainapp.saveRestoreSettingsDialog.AddLine("Settings Saved.");
			}
			else
			{
				_common._mainapp.saveRestoreSettingsDialog.AddLine("Cancelled.");
			}

			_common._mainapp.saveRestoreSettingsDialog.btnCancel.Enabled = false;
			_common._mainapp.saveRestoreSettingsDialog.btnSave.Enabled = false;
			_common._mainapp.saveRestoreSettingsDialog.Refresh();
			System.Threading.Thread.Sleep(1000); // 1 sec delay to let the "save complete" message appear
			// After a one-second pause the form is hidden, and commsRobustness goes back to 1 from
			// the 5 set for the transfer.
			_common._mainapp.saveRestoreSettingsDialog.Hide();
			_common._mainapp.saveRestoreSettingsDialog = null;
            _common._mainapp.commsRobustness = 1;

			_common._mainapp.saveRestoreSettingsDialog = null; // allow garbage collection after dialog closed
		}

		private void buttonSaveVariablesToFileComplete_Click(object sender, EventArgs e)
		{
			_common.StopAllScanning();
			SaveVariablesToFile(null);
		}

		private void buttonSaveVariablesToFileNoNetworkIdentity_Click(object sender, EventArgs e)
		{
			// Same save flow, with networkSettingsExclusions removed before the file is written.
			SaveVariablesToFile(networkSettingsExclusions);
		}

		/// <summary>
		/// Registers the .sm3x extension under the application's product name plus " File"; any
		/// exception is shown in a message box.
		/// </summary>
		private void button_Add_Association_Click(object sender, EventArgs e)
		{
			try
			{
				FileAssociate.Associate(".sm3x", Application.ProductName + " File");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Removes the registration made by the Add button, using the same extension and type name.
		/// </summary>
		private void button_Remove_Association_Click(object sender, EventArgs e)
		{
			try
			{
				FileAssociate.RemoveAssociation(".sm3x", Application.ProductName + " File");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Stops scanning and hides the main panel before printing, then restores the panel with
		/// the height that HidePanel returned.
		/// </summary>
		private void button_PrintSettings_Click(object sender, EventArgs e)
        {
			int orgPanelHeight = 0;
            
            // This bit stops polling that might change pages - might break something, but if all good this is better than 
            // printing the page being modified
            _common.StopAllScanning();
            orgPanelHeight =_common._mainapp.HidePanel();



			PrintSM3xSettings();

			_common._mainapp.ShowPanel(orgPanelHeight);
        }

	   
        /// <summary>
        /// Counts pages whose ExpertMode contains "P"; a page whose mode also contains "H" counts
        /// only on a hybrid product. For example, modes "P", "PH" and "X" give 1 on a non-hybrid
        /// product and 2 on a hybrid one.
        /// </summary>
        private int GetPrintablePageCount()
        {
            bool hybridMode = _common.IsHybridProduct(false);


            int count = 0;

            for (int i = 0; i < this._common._config.NumPages; i++)
            {
                if (this._common._config.PageList[i].ExpertMode.Contains("P"))
                {
                    if (this._common._config.PageList[i].ExpertMode.Contains("H"))
                    {
                        if (hybridMode)
                            count++;
                    }
                    else
                        count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Resets the paging state, then asks for a printer. After OK, printing starts from the
        /// first page whose mode contains "P", and printDocument1_PrintPage advances page_no from
        /// there. Any exception from printing shows the PrintServerUnavailable text.
        /// </summary>
        private void PrintSM3xSettings()
        {
            num_printable_pages = GetPrintablePageCount();
            page_no = 0;
            printed_page_no = 0;
            previous_page_no = -1;

            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            pd.Document = printDocument1;
            
            DialogResult pdr = pd.ShowDialog();

            if (pdr == DialogResult.OK)
            {
                try
                {


                    // find first printable page 
                    while (page_no < this._common._config.NumPages - 1)
                    {
                        if (this._common._config.PageList[page_no].ExpertMode.Contains("P"))
                        {
                            // Print raises PrintPage again and again until HasMorePages stays
                            // false, so this single call prints every sheet.
                            printDocument1.Print();

                        break;
                        }
           
                    page_no++;

                    }


                }
                catch (Exception)
                {
                    MessageBox.Show(this._common._config.getDisplayText("PrintServerUnavailable"));
                }
            }
        }

        /// <summary>
        /// Prints one sheet of the current page. When PrintPage returns false, the same page
        /// continues on the next sheet with a "continued" header. Otherwise it moves to the next
        /// page marked "P", and a page marked "H" is skipped when the product is not hybrid.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Read once per sheet and used to decide whether pages marked "H" are printed.
            bool _Hybrid = _common.IsHybridProduct(false);

            // r starts at the printable margin and moves down for each header line. It is then
            // passed by reference so that PrintPage draws the page body below the header.
            System.Drawing.Rectangle r = e.MarginBounds;
            printed_page_no++;
            r.Y += line_height_head;
            e.Graphics.DrawString("SM3x Monitor Settings", headFont, System.Drawing.Brushes.Black, r);
            // The page number is drawn 355 units to the right of the title and slightly lower,
            // then X is moved back.
            r.X += 355;
            r.Y += line_spacer;
            e.Graphics.DrawString("Page " + printed_page_no.ToString(), printFont, System.Drawing.Brushes.Black, r);
            r.X -= 355;


            r.Y += line_height_sub;
            e.Graphics.DrawString(_common._config.PageList[page_no].Title, subFontB, System.Drawing.Brushes.Black, r);
            // The application switches to a page only on its first sheet; a repeat sheet of the
            // same page gets the continued line instead.
            if (!(previous_page_no == page_no))
            {
                _common._mainapp.ShowPage(int.Parse(this._common._config.PageList[page_no].PageID));
            }
            else
            {
                r.Y += line_height_sub;
                e.Graphics.DrawString("...continued...", subFontB, System.Drawing.Brushes.Black, r);
            }
            r.Y += line_spacer;

            previous_page_no = page_no;

            // A true result moves on to the next printable page; if none is found, HasMorePages
            // stays false and the job ends.
            if (_common._mainapp.PrintPage(int.Parse(this._common._config.PageList[page_no].PageID), ref e, ref r))
            {
                // find next printable page 
                while (page_no < this._common._config.NumPages - 1)
                {
                    page_no++;
                    if (this._common._config.PageList[page_no].ExpertMode.Contains("P"))
                    {
                        if (this._common._config.PageList[page_no].ExpertMode.Contains("H"))
                        {
                            if (!_Hybrid)
                                continue;
                            e.HasMorePages = true;
                        }
                        else
                            e.HasMorePages = true;

                        break;
                    }
                }
            }
            else
                e.HasMorePages = true;
        }

        /// <summary>
        /// Writes one calibration value with up to three tries and stops at the first true result.
        /// DeviceAccessException is swallowed and the final result is not returned. The third
        /// argument goes where other WriteVariable calls pass the data type, and every caller gives
        /// (char)1.
        /// </summary>
        private void writeCalibrationItem(string param, string value, char address)
        {
            bool res = false;
            for (int i = 0; i < 3 && !res; i++)
            {
                try
                {
                    res = _common._monitor.WriteVariable(param, null, value, address);
                }
                catch (DeviceAccessException)
                { }
            }
        }

        /// <summary>
        /// Reads every address in _keys' values with one ReadVariableMulti call, up to five tries,
        /// and stores each result in data under the matching key. Keys and Values of one Dictionary
        /// enumerate in the same order, so index i pairs a name with its reading. If no try
        /// succeeds or the counts differ, nothing is added; data.Add throws on a key already
        /// present.
        /// </summary>
        private void getcalibrationvalues(Dictionary<string,string> _keys, Dictionary<string, string> data)
        {
            string[] values = (new List<string>(_keys.Values)).ToArray();
            string[] keys = (new List<string>(_keys.Keys)).ToArray();

            string[] readValues = null;
            for (int i = 0; i < 5 && readValues == null; i++)
            {
                try
                {
                    readValues = _common._monitor.ReadVariableMulti(values, (char)1);
                }
                catch (DeviceAccessException)
                {
                }
            }

            if (readValues != null)
                if(readValues.Length == values.Length)
                    for (int i = 0; i < readValues.Length; i++)
                        data.Add(keys[i],readValues[i]);
        }

        /// <summary>
        /// Backs up calibration, the serial number and the MAC address to an XML file whose element
        /// names button_ReloadFactorySettings_Click reads back. The values are read in three
        /// batches, one per dictionary, and a batch that fails leaves all its keys out of the file.
        /// </summary>
        public void SaveCalibration()
        {
            // Maps each XML element name to the two-character device address it is read from and
            // restored to.
            Dictionary<string, string> calibrationvalues =
                new Dictionary<string, string>
                {
                   { "Voltage1_Gain"    ,"KV"},
                   { "Voltage1_Offset"  ,"KW"},
                   { "Voltage2_Gain"    ,"KX"},
                   { "Voltage2_Offset"  ,"KZ"},
                   { "Temperature1_Gain"  ,"KQ"},
                   { "Temperature1_Offset","KR"},
                   { "Temperature2_Gain"  ,"KS"},
                   { "Temperature2_Offset","KT"},
                   { "Current1_Gain"    ,"KA"},
                   { "Current1_Offset"  ,"KB"},
                   { "Current2_Gain"    ,"KC"},
                   { "Current2_Offset"  ,"KD"},
                   { "Current3_Gain"    ,"KE"},
                   { "Current3_Offset"  ,"KF"}, 
                };


            Dictionary<string, string> calibrationvalues2 =
                new Dictionary<string, string>
                {
                   { "GPIP1_Gain"    ,"Ka"},
                   { "GPIP1_Offset"  ,"Kg"},
                   { "GPIP2_Gain"    ,"Kb"},
                   { "GPIP2_Offset"  ,"Kh"},
                   { "GPIP3_Gain"    ,"Kc"},
                   { "GPIP3_Offset"  ,"Ki"},
                   { "GPIP4_Gain"    ,"Kd"},
                   { "GPIP4_Offset"  ,"Kj"},
                   { "GPIP5_Gain"    ,"Ke"},
                   { "GPIP5_Offset"  ,"Kk"},
                   { "GPIP6_Gain"    ,"Kf"},
                   { "GPIP6_Offset"  ,"Kl"},
                   { "GPIP7_Gain"    ,"Km"},
                   { "GPIP7_Offset"  ,"Kn"},
                   { "GPIP8_Gain"    ,"Ko"},
                   { "GPIP8_Offset"  ,"Kp"},
                };

            Dictionary<string, string> calibrationvalues3 =
                new Dictionary<string, string>
                {
                   { "GPIP9_Gain"    ,"Kq"},
                   { "GPIP9_Offset"  ,"Kr"},
                   { "GPIP10_Gain"    ,"Ks"},
                   { "GPIP10_Offset"  ,"Kt"},
                   { "MCB1_Gain"    ,"Ku"},
                   { "MCB1_Offset"  ,"Kv"},
                   { "MCB2_Gain"    ,"Kw"},
                   { "MCB2_Offset"  ,"Kx"},
                   { "MCB3_Gain"    ,"Ky"},
                   { "MCB3_Offset"  ,"Kz"},
                   { "MCB4_Gain"    ,"K\0"},
                   { "MCB4_Offset"  ,"K\x01"},
                 
                };

            // Gathers the readings from all three batches; the keys must be unique across the
            // dictionaries because getcalibrationvalues uses Add.
            Dictionary<string, string> data = new Dictionary<string, string>();

            getcalibrationvalues(calibrationvalues,data);
            getcalibrationvalues(calibrationvalues2,data);
            getcalibrationvalues(calibrationvalues3,data);
        
    
        
             // get serial / mac
            string[] serialparts = null;
            string serial=null;
            string mac=null;

            // The serial is SM followed by SN, parsed as one hex number. For example, SN "5678"
            // and SM "1234" give 0x12345678, stored as 305419896. Only DeviceAccessException
            // starts another try, and at most five tries are made.
            for (int i = 0; i < 5 && serial == null; i++)
            {
                serialparts = null;
                try
                {
                    serialparts = _common._monitor.ReadVariableMulti(new string[] {"SN", "SM"},(char)1);
                }
                catch (DeviceAccessException)
                {
                    continue;
                }

                if (serialparts != null && serialparts.Length==2)
                    serial = UInt32.Parse(serialparts[1] + serialparts[0], System.Globalization.NumberStyles.HexNumber).ToString();
            }

            // The MAC is read from NM with data type 4, up to five tries, and stays null if every
            // try fails.
            for (int i = 0; i < 5 && mac == null; i++)
            {
                try
                {
                    mac = _common._monitor.ReadVariable("NM", null, (char)4);                
                }
                catch (DeviceAccessException)
                {
                    continue;
                }                
            }   
              
              
              

            // Both entries are added even when their reads failed and the value is null.
            data.Add("Serial_Number", serial);
            data.Add("MAC_Address", mac);

            SaveFileDialog f = new SaveFileDialog();
            // The suggested name is the serial plus "-factory.xml", such as 305419896-factory.xml,
            // before MakePath is applied; a null serial gives just "-factory.xml".
            f.FileName = Common.MakePath(serial + "-factory.xml");
            f.Title = "Backup Factory Settings";
            f.Filter = _common.MonitorType + " files (*.xml)|*.xml|All files (*.*)|*.*";
            if (f.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.IndentChars = "  ";
                    // Writes a data root with one child element per collected key, indented by two
                    // spaces; any exception is shown in a message box.
                    XmlWriter xml_writer = XmlWriter.Create(f.FileName, settings);

                    xml_writer.WriteStartDocument();
                    xml_writer.WriteWhitespace("\r\n");

                    xml_writer.WriteStartElement("data");
                    foreach (KeyValuePair<string, string> kvp in data)
                    {
                        xml_writer.WriteElementString(kvp.Key, kvp.Value);
                    }
                    xml_writer.WriteEndElement();

                    xml_writer.WriteEndDocument();
                    xml_writer.Close(); 
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Holding only Shift while clicking backs up calibration instead of restoring it. Because
        /// ModifierKeys is compared with Keys.Shift exactly, Shift together with another modifier
        /// takes the restore path.
        /// </summary>
        private void button_ReloadFactorySettings_Click(object sender, EventArgs e)
        {
			if (Control.ModifierKeys == Keys.Shift)
			{
                 SaveCalibration();
                return;
			}
            _common.StopAllScanning();
			openFileDialog1.Filter = _common.MonitorType + " SM3x factory settings xml files (*.xml)|*.xml|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// need to load the factory settings and apply them to the box, however we need to force unlock the settings
				if (!(_common._mainapp.security.Authorised("Customer", "")))
				{
					// A cancelled login returns before the file is read and before factory access
					// is unlocked.
					if (!(_common._mainapp.LoginPrompt()))
					{
						// User cancelled login
						return;
					}
				}

				XmlDocument doc = new XmlDocument();
				// With a null XmlResolver, the document does not fetch external resources such as
				// a DTD.
				doc.XmlResolver = null;
				try
				{
					// Only XmlException is caught, and on it nothing is unlocked or written.
					doc.Load(openFileDialog1.FileName);
				}
				catch (XmlException ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}
				// unlock factory access
				_common.UnlockFactoryAccess();

				// The serial is written with up to three attempts, stopping at the first true
				// result; if the element is missing, the write is skipped.
				XmlNodeList x = doc.DocumentElement.GetElementsByTagName("Serial_Number");
				if (x.Count >= 1)
					if (!_common.WriteSerialNumber(x[0].InnerText))
						if (!_common.WriteSerialNumber(x[0].InnerText))
							_common.WriteSerialNumber(x[0].InnerText);

				// The MAC follows the same three-attempt pattern, and its text goes through
				// IPAddressToString before each write.
				x = doc.DocumentElement.GetElementsByTagName("MAC_Address");
				if (x.Count >= 1)
					if (!_common.WriteMACAddress(_common.IPAddressToString(x[0].InnerText)))
						if (!_common.WriteMACAddress(_common.IPAddressToString(x[0].InnerText)))
							_common.WriteMACAddress(_common.IPAddressToString(x[0].InnerText));



				// write calibration settings
				x = doc.DocumentElement.GetElementsByTagName("Voltage1_Gain");
				// Each calibration element is optional. One that is present is written to the same
				// address SaveCalibration read it from, so Voltage1_Gain goes to KV.
				if (x.Count >= 1)
					writeCalibrationItem("KV", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Voltage1_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KW", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("Voltage2_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KX", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Voltage2_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KZ", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("Temperature1_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KQ", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Temperature1_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KR", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("Temperature2_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KS", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Temperature2_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KT", x[0].InnerText, (char)1);


				x = doc.DocumentElement.GetElementsByTagName("Current1_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KA", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Current1_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KB", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("Current2_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KC", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Current2_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KD", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("Current3_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("KE", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("Current3_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("KF", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP1_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ka", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP1_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kg", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP2_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kb", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP2_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kh", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP3_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kc", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP3_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Ki", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP4_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kd", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP4_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kj", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP5_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ke", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP5_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kk", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP6_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kf", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP6_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kl", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP7_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Km", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP7_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kn", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP8_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ko", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP8_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kp", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP9_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kq", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP9_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kr", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("GPIP10_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ks", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("GPIP10_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kt", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("MCB1_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ku", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("MCB1_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kv", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("MCB2_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Kw", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("MCB2_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kx", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("MCB3_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("Ky", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("MCB3_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("Kz", x[0].InnerText, (char)1);

				x = doc.DocumentElement.GetElementsByTagName("MCB4_Gain");
				if (x.Count >= 1)
					writeCalibrationItem("K\0", x[0].InnerText, (char)1);
				x = doc.DocumentElement.GetElementsByTagName("MCB4_Offset");
				if (x.Count >= 1)
					writeCalibrationItem("K\x01", x[0].InnerText, (char)1);

				// Factory access is locked again after all the writes above, whatever their
				// outcome.
				_common.LockFactoryAccess();

				// We dont need to tell user to reload as the page should be reloaded

			}
		}
	}
}
