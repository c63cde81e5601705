using System.IO;
using LORLEVO_ConfigReader;
using Norsarix.DeviceAccess;
using Xunit;

namespace AlteLio.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void UdpReadsWritesAndReportsUnknownVariables()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link = standIn.Connect();
                Assert.Equal("00B0", link.ReadVariable("??", null, BaseProtocol.addr_main_micro));

                Assert.True(link.WriteVariable("PW", null, "1234", BaseProtocol.addr_main_micro));
                Assert.Equal("1234", link.ReadVariable("PW"));

                Assert.Throws<VariableNotPresentException>(() => link.ReadVariable("Q\u00D9"));
            }
        }

        [Fact]
        public void ReadsFromTwoThreadsEachGetTheirOwnReply()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link = standIn.Connect();
                string other = null;
                System.Threading.Thread thread = new System.Threading.Thread(() =>
                {
                    for (int i = 0; i < 40 && other == null; i++)
                        if (link.ReadVariable("SV", null, BaseProtocol.addr_network_micro) != "03F2")
                            other = "wrong";
                });
                thread.Start();
                for (int i = 0; i < 40; i++)
                    Assert.Equal("00B0", link.ReadVariable("??"));
                thread.Join();
                // Read only after Join, so the thread's write is visible.
                Assert.Null(other);
            }
        }

        [Fact]
        public void UdpBootloaderRequestIsNotSupported()
        {
            using (StandIn standIn = new StandIn())
                Assert.Throws<OperationNotSupportedException>(() => standIn.Connect().ReadBootloaderStartInfo(BaseProtocol.addr_main_micro));
        }

        [Fact]
        public void ConfigReaderLoadsSectionsAndPageControls()
        {
            // Written under the startup path; Load takes the path relative to it without .TXT.
            string dir = Path.Combine(System.Windows.Forms.Application.StartupPath, "TestConfig");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Small.TXT"),
                "[Status Strings]\n\tReading\tReading now\n[End]\n" +
                "[Pages]\n\tTop\t\tP\t\t1\n\t\tChild\t\t\t2\n[End]\n" +
                "[Page 1]\tTop\n\tRENVELINTextEdit\tFloat\tV\\60\tdiv100\t1\n\tAlarmStatus\tLamps\tAS\tI\t1\n[End]\n");

            ConfigReader config = new ConfigReader();
            Assert.True(config.Load(Path.Combine("TestConfig", "Small")));

            Assert.Equal("Reading now", config.getStatusMessage("Reading"));
            Assert.Equal(2, config.NumPages);
            Assert.Equal(1, config.PageList[1].Level);
            Assert.Equal("P", config.PageList[0].ExpertMode);
            ControlList[] controls = config.PageEntry[1].Controls;
            // "\60" in the file is read as char 0x60.
            Assert.Equal("V\u0060", controls[0].Var);
            Assert.Equal((char)1, controls[0].VarAddress);
            // The next control sits 22 below the previous one.
            Assert.Equal(controls[0].Y + 22, controls[1].Y);
            // Entries past the listed controls stay empty.
            Assert.Null(controls[2].Type);
        }

        [Fact]
        public void OfflineCopyServesWhatWasReadAndWritten()
        {
            using (StandIn standIn = new StandIn())
            {
                UDPComms3x link = standIn.Connect();
                // SV is read once online so the offline copy holds it.
                link.ReadVariable("SV", null, BaseProtocol.addr_network_micro);
                link.offline = true;

                Assert.Equal("03F2", link.ReadVariable("SV", null, BaseProtocol.addr_network_micro));
                // A variable never read has no offline value.
                Assert.Null(link.ReadVariable("??"));
                Assert.True(link.WriteVariable("LW", "0001", "0A0B", BaseProtocol.addr_main_micro));
                // The written hex "0A0B" reads back raw as the two chars 0x0A and 0x0B.
                Assert.Equal("\u000A\u000B", link.ReadVariable_Raw("LW", "\u0000\u0001", BaseProtocol.addr_main_micro));
                Assert.NotNull(link._offline_monitor.Data.DocumentElement["Var4C57000101"]);

                // Deleting a setting removes its offline value, so the read returns null.
                link._offline_monitor.DeleteSettings(new System.Collections.Generic.List<string> { "SV" });
                Assert.Null(link.ReadVariable("SV", null, BaseProtocol.addr_network_micro));
            }
        }
    }
}
