/*
 * Shows a connection window that hosts the monitor connect control and waits for it to report a
 * connection. Init hands the control a callback, sets the title from the product version, and
 * reads command-line options that configure the control and may start a connection on a timer.
 * When the callback receives a connection, it builds a Common, passes it to the main app and
 * closes the form. If it receives null, it warns and leaves the form open. Callers then use
 * DidUserCloseApplication to tell a plain close apart from a successful connection.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;

using Norsarix.DeviceAccess;
using Norsarix.DeviceAccess.Configuration.Content;

namespace AlteLio
{
	public partial class SplashScreenConnection : Form
	{
		/// <summary>
		/// FormClosed sets this on every close, including the Close that follows a successful
		/// connection. DidUserCloseApplication therefore lets userConnected override it.
		/// </summary>
		private bool userClosedApplication = false;
		private bool userConnected = false;
		//function to be called when a connection actually happens
		private AlteLio.SelroVia.SubControls.RENVELINMonitorConnect.ConnectionDone connectionDoneCallback;
		private MainApp myMainApp;
		private Common newCommon;
        private AlteLio.Dialogs.UDPTestDialog debugDialog = new AlteLio.Dialogs.UDPTestDialog();

		/// <summary>
		/// Function for calling when the connection needs to be done
		/// </summary>
		/// <param name="newMonitorConnection"></param>
		public void ConnectionDoneCallbackFunction( BaseProtocol newMonitorConnection)
		{

			Debug.Write("ConnectionDoneCallbackFunction() STARTS\r\n");

			// A null connection means the attempt failed, so the user gets a warning and the form
			// stays open to try again.
			if (newMonitorConnection != null)
			{
				//create the new Common for this connection
				this.newCommon = new Common(myMainApp, newMonitorConnection);
                this.myMainApp.SetCommon(this.newCommon);

                // This is set before Close so that, once FormClosed marks the window closed,
                // DidUserCloseApplication still reports false.
                this.userConnected = true;
                this.Close();
                Debug.Write("ConnectionDoneCallbackFunction() ENDS 1\r\n");
				
			}
			else
			{
                System.Windows.Forms.DialogResult dr = MessageBox.Show("Unable to connect to monitor!" , "Connection Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Debug.Write("ConnectionDoneCallbackFunction() ENDS 2\r\n");
			}

			
            
		}

        public SplashScreenConnection(MainApp newMainApp)
        {
            InitializeComponent();
            Init( newMainApp);
        }


        public SplashScreenConnection()
        {
            InitializeComponent();
			Init( null);
        }

		public void Init( MainApp newMainApp) {
			// Every connect path the control runs, whether manual or started from the command
			// line, reports back through ConnectionDoneCallbackFunction.
			connectionDoneCallback 		= new AlteLio.SelroVia.SubControls.RENVELINMonitorConnect.ConnectionDone( this.ConnectionDoneCallbackFunction);
			renvelinMonitorConnect1.SetConnectionDoneDelegate(connectionDoneCallback);

			this.myMainApp				= newMainApp;

			Common tempCommon = new Common();
			renvelinMonitorConnect1.SetSplashScreenType( this.myMainApp, tempCommon);

            string version = System.Windows.Forms.Application.ProductVersion;

            //get rid of the 4th spot
            version = version.Substring(0, version.LastIndexOf('.'));
            //get rid of the 3rd spot
            version = version.Substring(0, version.LastIndexOf('.'));

            this.Text = "Norsarix Energy Configuration Software v" + version;

            int port = 54321;
            string url = null;
            commandlineconnection_delegate del = null;

            string[] existingArgs = System.Environment.GetCommandLineArgs();

            //do the command line args if possible
            for (int x = 0; x < existingArgs.Length; x++)
            {
                string command = existingArgs[x];
                string param1 = "";
                string param2 = "";
                if (x + 1 < existingArgs.Length)
                {
                    param1 = existingArgs[x + 1];
                }
                if (x + 2 < existingArgs.Length)
                {
                    param2 = existingArgs[x + 2];
                }


                if (command == "-proxy")
                {
                    x++;
                    string proxyUser = null;
                    // If the argument after -proxy is "user", the argument after that is consumed
                    // too and passed as the proxy user.
                    if (param1 == "user")
                    {
                        x++;
                        proxyUser = param2;
                    }

                    renvelinMonitorConnect1.SetHTTPProxy(param1, proxyUser);
                }

                if (command == "-port")
                {
                    x++;
                    // int.Parse throws on a missing or non-numeric value, for example when "-port"
                    // is the last argument.
                    port = int.Parse(param1);
                }

                if (command == "-url")
                {
                    x++;
                    url = param1;
                }
                if (command == "-type")
                {
                    x++;
                    renvelinMonitorConnect1.SetMonitorType(param1);
                }

                if (command == "-quick")
                {
                    del = delegate() { btnQuickConnect_Click(btnQuickConnect, null); }; //e.quick connect
                }
                if (command == "-offline")
                {
                    del = delegate() { renvelinMonitorConnect1.ConnectOffline(); };
                }
                if (command == "-usb")
                {
                    del = delegate() { renvelinMonitorConnect1.ConnectUSB(); };
                }


                if (command == "-udp")
                {
                    // The anonymous delegate captures the url and port variables rather than their
                    // current values. So -url and -port take effect whether they come before or
                    // after -udp.
                    del = delegate() { renvelinMonitorConnect1.ConnectUDP(url, port); };
                }
                if (command == "-http")
                {
                    del = delegate() { renvelinMonitorConnect1.ConnectHTTP(url); };
                }
            }

            if (del != null)
            {
                // A Windows Forms timer ticks on the UI thread only once the message loop runs, so
                // the chosen connection starts after construction. Disposing the timer in its
                // first tick makes it fire once.
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate(object s, EventArgs e)
                {
                    del();
                    t.Dispose();
                };
                t.Start();
            }
        }



		private void btnQuickConnect_Click(object sender, EventArgs e)
		{
			// Update repaints at once, so the disabled button shows while QuickConnect runs on the
			// UI thread. The button is enabled again when QuickConnect returns.
			btnQuickConnect.Enabled = false;
			btnQuickConnect.Update();
			renvelinMonitorConnect1.QuickConnect();
			btnQuickConnect.Enabled = true;
			btnQuickConnect.Update();
		}

        #region Form Events
        private void SplashScreenConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
			this.renvelinMonitorConnect1.CloseExistingPort();
            this.userClosedApplication = true;
        }
        #endregion

		#region Public Functions       

		/// <summary>
		/// Returns true only when the window was closed without a successful connection.
		/// </summary>
		public bool DidUserCloseApplication()
		{
			if (userConnected == true)
				return false;
			else
				return userClosedApplication;
		}

		public void EnforceHTTPConnectionOnly()
		{
			// Hiding quick connect leaves only the control's own choices, which it is told to
			// restrict to HTTP.
			this.btnQuickConnect.Visible = false;
			if (renvelinMonitorConnect1 != null)
				renvelinMonitorConnect1.EnforceHTTPConnectionOnly();
		}
	

		#endregion

        private void renvelinMonitorConnect1_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            debugDialog.Show();
        }

        public delegate void commandlineconnection_delegate();

	}
}
