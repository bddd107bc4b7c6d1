// Stand-in for Microsoft SQL Server, which cannot be installed here: a TDS 7.4 server on 127.0.0.1 for
// System.Data.SqlClient that keeps its data in SQLite and speaks the T-SQL that IxnoLio and its script use.
//
// Usage: dotnet run --project stubs/SqlServer -- <port> <sqlite-file> <user> <password> [script]
//   A new <sqlite-file> is filled by running the T-SQL script (split at GO lines); the script defaults to
//   001_IxnoLio/db/IxnoLio.sql of the repository that holds this program (found by walking up from it).
//   Only the SQL login <user>/<password> is accepted (others get error 18456). It prints
//   "listening on 127.0.0.1:<port>" when it is ready; errors go to stderr.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Serves TDS on the loopback address only, one background thread per connection, all sharing one
/// catalog; unlike SQL Server, it offers no encryption and accepts only the single SQL login given
/// on the command line.
/// </summary>
static class Program
{
    static Catalog cat;
    static string file, user, password;

    static int Main(string[] args)
    {
        if (args.Length < 4 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("usage: SqlServer <port> <sqlite-file> <user> <password> [script]");
            return 2;
        }
        (file, user, password) = (Path.GetFullPath(args[1]), args[2], args[3]);
        var script = args.Length > 4 ? args[4] : FindScript();
        bool fresh = !File.Exists(file) || new FileInfo(file).Length == 0;
        cat = new Catalog();
        using (var boot = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + file + ";Pooling=False"))
        {
            boot.Open();
            cat.Load(boot);
        }
        if (fresh)
        {
            if (script == null || !File.Exists(script)) Console.Error.WriteLine($"[sqlserver] no script to create the database from ({script ?? "not found"})");
            else RunScript(script);
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static string FindScript()
    {
        foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
            {
                var p = Path.Combine(d.FullName, "001_IxnoLio", "db", "IxnoLio.sql");
                if (File.Exists(p)) return p;
            }
        return null;
    }

    static void RunScript(string path)
    {
        using var s = new Session(file, cat);
        var batches = Regex.Split(File.ReadAllText(path), @"^[ \t]*GO[ \t]*(?:--[^\n]*)?\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        foreach (var b in batches)
        {
            if (string.IsNullOrWhiteSpace(b)) continue;
            s.RunBatch(b);
            s.TakeOutput();
        }
        Console.Error.WriteLine($"[sqlserver] created {file} from {path}: {batches.Length} batches, {s.Errors} errors");
    }

    static void Serve(TcpClient client)
    {
        Session session = null;
        try
        {
            using var _ = client;
            client.NoDelay = true;
            var tds = new TdsStream(client.GetStream());
            var pre = tds.Read();
            if (pre == null || pre.Value.Type != 0x12) return;
            tds.Write(0x04, PreLogin());
            var login = tds.Read();
            if (login == null || login.Value.Type != 0x10) return;
            var (u, pw, db, size) = Login7(login.Value.Data);
            var w = new TokenWriter();
            if (u != user || pw != password)
            {
                w.Message(new TsqlError(18456, $"Login failed for user '{u}'.", 14), Session.ServerName);
                w.Done(0xFD, TokenWriter.Error, 0, 0);
                tds.Write(0x04, w.Buf.ToArray());
                Console.Error.WriteLine($"[sqlserver] login refused for '{u}'");
                return;
            }
            // The database named at login is used without checking that it exists, whereas SQL
            // Server refuses a login to an unknown database; an empty name gives IxnoLio rather
            // than the login's default database.
            session = new Session(file, cat) { Database = string.IsNullOrEmpty(db) ? "IxnoLio" : db };
            w.EnvChange(1, session.Database, "master");
            w.EnvChangeBytes(7, TokenWriter.Collation, Array.Empty<byte>());
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, size.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            tds.Write(0x04, w.Buf.ToArray());
            tds.PacketSize = size;
            while (tds.Read() is { } m)
            {
                try
                {
                    if ((m.Status & 0x18) != 0) session.Reset((m.Status & 0x08) != 0);
                    var r = new TdsReader(m.Data);
                    switch (m.Type)
                    {
                        case 0x01: r.SkipAllHeaders(); session.RunBatch(r.Rest()); break;
                        case 0x03: r.SkipAllHeaders(); Rpc(session, r); break;
                        case 0x0E: r.SkipAllHeaders(); session.RunTm(r.U16()); break;
                        // Requests on a connection run one at a time, so an attention is read only
                        // after the request it targets has finished, and it just gets its DONE;
                        // SQL Server cancels the running request.
                        case 0x06: session.Out.Done(0xFD, TokenWriter.Attn, 0, 0); break;
                        default: throw new TsqlError(4002, $"The incoming tabular data stream (TDS) protocol stream is incorrect (message type {m.Type}).", 16);
                    }
                }
                catch (Exception x)
                {
                    Console.Error.WriteLine("[sqlserver] " + x);
                    session.TakeOutput();
                    session.Out.Message(x as TsqlError ?? new TsqlError(8624, "Internal error in the SQL Server stand-in: " + x.Message), Session.ServerName);
                    session.Out.Done(0xFD, TokenWriter.Error, 0, 0);
                }
                tds.Write(0x04, session.TakeOutput());
            }
        }
        catch (IOException) { }
        catch (Exception x) { Console.Error.WriteLine("[sqlserver] connection ended: " + x); }
        finally { session?.Dispose(); }
    }

    static byte[] PreLogin()
    {
        // VERSION 15.0.2000, ENCRYPTION not supported, INSTOPT, THREADID (empty), MARS off.
        var options = new (byte Token, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        var b = new List<byte>();
        int offset = options.Length * 5 + 1;
        foreach (var (t, d) in options) { b.Add(t); b.Add((byte)(offset >> 8)); b.Add((byte)offset); b.Add(0); b.Add((byte)d.Length); offset += d.Length; }
        b.Add(0xFF);
        foreach (var (_, d) in options) b.AddRange(d);
        return b.ToArray();
    }

    static (string User, string Password, string Database, int PacketSize) Login7(byte[] d)
    {
        var r = new TdsReader(d);
        string Field(int at, bool password = false)
        {
            r.Pos = at;
            int off = r.U16(), len = r.U16();
            if (len == 0) return "";
            var bytes = d.AsSpan(off, len * 2).ToArray();
            if (password) for (int i = 0; i < bytes.Length; i++) { byte x = (byte)(bytes[i] ^ 0xA5); bytes[i] = (byte)((x << 4) | (x >> 4)); }
            return Encoding.Unicode.GetString(bytes);
        }
        r.Pos = 8;
        int size = (int)r.U32();
        return (Field(40), Field(44, true), Field(68), Math.Clamp(size == 0 ? 4096 : size, 512, 32767));
    }

    static void Rpc(Session session, TdsReader r)
    {
        int len = r.U16();
        // Only procedure id 10 is known here; SQL Server also serves other ids, such as
        // sp_prepare, which here become sp_unknown.
        string name = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unknown") : r.Chars(len);
        r.U16();
        var ps = new List<RpcParam>();
        while (!r.End)
        {
            var p = new RpcParam { Name = r.Chars(r.U8()) };
            p.Output = (r.U8() & 1) != 0;
            var (type, value) = r.TypedValue();
            p.Type = type;
            p.Value = SqlType.Store(value);
            if (p.Name == "") p.Name = null;
            ps.Add(p);
        }
        session.RunRpc(name, ps);
    }
}
