using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteLio.CustomControls;
using LORLEVO_ConfigReader;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    /// <summary>
    /// The log, priority, SNMP, wind, security and serial pages, each made from its
    /// line of the shipped config (pages 70-75, and 11 for the serial page) as the page builder
    /// makes it, on a shown form.
    /// </summary>
    public class LogsTests
    {
        /// <summary>
        /// Builds page T the way the page builder does and returns it after the form is shown. The
        /// hook runs after SetCommon and before the page is constructed, so config edits and
        /// settings such as the bus address are in place when the page first reads them.
        /// </summary>
        private static T Page<T>(StandIn standIn, int pageID, out Common common, out Form form, Action<Common> before = null) where T : Control
        {
            MainApp mainApp = new MainApp();
            common = new Common(mainApp, standIn.Connect(mainApp));
            mainApp.SetCommon(common);
            if (before != null)
                before(common);
            // The page ID indexes PageEntry, and the page is described by that entry's first
            // control line.
            ControlList line = common._config.PageEntry[pageID].Controls[0];
            // Failing here on a wrong page ID is clearer than a cast or constructor failure from
            // Activator.
            Assert.Equal(typeof(T).Name, line.Type);
            form = new Form { Width = 1000, Height = 700 };
            Panel panel = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            // Activator picks a constructor taking (Common, Panel, ControlList). If T has none,
            // MissingMethodException is thrown.
            T page = (T)Activator.CreateInstance(typeof(T), common, panel, line);
            form.Show();
            // Pumping after Show lets anything the page does on showing run before the caller
            // reads its controls.
            StandIn.Pump(100);
            return page;
        }

        private static C Find<C>(Control page, string name) where C : Control
        {
            // Find searches every nested child. Single throws on zero or several matches, so a
            // renamed or duplicated control fails the test.
            return (C)page.Controls.Find(name, true).Single();
        }

        [Fact]
        public void EventLogLoadsAndDecodesRecordsUntilEndOfLog()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                EventLogging page = Page<EventLogging>(standIn, 70, out common, out form);
                Assert.True(Find<CheckBox>(page, "checkBoxAC1").Checked);
                Assert.True(Find<CheckBox>(page, "checkBoxLoadCurrent").Checked);
                // 26 bytes a record (AC1, load current, user alarms 1): 9 a page, 1024 pages.
                Assert.Equal("9216", Find<Label>(page, "labelMaxRecords").Text);

                // Read-all must be chosen before Load, as the load mode is read when the button is
                // clicked.
                Find<RadioButton>(page, "radioButtonReadAll").Checked = true;
                Find<Button>(page, "buttonLoad").PerformClick();
                // The load finishes while messages are pumped. If the count never reaches 2 within
                // the limit, the asserts below report the state actually reached.
                StandIn.PumpUntil(() => Find<Label>(page, "labelRecords").Text == "2", 10000);

                Assert.Equal("2", Find<Label>(page, "labelRecords").Text);
                DataTable table = StandIn.Field<DataTable>(page, "table");
                // Record times are seconds counted from 2000-01-01.
                Assert.Equal(new DateTime(2000, 1, 1).AddSeconds(0x30000000), table.Rows[0]["Date/Time"]);
                Assert.Equal("48", table.Rows[0]["System Voltage"]);
                Assert.Equal("50", table.Rows[0]["Load Current"]);
                Assert.Equal("240", table.Rows[1]["AC Meter 1 Phase 3 Voltage"]);
                Assert.Equal("40", table.Rows[1]["AC Meter 2 Alternator Temperature"]);
                Assert.StartsWith("Unused (0,0", (string)table.Rows[0]["Alarms"]);
                Assert.Equal("", table.Rows[1]["Alarms"]);
                // Columns no record filled are dropped.
                Assert.False(table.Columns.Contains("Battery Current"));
                Assert.Equal("000000", standIn.Connect().ReadVariable("LA"));
                form.Close();
            }

            // A packed record holding only alarm word 1 (flag 0x8) keeps its alarm block.
            string seed = StandIn.SeedWith("sm36nt2.sm3x", "<Var4C4101>000000</Var4C4101>", "<Var4C4101>000000</Var4C4101><Var3F5001>0001</Var3F5001>"
                + "<Var4C5001>30000000000000080001000000000000000000000000000000000000</Var4C5001><Var4C5001 err=\"6\"></Var4C5001>");
            using (StandIn standIn = new StandIn(seed))
            {
                Common common;
                Form form;
                EventLogging page = Page<EventLogging>(standIn, 70, out common, out form);
                Find<RadioButton>(page, "radioButtonReadAll").Checked = true;
                Find<Button>(page, "buttonLoad").PerformClick();
                // The seed holds one record and then an error, so loading stops at one.
                StandIn.PumpUntil(() => Find<Label>(page, "labelRecords").Text == "1", 10000);
                Assert.StartsWith("Unused (0,0", (string)StandIn.Field<DataTable>(page, "table").Rows[0]["Alarms"]);
                form.Close();
            }
        }

        [Fact]
        public void KWhLoggingReadsTheLrecRecordsIntoTheTables()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                kWhLogging page = Page<kWhLogging>(standIn, 71, out common, out form);
                // The timer runs while btnReadMonitor's click is in progress. It presses Finish on
                // any open status window whose button shows Finish, and it is stopped once the
                // click has returned.
                Timer finish = new Timer { Interval = 100 };
                finish.Tick += delegate
                {
                    // ToList takes a snapshot, because clicking Finish can change
                    // Application.OpenForms while it is being walked.
                    foreach (LRECLoadStatus status in Application.OpenForms.OfType<LRECLoadStatus>().ToList())
                        if (status.btnButton.Text == "Finish")
                            status.btnButton.PerformClick();
                };
                finish.Start();
                Find<Button>(page, "btnReadMonitor").PerformClick();
                finish.Stop();
                // Closed with X, the status window only hides, so the next load can show it.
                LRECLoadStatus loadStatus = StandIn.Field<LRECLoadStatus>(page, "loadStatusDialog");
                loadStatus.Show();
                loadStatus.Close();
                Assert.False(loadStatus.IsDisposed);

                // 0x30000000 is 805306368 seconds, and 805306368 % 86400 is 58368. Subtracting
                // that gives midnight of day 9320 after 2000-01-01, the day the hourly rows fall
                // on.
                DateTime day = new DateTime(2000, 1, 1).AddSeconds(0x30000000 - 0x30000000 % 86400);
                DataTable hourly = StandIn.Field<DataTable>(page, "hourlykWhTable");
                Assert.Equal(1, hourly.Rows.Count);
                // The expected strings use the current culture's ToString, so these checks hold in
                // any locale.
                Assert.Equal(day.AddHours(14).ToString(), hourly.Rows[0]["Timestamp"]);
                Assert.Equal((0.5).ToString(), hourly.Rows[0]["Load 1 kWh"]);
                DataTable daily = StandIn.Field<DataTable>(page, "dailykWhTable");
                Assert.Equal("8", daily.Rows[0]["Load 1 kWh"]);

                // Realtime: G\xA4 asks, G\xA1/G\xA2 answer 3 x 10 periods each (hour x 0.01).
                Find<Button>(page, "btnRealtimePoll").PerformClick();
                DataTable realtime = StandIn.Field<DataTable>(page, "realtimeTable");
                // The realtime columns are formatted with "n2", so the expected values are
                // formatted the same way.
                Assert.Equal((1.0).ToString("n2"), realtime.Rows[0]["This Hour"]);
                Assert.Equal((2.0).ToString("n2"), realtime.Rows[0]["Last Hour"]);
                form.Close();
            }
        }

        [Fact]
        public void AlarmPrioritiesAreWrittenAndReadBack()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                // "Unused" slots get no row. Slots 2 and 3 of word 2 have titles in the shipped config,
                // set here too as the test copy of the config is shared by concurrent runs.
                AlarmPriority page = Page<AlarmPriority>(standIn, 72, out common, out form,
                    c => c._config.Alarms[1].AlarmEntries[2].Title = "Mains Fail");
                ComboBox[,] combos = StandIn.Field<ComboBox[,]>(page, "combobox_array");
                // Word 1, slot 2 starts out Critical as read from the device.
                Assert.Equal((int)AlarmPriority.AlarmPriorities.Critical, combos[1, 2].SelectedIndex);
                // The combo array is indexed [word, slot], and a slot with no row is left null.
                Assert.Null(combos[1, 4]);

                combos[1, 2].SelectedIndex = (int)AlarmPriority.AlarmPriorities.Warning;
                page.WriteVar();
                // Word 1: slot 2 Warning (001), the others Critical (100).
                Assert.Equal("90C924924924", standIn.Connect().ReadVariable("Ap").Substring(12, 12));
                // A settings file whose priority element is empty leaves the device's priorities.
                AlarmPriority.WritePrioritiesWithAdjustment(common, "");
                Assert.Equal("90C924924924", standIn.Connect().ReadVariable("Ap").Substring(12, 12));

                // The combo is cleared before refreshing, so only a read from the device can bring
                // Warning back.
                combos[1, 2].SelectedIndex = 0;
                // RefreshControl reloads the priorities, proving the Warning written above was
                // stored.
                page.RefreshControl();
                Assert.Equal((int)AlarmPriority.AlarmPriorities.Warning, combos[1, 2].SelectedIndex);
                form.Close();
            }
        }

        [Fact]
        public void SnmpTrapMasksAreWrittenPerWordAndDeleteUnticksAnyWord()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                SNMPAlarmTrapSelector page = Page<SNMPAlarmTrapSelector>(standIn, 73, out common, out form, c =>
                {
                    c._config.Alarms[1].AlarmEntries[3].Title = "Door Open";
                    c._config.Alarms[12].AlarmEntries[0].Title = "Fan Fail";
                });
                // The alarms menu has one item per alarm word, and each word's drop-down has one
                // item per slot. door is word 1 slot 3, and fan is word 12 slot 0.
                ToolStripMenuItem menu = StandIn.Field<ToolStripMenuItem>(page, "alarms_menu");
                ToolStripMenuItem door = (ToolStripMenuItem)((ToolStripMenuItem)menu.DropDownItems[1]).DropDownItems[3];
                ToolStripMenuItem fan = (ToolStripMenuItem)((ToolStripMenuItem)menu.DropDownItems[12]).DropDownItems[0];
                door.PerformClick();
                fan.PerformClick();
                page.WriteVar();

                UDPComms3x link = standIn.Connect();
                // Each word's mask is read as "B" plus the word number as a character, from the
                // network micro. Slot 3 alone gives 1 << 3 = 0x0008, slot 0 of word 12 gives
                // 0x0001, and word 0, which had nothing ticked, stays 0000.
                Assert.Equal("0008", link.ReadVariable("B\u0001", null, BaseProtocol.addr_network_micro));
                Assert.Equal("0001", link.ReadVariable("B\u000C", null, BaseProtocol.addr_network_micro));
                Assert.Equal("0000", link.ReadVariable("B\u0000", null, BaseProtocol.addr_network_micro));

                ListBox list = Find<ListBox>(page, "listBox1");
                list.SelectedItem = "Fan Fail";
                // Delete removes the selected trap from the list and also unticks its menu item.
                StandIn.Field<ToolStripMenuItem>(page, "deleteToolStripMenuItem").PerformClick();
                Assert.False(fan.Checked);
                Assert.Equal(new object[] { "Door Open" }, list.Items.Cast<object>().ToArray());
                form.Close();
            }

            // A read that stops at word 5 leaves the later words unread: a write then keeps word 6's traps.
            string seed = StandIn.SeedWith("sm36nt2.sm3x", "<Var420504>0000</Var420504>", "<Var420504 err=\"5\"></Var420504>");
            using (StandIn standIn = new StandIn(seed))
            {
                UDPComms3x link = standIn.Connect();
                // Word 6 is set on the device before the page exists, so the page's read is the
                // only chance it has to learn that value.
                link.WriteVariable("B\u0006", null, "0001", BaseProtocol.addr_network_micro);
                Common common;
                Form form;
                SNMPAlarmTrapSelector page = Page<SNMPAlarmTrapSelector>(standIn, 73, out common, out form);
                page.RefreshControl();
                page.WriteVar();
                Assert.Equal("0001", link.ReadVariable("B\u0006", null, BaseProtocol.addr_network_micro));
                form.Close();
            }
        }

        [Fact]
        public void WindProfileIsReadEditedAndWrittenToTheSelectedModule()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                // The bus address is set before the page is built, and it selects the module the
                // one-module read and write go to.
                WindModuleProfileEditor page = Page<WindModuleProfileEditor>(standIn, 74, out common, out form, c => c.SBIBusAddress = 3);
                Find<Button>(page, "btnReadOne").PerformClick();
                // The one-module read fills the profile text boxes from the device.
                Assert.Equal("12.0", Find<TextBox>(page, "txtP1_volts").Text);
                Assert.Equal("100", Find<TextBox>(page, "txt_pr1_inc").Text);

                Find<TextBox>(page, "txtP1_volts").Text = "13.5";
                Find<Button>(page, "btnWriteOne").PerformClick();
                Assert.Equal("Completed write, no errors.", Find<Label>(page, "lblWriteProgress").Text);
                // 0x87 is 135, ten times the 13.5 typed into txtP1_volts.
                Assert.Equal("0087", standIn.Connect().ReadVariable("&1", "03763101", BaseProtocol.addr_main_micro));
                form.Close();
            }
        }

        [Fact]
        public void LoginRaisesTheAccessLevelOnlyWithThePassword()
        {
            using (StandIn standIn = new StandIn())
            {
                Common common;
                Form form;
                // Auto-scan is turned on before the page is built. With it on, the page opens at
                // Read / Write.
                RENVELINSecurityInterface page = Page<RENVELINSecurityInterface>(standIn, 75, out common, out form, c => c.mAutoScan = true);
                Label access = Find<Label>(page, "labelAccessMode");
                Button login = Find<Button>(page, "buttonLogin");
                Assert.Equal("Read / Write", access.Text);

                // A wrong password drops the access level to Read only and leaves the button
                // offering Login.
                Find<TextBox>(page, "textBoxPW").Text = "1";
                login.PerformClick();
                Assert.Equal("Read only", access.Text);
                Assert.Equal("Login", login.Text);

                // The right password raises access to Read / Write and switches the button to
                // Logout.
                Find<TextBox>(page, "textBoxPW").Text = "1234";
                login.PerformClick();
                Assert.Equal("Read / Write", access.Text);
                Assert.Equal("Logout", login.Text);

                Find<Button>(page, "buttonChange").PerformClick();
                // buttonChange's click returns with the dialog still open, so the dialog is found
                // through Application.OpenForms.
                Form dialog = Application.OpenForms.OfType<Dialogs.PasswordDialog>().Single();
                Find<TextBox>(dialog, "txtNewPassword").Text = "42";
                Find<TextBox>(dialog, "txtConfirmPassword").Text = "42";
                Find<Button>(dialog, "btnOK").PerformClick();
                // OK with matching entries closes and disposes the dialog.
                Assert.True(dialog.IsDisposed);
                // 0x2A is 42, the new password, read back from PX.
                Assert.Equal("002A", standIn.Connect().ReadVariable("PX"));
                form.Close();
            }
        }

        [Fact]
        public void ModemDialsAndHangsUpOverTheStandInsSerialSide()
        {
            using (StandIn standIn = new StandIn(serial: true))
            {
                // The saved "Use Modem" state is shown when the page loads.
                Properties.Settings.Default.UseModemState = true;
                Common common;
                Form form;
                RENVELINSerialInterface page = Page<RENVELINSerialInterface>(standIn, 11, out common, out form);
                Assert.True(Find<CheckBox>(page, "checkBoxUseModem").Checked);

                // Setting Text does not run the page's port handler, so the handler is invoked
                // directly by reflection. It must cope with a null sender and null event args.
                Find<ComboBox>(page, "comboBoxPort1").Text = standIn.PtyApp;
                typeof(RENVELINSerialInterface).GetMethod("comboBoxPort1_SelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, null });
                // Choosing the port replaces the monitor with a Tester3x bound to that port.
                Assert.IsType<Tester3x>(common._monitor);
                Find<TextBox>(page, "textBoxSPI2").Text = "5551234";
                Find<Button>(page, "buttonConnect").PerformClick();
                // After Connect, the page sends keep-alive messages on timer1 and the app leaves
                // the offline state.
                Assert.True(StandIn.Field<bool>(page, "send_keep_alive_message"));
                Assert.True(StandIn.Field<Timer>(page, "timer1").Enabled);
                Assert.False(common._mainapp.OfflineState);

                // Disconnect turns the app offline again and closes the monitor's port.
                Find<Button>(page, "buttondisconnect").PerformClick();
                Assert.True(common._mainapp.OfflineState);
                Assert.False(common._monitor.port.IsOpen);
                form.Close();
            }
        }
    }
}
