using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace IxnoLio.Tests
{
    [CollectionDefinition("erp")]
    public class ErpCollection : ICollectionFixture<Erp> { }

    /// <summary>
    /// The program as a user sets it up: the SQL Server stand-in on a free port with a new database made from the
    /// project's script, the connection file and registry value written as 002 writes them, and the start-up path of
    /// Program.Main (SetupCulture, LoadConnectionFile, LoadCompanyData, ReadAndLoadSettings) run once for every test of the collection.
    /// </summary>
    public class Erp : IDisposable
    {
        public const string User = "ixnolio";
        public const string Password = "Ixn0lio-test";
        public static readonly string Root = FindRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ixnolio-tests-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        public readonly string ConnectionFile;
        readonly Process server;
        readonly object userConnectionFile;
        const string Key = "HKEY_CURRENT_USER\\PELNEREX\\Configuration";

        public Erp()
        {
            Directory.CreateDirectory(Folder);
            // Mono keeps HKEY_CURRENT_USER in $HOME/.mono/registry, read once at start: the user's own value is put back at the end.
            userConnectionFile = Registry.GetValue(Key, "ConnectionFile", null);
            Port = FreePort();
            server = StartServer(Port, Path.Combine(Folder, "IxnoLio.db"), User, Password);
            ConnectionFile = Path.Combine(Folder, "DiamondConnectionDetails.xml");
            WriteConnection(ConnectionFile, Password);
            Gui.Run(() =>
            {
                typeof(Program).GetMethod("SetupCulture", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                clsMain.LoadConnectionFile();
                clsMain.LoadCompanyData();
                clsMain.ReadAndLoadSettings();
            });
        }

        public string Server { get { return "127.0.0.1," + Port; } }

        /// <summary>Writes the file and the registry value as 002's Save does.</summary>
        public void WriteConnection(string file, string password)
        {
            clsXML.Write_XML_File(file, Server, "IxnoLio", User, password, false, true);
            Registry.SetValue(Key, "ConnectionFile", file);
        }

        /// <summary>Runs SQL on the program's shared connection, with the values as parameters @p0, @p1...</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, clsMain.CN))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The next free value of a key column, for rows a test puts in itself.</summary>
        public static int NextId(string table, string field)
        {
            return Convert.ToInt32(Scalar("SELECT ISNULL(MAX(" + field + "), 0) + 1 FROM " + table));
        }

        /// <summary>Puts in a row under the next free key and returns that key; "{0}" in a text value stands for the key (names are unique).</summary>
        public static int NewRow(string table, string key, string columns, params object[] values)
        {
            int id = NextId(table, key);
            var all = new object[] { id }.Concat(values.Select(v => v is string text ? string.Format(text, id) : v)).ToArray();
            Scalar("INSERT INTO " + table + " (" + key + ", " + columns + ") VALUES (" + string.Join(", ", Enumerable.Range(0, all.Length).Select(i => "@p" + i)) + ")", all);
            return id;
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "IxnoLio.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static Process StartServer(int port, string file, string user, string password)
        {
            string dll = Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            var info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" {1} \"{2}\" {3} {4}", dll, port, file, user, password))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            var process = Process.Start(info);
            var ready = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) ready.Set(); };
            process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(60)))
                throw new Exception("The SQL Server stand-in did not start: " + dll);
            return process;
        }

        public void Dispose()
        {
            try { clsMain.CN.Close(); } catch (Exception) { }
            try { server.Kill(); server.WaitForExit(); } catch (Exception) { }
            try { Directory.Delete(Folder, true); } catch (Exception) { }
            using (var key = Registry.CurrentUser.OpenSubKey("PELNEREX\\Configuration", true))
            {
                if (userConnectionFile != null) key.SetValue("ConnectionFile", userConnectionFile);
                else key.DeleteValue("ConnectionFile", false);
            }
        }
    }
}
