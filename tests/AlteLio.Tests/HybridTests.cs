using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteLio.CustomControls;
using AlteLio.Dialogs;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    /// <summary>
    /// The hybrid page (config page 60) and the fuel tank page (61) on a hybrid stand-in seed.
    /// </summary>
    public class HybridTests
    {
        private const string Seed = "sm36nt2h.sm3x";
        private const char Addr = BaseProtocol.addr_main_micro;

        /// <summary>
        /// Raises Click through the protected OnClick, so it works on any Control and fires even
        /// where PerformClick would not, such as on a hidden or disabled button.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static string Text(HybridMain hybrid, string name)
        {
            return StandIn.Field<Control>(hybrid, name).Text;
        }

        /// <summary>
        /// Starts the program on the hybrid seed, shows page N and hands over its control.
        /// </summary>
        private static void OnPage<T>(int pageID, Action<T, UDPComms3x> test) where T : Control
        {
            using (StandIn standIn = new StandIn(Seed))
            {
                Common common;
                MainApp mainApp = StartTests.StartConnected(standIn, out common);
                try
                {
                    mainApp.ShowPage(pageID);
                    StandIn.Pump(100);
                    test(mainApp.myControls.OfType<T>().First(), standIn.Connect());
                }
                finally
                {
                    // Scanning is stopped before the form closes, so no poll cycle runs against a
                    // closing page.
                    common.StopAllScanning();
                    mainApp.Close();
                }
            }
        }

        /// <summary>
        /// Lets the page poll until its first packets are shown.
        /// </summary>
        private static void WaitForPoll(HybridMain hybrid)
        {
            // Waits at most 50 x 100 ms = 5 s, and stops as soon as the state box has any text.
            for (int i = 0; i < 50 && Text(hybrid, "txtHybridState") == ""; i++)
                StandIn.Pump(100);
        }

        /// <summary>
        /// Stops the page's poll, so the test can hand it packets of its own.
        /// </summary>
        private static void StopScan(HybridMain hybrid)
        {
            // The same button starts the poll again, so it is clicked only while the scan thread
            // is alive.
            if (StandIn.Field<System.Threading.Thread>(hybrid, "hybridScanningThread").IsAlive)
                Click(StandIn.Field<Button>(hybrid, "btnStartScan"));
            // Gives the scan thread time to end its cycle, so a late cycle cannot overwrite the
            // packets the test hands in.
            StandIn.Pump(700);
        }

        /// <summary>
        /// The three packets as the stand-in holds them, with bytes changed at the code's offsets
        /// (which count the two-character "**" prefix).
        /// </summary>
        private static string[] Packets(UDPComms3x link)
        {
            return new[] { link.ReadVariable_Raw("H\u00D9", "\u0001", Addr), link.ReadVariable_Raw("H\u00FB", "\u0001", Addr),
                           link.ReadVariable_Raw("H\u00FC", "\u0001", Addr) };
        }

        /// <summary>
        /// The packet number is 1-based. The offset counts the "**" prefix, so offset 61 writes
        /// chars[59], and each further byte goes to the next char.
        /// </summary>
        private static void Poke(string[] packets, int packet, int offset, params int[] bytes)
        {
            char[] chars = packets[packet - 1].ToCharArray();
            for (int i = 0; i < bytes.Length; i++)
                chars[offset - 2 + i] = (char)bytes[i];
            packets[packet - 1] = new string(chars);
        }

        private static void Receive(HybridMain hybrid, string[] packets)
        {
            // Calls the poll's completion handler directly with the three packets; the last two
            // arguments are passed as null.
            typeof(HybridMain).GetMethod("HybridScanCycleDone", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(hybrid, new object[] { packets[0], packets[1], packets[2], null, null });
        }

        [Fact]
        public void HybridPageShowsThePacketsAndWritesRunHoursBack()
        {
            OnPage<HybridMain>(60, (hybrid, link) =>
            {
                WaitForPoll(hybrid);
                Assert.Equal("Charging on generator", Text(hybrid, "txtHybridState"));
                Assert.Equal("Low Voltage", Text(hybrid, "txtHybridStart"));
                Assert.Equal("54.00", Text(hybrid, "txtBusVoltage"));
                Assert.Equal("150.0", Text(hybrid, "txtRectAmps"));
                Assert.Equal("230.0", Text(hybrid, "txtPhase1V"));
                Assert.False(StandIn.Field<TextBox>(hybrid, "txtPhase2V").Visible);
                Assert.Equal("Fast Charge", Text(hybrid, "lblBatChargeStatus"));
                Assert.Equal("Inhibiting Cycles", Text(hybrid, "txtSolarOptStatus"));
                Assert.Equal("12.5", Text(hybrid, "txtGen1kWhToday"));
                Assert.Equal("80.5", Text(hybrid, "txtBatCapacityRemaining"));
                Assert.Equal("800", Text(hybrid, "txtC10Rate"));
                Assert.Equal(Color.Green, StandIn.Field<Label>(hybrid, "lblGen1Running").ForeColor);

                // The run hours are read back from the seed and then written back with a new
                // value.
                TextBox hours = StandIn.Field<TextBox>(hybrid, "txtGen1Hours");
                Assert.Equal("1234", hours.Text);
                hours.Text = "1300";
                Click(StandIn.Field<Button>(hybrid, "btnGen1HoursWrite"));
                // 1300 is 0x0514, written as four hex digits.
                Assert.Equal("0514", link.ReadVariable("H\u0090"));
            });
        }

        [Fact]
        public void ManualForceStartIsReadBackOnItsPanel()
        {
            OnPage<HybridMain>(60, (hybrid, link) =>
            {
                // The poll is stopped first, so only the packets below reach the page.
                StopScan(hybrid);
                string[] packets = Packets(link);

                StandIn.Field<TextBox>(hybrid, "txtManualMins").Text = "120";
                Click(StandIn.Field<Button>(hybrid, "btnManualModeToggle"));
                // The last four hex digits are 0078, which is 120, the minutes typed above.
                Assert.Equal("00010078", link.ReadVariable("H\u00C0"));
                // The device answers Idle; the page waits out its grace polls before it believes it.
                Poke(packets, 2, 61, 1);
                // Six cycles are enough to outlast the grace polls, so the shown status follows
                // the poked state.
                for (int i = 0; i < 6; i++)
                    Receive(hybrid, packets);
                Assert.Equal("Awaiting Command", Text(hybrid, "lblManualModeStatusText"));

                StandIn.Field<TextBox>(hybrid, "txtGen1StartTime").Text = "30";
                Click(StandIn.Field<Button>(hybrid, "btnGen1ForceStart"));
                string written = link.ReadVariable("H\u00C0");
                // The last four hex digits are the 30 typed minutes (001E). The first four are the
                // opcode, which is fed back below.
                Assert.Equal("001E", written.Substring(4));

                // Running, with the written opcode reported back.
                Poke(packets, 2, 61, 5, 0, Convert.ToInt32(written.Substring(0, 4), 16));
                Receive(hybrid, packets);
                Assert.Equal(Color.Green, StandIn.Field<Panel>(hybrid, "pnlGen1ManualStart").BackColor);
                Assert.Equal(SystemColors.Control, StandIn.Field<Panel>(hybrid, "pnlGridManualStart").BackColor);
                Assert.Equal("Running Gen 1", Text(hybrid, "lblManualModeStatusText"));
            });
        }

        [Fact]
        public void CommandButtonsWriteTheirCommands()
        {
            OnPage<HybridMain>(60, (hybrid, link) =>
            {
                // The page is not stopped or waited for here; each button is expected to write its
                // own variable at once.
                Click(StandIn.Field<Button>(hybrid, "btnAbortCycle"));
                Click(StandIn.Field<Button>(hybrid, "btnForceMPP"));
                Click(StandIn.Field<Button>(hybrid, "btnManualEqualise"));
                Assert.Equal("0001", link.ReadVariable(HybridMain.HybridAbortCycleVar));
                Assert.Equal("0001", link.ReadVariable(HybridMain.HybridForceMPPVar));
                Assert.Equal("0001", link.ReadVariable(HybridMain.HybridManualEqualiseVar));
            });
        }

        [Fact]
        public void ShowIOAndSolarOptimisationViews()
        {
            OnPage<HybridMain>(60, (hybrid, link) =>
            {
                WaitForPoll(hybrid);
                Click(StandIn.Field<Button>(hybrid, "btnShowIO"));
                HybridIO io = StandIn.Field<HybridIO>(hybrid, "hybridIO");
                Assert.True(io.Visible);
                Assert.Equal(Color.Green, io.lblGenRunning.ForeColor);
                Assert.Equal(Color.Green, StandIn.Field<Panel>(io, "pnlGen1In").BackColor);
                Assert.True(StandIn.Field<Panel>(io, "pnlGenSwitch1").Visible);
                HybridUserVars userVars = StandIn.Field<HybridUserVars>(hybrid, "hybridUserVars");
                Assert.True(userVars.Visible);
                Assert.Equal("7", userVars.txtUV1.Text);

                // The handler is private, so it is reached through reflection; it opens the debug
                // form that is found among the open forms.
                typeof(HybridMain).GetMethod("txtSolarOptStatus_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(hybrid, new object[] { null, EventArgs.Empty });
                HybridSolarOptDebug solarOpt = Application.OpenForms.OfType<HybridSolarOptDebug>().Single();
                Assert.Equal("Inhibit", StandIn.Field<TextBox>(solarOpt, "txtState").Text);
                Assert.Equal("Yes", StandIn.Field<TextBox>(solarOpt, "txtInhibiting").Text);
                // The extra views are closed so that they do not stay open after the page closes.
                solarOpt.Close();
                io.Hide();
                userVars.Hide();
            });
        }

        [Fact]
        public void GridSegmentsFollowTheSourceAndSharedTankShowsOnBothGauges()
        {
            OnPage<HybridMain>(60, (hybrid, link) =>
            {
                // From here on, only the poked packets drive the page.
                StopScan(hybrid);
                string[] packets = Packets(link);
                // Grid on: no generator running, grid contactor up, grid AC present.
                Poke(packets, 1, 11, 0, 0);
                Poke(packets, 2, 19, 0, 2);
                Receive(hybrid, packets);
                Assert.Equal(Color.Green, StandIn.Field<Panel>(hybrid, "pnlGridSeg1").BackColor);
                // Then a generator starts.
                Poke(packets, 1, 11, 0, 0x80);
                Receive(hybrid, packets);
                // The same grid state with a generator running turns the segment gray, so the
                // colour depends on the source and not only on grid AC.
                Assert.Equal(Color.Gray, StandIn.Field<Panel>(hybrid, "pnlGridSeg1").BackColor);

                // Shared tank, with its logic error: generator 2's gauge shows tank 1.
                Poke(packets, 3, 63, 0, 1);
                Poke(packets, 1, 15, 0x20, 0);
                Receive(hybrid, packets);
                VerticalFuelGauge gauge2 = StandIn.Field<VerticalFuelGauge>(hybrid, "vfgGen2FuelGauge");
                Assert.True(gauge2.Visible);
                // 75.5% is tank 1's level shown on generator 2's gauge, which the red logic-error
                // label flags.
                Assert.Equal("75.5%", StandIn.Field<Label>(gauge2, "lblPercentage").Text);
                Assert.Equal(Color.Red, StandIn.Field<Label>(gauge2, "lblLogicError").ForeColor);
            });
        }

        [Fact]
        public void FuelTankConfigReadsAndWritesBack()
        {
            OnPage<FuelTankProfile>(61, (tank, link) =>
            {
                string[] vars = { "H\u0093", "H\u0094", "H\u0095", "H\u0096", "H\u0097", "H\u0098", "H\u0099", "H\u009A", "H\u009B", "H\u009C", "H\u009D" };
                // The seeded values are kept before the read, because the variables are zeroed
                // below.
                string[] seeded = vars.Select(v => link.ReadVariable(v)).ToArray();
                Click(StandIn.Field<Button>(tank, "btnReadConfig"));
                Assert.Equal("1000.0", StandIn.Field<TextBox>(tank, "txt100VolLitres").Text);

                foreach (string v in vars)
                    link.WriteVariable(v, null, "0000", Addr);
                Click(StandIn.Field<Button>(tank, "btnWriteConfig"));
                Assert.Equal(seeded, vars.Select(v => link.ReadVariable(v)).ToArray());

                // A typed 0.29 % is kept and sent as 29 hundredths, though 0.29 * 100 is just below 29.
                TextBox urgent = StandIn.Field<TextBox>(tank, "txtUrgentLevel");
                MethodInfo keyPress = typeof(FuelTankProfile).GetMethod("NormalTextBox_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                // A key press before the text is set, and Enter after it, follow the order in
                // which typing reaches the box.
                keyPress.Invoke(tank, new object[] { urgent, new KeyPressEventArgs('0') });
                urgent.Text = "0.29";
                keyPress.Invoke(tank, new object[] { urgent, new KeyPressEventArgs('\r') });
                Click(StandIn.Field<Button>(tank, "btnWriteConfig"));
                Assert.Equal("0.29", urgent.Text);
                // 29 is 0x001D, so 0.29 % is rounded to the nearest hundredth rather than
                // truncated to 28.
                Assert.Equal("001D", link.ReadVariable("H\u0096"));
            });
        }
    }
}
