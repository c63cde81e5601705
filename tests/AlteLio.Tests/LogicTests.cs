using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteLio.CustomControls;
using LORLEVO_ConfigReader;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    public class LogicTests
    {
        // Lines 0 and 1 of the seed's logic program: "IF Digital Input 1 and Digital Input 2" and
        // "User Variable 1 = (System Voltage + 5)".
        const string SeedIf = "\u0002\u0008DI\u0000\u0001\u0018\u0008DI\u0000\u0002\u0004\u0000";
        const string SeedAssign = "\u0001UV\u0000\u0001\u0016\u0005\u0008MV\u0000\u0000\u0010\u0007\u0005\u0000\u0006\u0000";

        private static Common Connect(StandIn standIn, out UDPComms3x link)
        {
            // The app is built without being shown, so the logic pages can be tested on their own
            // with a fresh Common.
            MainApp mainApp = new MainApp();
            link = standIn.Connect(mainApp);
            Common common = new Common(mainApp, link);
            mainApp.SetCommon(common);
            return common;
        }

        /// <summary>
        /// Records the name and hex value of every write the program sends.
        /// </summary>
        private static List<string> RecordWrites(UDPComms3x link)
        {
            List<string> writes = new List<string>();
            BaseProtocol.HookDelegate hook = link.write_hook;
            link.write_hook = delegate (string param, string ext, ref string value, char addr)
            {
                writes.Add(param + "=" + value);
                if (hook != null) hook(param, ext, ref value, addr);
            };
            return writes;
        }

        [Fact]
        public void LineTokensDecodeAndEncodeToTheSameLine()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link;
                Common common = Connect(standIn, out link);
                VariableSelectorMenuEntry[] menu = TOKENS.GetMenuStrings(common);

                InputLogicComboBox row = new InputLogicComboBox(common, SeedAssign, menu);
                // A parsed line must encode back to exactly the tokens it was built from.
                Assert.Equal(SeedAssign, row.LineTokens);
                Assert.Equal(2, row.VariableCount());

                // Setting the tokens of a filled row replaces its operands.
                row.LineTokens = SeedIf;
                Assert.Equal(SeedIf, row.LineTokens);
                // Still two operands, not four: the old ones are replaced, not added to.
                Assert.Equal(2, row.VariableCount());

                // A code the config does not name survives the round trip.
                string unknown = "\u0001UV\u0000\u0001\u0016\u0008Zz\u0001\u0002\u0000";
                Assert.Equal(unknown, new InputLogicComboBox(common, unknown, menu).LineTokens);
            }
        }

        [Fact]
        public void InputLogicPageWritesItsLinesWithLogicPausedAndReadsThemBack()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link;
                Common common = Connect(standIn, out link);
                Panel page = new Panel();
                InputLogic logic = new InputLogic(common, page, new ControlList());
                logic.RefreshControl();
                List<InputLogicComboBox> lines = StandIn.Field<List<InputLogicComboBox>>(logic, "lines");
                // The seed program has four lines.
                Assert.Equal(4, lines.Count);

                // Drag the last line (ELSE's body) above the first, then copy the IF line.
                MethodInfo drop = typeof(InputLogicComboBox).GetMethod("InputLogicComboBox_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                DataObject data = new DataObject("AlteLio.CustomControls.InputLogicComboBox", lines[3]);
                drop.Invoke(lines[0], new object[] { lines[0], new DragEventArgs(data, 0, 0, -100000, DragDropEffects.All, DragDropEffects.Move) });
                typeof(InputLogicComboBox).GetMethod("button_Copy_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lines[1], new object[] { null, null });
                string moved = lines[0].LineTokens;

                List<string> writes = RecordWrites(link);
                Assert.True(logic.WriteLogic());
                // The first write pauses the logic and the last one resumes it. That makes 8
                // writes: the pause, five lines, the end block and the resume.
                Assert.Equal("LY=0001", writes.First());
                Assert.Equal("LY=0000", writes.Last());
                Assert.Equal(8, writes.Count);   // 5 lines and the END_TOKEN block

                InputLogic again = new InputLogic(common, page, new ControlList());
                again.RefreshControl();
                List<InputLogicComboBox> read = StandIn.Field<List<InputLogicComboBox>>(again, "lines");
                // The copy sits right after the line it was copied from.
                Assert.Equal(new[] { moved, SeedIf, SeedIf, SeedAssign, "\u0003\u0000" }, read.Select(l => l.LineTokens));
            }
        }

        [Fact]
        public void UnbalancedParenthesesStopTheWrite()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link;
                Common common = Connect(standIn, out link);
                InputLogic logic = new InputLogic(common, new Panel(), new ControlList());
                logic.RefreshControl();
                InputLogicComboBox assign = StandIn.Field<List<InputLogicComboBox>>(logic, "lines")[1];
                // Blanking one right parenthesis label leaves that line with unbalanced
                // parentheses.
                StandIn.Field<List<Label>>(assign, "right_parentheses")[1].Text = " ";

                List<string> writes = RecordWrites(link);
                Assert.False(logic.WriteLogic());
                // The check runs before anything is sent, so not even the pause write goes out.
                Assert.Empty(writes);
            }
        }

        [Fact]
        public void RelayTabConditionsRoundTrip()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link;
                Common common = Connect(standIn, out link);
                Panel page = new Panel();
                RelayLogic relays = new RelayLogic(common, page, new ControlList());
                relays.RefreshControl();
                TabControl tabs = StandIn.Field<TabControl>(relays, "tabControl_Relays");
                // The seed defines a tab only for relay 1.
                TabPage pump = tabs.TabPages.Cast<TabPage>().Single();
                Assert.Equal("Relay 1 - Pump", pump.Text);

                // Add a tab for relay 3 from the Add Tab menu; relay 1 is ticked as used.
                ToolStripMenuItem add = StandIn.Field<ToolStripMenuItem>(relays, "toolStripMenuItem_AddTab");
                // Item 0 of the menu is relay 1 and item 2 is relay 3.
                Assert.True(((ToolStripMenuItem)add.DropDownItems[0]).Checked);
                add.DropDownItems[2].PerformClick();
                Assert.Equal(2, tabs.TabPages.Count);

                string seedBlock = link.ReadVariable("LX", "0000");
                Assert.True(relays.WriteLogic());
                // Relay 1's block must come back unchanged; the new tab takes the next block.
                Assert.Equal(seedBlock, link.ReadVariable("LX", "0000"));
                Assert.Equal("524C00030000", link.ReadVariable("LX", "0001"));
                Assert.Equal("00", link.ReadVariable("LX", "0002"));

                RelayLogic again = new RelayLogic(common, page, new ControlList());
                again.RefreshControl();
                TabControl tabs2 = StandIn.Field<TabControl>(again, "tabControl_Relays");
                Assert.Equal(new[] { "Relay 1 - Pump", "Relay 3" }, tabs2.TabPages.Cast<TabPage>().Select(t => t.Text));
                // The property is read by reflection on the tab page's own runtime type.
                Assert.Equal("Normally Energised", tabs2.TabPages[0].GetType().GetProperty("NE_NDE_String").GetValue(tabs2.TabPages[0]));
            }
        }

        [Fact]
        public void WritingARelayLabelRetitlesTheAddTabMenu()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link;
                Common common = Connect(standIn, out link);
                RelayLogic relays = new RelayLogic(common, new Panel(), new ControlList());
                relays.RefreshControl();
                TabPage pump = StandIn.Field<TabControl>(relays, "tabControl_Relays").TabPages[0];
                StandIn.Field<TextBox>(pump, "TextBox_UserText").Text = "Fan";
                // Writes only this tab's label, through its private Write button handler.
                pump.GetType().GetMethod("Button_Write_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pump, new object[] { null, null });

                ToolStripMenuItem relay1 = (ToolStripMenuItem)StandIn.Field<ToolStripMenuItem>(relays, "toolStripMenuItem_AddTab").DropDownItems[0];
                Assert.Equal("Relay 1 - Fan", relay1.Text);
                Assert.True(relay1.Checked);
                // A condition or operand still showing the old title keeps the relay's code.
                Assert.Equal("RL\u0000\u0001", TOKENS.StringToVariable("Relay 1 - Pump", common));
            }
        }
    }
}
