using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AlteLio.CustomControls;
using LORLEVO_ConfigReader;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    public class RectifierTests
    {
        private static void Call(object owner, string method, params object[] args)
        {
            // Runs a private instance method by name; if no such method exists, GetMethod returns
            // null and the Invoke call throws, failing the test.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// A page control on a shown form, as the page builder hosts it, on a Common of a live link.
        /// </summary>
        private static Form Host(StandIn standIn, out Common common, out Panel panel)
        {
            // The main window is built only to own the Common and is never shown; the controls
            // under test go on their own shown form, inside a panel filling it.
            MainApp mainApp = new MainApp();
            common = new Common(mainApp, standIn.Connect(mainApp));
            mainApp.SetCommon(common);
            Form form = new Form();
            panel = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        [Fact]
        public void NavigatorSelectsModuleAndPageShowsItsBridgeData()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = StartTests.StartConnected(standIn, out common);
                try
                {
                    RectifierMain page = mainApp.myControls.OfType<RectifierMain>().Single();
                    // The page is shown first so that its select button opens a navigator over the
                    // live window.
                    mainApp.ShowPage(50);
                    StandIn.Field<Button>(page, "buttonSelectRect").PerformClick();
                    RectNavigator nav = StandIn.Field<RectNavigator>(page, "nav");
                    StandIn.Pump(200);
                    ShelfControl shelf = nav.Bus1Grid.Controls.OfType<ShelfControl>().First();
                    // The shown window holds the whole shelf, its model name included.
                    Assert.True(nav.ClientSize.Width >= nav.Bus1Grid.Left + shelf.Right);
                    // The second module of shelf 1 on bus 1: SBI address 2.
                    Label box = shelf.Controls.OfType<Label>()
                        .Where(l => l.Text == "22.5").ElementAt(1);
                    // A double click on a module label picks that module; here it is the second
                    // label showing 22.5, which is module 2 of shelf 1 on bus 1.
                    Call(box.Parent, "LabelDoubleClick", box, EventArgs.Empty);

                    // Picking a module closes the navigator, sets the SBI address to 2, and fills
                    // the page with that module's serial number, version, name, values and alarms.
                    Assert.True(nav.IsDisposed);
                    Assert.Equal(2, common.SBIBusAddress);
                    Assert.Equal("0000070197", StandIn.Field<TextBox>(page, "textBoxRectSN").Text);
                    Assert.Equal("01.05", StandIn.Field<TextBox>(page, "textBoxRectSV").Text);
                    Assert.Equal("R48-2000", StandIn.Field<TextBox>(page, "textBoxDeviceName").Text);
                    Assert.Equal("3750", StandIn.Field<TextBox>(page, "textBox_Value1").Text);
                    Assert.Equal("22.5", StandIn.Field<TextBox>(page, "textBox_Value3").Text);
                    Assert.Equal("55.0", StandIn.Field<TextBox>(page, "textBox_Value5").Text);
                    Assert.Equal("54.00", StandIn.Field<TextBox>(page, "textBox_Value7").Text);
                    Assert.Equal("Over Temperature", page.AlarmLabels[2].Text);
                    // Only the third alarm, Over Temperature, is lit; the first stays at the
                    // no-alarm colour.
                    Assert.NotEqual(MonitorMain.panelColourNoAlarm, page.AlarmPanels[2].BackColor);
                    Assert.Equal(MonitorMain.panelColourNoAlarm, page.AlarmPanels[0].BackColor);
                }
                finally
                {
                    // Scanning is stopped before the window closes.
                    common.StopAllScanning();
                    mainApp.Close();
                }
            }
        }

        [Fact]
        public void EveryScanResultIsShown()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Panel panel;
                Form form = Host(standIn, out common, out panel);
                try
                {
                    RectifierMain page = new RectifierMain(common, panel, new ControlList());
                    foreach (string current in new[] { "1.0", "2.0" })
                    {
                        // The second module answers no F1: its fans show "----", not the first one's.
                        string fan = current == "1.0" ? "1" : "----";
                        ExtendedRectifierData data = new ExtendedRectifierData { output_current = current, fan_speed1 = fan, fan_speed2 = fan };
                        // The scan handler is called directly with each result, with no scan
                        // running.
                        Call(page, "RectifierScanCycleDone", data);
                        Assert.Equal(current, StandIn.Field<TextBox>(page, "textBox_Value3").Text);
                    }
                    Assert.Equal("----", StandIn.Field<TextBox>(page, "textBox_Value1").Text);
                    Assert.Equal("----", StandIn.Field<TextBox>(page, "textBox_Value2").Text);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void StaticBypassScanFillsItsValues()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Panel panel;
                Form form = Host(standIn, out common, out panel);
                try
                {
                    // The last two arguments give the control's location, as the next line checks.
                    StaticBypass sts = new StaticBypass(common, panel, 8, 16);
                    Assert.Equal(new System.Drawing.Point(8, 16), sts.Location);
                    StandIn.Field<Button>(sts, "buttonStartScanning").PerformClick();
                    TextBox ac = StandIn.Field<TextBox>(sts, "textBox_AC");
                    // Pumps messages in 100 ms steps, at most 50 times, until the AC type arrives
                    // from the scan, then stops scanning before checking.
                    for (int i = 0; i < 50 && ac.Text != "3-Phase"; i++)
                        StandIn.Pump(100);
                    common.StopAllScanning();

                    Assert.Equal("3-Phase", ac.Text);
                    Assert.Equal("50", StandIn.Field<TextBox>(sts, "textBox_FA").Text);
                    Assert.Equal("2300", StandIn.Field<TextBox>(sts, "textBox_PO").Text);
                    Assert.Equal("230", StandIn.Field<TextBox>(sts, "textBox_VA").Text);
                    Assert.Equal("Normal operation", StandIn.Field<TextBox>(sts, "textBox_BM").Text);
                    // The second alarm lamp is red and the third lime green.
                    Assert.Equal(System.Drawing.Color.Red, sts.AlarmPanels[1].BackColor);
                    Assert.Equal(System.Drawing.Color.LimeGreen, sts.AlarmPanels[2].BackColor);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void UploadWritesScaledRows()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Panel panel;
                Form form = Host(standIn, out common, out panel);
                try
                {
                    RectifierSnR snr = new RectifierSnR(common, panel, new ControlList());
                    DataGridView grid = StandIn.Field<DataGridView>(snr, "dataGridViewSnR");
                    // Cell values are written as strings or, as for R_IL, as a double; both must
                    // be scaled. 54.5 × 100 = 5450 is sent as hex 154A, 61.2 × 10 = 612 as 0264,
                    // and 120 with no scale as 0078.
                    grid.Rows[0].Cells[3].Value = "54.5";   // R_VS, div 100
                    grid.Rows[1].Cells[3].Value = 61.2;     // R_IL, div 10, as Load leaves it
                    grid.Rows[2].Cells[3].Value = "120";    // R_KV
                    StandIn.Field<Button>(snr, "buttonUploadVariables").PerformClick();

                    Assert.Equal("154A", common._monitor.ReadVariable("&1", "01565301", BaseProtocol.addr_main_micro));
                    Assert.Equal("0264", common._monitor.ReadVariable("&1", "01494C01", BaseProtocol.addr_main_micro));
                    Assert.Equal("0078", common._monitor.ReadVariable("&1", "014B5601", BaseProtocol.addr_main_micro));
                    // The factory row stays as it is while the Factory filter is off.
                    Assert.Equal("4142", common._monitor.ReadVariable("&1", "01494401", BaseProtocol.addr_main_micro));

                    // A negative calibration reads back signed as "I"; "IU" reads it unsigned.
                    common._monitor.WriteVariable("&1", "014B5601", "FFF6", BaseProtocol.addr_main_micro);
                    StandIn.Field<Button>(snr, "buttonGenerateList").PerformClick();
                    Assert.Equal("-10", grid.Rows[2].Cells[3].Value);
                    Assert.Equal("65526", common.ReadVariable("R_KV", "IU"));
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void LogIsWrittenWhereTheSettingPoints()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rectlog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The program's Properties.Settings.Default (internal).
            object settings = typeof(MainApp).Assembly.GetType("AlteLio.Properties.Settings").GetProperty("Default").GetValue(null);
            PropertyInfo directory = settings.GetType().GetProperty("RectifierLoggingDirectory");
            object saved = directory.GetValue(settings);
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Panel panel;
                Form form = Host(standIn, out common, out panel);
                try
                {
                    directory.SetValue(settings, dir);
                    // Module 2 selected on the rectifier page: the log still reads module 1's own serial number.
                    common.SBIBusAddress = 2;
                    RectifierLogging log = new RectifierLogging(common, panel, new ControlList());
                    // The suggested log file name must lie in the configured directory.
                    string file = StandIn.Field<TextBox>(log, "textBoxLogFileName").Text;
                    Assert.Equal(dir, Path.GetDirectoryName(file));
                    // Starting then stopping at once still writes the file, which is then read as
                    // XML.
                    StandIn.Field<Button>(log, "buttonStartLogging").PerformClick();
                    StandIn.Field<Button>(log, "buttonStopLogging").PerformClick();

                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    Assert.Equal("0000070196", doc.SelectNodes("/RectifierLog/Record/Rectifier")[0]["SerialNumber"].InnerText);
                    XmlNode rect = doc.SelectNodes("/RectifierLog/Record/Rectifier")[1];
                    // The second record is module 2, addressed as B1R1C02, with its output voltage
                    // and its Over Temperature alarm.
                    Assert.Equal("B1R1C02", rect["Address"].InnerText);
                    Assert.Equal("54.00", rect["OutputVoltage"].InnerText);
                    Assert.Equal("Over Temperature", rect["Alarms"].InnerText);
                }
                finally
                {
                    // Restores the setting, closes the form and deletes the temporary directory
                    // with its log, even when an assertion failed.
                    directory.SetValue(settings, saved);
                    form.Close();
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
