using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORLEVO_ConfigReader;
using Norsarix.DeviceAccess;
using SelroVia;
using Xunit;

namespace AlteLio.Tests
{
    /// <summary>
    /// The settings pages 20-31 of the shipped config, built by the main window's page builder
    /// on a link to the stand-in.
    /// </summary>
    public class PagesTests
    {
        private static MainApp Open(StandIn standIn, int page, out Common common)
        {
            MainApp mainApp = new MainApp();
            common = new Common(mainApp, standIn.Connect(mainApp));
            // The seed's password grants read-write access, so writes need no login prompt.
            common._monitor.WriteVariable("PW", null, "04D2", BaseProtocol.addr_main_micro);
            mainApp.SetCommon(common);
            mainApp.Show();
            mainApp.ShowPage(page);
            mainApp.RefreshAllPages();
            return mainApp;
        }

        /// <summary>
        /// The control of type T on the page that has a part showing the caption.
        /// </summary>
        private static T Find<T>(MainApp mainApp, int page, string caption) where T : Control
        {
            // Searches every control the page builder made, not only the shown page, so a test may
            // look up a control on another page than the one it opened. The caption may be the
            // control's own Text or that of a direct child such as its label. First throws when
            // nothing matches, which fails the test.
            return mainApp.myControls.OfType<T>().First(c => OnPage(c, page)
                && (c.Controls.Cast<Control>().Any(x => x.Text == caption) || c.Text == caption));
        }

        private static bool OnPage(Control c, int page)
        {
            // Walks up the parent chain until it reaches a container named "Page" plus the number,
            // so controls nested in group boxes and tabs still count as on that page.
            for (; c != null; c = c.Parent)
                if (c.Name == "Page" + page)
                    return true;
            return false;
        }

        private static T Part<T>(Control c) where T : Control
        {
            // Only direct children are searched, and the first one of the type is returned; First
            // throws if there is none.
            return c.Controls.OfType<T>().First();
        }

        [Fact]
        public void TextEditShowsEachTypeWritesAnEditAndRefusesReadOnly()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                // Each row pairs a caption with the text its refreshed control must show, covering
                // hex, string, IP address, signed and unsigned integers, scaled decimals, hhmm
                // time and a read-only version.
                MainApp mainApp = Open(standIn, 20, out common);
                string[,] shown = { { "Hex value", "1234" }, { "Site name", "Site A" }, { "IP address", "192.168.1.100" },
                    { "Integer", "100" }, { "Unsigned integer", "65534" }, { "Tenths", "50.0" }, { "Hundredths", "54.00" },
                    { "Per unit", "100.0" }, { "Time (hhmm)", "0930" }, { "Current limit", "25.0" }, { "Software version", "120" } };
                for (int i = 0; i < shown.GetLength(0); i++)
                    Assert.Equal(shown[i, 1], Part<TextBox>(Find<RENVELINTextEdit>(mainApp, 20, shown[i, 0])).Text);

                RENVELINTextEdit edit = Find<RENVELINTextEdit>(mainApp, 20, "Integer");
                // Typing a new value marks the box as an unsaved edit in red before anything is
                // sent.
                Part<TextBox>(edit).Text = "250";
                Assert.Equal(Color.Red, Part<TextBox>(edit).ForeColor);
                Part<Button>(edit).PerformClick();
                Assert.Equal("250", common.ReadVariable("Q3", "I"));
                // Once the write succeeds the button is hidden again until the next edit.
                Assert.False(Part<Button>(edit).Visible);
                // 0.29 * 100 is just below 29 in binary; the write must still send 29.
                RENVELINTextEdit hundredths = Find<RENVELINTextEdit>(mainApp, 20, "Hundredths");
                Part<TextBox>(hundredths).Text = "0.29";
                Part<Button>(hundredths).PerformClick();
                // The text 0.29 scaled by 100 is 28.999... as a double; the test expects 29 to be
                // written, so the value reads back as 0.29.
                Assert.Equal("0.29", common.ReadVariable("Q7", "div100"));

                RENVELINTextEdit readOnly = Find<RENVELINTextEdit>(mainApp, 20, "Software version");
                Assert.True(Part<TextBox>(readOnly).ReadOnly);
                // Typing into a read-only box must not bring up a write button.
                Part<TextBox>(readOnly).Text = "7";
                Assert.False(Part<Button>(readOnly).Visible);
                mainApp.Close();
            }
        }

        [Fact]
        public void CheckBoxWritesZeroAndOne()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 21, out common);
                RENVELINCheckBox box = Find<RENVELINCheckBox>(mainApp, 21, "Enabled");
                Assert.True(Part<CheckBox>(box).Checked);
                // Unchecking writes 0 and checking writes 1; the monitor read returns the raw four
                // hex digits, so off shows as "0000".
                Part<CheckBox>(box).Checked = false;
                Part<Button>(box).PerformClick();
                Assert.Equal("0000", common._monitor.ReadVariable("QB"));
                mainApp.Close();
            }
        }

        [Fact]
        public void ComboBoxShowsTheItemOfTheValueAndWritesTheChosenOne()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 22, out common);
                RENVELINComboBox combo = Find<RENVELINComboBox>(mainApp, 22, "Mode");
                Assert.Equal("Manual", Part<ComboBox>(combo).Text);
                // Item 1 follows Manual, and the read-back "1" shows that the item's value, not
                // its text, is written.
                Part<ComboBox>(combo).SelectedIndex = 1;
                Part<Button>(combo).PerformClick();
                Assert.Equal("1", common.ReadVariable("QC", "I"));

                // A value with no item.
                common.WriteVariable("QC", "I", "7");
                combo.RefreshControl();
                Assert.Equal("----", Part<ComboBox>(combo).Text);
                mainApp.Close();
            }
        }

        [Fact]
        public void BitSelectWritesTheCheckedMasks()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 23, out common);
                BitSelect bits = Find<BitSelect>(mainApp, 23, "Outputs");
                CheckBox[] boxes = bits.Controls.OfType<CheckBox>().ToArray();
                // The boxes start as checked, unchecked, checked, unchecked.
                Assert.Equal(new[] { true, false, true, false }, boxes.Select(b => b.Checked).ToArray());
                // After this change only the third and fourth boxes are checked; the test expects
                // 12 written to QD and shown in the value label.
                boxes[0].Checked = false;
                boxes[3].Checked = true;
                Part<Button>(bits).PerformClick();
                Assert.Equal("12", common.ReadVariable("QD", "I"));
                Assert.Equal("12", bits.Controls["labelValue"].Text);
                mainApp.Close();
            }
        }

        [Fact]
        public void TimeControlReadsAndWritesTheTimer()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 24, out common);
                RENVELINTimeControl timer = Find<RENVELINTimeControl>(mainApp, 24, "Delay");
                Assert.Equal("2:00:00", Part<TextBox>(timer).Text);
                Part<TextBox>(timer).Text = "1:00:30";
                Part<Button>(timer).PerformClick();
                Assert.Equal("1:00:30", common.ReadTimer("QE", null));
                mainApp.Close();
            }
        }

        [Fact]
        public void TimerWriteAsksForLoginAndACancelDropsIt()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 24, out common);
                // Writing "0000" to PS and refreshing security drops write access, so the next
                // write has to ask for a login.
                common._monitor.WriteVariable("PS", null, "0000", BaseProtocol.addr_main_micro);
                mainApp.security.Refresh(common);
                RENVELINTimeControl timer = Find<RENVELINTimeControl>(mainApp, 24, "Delay");
                Part<TextBox>(timer).Text = "1:00:30";
                int prompts = 0;
                // The login prompt is modal, so PerformClick does not return while it is open. A
                // Forms timer still ticks on the UI thread inside the modal loop, so it can find
                // the InputBoxDialog and press Cancel.
                Timer cancel = new Timer { Interval = 100 };
                cancel.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is InputBoxDialog)
                        {
                            prompts++;
                            ((Button)f.Controls.Find("buttonCancel", true).Single()).PerformClick();
                        }
                };
                cancel.Start();
                Part<Button>(timer).PerformClick();
                cancel.Stop();
                // Exactly one prompt is expected, and a cancelled login must leave the timer at
                // its old value.
                Assert.Equal(1, prompts);
                Assert.Equal("2:00:00", common.ReadTimer("QE", null));
                mainApp.Close();
            }
        }

        [Fact]
        public void CustomScreenWritesTheLabelAndKeepsIt()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 25, out common);
                CustomScreen screen = Find<CustomScreen>(mainApp, 25, "Custom variable 1 label");
                Assert.Equal("Aux Voltage", Part<TextBox>(screen).Text);
                Part<TextBox>(screen).Text = "Fuel";
                Part<Button>(screen).PerformClick();
                // The new label is read back from the device and must also be what the
                // custom-variable labels return for slot 0.
                Assert.Equal("Fuel", common.ReadCustomScreenString(0));
                Assert.Equal("Fuel", common.CustomVariables.GetLabel(0, false));
                // An erased slot, all F digits for its 13 characters, reads as blank.
                common._monitor.WriteVariable("D\u00FA", "0000", new string('F', 13 * 4), BaseProtocol.addr_main_micro);
                Assert.Equal("", common.ReadCustomScreenString(0));
                mainApp.Close();
            }
        }

        [Fact]
        public void BatteryCapacityRowsReadAndWriteTheirOwnVariables()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 26, out common);
                // The battery capacity control holds one text edit per row, in the order the rows
                // are read.
                RENVELINTextEdit[] rows = mainApp.myControls.OfType<BatteryCapacity>().Single().Controls.OfType<RENVELINTextEdit>().ToArray();
                Assert.Equal(new[] { "100", "200", "300" }, rows.Select(r => Part<TextBox>(r).Text).ToArray());
                Part<TextBox>(rows[2]).Text = "310";
                Part<Button>(rows[2]).PerformClick();
                Assert.Equal("310", common.ReadVariable("QH", "I"));
                // Writing row 3 must touch only its own variable, so row 2 still reads 200.
                Assert.Equal("200", common.ReadVariable("QG", "I"));
                mainApp.Close();
            }
        }

        [Fact]
        public void SetTimeSendsThePcClockThatTheClockPageShows()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 28, out common);
                Part<Button>(Find<RENVELINSetTimeControl>(mainApp, 28, "Set monitor clock to PC time")).PerformClick();
                // The set-time button sends the PC clock; its first six hex digits are the year
                // minus 2000, then month and day, two digits each, so month 12 becomes "0C".
                string sent = common.ReadVariable("QJ", "H");
                Assert.Equal(string.Format("{0:X2}{1:X2}{2:X2}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day), sent.Substring(0, 6));

                // The clock control lives on page 29; a refresh must show the date just sent, in
                // the PC's short date format.
                DPHRTCControl clock = Find<DPHRTCControl>(mainApp, 29, "Monitor clock");
                clock.RefreshControl();
                Assert.StartsWith(DateTime.Now.ToShortDateString(), Part<TextBox>(clock).Text);
                mainApp.Close();
            }
        }

        [Fact]
        public void DigitalInputAndNtpEditTheirValues()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 30, out common);
                // This input sits on page 27, found even though page 30 was opened, since Find
                // searches every page.
                Assert.Equal("3", Part<TextBox>(Find<RENVELINDigitalInput>(mainApp, 27, "Input 1 function")).Text);
                DPHNTP ntp = Find<DPHNTP>(mainApp, 30, "NTP server");
                Assert.Equal("192.168.1.1", Part<TextBox>(ntp).Text);
                Part<TextBox>(ntp).Text = "10.0.0.5";
                Part<Button>(ntp).PerformClick();
                Assert.Equal("0A000005", common._monitor.ReadVariable("QK", null, '\u0004'));
                // A wrong dot count writes nothing.
                Part<TextBox>(ntp).Text = "10.1.2";
                Part<Button>(ntp).PerformClick();
                Assert.Equal("0A000005", common._monitor.ReadVariable("QK", null, '\u0004'));
                Assert.Equal("Write Failed", StandIn.Field<ToolStripStatusLabel>(mainApp, "toolStripStatusMessage").Text);
                mainApp.Close();
            }
        }

        [Fact]
        public void StatusPageLightsLampsInAReadOnlyFullWidthBoxAndFillsTwoTabs()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 31, out common);
                AlarmStatus lamps = Find<AlarmStatus>(mainApp, 31, "Mains fail");
                // Lamps in alarm show red and the others lime green.
                Assert.Equal(new[] { Color.Red, Color.LimeGreen, Color.Red, Color.LimeGreen }, lamps.AlarmPanels.Select(p => p.BackColor).ToArray());

                RENVELINGroupBox box = mainApp.myControls.OfType<RENVELINGroupBox>().Single(b => OnPage(b, 31));
                Assert.False(Part<GroupBox>(box).Enabled);
                // A full-width box fills its parent less 10 pixels and is disabled, so nothing
                // inside it can be edited.
                Assert.Equal(box.Parent.ClientSize.Width - 10, box.Width);

                TabControl tabs = box.Parent.Controls.OfType<TabControl>().Single();
                Assert.Equal(new[] { "Levels", "Switches" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                // The first tab holds a text edit showing 54.00, the second a check box that is
                // checked.
                Assert.Equal("54.00", Part<TextBox>(Part<RENVELINTextEdit>(tabs.TabPages[0])).Text);
                Assert.True(Part<CheckBox>(Part<RENVELINCheckBox>(tabs.TabPages[1])).Checked);
                mainApp.Close();
            }
        }

        [Fact]
        public void WriteButtonsLieInsideTheirBox()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 20, out common);
                // Each control placed directly in a group box has its buttons checked against the
                // box's client width, in the box's coordinates; the control's name is the failure
                // message.
                foreach (Control ctl in mainApp.myControls.Where(c => c.Parent is GroupBox))
                    foreach (Button button in ctl.Controls.OfType<Button>())
                        Assert.True(ctl.Left + button.Right <= ctl.Parent.ClientSize.Width, ctl.Name);
                mainApp.Close();
            }
        }

        [Fact]
        public void PagesSaveToASettingsFileAndWorkOfflineFromIt()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 22, out common);
                string file = Path.Combine(Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N") + ".sm3x");
                // Saves every value the monitor holds, then checks that the file has an element
                // for the third battery row, the timer, a custom label and the NTP value.
                common._monitor.SaveXMLFile(file);
                string saved = File.ReadAllText(file);
                // The third battery row (String3), the timer, a custom label and the NTP value at address 4.
                foreach (string element in new[] { "Var514801", "Var514501", "Var44FA000001", "Var514B04" })
                    Assert.Contains("<" + element + ">", saved);

                // The device value is changed to 1 before the file is loaded, so what the combo
                // shows offline can only come from the file.
                common.WriteVariable("QC", "I", "1");
                common._monitor.LoadXMLFile(file);
                File.Delete(file);
                // With OfflineState set, reads and writes go to the loaded file, so the combo
                // shows Manual and a write of item 0 reads back "0".
                mainApp.OfflineState = true;
                mainApp.RefreshAllPages();
                RENVELINComboBox combo = Find<RENVELINComboBox>(mainApp, 22, "Mode");
                Assert.Equal("Manual", Part<ComboBox>(combo).Text);
                Part<ComboBox>(combo).SelectedIndex = 0;
                Part<Button>(combo).PerformClick();
                Assert.Equal("0", common.ReadVariable("QC", "I"));

                // Back online, the device still holds the 1 written before, so the offline write
                // never reached it.
                mainApp.OfflineState = false;
                Assert.Equal("1", common.ReadVariable("QC", "I"));
                mainApp.Close();
            }
        }

        [Fact]
        public void LayoutStartsAfreshOnEachPageAndAtTheSplit()
        {
            string file = Path.Combine(Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N"));
            // Page 1 has two controls, a split, then two more; page 2 has one control, then a
            // full-width group box holding one control. Fields are tab separated and the reader is
            // given the path without its .TXT ending.
            File.WriteAllText(file + ".TXT", "[Page 1]\tOne\n\tRENVELINTextEdit\tA\n\tBitSelect\tB\n\t[SPLIT]\n\tRENVELINTextEdit\tC\n\tBitSelect\tF\n[End]\n"
                + "[Page 2]\tTwo\n\tRENVELINTextEdit\tD\n\t[GroupBox]\tFull\t\t\t\tFW\t0\n\tRENVELINTextEdit\tE\n\t[End GroupBox]\n[End]\n");
            ConfigReader config = new ConfigReader();
            Assert.True(config.Load(file));
            File.Delete(file + ".TXT");

            // Page 1's entries are A, B, C, F, so index 3 is F, the first control after the split,
            // and it must start again at Y 0.
            ControlList[] page1 = config.PageEntry[1].Controls, page2 = config.PageEntry[2].Controls;
            Assert.Equal(0, page1[3].Y);
            // The first control of page 2 must sit where the first control of page 1 does, since
            // layout restarts on each page.
            Assert.Equal(page1[0].X, page2[0].X);
            Assert.Equal(page1[0].Y, page2[0].Y);
            // Page 2's entries are D, the box, then E. The box keeps its FW subtype and gets Y 0,
            // and E, its first row, is placed at Y 17.
            Assert.Equal("[GroupBox]", page2[1].Type);
            Assert.Equal("FW", page2[1].SubType);
            Assert.Equal(0, page2[1].Y);
            Assert.Equal(17, page2[2].Y);
        }

        [Fact]
        public void GroupBoxPrintGoesOnAfterAPageBreakWhereItStopped()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                MainApp mainApp = Open(standIn, 20, out common);
                using (Bitmap sheet = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(sheet))
                {
                    // Room for the box title and four rows.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 800, 100), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    Rectangle r = new Rectangle(0, 0, 800, 100);
                    Assert.False(mainApp.PrintPage(20, ref e, ref r));

                    // The second page has room for the rest, so PrintPage returns true, and r.Y is
                    // left where printing stopped.
                    e = new PrintPageEventArgs(g, new Rectangle(0, 0, 800, 1000), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    r = new Rectangle(0, 0, 800, 1000);
                    Assert.True(mainApp.PrintPage(20, ref e, ref r));
                    // The title again, then the rows from the fifth on, each once.
                    int rows = Part<GroupBox>(mainApp.myControls.OfType<RENVELINGroupBox>().Single(b => OnPage(b, 20))).Controls.Count;
                    // The title is printed again at 27 pixels, then 15 per remaining row, so with
                    // 10 rows r.Y ends at 27 + 6 × 15 = 117.
                    Assert.Equal(27 + (rows - 4) * 15, r.Y);
                }
                mainApp.Close();
            }
        }
    }
}
