using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AlteLio.Tests
{
    /// <summary>
    /// Starts the device stand-in (stubs/DeviceStandIn) on 127.0.0.1 for one test, from a seed
    /// in stubs/DeviceStandIn/seeds, and stops it on Dispose.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly int Port;
        public readonly string SavedFile;
        private readonly Process process;

        public StandIn(string seed = "sm36nt2.sm3x", string options = null)
        {
            Port = FreePort();
            SavedFile = Path.Combine(Path.GetTempPath(), "standin-" + Port + ".sm3x");
            string exe = Path.Combine(Root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            string seedPath = Path.Combine(Root, "stubs", "DeviceStandIn", "seeds", seed);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --seed \"" + seedPath + "\" --udp 127.0.0.1:" + Port
                + " --save \"" + SavedFile + "\" --max-seconds 300 " + (options ?? ""));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("ready")) { }
            new Thread(() => { while (process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The program reads its data files beside the running exe, which in a test run is the
        /// test host's: copy the built EN folder there before any test runs.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void CopyDataFiles()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EN");
            string target = Path.Combine(Application.StartupPath, "EN");
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>
        /// A UDP link of the program to this stand-in.
        /// </summary>
        public Norsarix.DeviceAccess.UDPComms3x Connect(MainApp mainApp = null)
        {
            return new Norsarix.DeviceAccess.UDPComms3x(mainApp, "127.0.0.1", Port);
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Lets queued UI work run for the given time.
        /// </summary>
        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
