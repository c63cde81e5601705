/*
 * Drives the app's connection paths end to end against StandIn instances: UDP, HTTP through a
 * loopback proxy, a serial pty, and offline mode fed by a settings file. Each UI test follows the
 * same order: Start (or StartTests.StartConnected) builds and shows the windows, the test asserts,
 * and Close runs in finally. Dialogs that the settings and calibration jobs open are answered by
 * an Answer timer that the test holds in a using block around the handler it runs. Handlers and
 * private fields are reached through reflection with the Any flags, and Seed writes a per-test
 * seed file for StandIn.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AlteLio.CustomControls;
using AlteLio.SelroVia.SubControls;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Instance members of any visibility, so reflection reaches private fields such as _common
        /// and private handlers such as the *_Click methods.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Connects the splash as its command line would (options are set while it is built,
        /// connect runs once it shows), then shows the main window it hands the connection to.
        /// </summary>
        private static MainApp Start(Action<RENVELINMonitorConnect> connect, out Common common, out RENVELINMonitorConnect panel,
            Action<RENVELINMonitorConnect> options = null)
        {
            MainApp mainApp = new MainApp();
            SplashScreenConnection splash = new SplashScreenConnection(mainApp);
            panel = StandIn.Field<RENVELINMonitorConnect>(splash, "renvelinMonitorConnect1");
            // Options go on the panel before the splash is shown, since connect only runs after
            // Show.
            if (options != null)
                options(panel);
            splash.Show();
            connect(panel);
            // Pumping messages for 200 ms lets the connect finish its UI work before the splash is
            // checked for a user close.
            StandIn.Pump(200);
            Assert.False(splash.DidUserCloseApplication());
            mainApp.Show();
            StandIn.Pump(200);
            // _common is read only after the main window has been shown and pumped.
            common = StandIn.Field<Common>(mainApp, "_common");
            return mainApp;
        }

        /// <summary>
        /// Shared teardown for every finally block: scanning is stopped before the window closes.
        /// </summary>
        private static void Close(MainApp mainApp, Common common)
        {
            common.StopAllScanning();
            mainApp.Close();
        }

        /// <summary>
        /// Answers every file dialog (Mono's own forms) with the file, and presses Save, then OK,
        /// in the progress window, while a job of the settings page runs.
        /// </summary>
        private static Timer Answer(string file)
        {
            // A Windows Forms timer, so Tick runs on the UI thread whenever messages are pumped,
            // including inside a modal dialog's loop; disposing it through using stops it.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // ToList takes a snapshot, because a click below can close a form and change
                // OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Save is pressed when it is visible and enabled, otherwise btnCancel if it is
                    // enabled; a tick presses at most one of the two on a progress form.
                    SaveRestoreSettingsProgress p = f as SaveRestoreSettingsProgress;
                    if (p != null && p.btnSave.Visible && p.btnSave.Enabled)
                        p.btnSave.PerformClick();
                    else if (p != null && p.btnCancel.Enabled)
                        p.btnCancel.PerformClick();
                    // Only forms whose runtime type is named DialogForm are treated as file
                    // dialogs; every other form is skipped.
                    if (f.GetType().Name != "DialogForm")
                        continue;
                    // Flattens two levels: each top-level control plus its direct children, so a
                    // control nested deeper is not found.
                    Control[] all = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).ToArray();
                    // The exact ComboBox type (not a subclass) in editable DropDown style is taken
                    // as the file name box; First needs one to exist.
                    all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    // Matching "Save" or "Open" in the button text covers both save and open
                    // dialogs with one rule.
                    all.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Runs a button's click handler (its page need not be the one shown).
        /// </summary>
        private static void Click(Control page, string button)
        {
            // The handler is found by the name button + "_Click" and called with a null sender; if
            // no such method exists, GetMethod returns null and Invoke throws
            // NullReferenceException.
            page.GetType().GetMethod(button + "_Click", Any).Invoke(page, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// A seed of its own (absolute path): the identification, a logged-in level and one
        /// variable whose name carries an extension ("AS" + "01").
        /// </summary>
        private static string Seed(string hybrid)
        {
            // A GUID in the name keeps repeated or parallel tests from sharing a seed file in the
            // temp folder.
            string file = Path.Combine(Path.GetTempPath(), "conn-" + Guid.NewGuid().ToString("N") + ".sm3x");
            // Only the Var3F4801 value varies: "0001" is used where the hybrid monitor is
            // expected, "0000" where it is not.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<SM3X>\n" +
                "  <Var3F3F01>00B0</Var3F3F01>\n  <Var3F4801>" + hybrid + "</Var3F4801>\n  <Var535601>0078</Var535601>\n" +
                "  <Var535604>03F2</Var535604>\n  <Var505301>000F</Var505301>\n  <Var505701>0000</Var505701>\n" +
                "  <Var4153303101>0000</Var4153303101>\n</SM3X>\n");
            return file;
        }

        [Fact]
        public void UdpConnectIdentifiesTheHybridMonitor()
        {
            using (StandIn standIn = new StandIn(Seed("0001")))
            {
                Common common;
                RENVELINMonitorConnect panel;
                // UDP to loopback on the port the StandIn reports.
                MainApp mainApp = Start(c => c.ConnectUDP("127.0.0.1", standIn.Port), out common, out panel);
                try
                {
                    // txtConnect is the splash panel's status box, which shows the identified
                    // monitor.
                    Assert.Equal("SM36 with NT2 connected", StandIn.Field<TextBox>(panel, "txtConnect").Text);
                    Assert.IsType<UDPComms3x>(common._monitor);
                    // The hybrid config (SM36NT2H_Config) has the hybrid-only pages.
                    Assert.Contains(common._config.PageList.Take(common._config.NumPages), p => p.ExpertMode.Contains("H"));
                }
                finally
                {
                    Close(mainApp, common);
                }
            }
        }

        /// <summary>
        /// An HTTP proxy on 127.0.0.1 that passes each request's query on to the stand-in's
        /// listener, one connection at a time.
        /// </summary>
        private static TcpListener Proxy(int httpPort)
        {
            // Port 0 lets the OS pick a free port; the chosen one is read back from LocalEndpoint
            // when the proxy URL is built.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            new System.Threading.Thread(() =>
            {
                TcpClient client;
                // The loop ends once Accept returns null, which happens when proxy.Stop makes
                // AcceptTcpClient throw. The thread is a background thread, so it never keeps the
                // test process alive.
                while ((client = Accept(proxy)) != null)
                    using (client)
                        try
                        {
                            StreamReader reader = new StreamReader(client.GetStream());
                            string target = reader.ReadLine().Split(' ')[1];
                            // Skips the request headers up to the blank line that ends them.
                            while (reader.ReadLine() != "") { }
                            string body = new WebClient { Proxy = null }.DownloadString("http://127.0.0.1:" + httpPort + "/" + target.Substring(target.IndexOf('?')));
                            // HTTP/1.0 with Connection: close, so disposing the client marks the
                            // end of the reply.
                            byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                            client.GetStream().Write(reply, 0, reply.Length);
                        }
                        catch (Exception) { }
            }) { IsBackground = true }.Start();
            return proxy;
        }

        /// <summary>
        /// Turns the exception from a stopped listener into null, which is the proxy loop's exit
        /// signal.
        /// </summary>
        private static TcpClient Accept(TcpListener listener)
        {
            try { return listener.AcceptTcpClient(); }
            catch (Exception) { return null; }
        }

        [Fact]
        public void HttpConnectReadsAndWritesThroughAUserProxy()
        {
            // The StandIn's HTTP listener gets a free port of its own, which the proxy forwards
            // to.
            int httpPort = StandIn.FreePort();
            using (StandIn standIn = new StandIn(options: "--http 127.0.0.1:" + httpPort))
            {
                // The monitor's name resolves nowhere (and a loopback address would bypass any
                // proxy), so only the proxy can carry the requests.
                TcpListener proxy = Proxy(httpPort);
                // The monitor URL keeps its host; proxyUrl points at the proxy's OS-assigned port.
                string url = "http://monitor.invalid/", proxyUrl = "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port + "/";
                Common common;
                RENVELINMonitorConnect panel;
                // SetHTTPProxy runs as an option, so it is in place before ConnectHTTP.
                MainApp mainApp = Start(c => c.ConnectHTTP(url), out common, out panel, c => c.SetHTTPProxy("user", proxyUrl));
                try
                {
                    Assert.Equal("SM36 with NT2 connected", StandIn.Field<TextBox>(panel, "txtConnect").Text);
                    WebGet3x link = Assert.IsType<WebGet3x>(common._monitor);
                    Assert.Equal(proxyUrl, link.userSpecifiedProxy);
                    Assert.Equal(url, link.baseURL);

                    // A write then a read of PW both travel through the proxy; the read must
                    // return the written value.
                    Assert.True(link.WriteVariable("PW", null, "1234", BaseProtocol.addr_main_micro));
                    Assert.Equal("1234", link.ReadVariable("PW"));
                    // An unknown variable name must come back as VariableNotPresentException
                    // rather than a value.
                    Assert.Throws<VariableNotPresentException>(() => link.ReadVariable("Q\u00D9"));
                }
                finally
                {
                    Close(mainApp, common);
                    proxy.Stop();
                }
            }
        }

        [Fact]
        public void SavedSettingsLoadBackAsTheyWere()
        {
            // Every connect saves the settings, and the next start loads them: a default lost
            // there (e.g. CurrentLanguage, the folder of the configs) breaks that start.
            Properties.Settings.Default.Save();
            Properties.Settings loaded = new Properties.Settings();
            foreach (System.Configuration.SettingsProperty p in loaded.Properties)
                Assert.Equal(Properties.Settings.Default[p.Name], loaded[p.Name]);
        }

        [Fact]
        public void HttpReportsNoServerAsPortErrorAndSilenceAsTimeout()
        {
            // No app is passed; the link is only used for its error mapping.
            WebGet3x link = new WebGet3x(null);
            // A free port with nothing listening refuses the connection, which must surface as
            // PortErrorException, as must an empty base URL.
            link.baseURL = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            Assert.Throws<PortErrorException>(() => link.ReadVariable("??"));
            link.baseURL = "";
            Assert.Throws<PortErrorException>(() => link.ReadVariable("??"));
            // Reading the bootloader start info is not offered over HTTP.
            Assert.Throws<OperationNotSupportedException>(() => link.ReadBootloaderStartInfo(BaseProtocol.addr_main_micro));

            // The listener accepts connections but never answers, so the request hangs until the
            // 300 ms ReadTimeout. The library's TimeoutException is fully qualified because
            // System.TimeoutException is also in scope.
            System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                link.baseURL = "http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/";
                link.ReadTimeout = 300;
                Assert.Throws<Norsarix.DeviceAccess.TimeoutException>(() => link.ReadVariable("??"));
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void OfflineModeReadsALoadedSettingsFile()
        {
            Common common;
            RENVELINMonitorConnect panel;
            MainApp mainApp = Start(c => c.ConnectOffline(), out common, out panel);
            try
            {
                // Offline with nothing loaded yet, a read yields null.
                Assert.Null(common._monitor.ReadVariable("SV", null, BaseProtocol.addr_network_micro));
                MonitorSnR page = mainApp.myControls.OfType<MonitorSnR>().Single();
                // The seed file comes from the StandIn's own seeds folder; the Answer timer fills
                // the open dialog while the handler waits on it.
                using (Answer(Path.Combine(StandIn.Root, "stubs", "DeviceStandIn", "seeds", "sm36nt2.sm3x")))
                    Click(page, "buttonLoadVariablesAndEnterOfflineMode");

                Assert.True(mainApp.OfflineState);
                Assert.Equal("03F2", common._monitor.ReadVariable("SV", null, BaseProtocol.addr_network_micro));
                // The same stored value is expected raw ("03F2") and as 1010 (0x03F2 in decimal)
                // through Common with "I".
                Assert.Equal("1010", common.ReadVariable("SV", "I", BaseProtocol.addr_network_micro));
            }
            finally
            {
                Close(mainApp, common);
            }
        }

        [Fact]
        public void SerialPageConnectsToTheStandInOnAPty()
        {
            // A serial StandIn exposes a pty path in PtyApp.
            using (StandIn standIn = new StandIn(serial: true))
            {
                Common common;
                RENVELINMonitorConnect panel;
                // The start is offline; the serial link is made afterwards from the serial page.
                MainApp mainApp = Start(c => c.ConnectOffline(), out common, out panel);
                try
                {
                    RENVELINSerialInterface page = mainApp.myControls.OfType<RENVELINSerialInterface>().Single();
                    // Setting the text and then calling the SelectedIndexChanged handler with null
                    // arguments mimics the user picking the port.
                    page.Controls.Find("comboBoxPort1", true).Single().Text = standIn.PtyApp;
                    typeof(RENVELINSerialInterface).GetMethod("comboBoxPort1_SelectedIndexChanged", Any).Invoke(page, new object[] { null, null });

                    Tester3x link = Assert.IsType<Tester3x>(common._monitor);
                    Assert.Equal(standIn.PtyApp, link.GetPortName());
                    Assert.Equal("SM36 with NT2 connected", panel.ConnectionText(link).connectString);
                    // Frame bytes (7D/7E/7F) inside the value go escaped both ways.
                    Assert.True(link.WriteVariable("PW", null, "7E7F", BaseProtocol.addr_main_micro));
                    Assert.Equal("7E7F", link.ReadVariable("PW"));
                }
                finally
                {
                    Close(mainApp, common);
                }
            }
        }

        [Fact]
        public void SavedSettingsRestoreIntoASecondMonitor()
        {
            // Both monitors start from the same non-hybrid seed; the output file gets its own GUID
            // name and does not exist yet.
            string seed = Seed("0000");
            string file = Path.Combine(Path.GetTempPath(), "conn-" + Guid.NewGuid().ToString("N") + ".sm3x");
            // A config whose one value page reads the variable with the extension.
            File.WriteAllText(Path.Combine(Application.StartupPath, "EN", "ConnTests_Config.TXT"),
                "[Pages]\n\tSettings\t\tP\t\t1\n\t\tLamps\t\t\t2\n[End]\n" +
                "[Page 1]\tSettings\n\tMonitorSnR\tSave / Restore\t\t\t\t\t0\t0\n[End]\n" +
                "[Page 2]\tLamps\n\tAlarmStatus\tLamps\tAS01\tI\t1\t\t0\t0\t\t\t\tA\t1\n[End]\n");
            using (StandIn first = new StandIn(seed))
            using (StandIn second = new StandIn(seed))
            {
                // AS01 is set on the first monitor through a separate link, before the app
                // connects, so the save has a non-seed value to capture.
                Assert.True(first.Connect().WriteVariable("AS01", null, "0005", BaseProtocol.addr_main_micro));
                MainApp mainApp = new MainApp();
                UDPComms3x link = first.Connect(mainApp);
                // Common is built by hand instead of through Start, with the test config loaded
                // before SetCommon and Show.
                Common common = new Common(mainApp, link);
                common._config = new LORLEVO_ConfigReader.ConfigReader();
                Assert.True(common._config.Load(Path.Combine("EN", "ConnTests_Config")));
                mainApp.SetCommon(common);
                mainApp.Show();
                StandIn.Pump(200);
                try
                {
                    MonitorSnR page = mainApp.myControls.OfType<MonitorSnR>().Single();
                    using (Answer(file))
                        Click(page, "buttonSaveVariablesToFileComplete");
                    // The value 0005 written to AS01 must appear in the saved file under the
                    // element used for that variable.
                    Assert.Contains("<Var4153303101>0005</Var4153303101>", File.ReadAllText(file));

                    UDPComms3x secondLink = second.Connect(mainApp);
                    // Switching Common to the second monitor makes the restore target it, so the
                    // read proves the value came from the file.
                    common.SetNewMonitorConnection(secondLink);
                    using (Answer(file))
                        Click(page, "buttonLoadVariablesFromFileComplete");
                    Assert.Equal("0005", secondLink.ReadVariable("AS01"));
                    // No progress window may remain visible once the restore finishes.
                    Assert.DoesNotContain(Application.OpenForms.OfType<SaveRestoreSettingsProgress>(), f => f.Visible);
                }
                finally
                {
                    Close(mainApp, common);
                }
            }
        }

        [Fact]
        public void PrintDrawsEveryPrintablePage()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = StartTests.StartConnected(standIn, out common);
                try
                {
                    // There is no printer here, so the sheets go to bitmaps as a print preview's
                    // would, from the first printable page on (as PrintSM3xSettings starts).
                    MonitorSnR page = mainApp.myControls.OfType<MonitorSnR>().Single();
                    // first is the index of the first page marked "P"; if no page carries "P", the
                    // while loop runs past the list.
                    int first = 0, printable = 0, sheets = 0;
                    while (!common._config.PageList[first].ExpertMode.Contains("P"))
                        first++;
                    // printable counts "P" pages without "H"; this is the lower bound for the
                    // number of sheets.
                    for (int i = 0; i < common._config.NumPages; i++)
                        if (common._config.PageList[i].ExpertMode.Contains("P") && !common._config.PageList[i].ExpertMode.Contains("H"))
                            printable++;
                    // The private page_no field is set to first, so printing starts where it would
                    // for a real job.
                    typeof(MonitorSnR).GetField("page_no", Any).SetValue(page, first);
                    System.Drawing.Printing.PrintPageEventArgs e;
                    do
                    {
                        // An 850 by 1100 bitmap with margins of 100 on every side: 100 + 650 + 100
                        // = 850 and 100 + 900 + 100 = 1100.
                        e = new System.Drawing.Printing.PrintPageEventArgs(System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(850, 1100)),
                            new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                        typeof(MonitorSnR).GetMethod("printDocument1_PrintPage", Any).Invoke(page, new object[] { null, e });
                        sheets++;
                    } while (e.HasMorePages && sheets < 200);
                    Assert.False(e.HasMorePages);
                    Assert.InRange(sheets, printable, 199);
                }
                finally
                {
                    Close(mainApp, common);
                }
            }
        }

        [Fact]
        public void FactoryCalibrationBackupRestores()
        {
            string file = Path.Combine(Path.GetTempPath(), "conn-" + Guid.NewGuid().ToString("N") + "-factory.xml");
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = StartTests.StartConnected(standIn, out common);
                try
                {
                    // The backup does not stop the polls itself (the UDP link serves one request
                    // at a time): stop them first.
                    mainApp.ShowPage(1);
                    common.StopAllScanning();
                    StandIn.Pump(500);
                    MonitorSnR page = mainApp.myControls.OfType<MonitorSnR>().Single();
                    using (Answer(file))
                        page.SaveCalibration();
                    Assert.Contains("<Serial_Number>65538</Serial_Number>", File.ReadAllText(file));

                    // KV is changed on the monitor so that the reload has a value to restore;
                    // afterwards it must read 03E8 again.
                    Assert.True(standIn.Connect().WriteVariable("KV", null, "0001", BaseProtocol.addr_main_micro));
                    // One string in the backup is replaced, so reading NM back shows that the
                    // reload used the edited file's contents.
                    File.WriteAllText(file, File.ReadAllText(file).Replace("0050C2123456", "0050C2ABCDEF"));
                    using (Answer(file))
                        Click(page, "button_ReloadFactorySettings");
                    Assert.Equal("03E8", standIn.Connect().ReadVariable("KV"));
                    Assert.Equal("0050C2ABCDEF", standIn.Connect().ReadVariable("NM", null, '\u0004'));
                }
                finally
                {
                    Close(mainApp, common);
                }
            }
        }
    }
}
