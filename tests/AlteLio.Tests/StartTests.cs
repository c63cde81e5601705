using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteLio.SelroVia.SubControls;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Connects the program's splash to the stand-in as "-udp -url 127.0.0.1 -port N" does and
        /// shows the main window it hands the connection to.
        /// </summary>
        internal static MainApp StartConnected(StandIn standIn, out Common common)
        {
            MainApp mainApp = new MainApp();
            SplashScreenConnection splash = new SplashScreenConnection(mainApp);
            splash.Show();
            RENVELINMonitorConnect connect = (RENVELINMonitorConnect)typeof(SplashScreenConnection)
                .GetField("renvelinMonitorConnect1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(splash);
            connect.ConnectUDP("127.0.0.1", standIn.Port);
            StandIn.Pump(200);
            Assert.False(splash.DidUserCloseApplication());
            mainApp.Show();
            StandIn.Pump(200);
            common = (Common)typeof(MainApp).GetField("_common", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainApp);
            return mainApp;
        }

        [Fact]
        public void ConnectOpensMainWindowWithTheConfigTree()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = StartConnected(standIn, out common);
                try
                {
                    Assert.IsType<UDPComms3x>(common._monitor);
                    TreeView tree = (TreeView)mainApp.Controls.Find("treeViewPages", true).Single();
                    Assert.Equal(common._config.PageList[0].Title, tree.Nodes[0].Text);
                    Assert.NotEmpty(mainApp.myControls);
                }
                finally
                {
                    common.StopAllScanning();
                    mainApp.Close();
                }
            }
        }

        [Fact]
        public void RefusedLoginDropsTheWrite()
        {
            using (StandIn standIn = new StandIn())
            {
                MainApp mainApp = new MainApp();
                UDPComms3x link = standIn.Connect(mainApp);
                Common common = new Common(mainApp, link);
                mainApp.SetCommon(common);
                link.WriteVariable("PS", null, "0000", BaseProtocol.addr_main_micro);
                mainApp.security.Refresh(common);

                int prompts = 0;
                Timer cancel = new Timer { Interval = 100 };
                cancel.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is InputBoxDialog)
                        {
                            // A wrong password: the monitor keeps its access level.
                            prompts++;
                            f.Controls.Find("txtInput2", true).Single().Text = "9999";
                            ((Button)f.Controls.Find("btnOK", true).Single()).PerformClick();
                        }
                };
                cancel.Start();
                Assert.False(common.WriteVariable("SV", "I", "7"));
                cancel.Stop();

                Assert.Equal(1, prompts);
                Assert.Equal("0078", link.ReadVariable("SV"));
            }
        }
    }
}
