using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
        /// <summary>
        /// With serial: the pty the program opens; socat links it to the stand-in's.
        /// </summary>
        public readonly string PtyApp;
        private readonly Process process;
        private readonly Process socat;
        private readonly string ptyDir;

        public StandIn(string seed = "sm36nt2.sm3x", string options = null, bool serial = false)
        {
            if (serial)
            {
                Xunit.Assert.True(File.ReadAllText("/proc/self/maps").Contains("libptyioctl.so"),
                    "the test host needs LD_PRELOAD of stubs/ptyioctl/libptyioctl.so (the test project's run settings set it)");
                ptyDir = Path.Combine(Path.GetTempPath(), "pty-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(ptyDir);
                string dev = Path.Combine(ptyDir, "dev");
                PtyApp = Path.Combine(ptyDir, "app");
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + PtyApp + " pty,raw,echo=0,link=" + dev) { UseShellExecute = false });
                PumpUntil(() => File.Exists(PtyApp) && File.Exists(dev), 5000);
                options += " --serial " + dev;
            }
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

        /// <summary>
        /// A copy of a shipped seed with one text replaced, for a device state the seed does not hold.
        /// </summary>
        public static string SeedWith(string seed, string oldText, string newText)
        {
            string path = Path.Combine(Path.GetTempPath(), "seed-" + Guid.NewGuid().ToString("N") + ".sm3x");
            string text = File.ReadAllText(Path.Combine(Root, "stubs", "DeviceStandIn", "seeds", seed));
            Xunit.Assert.Contains(oldText, text);
            File.WriteAllText(path, text.Replace(oldText, newText));
            return path;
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
            if (socat != null)
            {
                socat.Kill();
                socat.WaitForExit(5000);
                Directory.Delete(ptyDir, true);
            }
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

        /// <summary>
        /// Lets queued UI work run until done holds or ms have passed; returns done().
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
                Pump(50);
            return done();
        }

        /// <summary>
        /// A field of any access, declared on the object's class or a base class.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
