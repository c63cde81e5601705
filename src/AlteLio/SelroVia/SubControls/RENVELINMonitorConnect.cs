/*
 * A user control that lets the user pick how to reach a monitor (offline, direct USB serial port,
 * HTTP with an optional proxy, or UDP), opens that connection, queries the unit for its main and
 * network micro types, and publishes the result to the rest of the application. A connect request,
 * from the button or one of the public Connect methods, goes through btnConnect_Click, which
 * chooses an InternalConnect method; every live path ends in ConnectionText, which probes the
 * device and fills a MonitorConnectionResult. GenerateConfigurationFilename and
 * GenerateConnectString turn that result into a config name and status text. The outcome is stored
 * in application settings, and ApplyNewConnection passes the new protocol object to common and to
 * the registered callback. Monitor types read from the language's Monitors.txt fill the dropdown,
 * and a manual choice there overrides the detected types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Norsarix.DeviceAccess;
using System.Management;
using System.IO.Ports;
using AlteLio.Properties;
using LORLEVO_ConfigReader;

namespace AlteLio.SelroVia.SubControls
{
	public partial class RENVELINMonitorConnect : UserControl
	{
		/// <summary>
		/// Hold the last address entered, after the UDP or HTTP connect path has normalised it.
		/// </summary>
		private String monitorURL;
		private String monitorProxyURL;

		/// <summary>
		/// Protocol object of the most recently applied connection, set only by ApplyNewConnection.
		/// </summary>
		private BaseProtocol monitorConnection;

		private ControlList _control;

		public TextBox debugTextBox;

		/// <summary>
		/// Foreground colours for the status text box: black while connecting, green for a good
		/// result, orange when a bootloader is seen, red on failure.
		/// </summary>
		Color CONNECT_COLOUR_PROGRESS = Color.Black;
		Color CONNECT_COLOUR_NORMAL = Color.Green;
		Color CONNECT_COLOUR_WARNING = Color.Orange;
		Color CONNECT_COLOUR_ERROR = Color.Red;

		#region public enums and types
		/// <summary>
		/// Only SplashScreen is ever assigned (by SetSplashScreenType), and it stops
		/// btnConnect_Click from refreshing the application tabs after a change.
		/// </summary>
		public enum ControlType { Embedded, SplashScreen, Bootload };
		/// <summary>
		/// The integer values are what SetApplicationDefaults stores in the ConnType setting and
		/// what SetUp casts back, so reordering these members would change how saved settings are
		/// read.
		/// </summary>
		public enum ConnectionType {None,USB,HTTPNoProxy, HTTPOSProxy,HTTPUserProxy,UDP};
		public enum MonitorConnectionStatus { Normal, Partial, Fail };
        public enum MainMicroType { SM31, SM32, SM33, SM34, SM35, SM36, SM37, SM38, None, Failed };
		public enum NetworkMicroType { NT1, NT2, None, Failed };

        /// <summary>
        /// Value type passed by ref through EnforceMonitorType and the Generate methods so they can
        /// fill in fields in place. mainMicroHybrid is 0 or 2 when set from the dropdown, or the
        /// integer read from the device's "?H" variable.
        /// </summary>
        public struct MonitorConnectionResult
        {
            public Boolean mainMicroBootloader;
            public MainMicroType mainMicroType;
            public int mainMicroFirmwareVersion;
            public int mainMicroHybrid;

            public Boolean networkMicroBootloader;
            public NetworkMicroType networkMicroType;
            public int networkFirmwareVersion;

            public MonitorConnectionStatus status;
            public String connectString;
            public Color connectStringColour;

            public String configFileString;
            public String standardMonitorTypeString;

            public BaseProtocol monitorConnection;
        }
        #endregion

        #region private variables
        // Private main class variables
        private ControlType controlType = ControlType.Embedded;
        private ConnectionType connectionType = ConnectionType.None;
        private Common common = null;
        private MainApp myMainApp = null;
        /// <summary>
        /// Filled from Monitors.txt in file line order, so entry k belongs to dropdown item k+1
        /// (item 0 is "Auto").
        /// </summary>
        String[] MonitorDescriptions = new String[32];
        String[] MonitorCodes = new String[32];

        /// <summary>
        /// These three lists are indexed by dropdown position, with a neutral entry at 0 for
        /// "Auto", so EnforceMonitorType can index them directly with SelectedIndex.
        /// </summary>
        List<MainMicroType> mainMicroTypeList = new List<MainMicroType>();
        List<NetworkMicroType> networkMicroTypeList = new List<NetworkMicroType>();
        List<Boolean> hybridSupportList = new List<Boolean>();

        #endregion
        /// <summary>
        /// Invoked by ApplyNewConnection with the new protocol object whenever it is not null.
        /// </summary>
        public ConnectionDone connectionDoneCallback = null;

        #region public methods
		/// <summary>
		/// Only this overload leaves myMainApp, common and _control unset.
		/// </summary>
		public RENVELINMonitorConnect()
		{
			InitializeComponent();
			SetUp();
		}
		/// <summary>
		/// Each of the next overloads stores the collaborators, builds and configures the controls,
		/// then (in most of them) adds itself to the given container. Translation runs last, so it
		/// covers the text set by SetUp.
		/// </summary>
		public RENVELINMonitorConnect(MainApp newMainApp, Common newCommon, GroupBox gb, ControlList cont)
		{
			myMainApp = newMainApp;
			common = newCommon;
			_control = cont;

			InitializeComponent();
			SetUp();
			gb.Controls.Add(this);
			common.TranslateComponents(Controls);
		}
		public RENVELINMonitorConnect(MainApp newMainApp, Common newCommon, Form frm, ControlList cont)
		{
			myMainApp = newMainApp;
			common = newCommon;
			_control = cont;

			InitializeComponent();
			SetUp();
			
			frm.Controls.Add(this);
			common.TranslateComponents(Controls);
		}
		public RENVELINMonitorConnect(MainApp newMainApp, Common newCommon, Panel pnl, ControlList cont)
		{
			myMainApp = newMainApp;
			common = newCommon;
			_control = cont;

			InitializeComponent();
			SetUp();
			
			pnl.Controls.Add(this);
			common.TranslateComponents(Controls);
		}
		public RENVELINMonitorConnect(MainApp newMainApp, Common newCommon, ControlList cont)
		{
			myMainApp = newMainApp;
			common = newCommon;
			_control = cont;
			
			InitializeComponent();
			SetUp();
			common.TranslateComponents(Controls);
		}
		// The only method of communication back to the calling program
		// used to ensure connection is assigned before the window closes.
		public void SetConnectionDoneDelegate(RENVELINMonitorConnect.ConnectionDone newConnectionDoneCallback)
		{
			connectionDoneCallback = newConnectionDoneCallback;
		}

		/// <summary>
		/// Only the first four characters matter, so "SM36NT2H" gives SM36. A null or shorter code
		/// throws inside Substring, the catch handles it, and None is returned.
		/// </summary>
		public MainMicroType ParseTypeCodeMM(String code)
		{
			String mainCode;
			try
			{
				mainCode = code.Substring(0, 4);
			}
			catch (Exception)
			{
				return MainMicroType.None;
			}

			switch (mainCode)
			{
			case "SM31":
				return MainMicroType.SM31;
			case "SM32":
				return MainMicroType.SM32;
			case "SM33":
				return MainMicroType.SM33;
			case "SM34":
				return MainMicroType.SM34;
			case "SM35":
				return MainMicroType.SM35;
			case "SM36":
				return MainMicroType.SM36;
			case "SM37":
				return MainMicroType.SM37;
			case "SM38":
				return MainMicroType.SM38;
			default:
				return MainMicroType.None;
			}
		}

		/// <summary>
		/// Matches on the code's ending, so "SM36NT2H" fails the NT2 test but hits the NT2H case,
		/// which gives NT2. An ending not listed here, including any other letter after NT1, gives
		/// None.
		/// </summary>
		public NetworkMicroType ParseTypeCodeNM(String code)
		{
			if (code.EndsWith("NT1"))
				return NetworkMicroType.NT1;
			else if (code.EndsWith("NT2"))
				return NetworkMicroType.NT2;
			else if (code.EndsWith("NT2H"))
				return NetworkMicroType.NT2;
			else
				return NetworkMicroType.None;
		}

		/// <summary>
		/// Case-sensitive search for 'H' anywhere in the code: "SM36NT2H" gives true and "SM36NT2"
		/// gives false.
		/// </summary>
		public Boolean ProductCodeHasHybrid(String code)
		{
			return code.IndexOf('H') != -1;
		}

		// Fill the monitor type dropdown from the language specific monitor list
		// (index 0 is always "Auto")
		public void InitialiseMonitorTypeList()
		{
			String language = Properties.Settings.Default.CurrentLanguage;
			Debug.Write("\r\nInitialiseMonitorTypeList() - LANG = [" + language + "]\r\n");
			String monitorsFile = "";
			try
			{
				ddMonitorType.Items.Clear();
				mainMicroTypeList.Clear();
				networkMicroTypeList.Clear();
				hybridSupportList.Clear();

				ddMonitorType.Items.Add("Auto");
				mainMicroTypeList.Add(MainMicroType.None);
				networkMicroTypeList.Add(NetworkMicroType.None);
				hybridSupportList.Add(false);

				monitorsFile = Common.MakePath(new String[] { Application.StartupPath, Properties.Settings.Default.CurrentLanguage, "Monitors.txt" });
				StreamReader reader = new StreamReader(monitorsFile);
				int index = 0;
				bool isBootloader = false;
				while (!reader.EndOfStream)
				{
					String line = reader.ReadLine();
					String[] fields = line.Split('\t');
					// The arrays hold 32 entries. A 33rd line, or a line with no tab, throws into
					// the catch and leaves the dropdown holding only the entries read so far.
					MonitorDescriptions[index] = fields[0];
					MonitorCodes[index] = fields[1];
					ddMonitorType.Items.Add(fields[0]);

					isBootloader = false;
					// Codes starting "BOOTLOAD" get neutral entries in the three lists, so
					// choosing one in the dropdown clears any detected types in
					// EnforceMonitorType.
					if (MonitorCodes[index].Length >= 8)
					{
						if (MonitorCodes[index].Substring(0, 8) == "BOOTLOAD")
							isBootloader = true;
					}

					if (isBootloader)
					{
						mainMicroTypeList.Add(MainMicroType.None);
						networkMicroTypeList.Add(NetworkMicroType.None);
						hybridSupportList.Add(false);
					}
					else
					{
						mainMicroTypeList.Add(ParseTypeCodeMM(MonitorCodes[index]));
						networkMicroTypeList.Add(ParseTypeCodeNM(MonitorCodes[index]));
						hybridSupportList.Add(ProductCodeHasHybrid(MonitorCodes[index]));
					}
					index++;
				}
				// Selection is reset to "Auto", and the catch below does the same when the file
				// cannot be read to the end.
				ddMonitorType.SelectedIndex = 0;
			}
			catch
			{
				if (ddMonitorType.Items.Count > 0)
					ddMonitorType.SelectedIndex = 0;
			}
		}

		public void RefreshControl()
		{
		}

		public void RefreshAll()
		{
		}

		/// <summary>
		/// Restores the saved connection choice. A ConnType value outside the enum matches no case
		/// and leaves the designer defaults of Offline Mode and No Proxy. Radio button changes here
		/// fire the CheckedChanged handlers, which enable the matching HTTP or UDP group.
		/// </summary>
		public void SetUp()
		{
			Left = _control.X;
			Top = _control.Y;

			InitialiseMonitorTypeList();

			switch ((ConnectionType)Properties.Settings.Default.ConnType)
			{
			case ConnectionType.None:
				rbOfflineMode.Checked = true;
				rbProxyNone.Checked = true;
				break;
			case ConnectionType.USB:
				rbConnUSB.Checked = true;
				rbProxyNone.Checked = true;
				break;
			case ConnectionType.HTTPNoProxy:
				rbConnHTTP.Checked = true;
				rbProxyNone.Checked = true;
				break;
			case ConnectionType.HTTPOSProxy:
				rbConnHTTP.Checked = true;
				rbProxyWindows.Checked = true;
				break;
			case ConnectionType.HTTPUserProxy:
				rbConnHTTP.Checked = true;
				rbProxyUser.Checked = true;
				break;
			case ConnectionType.UDP:
				rbConnUDP.Checked = true;
				rbProxyNone.Checked = true;
				break;
			}

			txtURL.Text = Properties.Settings.Default.ConnURL;
			txtProxyURL.Text = Properties.Settings.Default.ConnProxyURL;
			txtUDPURL.Text = Properties.Settings.Default.UDPURL;
			txtUDPPort.Text = Properties.Settings.Default.UDPPort;

			RefreshAll();
		}

		/// <summary>
		/// Called after construction to mark the control as hosted by a splash screen and to
		/// replace its collaborators.
		/// </summary>
		public void SetSplashScreenType(MainApp newMainApp, Common newCommon)
		{
			controlType = ControlType.SplashScreen;
			myMainApp = newMainApp;
			common = newCommon;
		}

		/// <summary>
		/// Uses connection.monitorConnection as the new active connection. common receives it
		/// before the callback runs, so a callback that reads common sees the new monitor.
		/// </summary>
		private void ApplyNewConnection(MonitorConnectionResult connection)
		{
			monitorConnection = connection.monitorConnection;
			common.SetNewMonitorConnection(monitorConnection);
            common.ForceHybrid(connection.mainMicroHybrid);

			if(connectionDoneCallback != null)
				connectionDoneCallback(monitorConnection);
		}

		// The following functions User selects the target monitor in the connection dialog
		// internal Connection types .......
		private void EnforceMonitorType(ref MonitorConnectionResult result)
		{
            // Stored in the settings object here and written to disk later by the Save in
            // SetApplicationDefaults.
            Properties.Settings.Default.ForcePhaseBalancing = cbForcePhasebal.Checked;
			// "Auto" keeps whatever the device reported; any other item overwrites both micro
			// types and the hybrid flag, then rebuilds the config name to match. The connect
			// string is not rebuilt, so the status box still shows the detected types.
			if (ddMonitorType.SelectedIndex == 0)
			{
			}
			else
			{
				result.mainMicroType = mainMicroTypeList[ddMonitorType.SelectedIndex];
				result.networkMicroType = networkMicroTypeList[ddMonitorType.SelectedIndex];
				result.mainMicroHybrid = hybridSupportList[ddMonitorType.SelectedIndex] ? 2 : 0;
				GenerateConfigurationFilename(ref result);
			}
		}
		/// <summary>
		/// Builds a result without touching any port. With "Auto" it assumes SM36 with NT2, which
		/// gives config "SM36NT2_Config" and text "SM36 with NT2 connected [OFFLINE MODE]".
		/// </summary>
		MonitorConnectionResult InternalConnectOffline()
		{
			MonitorConnectionResult results = new MonitorConnectionResult();

			
			if (ddMonitorType.SelectedIndex == 0)
			{
				results.mainMicroType = MainMicroType.SM36;
				results.networkMicroType = NetworkMicroType.NT2;
			}
			else
			{
				EnforceMonitorType(ref results);
			}
			
			GenerateConfigurationFilename(ref results);
			GenerateConnectString(ref results);
			results.connectString += " [OFFLINE MODE]";
			txtConnect.Text = results.connectString;
			// Set after GenerateConnectString, replacing the status that method chose, so offline
			// mode always counts as a successful connection.
			results.status = MonitorConnectionStatus.Normal;
			results.monitorConnection = new Tester3x(myMainApp);
            results.monitorConnection.offline = true;
			
			return results;
		}

		
		/// <summary>
		/// Exact, case-sensitive match on a four-character hex ID. For example "00B0" gives SM36,
		/// and any other string, including lower-case hex, gives None.
		/// </summary>
		public MainMicroType MainIDToMainMicroType(String mainID)
		{
			switch (mainID)
			{
			case "00A1":
				return MainMicroType.SM31;
			case "00A2":
				return MainMicroType.SM32;
			case "00A3":
				return MainMicroType.SM33;
			case "00A9":
				return MainMicroType.SM34;
			case "00AD":
				return MainMicroType.SM35;
			case "00B0":
				return MainMicroType.SM36;
			case "00B1":
				return MainMicroType.SM37;
			case "00B2":
				return MainMicroType.SM38;
			default:
				return MainMicroType.None;
			}			
		}
		public struct BootloaderInformationBlock
		{
			public MainMicroType productID;
			public NetworkMicroType networkType;
			public int signature;
			public int pageSize;
			public int version;
		}
		/// <summary>
		/// Reads the bootloader start block at the given bus address. A reply shorter than five
		/// characters marks both types Failed. Character 0 is the product ID, characters 1 and 2
		/// form the signature high byte first (0x12 then 0x34 gives 0x1234), and 3 and 4 are page
		/// size and version.
		/// </summary>
		public BootloaderInformationBlock GetBootloaderInformationBlock(BaseProtocol monitorConnection, char address)
		{
			BootloaderInformationBlock infoBlock = new BootloaderInformationBlock();



			string reply = null;
			reply = monitorConnection.ReadBootloaderStartInfo(address);
			if (reply == null || reply.Length < 5)
			{
				infoBlock.productID = MainMicroType.Failed;
				infoBlock.networkType = NetworkMicroType.Failed;
				return infoBlock;
			}

			int byte1 = reply[0];
			infoBlock.signature = (reply[1] << 8) | (reply[2]);
			infoBlock.pageSize = reply[3];
			infoBlock.version = reply[4];
			// X4 formatting pads the code to four upper-case hex digits: character code 0xB0
			// becomes "00B0", which maps to SM36.
			infoBlock.productID = MainIDToMainMicroType(String.Format("{0:X4}", byte1));

			// Address 1 describes the main micro. Address 4 describes the network micro, which
			// reports a main-micro ID code: SM32 is read as NT1, SM36 as NT2, and anything else as
			// Failed. Any other address returns None for both types.
			if (address == (char)1)
			{
				infoBlock.networkType = NetworkMicroType.None;
			}
			else if (address == (char)4)
			{
				if (infoBlock.productID == MainMicroType.SM32)
				{
					infoBlock.productID = MainMicroType.None;
					infoBlock.networkType = NetworkMicroType.NT1;
				}
				else if (infoBlock.productID == MainMicroType.SM36)
				{
					infoBlock.productID = MainMicroType.None;
					infoBlock.networkType = NetworkMicroType.NT2;
				}
				else
				{
					infoBlock.productID = MainMicroType.Failed;
					infoBlock.networkType = NetworkMicroType.Failed;
					return infoBlock;
				}
			}
			else
			{
				infoBlock.productID = MainMicroType.None;
				infoBlock.networkType = NetworkMicroType.None;
				return infoBlock;
			}

			return infoBlock;
		}

		/// <summary>
		/// Builds a name such as "SM36NT2H_Config" from main type, network suffix and hybrid flag.
		/// standardMonitorTypeString keeps only the main part, "SM36". A None or Failed main type
		/// empties both strings and returns at once.
		/// </summary>
		public void GenerateConfigurationFilename(ref MonitorConnectionResult monitorDetails)
		{
			String configString = "";

			switch (monitorDetails.mainMicroType)
			{
			case MainMicroType.SM31:
				configString = "SM31";
				break;
			case MainMicroType.SM32:
				configString = "SM32";
				break;
			case MainMicroType.SM33:
				configString = "SM33";
				break;
			case MainMicroType.SM34:
				configString = "SM34";
				break;
			case MainMicroType.SM35:
				configString = "SM35";
				break;
			case MainMicroType.SM36:
				configString = "SM36";
				break;
			case MainMicroType.SM37:
				configString = "SM37";
				break;
			case MainMicroType.SM38:
				configString = "SM38";
				break;

			default:
			case MainMicroType.None:
			case MainMicroType.Failed:
				monitorDetails.configFileString = "";
				monitorDetails.standardMonitorTypeString = "";
				return;
			}
            monitorDetails.standardMonitorTypeString = configString;

			switch (monitorDetails.networkMicroType)
			{
			case NetworkMicroType.NT1:
				configString += "NT1";
				break;
			// A Failed network micro still adds the NT2 suffix, the same as a detected NT2.
			case NetworkMicroType.NT2:
			case NetworkMicroType.Failed:
			default:
				configString += "NT2";
				break;
			case NetworkMicroType.None:
				break;
			}

			if (monitorDetails.mainMicroHybrid == 1 || monitorDetails.mainMicroHybrid == 2)
				configString += "H";
			// Either bootloader flag replaces everything built so far, giving "BOOTLOAD_Config".
			if (monitorDetails.mainMicroBootloader || monitorDetails.networkMicroBootloader)
				configString = "BOOTLOAD";
			
			configString += "_Config";
			
			monitorDetails.configFileString = configString;
		}
		/// <summary>
		/// Starts as Partial and green, and lowers the colour as problems appear. For example SM36
		/// with a main bootloader and no network micro gives "SM36 bootloader connected", orange,
		/// still Partial. SM36 with NT2 and no bootloader gives "SM36 with NT2 connected", green
		/// and Normal.
		/// </summary>
		public void GenerateConnectString(ref MonitorConnectionResult monitorDetails)
		{
			String connectString = "";
			monitorDetails.connectStringColour = CONNECT_COLOUR_NORMAL;
			monitorDetails.status = MonitorConnectionStatus.Partial;


			switch (monitorDetails.mainMicroType)
			{
			case MainMicroType.SM31:
				connectString = "SM31";
				break;
			case MainMicroType.SM32:
				connectString = "SM32";
				break;
			case MainMicroType.SM33:
				connectString = "SM33";
				break;
			case MainMicroType.SM34:
				connectString = "SM34";
				break;
			case MainMicroType.SM35:
				connectString = "SM35";
				break;
			case MainMicroType.SM36:
				connectString = "SM36";
				break;
			case MainMicroType.SM37:
				connectString = "SM37";
				break;
			case MainMicroType.SM38:
				connectString = "SM38";
				break;
			case MainMicroType.None:
			case MainMicroType.Failed:
				connectString = "Failed Main Micro";
				monitorDetails.connectStringColour = CONNECT_COLOUR_ERROR;
				break;
			}

			if (monitorDetails.mainMicroBootloader)
			{
				connectString += " bootloader";
				monitorDetails.connectStringColour = CONNECT_COLOUR_WARNING;
			}

			if (monitorDetails.networkMicroType != NetworkMicroType.None)
				connectString += " with";
			switch (monitorDetails.networkMicroType)
			{
			case NetworkMicroType.NT1:
				connectString += " NT1";
				break;
			case NetworkMicroType.NT2:
				connectString += " NT2";
				break;
			case NetworkMicroType.Failed:
				connectString += " NT2";
				monitorDetails.connectStringColour = CONNECT_COLOUR_ERROR;
				break;
			case NetworkMicroType.None:
				break;
			}
			if (monitorDetails.networkMicroBootloader)
			{
				connectString += " bootloader";
				monitorDetails.connectStringColour = CONNECT_COLOUR_WARNING;
			}
			
			// A result counts as a failure only when neither micro was identified; this replaces
			// the whole text built above with "Unable to connect".
			if ((monitorDetails.mainMicroType == MainMicroType.None || monitorDetails.mainMicroType == MainMicroType.Failed)
				&& (monitorDetails.networkMicroType == NetworkMicroType.Failed || monitorDetails.networkMicroType == NetworkMicroType.None))
			{
				connectString = "Unable to connect";
				monitorDetails.connectStringColour = CONNECT_COLOUR_ERROR;
				monitorDetails.status = MonitorConnectionStatus.Fail;
			}
			else
			{
				connectString += " connected";
				if(!monitorDetails.mainMicroBootloader && !monitorDetails.networkMicroBootloader)
					monitorDetails.status = MonitorConnectionStatus.Normal;
			}

			monitorDetails.connectString = connectString;
		}
		#endregion
		#region progress bar - debugging,diagostics, update
		/// <summary>
		/// progress must stay within the bar's range; the designer leaves it at the default 0 to
		/// 100, and a value outside it throws. Holding Ctrl skips the pause here and in the other
		/// pauses in this control.
		/// </summary>
		void SetProgress(int progress)
		{
			progConnect.Visible = true;
			progConnect.Value = progress;
			progConnect.Update();

			// Add some shifting pauses to improve perception
			if ((Control.ModifierKeys & Keys.Control) == 0)
				Thread.Sleep(100);
		}
		#endregion


		#region internal connection methods
		// ...... Inter Connection to the monitor from here .............
		public MonitorConnectionResult ConnectionText(BaseProtocol monitorConnection)
		{
			MonitorConnectionResult results = new MonitorConnectionResult();

			results.connectStringColour = CONNECT_COLOUR_ERROR;
			results.connectString = "Unable to connect to monitor!";
			results.monitorConnection = null;
			results.mainMicroType = MainMicroType.None;
			results.networkMicroType = NetworkMicroType.None;
			results.mainMicroHybrid = 0;

			results.mainMicroBootloader = false;
			results.networkMicroBootloader = false;


			SetProgress(80);

			Debug.WriteLine("Get the monitor version information");

			//
			// Get the MAIN MICRO ID (16-bits) (??)
			// GET the MAIN MICRO HYBRID FLAG
			// Get the Network micro version (if it succeeds) (SV)
			//

			int counter = 0;
			// Each attempt first asks the main micro for a bootloader block. A timeout counts as
			// an attempt and skips straight to the next one, a port error ends probing, and other
			// device errors fall through to the normal ID, hybrid and firmware reads. A Failed
			// block from the bootloader query is overwritten when the "??" read succeeds.
			while (counter < 3)
			{
				try
				{
					BootloaderInformationBlock infoBlock = GetBootloaderInformationBlock(monitorConnection, (char)1);
					results.mainMicroType = infoBlock.productID;
					if (infoBlock.productID != MainMicroType.Failed)
					{
						results.mainMicroBootloader = true;
						break;
					}
				}
				catch (Norsarix.DeviceAccess.TimeoutException) { counter++; continue; }
				catch (PortErrorException) { break; }
				catch (DeviceAccessException err)
				{
					Debug.WriteLine("Can't get bootloader info:" + err.ToString());
				}
			
				try
				{
					string id = monitorConnection.ReadVariable("??", null, (char)1);
					results.mainMicroType = MainIDToMainMicroType(id);

					try
					{
						string hyb = monitorConnection.ReadVariable("?H", null, (char)1);
						results.mainMicroHybrid = Norsarix.DeviceAccess.BaseProtocol.ToInteger(hyb);
					}
					catch
					{
						// Ignore the HYB value if the unit doesn't support it
					}
								
					string mfv = monitorConnection.ReadVariable("SV", null, (char)1);
					int mainMicroFirmwareVersion = Norsarix.DeviceAccess.BaseProtocol.ToInteger(mfv);
					results.mainMicroFirmwareVersion = mainMicroFirmwareVersion;
					
					// All reads succeeded, so no further attempts are made; a device error on any
					// read instead drops to counter++ and retries the whole sequence.
					break;
				}
				catch (OperationNotSupportedException) 
				{
					// Command not supported is actually just fine, SV is not supported in pre NT2 monitors
					break;
				}
				catch (DeviceAccessException) { }
				
				counter++;
			}//while
			SetProgress(90);
		
			//
			// Get the Network micro version (if it succeeds) (SV)
			// or look for the bootloader version.
			//
			
			bool mainMicroSupportsNetworkSV = (results.mainMicroType == MainMicroType.SM32 || results.mainMicroType == MainMicroType.SM34 ||
				results.mainMicroType == MainMicroType.SM36 || results.mainMicroType == MainMicroType.SM38 ||
				results.mainMicroType == MainMicroType.Failed);
				
			// The network micro is queried only after an SM32, SM34, SM36 or SM38 main micro, or
			// after a main micro whose type came back Failed; other types are recorded with no
			// network micro.
			if (mainMicroSupportsNetworkSV)
			{
				counter = 0;
				while (counter < 3)
				{
					try
					{
						string nfv = monitorConnection.ReadVariable("SV", null, (char)4);
						int networkFirmwareVersion = Norsarix.DeviceAccess.BaseProtocol.ToInteger(nfv);
						results.networkFirmwareVersion = networkFirmwareVersion;
						// Firmware 1000 or above means NT2, below means NT1: for example 1203
						// gives NT2 and 512 gives NT1.
						if (networkFirmwareVersion >= 1000)
							results.networkMicroType = NetworkMicroType.NT2;
						else
							results.networkMicroType = NetworkMicroType.NT1;
						break;
					}
					catch (OperationNotSupportedException) { break; }
					catch (PortErrorException) { break; }
					catch (DeviceAccessException) { }
					catch (FormatException) { }

					// When the network firmware read fails with a device or format error, the same
					// attempt looks for a network bootloader at address 4 before counting the
					// retry.
					try
					{
						BootloaderInformationBlock infoBlock = GetBootloaderInformationBlock(monitorConnection, (char)4);
						results.networkMicroType = infoBlock.networkType;
						if (infoBlock.networkType != NetworkMicroType.Failed)
						{
							results.networkMicroBootloader = true;
							break;
						}
					}
					catch (PortErrorException) { break; }
					catch (DeviceAccessException) { }
					counter++;
				}//while
				// Ending with no identified network micro becomes Failed, which
				// GenerateConnectString shows in red.
				if (results.networkMicroType == NetworkMicroType.None)
					results.networkMicroType = NetworkMicroType.Failed;
				
			}
			else
			{
				results.networkMicroType = NetworkMicroType.None;
			}
			SetProgress(100);
		
			//
			// Now write everything up ..........
			//

			GenerateConfigurationFilename(ref results);
			GenerateConnectString(ref results);



			// The connection object is always handed back, so on failure the caller can
			// disconnect it.
			results.monitorConnection = monitorConnection;

			
			return results;
		}

		MonitorConnectionResult InternalConnectUDP()
		{
			SetProgress(20);
			txtConnect.Text = "Connecting.....";
			txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
			txtConnect.Update();

			//
			// Connect to UDP comms system ........
			//
			
			SetProgress(40);

			int port = 0;
			try
			{
				port = int.Parse(txtUDPPort.Text);
			}
			catch (Exception)
			{
				port = 0;
			}

			monitorURL = txtUDPURL.Text;
			monitorURL = monitorURL.Replace("udp://", "");
			monitorURL = monitorURL.Replace("/", "");
			monitorURL = monitorURL.Replace("\\", "");
			txtUDPURL.Text = monitorURL;
			UDPComms3x monitorConnect = new UDPComms3x(myMainApp, monitorURL, port);
			

			// Add some shifting pauses to improve perception
			if ((Control.ModifierKeys & Keys.Control) == 0)
				Thread.Sleep(500);
			SetProgress(80);

			// Get this bit of software to talk to the monitor
			// and open up the main 3-X monitor class.

			//
			// Now write everything up ..........
			//

			txtConnect.Text = "Interrogating Monitor.....";
			txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
			txtConnect.Update();

			MonitorConnectionResult results = ConnectionText(monitorConnect);

			txtConnect.Text = results.connectString;
			txtConnect.ForeColor = results.connectStringColour;

			SetProgress(100);
			progConnect.Visible = false;

			return results;

		}

		MonitorConnectionResult InternalConnectHTTP()
		{
			SetProgress(20);
			txtConnect.Text = "Connecting.....";
			txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
			txtConnect.Update();

			//
			// Connect to HTTP comms system ........
			//

			SetProgress(40);

			WebGet3x monitorConnect = new WebGet3x(myMainApp);
			
			monitorProxyURL = txtProxyURL.Text;

			switch(connectionType)
			{
                case ConnectionType.HTTPOSProxy:
				monitorConnect.proxyMode = ProxyMode.Windows;
				break;
                case ConnectionType.HTTPUserProxy:
				monitorConnect.proxyMode = ProxyMode.UserSpecified;
				monitorConnect.userSpecifiedProxy = monitorProxyURL;
				break;
                default:
                    monitorConnect.proxyMode = ProxyMode.None;
				break;
			}
			
			monitorURL = txtURL.Text;

			if (!monitorURL.StartsWith("http://")
				&& !monitorURL.StartsWith("https://"))
			{
				monitorURL = "http://" + monitorURL;
			}
			if (!monitorURL.EndsWith("/"))
				monitorURL += "/";

			txtURL.Text = monitorURL;

			monitorConnect.baseURL = monitorURL;



			// Add some shifting pauses to improve perception
			if ((Control.ModifierKeys & Keys.Control) == 0)
				Thread.Sleep(500);
			SetProgress(80);

			// Get this bit of software to talk to the monitor
			// and open up the main 3-X monitor class.

			//
			// Now write everything up ..........
			//

			txtConnect.Text = "Interrogating Monitor.....";
			txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
			txtConnect.Update();

			MonitorConnectionResult results= ConnectionText(monitorConnect);
			txtConnect.Text = results.connectString;
			txtConnect.ForeColor = results.connectStringColour;

			SetProgress(100);
			progConnect.Visible = false;

			return results;

		}

		// The following are the real meat .........

		MonitorConnectionResult InternalConnectUSB()
		{
			Tester3x monitorConnect;

			SerialPort comPort = null;
			
			int pausePoint;
			string comPortName = "";

			MonitorConnectionResult results = new MonitorConnectionResult();
			results.mainMicroType = MainMicroType.Failed;
			results.networkMicroType = NetworkMicroType.Failed;
			results.monitorConnection = null;
			results.status = MonitorConnectionStatus.Fail;

			pausePoint = 0;
			progConnect.Value = 0;
			progConnect.Visible = true;
			progConnect.Update();


            txtConnect.Text = "Opening Port.....";
            txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
            txtConnect.Update();

			comPortName = "";
			string deviceList = "";
            int totalDevices = 0;
			try
			{

				// Uses WMI to list serial ports; deviceList records each port's ID pair for
				// debugging and marks matches.
				System.Management.ManagementObjectSearcher mos = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_SerialPort");
				{
					foreach (ManagementObject mo in mos.Get())
					{
                        totalDevices++;
						deviceList += "\r\n[" + mo["DeviceID"].ToString() + "] = [" + mo["PNPDeviceID"].ToString() + "]"; 
						if (mo["PNPDeviceID"].ToString().StartsWith("USB\\VID_04D8&PID_FDD9"))
						{

							deviceList+="   MATCH!";
							comPortName = mo["DeviceID"].ToString();
							try
							{
								txtConnect.Text = "Opening Port [" + comPortName + "]";
								txtConnect.Update();
								comPort = new SerialPort(comPortName, Common.Baudrate, Parity.None, 8, StopBits.One);
								if (comPort.IsOpen)
									break;

							}
							catch
							{}
						}
					}
				}
			}
			catch (Exception tee)
			{
				comPortName = "";
				deviceList += "\r\nEXECPTION!";
                // -1 separates an enumeration error, which has already been reported, from a real
                // count of zero, so the "no serial ports" message below is not shown as well.
                totalDevices = -1;
                MessageBox.Show("A Windows error occured during the detection of your monitor\r\n\r\n" + tee.StackTrace,
                    "Error During Serial Port Enumeration",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

            if (totalDevices == 0)
            {
                MessageBox.Show("No serial ports (of any kind) were found in your system, this could mean windows is hiding them due to your security level.\r\n" +
                    "You may need to run this application with local administrator privileges\r\n\r\n" +
                    "Please check your Windows security level.", "No Serial Ports Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			
            if (comPortName == "")
			{
				results.connectString = "Unable to find USB device!";
				txtConnect.Text = results.connectString;
				txtConnect.ForeColor = CONNECT_COLOUR_ERROR;
				progConnect.Value = 100;
				progConnect.Update();
				progConnect.Visible = false;

				return results;
			}
			else
			{
				if ((Control.ModifierKeys & Keys.Control) == 0)
					Thread.Sleep(500);

				try
				{
					Debug.Write("[SCAN Create Port]\r\n");
					monitorConnect = new Tester3x(comPort, myMainApp);
					// The port is checked only after Tester3x has been built around it; if it is
					// not open, the port is released and the method fails.
					if (!comPort.IsOpen)
					{
						comPort.Close();
						comPort=null;
						results.connectString = "Unable to open USB port";
						Debug.WriteLine(results.connectString);
						txtConnect.Text = results.connectString;
						txtConnect.ForeColor = CONNECT_COLOUR_ERROR;
						progConnect.Value = 100;
						progConnect.Update();
						progConnect.Visible = false;
						
						return results;
					}
					results.connectString = "Port Opened";

					progConnect.Value = 80;
					progConnect.Update();
					Debug.WriteLine(results.connectString);

					if ((Control.ModifierKeys & Keys.Control) == 0)
						Thread.Sleep(500);
				}
				catch (Exception)
				{
					if (comPort != null)
					{
						comPort.Close();
						comPort = null;
					}
					results.connectString = "Unable to open USB port";
					Debug.WriteLine(results.connectString);
					txtConnect.Text = results.connectString;
					txtConnect.ForeColor = CONNECT_COLOUR_ERROR;
					progConnect.Value = 100;
					progConnect.Update();

					// Add some shifting pauses to improve perception
					if ((Control.ModifierKeys & Keys.Control) == 0)
						Thread.Sleep(100);

					progConnect.Visible = false;
					return results;
				}
				pausePoint = 80;
			}

			progConnect.Value = pausePoint;
			progConnect.Update();


			txtConnect.Text = "Interrogating Monitor.....";
			txtConnect.ForeColor = CONNECT_COLOUR_PROGRESS;
			txtConnect.Update();

			Debug.WriteLine(txtConnect.Text);
			results = ConnectionText(monitorConnect);
			txtConnect.Text = results.connectString;
			txtConnect.ForeColor = results.connectStringColour;
			progConnect.Value = 100;
			progConnect.Update();
			progConnect.Visible = false;

			return results;
		}
		#endregion

		// OK - You may as well do something with the user updated settings
		// Multi connection types means I need to be consistent
		public void SetApplicationDefaults()
        {
			Properties.Settings.Default.ConnType = (int)(connectionType);
			Properties.Settings.Default.ConnURL = txtURL.Text;
			Properties.Settings.Default.ConnProxyURL = txtProxyURL.Text;
			Properties.Settings.Default.UDPURL = txtUDPURL.Text;
			Properties.Settings.Default.UDPPort = txtUDPPort.Text;


			Properties.Settings.Default.Save();
		}

        #region public interface

		/// <summary>
		/// Connects over USB without going through the button handler: the dropdown is not applied,
		/// the existing port is closed first, and failures only disconnect. The same fallbacks as
		/// btnConnect_Click are used when the type or config name comes back empty.
		/// </summary>
		public void QuickConnect()
		{
			CloseExistingPort();

            Properties.Settings.Default.ForcePhaseBalancing = cbForcePhasebal.Checked;
			rbConnUSB.Checked = true;
			connectionType = ConnectionType.USB;
			
			MonitorConnectionResult res = InternalConnectUSB();
			if (res.status == MonitorConnectionStatus.Fail)
			{
				if (res.monitorConnection != null)
				{
					res.monitorConnection.Disconnect();
				}
			}
			else
			{
                if (res.standardMonitorTypeString != "")
                {
                    Properties.Settings.Default.MonitorType = res.standardMonitorTypeString;
                }
                else
                {
				 // if the detection fails, just assume it is the monitor 
				 // known in SeaCLI for the unit tests
                     Properties.Settings.Default.MonitorType = "SM36NT2";
                }
                if (res.configFileString != "")
                {
                    Properties.Settings.Default.ConfigFilename = res.configFileString;
                }
                else
                {
                    Properties.Settings.Default.ConfigFilename = "BOOTLOAD_Config";
                }

				SetApplicationDefaults();

				ApplyNewConnection(res);
			}
		}

		/// <summary>
		/// Recognises only "none", "windows" and "user"; any other value clears the proxy URL and
		/// leaves the radio buttons as they were. The HTTP connection itself is not selected here.
		/// </summary>
		public void SetHTTPProxy(string type, string url)
		{
			txtProxyURL.Text = "";
			switch (type)
			{
				case "none":
					rbProxyNone.Checked = true;
					break;
				case "windows":
					rbProxyWindows.Checked = true;
					break;
				case "user":
					rbProxyUser.Checked = true;
					txtProxyURL.Text = url;
					break;
			}
		}

		/// <summary>
		/// Compares codes without regard to case and stops at the first unused array slot. A match
		/// on file line k selects dropdown item k+1, and no match leaves "Auto" selected.
		/// </summary>
		public void SetMonitorType(String type)
		{
			ddMonitorType.SelectedIndex = 0;
			for(int loop=0;loop<MonitorCodes.Length;loop++)
			{
				if(MonitorCodes[loop] == null)
					return;
				if(type.ToUpper() == MonitorCodes[loop].ToUpper())
				{
					ddMonitorType.SelectedIndex = loop+1;
					return;
				}
			}
		}

		/// <summary>
		/// The Connect methods set the inputs and then call the click handler directly, so the
		/// whole connect sequence runs synchronously on the calling thread.
		/// </summary>
		public void ConnectOffline()
		{
			rbOfflineMode.Checked = true;
			btnConnect_Click(btnConnect, null);
		}
		public void ConnectUSB()
		{
			rbConnUSB.Checked = true; 
			btnConnect_Click(btnConnect, null);
		}

		public void ConnectHTTP(string url)
		{
			txtURL.Text = url;
			rbConnHTTP.Checked = true;
			btnConnect_Click(btnConnect, null);
		}
		public void ConnectUDP(string address, int port)
		{
			txtUDPURL.Text = address;
			txtUDPPort.Text = port.ToString();
			rbConnUDP.Checked = true;
			btnConnect_Click(btnConnect, null);
		}

		/// <summary>
		/// Disconnects the monitor currently held by common; the reference itself stays in common
		/// until ApplyNewConnection replaces it.
		/// </summary>
		public void CloseExistingPort()
		{
			if (common != null)
			{
				if (common._monitor != null)
				{
					common._monitor.Disconnect();
				}
			}
		}
        #endregion

		#region interaction methods involved in the construction of our form
		/// <summary>
		/// The button stays disabled for the whole sequence, and every exit path enables it again.
		/// The monitor type and config name are copied before connecting so a change can be
		/// detected at the end.
		/// </summary>
		private void btnConnect_Click(object sender, EventArgs e)
		{
			btnConnect.Enabled = false;
			btnConnect.Update();

			// Create a temporary copy of the old monitor settings
			// used to detect a change and hence the need to refresh the application
			String tmpMonitorType = Properties.Settings.Default.MonitorType;
			String tmpConfigFileName = Properties.Settings.Default.ConfigFilename;

			// Store the monitor type Code (e.g. SM36NT2)
			// Adjust the number below for the dropdown (as it has 0=AUTO 1..n=monitor types)
			// To adjust for the global monitor list managed by common
			if (ddMonitorType.SelectedIndex != 0)
			{
				// The dropdown is offset by one from MonitorCodes because item 0 is "Auto". This
				// code stays saved even if the connection then fails.
				Properties.Settings.Default.MonitorType = MonitorCodes[ddMonitorType.SelectedIndex - 1];
                Properties.Settings.Default.Save();
			}
			
			CloseExistingPort();
	
			// Connect to the monitor via the defined method ........
			MonitorConnectionResult res;
			if (rbOfflineMode.Checked)
			{
				connectionType = ConnectionType.None;
				res = InternalConnectOffline();
			}
			else if (rbConnUSB.Checked)
			{
				connectionType = ConnectionType.USB;
				res = InternalConnectUSB();
			}
			else if (rbConnHTTP.Checked)
			{
				if (rbProxyNone.Checked)
					connectionType = ConnectionType.HTTPNoProxy;
				else if (rbProxyWindows.Checked)
					connectionType = ConnectionType.HTTPOSProxy;
				else if (rbProxyUser.Checked)
					connectionType = ConnectionType.HTTPUserProxy;


				res = InternalConnectHTTP();
			}
			else if (rbConnUDP.Checked)
			{
				connectionType = ConnectionType.UDP;
				res = InternalConnectUDP();
			}
			else
			{
				btnConnect.Enabled = true;
				btnConnect.Update();
				return;
			}

			// If we fail, disconnect from the monitor
			if (res.status == MonitorConnectionStatus.Fail)
			{
				if (res.monitorConnection != null)
				{
					res.monitorConnection.Disconnect();
				}
				btnConnect.Enabled = true;
				btnConnect.Update();
				return;
			}

			// Applied after a successful probe, so a manual dropdown choice replaces the detected
			// types before they are turned into settings.
			EnforceMonitorType(ref res);

			//
			// If we didn't Fail, set up the configuration for
			// SEACLI re-Scanning and so-forth to enable it to
			// draw the correct screens
			//

            if (res.standardMonitorTypeString != "")
            {
                Properties.Settings.Default.MonitorType = res.standardMonitorTypeString;
            }
            else
            {
				//if the detection fails, just assume it is the monitor 
				//known in SeaCLI for the unit tests
                Properties.Settings.Default.MonitorType = "SM36NT2";
            }
            if (res.configFileString != "")
            {
                Properties.Settings.Default.ConfigFilename = res.configFileString;
            }
            else
            {
                Properties.Settings.Default.ConfigFilename = "BOOTLOAD_Config";
            }

			SetApplicationDefaults();


			// Update the application window
			Update();
			// and pause for the user to see ..
			// Add some shifting pauses to improve perception
			if ((Control.ModifierKeys & Keys.Control) == 0)
                Thread.Sleep(300);



			//
			// Now talk to the application, and set it up for this monitor
			//

			ApplyNewConnection(res);

			// The tabs are rebuilt only for an embedded control with a main app, and only when the
			// monitor type or config name has actually changed.
			if (tmpMonitorType != Properties.Settings.Default.MonitorType
				|| tmpConfigFileName != Properties.Settings.Default.ConfigFilename
				)
			{
				if (controlType == ControlType.Embedded)
				{
					if (myMainApp != null)
					{
						myMainApp.RefreshApplicationTabs();
						common.SetMonitorType(Properties.Settings.Default.MonitorType);
					}
				}
			}
			btnConnect.Enabled = true;
			btnConnect.Update();
		}
		#endregion

		/// <summary>
		/// Radio buttons in grpMain are mutually exclusive, so checking any other option fires this
		/// handler with HTTP unchecked, which disables the HTTP group again.
		/// </summary>
		private void rbConnHTTP_CheckedChanged(object sender, EventArgs e)
		{
			if (rbConnHTTP.Checked)
			{
				grpHTTP.Enabled = true;
			}
			else
			{
				grpHTTP.Enabled = false;
			}
		}

		/// <summary>
		/// The proxy address box is editable only while User Proxy is selected.
		/// </summary>
		private void rbProxyUser_CheckedChanged(object sender, EventArgs e)
		{
			if (rbProxyUser.Checked)
			{
				txtProxyURL.Enabled = true;
			}
			else 
			{
				txtProxyURL.Enabled = false;
			}
		}

		/// <summary>
		/// Selecting HTTP enables its group through rbConnHTTP_CheckedChanged, and the other
		/// options are disabled so the user cannot switch away.
		/// </summary>
		public void EnforceHTTPConnectionOnly()
		{
			rbConnHTTP.Checked = true;
			rbOfflineMode.Enabled = false;
			
			rbConnUSB.Enabled = false;
			rbConnUDP.Enabled = false;
		}

		private void rbConnUDP_CheckedChanged(object sender, EventArgs e)
		{
			if (rbConnUDP.Checked)
			{
				grpUDP.Enabled = true;
			}
			else
			{
				grpUDP.Enabled = false;
			}
		}

		/// <summary>
		/// Signature of the callback set through SetConnectionDoneDelegate; it receives the
		/// protocol object of each newly applied connection.
		/// </summary>
		public delegate void ConnectionDone(BaseProtocol newMonitorConnection);
	
	}
}
