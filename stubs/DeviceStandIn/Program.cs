// DeviceStandIn: a plain stand-in for the SM3x monitor device (the power-system controller).
// It speaks the program's own wire formats on 127.0.0.1 and is seeded from a settings file:
//   --udp    UDPComms3x datagrams, one each way: addr<<4, status, len, type (01 read, 03 write), data;
//   --http   GET /?HEX(UDPComms3x request), answered text/plain HEX(UDPComms3x reply);
//   --serial a pty path: Tester3x frames (see SerialFrame), plus Hayes modem AT text lines.
// It is not a rebuild of the device. It keeps one table (addr, name+ext) -> value, loaded from a
// .sm3x file (see LoadSeed), and answers reads and writes as Handle describes.
// A few seed attributes script what a table cannot: see Pick (record sequences, err, if).
// All strings hold raw bytes as chars 0-255. One log line per request goes to stdout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;

static class Program
{
    const int StatusOk = 0x20, StatusErr = 0x30;
    const int ErrNotPresent = 0, ErrNotSupported = 2, ErrAccessDenied = 5;

    static readonly object TableLock = new object(), LogLock = new object();
    // Key = (char)addr + name + ext; value = raw value bytes. Order keeps the seed's order for --save.
    static readonly Dictionary<string, string> Table = new Dictionary<string, string>(StringComparer.Ordinal);
    static readonly List<string> Order = new List<string>();
    static readonly HashSet<string> ReadOnly = new HashSet<string>(StringComparer.Ordinal);
    static readonly Dictionary<string, List<XmlElement>> Entries = new Dictionary<string, List<XmlElement>>(StringComparer.Ordinal);
    static readonly Dictionary<string, int> Turns = new Dictionary<string, int>(StringComparer.Ordinal);
    static string rootName = "SM3X";
    static readonly Encoding Latin1 = Encoding.GetEncoding(28591);   // byte n <-> char n

    static int Main(string[] args)
    {
        string seed = null, udp = null, http = null, serial = null, save = null;
        int maxSeconds = 3600;
        for (int i = 0; i < args.Length; i += 2)
        {
            string v = i + 1 < args.Length ? args[i + 1] : null;
            if (v == null) return Usage("missing value for " + args[i]);
            switch (args[i])
            {
                case "--seed": seed = v; break;
                case "--udp": udp = v; break;
                case "--http": http = v; break;
                case "--serial": serial = v; break;
                case "--save": save = v; break;
                case "--max-seconds": maxSeconds = int.Parse(v); break;
                default: return Usage("unknown option " + args[i]);
            }
        }
        try { if (seed != null) LoadSeed(seed); }
        catch (Exception e) { Console.Error.WriteLine("cannot load seed: " + e.Message); return 1; }
        Log("loaded " + Table.Count + " variables from " + (seed ?? "(no seed)"));

        if (udp != null)
        {
            int c = udp.LastIndexOf(':');
            var sock = new UdpClient(new IPEndPoint(IPAddress.Parse(udp.Substring(0, c)), int.Parse(udp.Substring(c + 1))));
            Background(() => UdpLoop(sock), "udp listening on " + sock.Client.LocalEndPoint);
        }
        if (http != null)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + http + "/");
            listener.Start();
            Background(() => HttpLoop(listener), "http listening on http://" + http + "/");
        }
        if (serial != null)
        {
            FileStream fs = OpenPty(serial);
            Background(() => SerialLoop(serial, fs), "serial open on " + serial);
        }
        Log("ready");

        string reason = WaitForStop(maxSeconds);
        if (save != null) SaveTable(save);
        Log("exit: " + reason + (save != null ? ", saved to " + save : ""));
        _exit(0);   // Environment.Exit would wait ~1 s for the threads blocked in recv/read
        return 0;
    }

    [DllImport("libc")] static extern void _exit(int status);

    static int Usage(string why)
    {
        Console.Error.WriteLine(why + "\nusage: DeviceStandIn.exe [--seed FILE.sm3x] [--udp 127.0.0.1:PORT]" +
            " [--http 127.0.0.1:PORT] [--serial PTYPATH] [--save FILE] [--max-seconds N]");
        return 2;
    }

    // ---- the one handler: a read answers name + value, a write stores into the longest existing
    // key that prefixes it and answers the name, else an error code. Returns the reply data, sets
    // status 0x20/0x30 ----
    static string Handle(string via, int addr, int type, string p, out int status)
    {
        lock (TableLock)
        {
            string data, what, name2 = p.Length >= 2 ? p.Substring(0, 2) : p, v, best = null;
            status = StatusErr;
            if (type == 0x01)
            {
                int err = Table.TryGetValue((char)addr + p, out v) ? Pick((char)addr + p, ref v) : ErrNotPresent;
                if (err < 0) { status = StatusOk; data = name2 + v; what = "read " + Show(p) + " = " + Hex(v); }
                else { data = Code(err); what = "read " + Show(p) + (err == ErrNotPresent ? " -> not present" : " -> error " + err); }
            }
            else if (type == 0x03)
            {
                foreach (string k in Order)   // longest existing key for this addr that prefixes p
                    if (k[0] == (char)addr && k.Length - 1 <= p.Length && string.CompareOrdinal(p, 0, k, 1, k.Length - 1) == 0
                        && (best == null || k.Length > best.Length)) best = k;
                if (best == null) { data = Code(ErrNotPresent); what = "write " + Show(p) + " -> not present"; }
                else if (ReadOnly.Contains(best)) { data = Code(ErrAccessDenied); what = "write " + Show(p) + " -> read-only"; }
                else
                {
                    Table[best] = p.Substring(best.Length - 1);
                    Entries.Remove(best);   // a written value answers from then on
                    status = StatusOk; data = name2; what = "write " + Show(best.Substring(1)) + " = " + Hex(Table[best]);
                }
            }
            else { data = Code(ErrNotSupported); what = "type " + type.ToString("X2") + " " + Show(p) + " -> not supported"; }
            Log(via + " @" + addr + " " + what + (status == StatusOk ? " [ok]" : " [err " + (int)data[0] + "]"));
            return data;
        }
    }

    // A variable with err/if attributes on any of its elements answers from its elements: the
    // first whose if="VarHEX=HEX" (or "!=") holds now, else the others in turn, cycling (e.g. log
    // records, then err="6" for end_of_log). err="N" answers device error N. Returns -1 or the error.
    static int Pick(string key, ref string v)
    {
        List<XmlElement> list;
        if (!Entries.TryGetValue(key, out list)) return -1;
        XmlElement e = list.Find(x => x.HasAttribute("if") && Holds(x.GetAttribute("if")));
        if (e == null)
        {
            List<XmlElement> plain = list.FindAll(x => !x.HasAttribute("if"));
            if (plain.Count == 0) return -1;
            int turn;
            Turns.TryGetValue(key, out turn);
            Turns[key] = turn + 1;
            e = plain[turn % plain.Count];
        }
        v = Unhex(e.InnerText);
        return e.HasAttribute("err") ? int.Parse(e.GetAttribute("err")) : -1;
    }

    static bool Holds(string cond)
    {
        int eq = cond.IndexOf('=');
        bool not = cond[eq - 1] == '!';
        string id = Unhex(cond.Substring(3, eq - (not ? 4 : 3))), v;
        bool same = Table.TryGetValue(id[id.Length - 1] + id.Substring(0, id.Length - 1), out v) && Hex(v) == cond.Substring(eq + 1).ToUpperInvariant();
        return same != not;
    }

    static string Code(int c) { return ((char)c).ToString(); }
    // UDPComms3x request packet in, reply packet out; null if too short. UDP and HTTP.
    static byte[] HandlePacket(string via, byte[] pkt)
    {
        if (pkt.Length < 4) { Log(via + " short packet " + Hex(Str(pkt, 0, pkt.Length)) + " ignored"); return null; }
        int addr = pkt[0] >> 4, type = pkt[3], n = Math.Min(pkt[2], pkt.Length - 4), status;
        string data = Handle(via, addr, type, Str(pkt, 4, n), out status);
        return Bytes(((char)((addr << 4) | addr)).ToString() + (char)status + (char)data.Length + (char)type + data);
    }

    static void UdpLoop(UdpClient sock)
    {
        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                byte[] pkt = sock.Receive(ref from), reply = HandlePacket("udp " + from, pkt);
                if (reply != null) sock.Send(reply, reply.Length, from);   // from the bound port, nothing trailing
            }
            catch (SocketException e) { Log("udp error: " + e.Message); }
        }
    }

    static void HttpLoop(HttpListener listener)
    {
        while (true)
        {
            HttpListenerContext c = listener.GetContext();
            string raw = c.Request.RawUrl, body;
            int q = raw.IndexOf('?');
            try
            {
                byte[] reply = HandlePacket("http", Bytes(Unhex(q < 0 ? "" : raw.Substring(q + 1))));
                if (reply == null) throw new FormatException("short packet");
                body = Hex(Str(reply, 0, reply.Length));
            }
            catch (FormatException e) { c.Response.StatusCode = 400; body = e.Message; Log("http bad request " + raw + ": " + e.Message); }
            try { c.Response.ContentType = "text/plain"; c.Response.Close(Encoding.ASCII.GetBytes(body), false); }
            catch (Exception e) { Log("http reply failed: " + e.Message); }
        }
    }

    // ---- serial: Tester3x frames and modem text on one pty ----
    static FileStream OpenPty(string path) { return new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1); }

    static void SerialLoop(string path, FileStream fs)
    {
        var frame = new List<byte>();
        var text = new StringBuilder();
        bool inFrame = false, escaped = false;
        byte[] buf = new byte[256];
        while (true)
        {
            int n;
            try { n = fs.Read(buf, 0, buf.Length); }
            catch (IOException e) { n = -1; Log("serial read error: " + e.Message); }
            if (n <= 0)   // other end gone (e.g. socat restarted): reopen the path until it is back
            {
                fs.Dispose();
                for (fs = null; fs == null; )
                {
                    Thread.Sleep(500);
                    try { fs = OpenPty(path); Log("serial reopened " + path); } catch (Exception) { }
                }
                continue;
            }
            for (int i = 0; i < n; i++)
            {
                byte b = buf[i];
                if (b == 0x7F) { inFrame = true; escaped = false; frame.Clear(); text.Length = 0; }   // frame start, any time
                else if (inFrame)
                {
                    if (escaped) { frame.Add((byte)(b - 0x20)); escaped = false; }
                    else if (b == 0x7D) escaped = true;
                    else if (b == 0x7E) { inFrame = false; SerialFrame(fs, frame.ToArray()); }
                    else frame.Add(b);
                }
                else if (b == '\r' || b == '\n') { if (text.Length > 0) ModemLine(fs, text.ToString()); text.Length = 0; }
                else if (text.Append((char)b).ToString() == "+++") { ModemLine(fs, "+++"); text.Length = 0; }
            }
        }
    }

    // f = addr, flags, len, type, data..., checksum (unescaped, without 7F/7E). Bad frames get no reply.
    static void SerialFrame(FileStream fs, byte[] f)
    {
        if (f.Length < 5 || f.Length != 5 + f[2] || Checksum(f, f.Length - 1) != f[f.Length - 1])
        { Log("serial bad frame " + Hex(Str(f, 0, f.Length)) + " ignored"); return; }
        int dest = f[0] >> 4, src = f[0] & 0x0F, type = f[3], status;
        string data = Handle("serial", dest, type, Str(f, 4, f[2]), out status);
        byte[] body = Bytes(((char)((src << 4) | dest)).ToString() + (char)status + (char)data.Length + (char)type + data);
        var o = new List<byte> { 0x7F };
        foreach (byte b in body) Escape(o, b);
        Escape(o, (byte)Checksum(body, body.Length));
        o.Add(0x7E);
        Write(fs, o.ToArray());
    }

    static void Escape(List<byte> o, byte b)
    {
        if (b == 0x7D || b == 0x7E || b == 0x7F) o.AddRange(new byte[] { 0x7D, (byte)(b + 0x20) }); else o.Add(b);
    }

    static int Checksum(byte[] b, int n)   // ones'-complement sum (end-around carry), inverted, as Tester3x does
    {
        int sum = 0;
        for (int i = 0; i < n; i++) if ((sum += b[i]) > 0xFF) sum -= 0xFF;
        return ~sum & 0xFF;
    }

    // Hayes text: "ATD..." -> CONNECT; "+++" and every other line -> OK. Lines without "AT" get OK
    // too: the program's default init string "&F&K0&D0" has no AT prefix and it waits for "OK".
    static void ModemLine(FileStream fs, string line)
    {
        string answer = line.ToUpperInvariant().StartsWith("ATD") ? "CONNECT" : "OK";
        Log("serial modem " + Show(line) + " -> " + answer);
        Write(fs, Bytes(answer + "\r\n"));
    }

    static void Write(FileStream fs, byte[] b)
    {
        try { fs.Write(b, 0, b.Length); fs.Flush(); } catch (IOException e) { Log("serial write error: " + e.Message); }
    }

    // ---- seed and save: <Var + HEX(name+ext) + HEX2(addr)>HEX(value)</...> ----
    static void LoadSeed(string file)
    {
        var doc = new XmlDocument { XmlResolver = null };
        doc.Load(file);
        rootName = doc.DocumentElement.Name;
        foreach (XmlNode n in doc.DocumentElement.ChildNodes)
        {
            // The app's MonitorSnR reads every child of the root as a Var element, so refuse anything else.
            if (n.NodeType != XmlNodeType.Element || !n.Name.StartsWith("Var", StringComparison.OrdinalIgnoreCase) || n.Name.Length < 9 || n.Name.Length % 2 != 1)
                throw new FormatException(file + ": only <VarHEX> elements may sit inside the root, found " + n.OuterXml);
            string id, value;
            try { id = Unhex(n.Name.Substring(3)); value = Unhex(n.InnerText); }
            catch (FormatException e) { throw new FormatException(file + ": " + n.OuterXml + ": " + e.Message); }
            string key = id[id.Length - 1] + id.Substring(0, id.Length - 1);   // (char)addr + name + ext
            if (!Table.ContainsKey(key)) Order.Add(key);
            Table[key] = value;
            if (((XmlElement)n).GetAttribute("ro") == "1") ReadOnly.Add(key);
            if (!Entries.ContainsKey(key)) Entries[key] = new List<XmlElement>();
            Entries[key].Add((XmlElement)n);
        }
        foreach (string key in Order)   // plain repeats keep "the last one wins"
            if (!Entries[key].Exists(x => x.HasAttribute("err") || x.HasAttribute("if"))) Entries.Remove(key);
    }

    static void SaveTable(string file)
    {
        var doc = new XmlDocument();
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
        XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement(rootName));
        lock (TableLock)
            foreach (string k in Order)
            {
                XmlElement e = doc.CreateElement("Var" + Hex(k.Substring(1)) + Hex(k.Substring(0, 1)));
                e.InnerText = Hex(Table[k]);
                if (ReadOnly.Contains(k)) e.SetAttribute("ro", "1");
                root.AppendChild(e);
            }
        using (var w = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            doc.Save(w);
    }

    // ---- stopping: SIGTERM/SIGINT through Mono.Posix (loaded at run time), or --max-seconds ----
    static string WaitForStop(int maxSeconds)
    {
        var signals = new List<WaitHandle>();
        var ctrlC = new ManualResetEvent(false);
        try   // Mono.Unix.UnixSignal is a WaitHandle that becomes set when the signal arrives
        {
            Assembly posix = Assembly.Load("Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            foreach (string s in new[] { "SIGTERM", "SIGINT" })
                signals.Add((WaitHandle)Activator.CreateInstance(posix.GetType("Mono.Unix.UnixSignal", true),
                    Enum.Parse(posix.GetType("Mono.Unix.Native.Signum", true), s)));
        }
        catch (Exception e)
        {
            Log("note: Mono.Posix not available (" + e.Message + "); only Ctrl-C and --max-seconds stop it");
            Console.CancelKeyPress += (o, a) => { a.Cancel = true; ctrlC.Set(); };
        }
        DateTime end = DateTime.UtcNow.AddSeconds(maxSeconds);
        while (!ctrlC.WaitOne(100))
        {
            for (int i = 0; i < signals.Count; i++)
                if (signals[i].WaitOne(0)) return i == 0 ? "SIGTERM" : "SIGINT";
            if (DateTime.UtcNow >= end) return "max-seconds reached";
        }
        return "Ctrl-C";
    }

    // ---- small helpers ----
    static void Background(ThreadStart run, string started)
    {
        new Thread(() => { try { run(); } catch (Exception e) { Log("listener stopped: " + e); } }) { IsBackground = true }.Start();
        Log(started);
    }

    static void Log(string s) { lock (LogLock) { Console.Out.WriteLine(s); Console.Out.Flush(); } }
    static string Show(string s)   // printable ASCII as is, other bytes as \xHH
    {
        var sb = new StringBuilder("\"");
        foreach (char c in s)
            if (c >= 0x20 && c < 0x7F && c != '"' && c != '\\') sb.Append(c); else sb.Append("\\x").Append(((int)c).ToString("X2"));
        return sb.Append('"').ToString();
    }

    static string Hex(string s) { return BitConverter.ToString(Bytes(s)).Replace("-", ""); }
    static string Unhex(string h)
    {
        h = h.Trim();
        if (h.Length % 2 != 0) throw new FormatException("odd-length hex \"" + h + "\"");
        var b = new byte[h.Length / 2];
        for (int i = 0; i < b.Length; i++) b[i] = byte.Parse(h.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier);
        return Str(b, 0, b.Length);
    }
    static string Str(byte[] b, int off, int n) { return Latin1.GetString(b, off, n); }
    static byte[] Bytes(string s) { return Latin1.GetBytes(s); }
}
