using System.Linq;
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
            // The splash's connect control is private, so it is read by reflection; a renamed
            // field fails here with MissingFieldException.
            RENVELINMonitorConnect connect = StandIn.Field<RENVELINMonitorConnect>(splash, "renvelinMonitorConnect1");
            connect.ConnectUDP("127.0.0.1", standIn.Port);
            // Pumping lets the connect's queued UI work finish before the splash's close state is
            // checked.
            StandIn.Pump(200);
            Assert.False(splash.DidUserCloseApplication());
            mainApp.Show();
            StandIn.Pump(200);
            // Common is read only after Show, once the main window holds it.
            common = StandIn.Field<Common>(mainApp, "_common");
            return mainApp;
        }

        private static int CountNodes(TreeNodeCollection nodes)
        {
            // Counts nodes at every depth: two roots with one child each give 4.
            return nodes.Cast<TreeNode>().Sum(n => 1 + CountNodes(n.Nodes));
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
                    // The tree's first node follows the config's first page.
                    Assert.Equal(common._config.PageList[0].Title, tree.Nodes[0].Text);
                    Assert.NotEmpty(mainApp.myControls);

                    // Choosing a language reloads the config instead of adding to it.
                    int pages = common._config.NumPages;
                    common.SetLanguage("EN");
                    Assert.Equal(pages, common._config.NumPages);
                    // The tree should then hold one node per page, with no duplicates left from
                    // the first load.
                    Assert.Equal(pages, CountNodes(tree.Nodes));
                }
                finally
                {
                    common.StopAllScanning();
                    mainApp.Close();
                }
            }
        }

        [Fact]
        public void PageBuilderPutsGroupBoxesAndTabsTogether()
        {
            string dir = System.IO.Path.Combine(Application.StartupPath, "TestConfig");
            System.IO.Directory.CreateDirectory(dir);
            // The config is written as text beside the running exe because Load takes a path
            // relative to it. Page 5 is of type P and page 6 of type H; a tab page holds a control
            // type that does not exist.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Builder.TXT"),
                "[Pages]\n\tBoxes\t\tP\t\t5\n\tHybrid only\t\tH\t\t6\n[End]\n[Page 5]\tBoxes\n" +
                "\t[GroupBox]\tValues\t\t\t\t0\t0\n\tRENVELINTextEdit\tVersion\tSV\tI\t1\n\tRENVELINCheckBox\tFlag\tPS\tCHECKBOX\t1\n\t[End GroupBox]\n" +
                "\t[TabControl]\tFirst\t\t\t\t0\t200\n\tRENVELINTextEdit\tIn first\tSV\tI\t1\n\t[NewPage TabControl]\tSecond\n\tNoSuchControl\tSkipped\n\t[End TabControl]\n[End]\n" +
                "[Page 6]\tHybrid only\n[End]\n");
            using (StandIn standIn = new StandIn())
            {
                MainApp mainApp = new MainApp();
                Common common = new Common(mainApp, standIn.Connect(mainApp));
                // The connect sets the (static) hybrid type; here a monitor that is not hybrid.
                common.ForceHybrid(0);
                common._config = new LORLEVO_ConfigReader.ConfigReader();
                common._config.Load(System.IO.Path.Combine("TestConfig", "Builder"));
                mainApp.SetCommon(common);
                mainApp.Show();
                try
                {
                    TreeView tree = (TreeView)mainApp.Controls.Find("treeViewPages", true).Single();
                    Assert.Equal(new[] { "Boxes" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    global::SelroVia.RENVELINGroupBox box = mainApp.myControls.OfType<global::SelroVia.RENVELINGroupBox>().Single();
                    GroupBox inner = box.Controls.OfType<GroupBox>().Single();
                    Assert.Equal(new[] { "RENVELINTextEdit", "RENVELINCheckBox" }, inner.Controls.Cast<Control>().Select(c => c.Name));

                    // The tab control is placed beside the group box, under the same parent, not
                    // inside it.
                    TabControl tabs = box.Parent.Controls.OfType<TabControl>().Single();
                    Assert.Equal(new[] { "First", "Second" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    Assert.Equal("RENVELINTextEdit", tabs.TabPages[0].Controls.Cast<Control>().Single().Name);
                    // The unknown control type adds nothing to its tab page.
                    Assert.Empty(tabs.TabPages[1].Controls);
                    Assert.Equal(4, mainApp.myControls.Count);
                }
                finally
                {
                    mainApp.Close();
                }
            }
        }

        [Fact]
        public void RefusedLoginDropsTheWriteAndALoginLetsItThrough()
        {
            using (StandIn standIn = new StandIn())
            {
                MainApp mainApp = new MainApp();
                UDPComms3x link = standIn.Connect(mainApp);
                Common common = new Common(mainApp, link);
                mainApp.SetCommon(common);
                // The password is written through the link directly, not through Common, so that
                // the security refresh reads the device's state.
                link.WriteVariable("PW", null, "0000", BaseProtocol.addr_main_micro);
                mainApp.security.Refresh(common);

                int prompts = 0;
                // A Windows Forms timer ticks on the UI thread, so it can answer the password
                // prompt only while the write keeps the message loop running.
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
                // The refused login makes the write return false.
                Assert.False(common.WriteVariable("SV", "I", "7"));
                cancel.Stop();

                Assert.Equal(1, prompts);
                // The seed's value is unchanged, so nothing was written.
                Assert.Equal("0078", link.ReadVariable("SV"));

                // A login on the Security page (its own PW write) lets the next write through.
                cancel.Start();
                // A PW write through Common is itself the login and needs no prompt.
                Assert.True(common.WriteVariable("PW", "I", "1234"));
                Assert.True(common.WriteVariable("SV", "I", "7"));
                cancel.Stop();
                // Still one prompt: neither write after the login asked again.
                Assert.Equal(1, prompts);
                // The device reports the value padded to four digits: 7 reads back as "0007".
                Assert.Equal("0007", link.ReadVariable("SV"));
            }
        }
    }
}
