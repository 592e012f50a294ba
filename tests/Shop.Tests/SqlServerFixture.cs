using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Shop.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer, built beforehand) on 127.0.0.1, port SQLSERVER_PORT
    /// (default 1433), keeping its databases in a temporary folder of its own for the test run.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// Filled from the asynchronous reader callbacks for stdout and stderr, hence the locks. It
        /// is read only to build the startup failure message.
        /// </summary>
        private readonly StringBuilder output = new StringBuilder();
        private readonly string dataDir;

        public int Port { get; private set; }

        public SqlServerFixture()
        {
            string port = Environment.GetEnvironmentVariable("SQLSERVER_PORT");
            // A non-numeric SQLSERVER_PORT makes int.Parse throw here.
            Port = string.IsNullOrEmpty(port) ? 1433 : int.Parse(port);
            string dll = FindStandIn();
            // Eight hex characters of a Guid keep separate runs from sharing a data folder.
            dataDir = Path.Combine(Path.GetTempPath(), "shop-sqlserver-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dataDir);

            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + Port + " --data \"" + dataDir + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            process = Process.Start(psi);
            // The handlers are attached before asynchronous reading begins; draining both
            // redirected streams keeps the process from stalling on a full pipe.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            // The port is polled every 200 ms for up to 60 seconds, and an early exit of the
            // process ends the wait at once.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!Answers())
            {
                if (process.HasExited || DateTime.Now > until)
                {
                    string log;
                    lock (output) log = output.ToString();
                    // The constructor is about to throw, so no instance reaches xunit to be
                    // disposed; cleaning up here kills the process and removes the folder.
                    Dispose();
                    throw new InvalidOperationException("the SQL Server stand-in did not answer on port " + Port + ":\n" + log);
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>A connection string for the named database, as the shop writes one (SQL login, no integrated security).</summary>
        public string ConnectionString(string database)
        {
            // The ",port" after the host is SqlClient's syntax for a TCP port, and the login is
            // sa/sa.
            return "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=sa;Integrated Security=false";
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                // Waits at most 10 seconds for the killed process to end.
                process.WaitForExit(10000);
            }
            try
            {
                // Failures to delete the data folder are swallowed so cleanup never fails the run.
                Directory.Delete(dataDir, true);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        private bool Answers()
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    // A successful connect counts as ready; no data is exchanged.
                    c.Connect("127.0.0.1", Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static string FindStandIn()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Shop.sln")))
            {
                dir = dir.Parent;
            }
            if (dir == null) throw new InvalidOperationException("Shop.sln not found above the test folder");
            string bin = Path.Combine(dir.FullName, "stubs", "SqlServer", "bin");
            // A missing bin folder gives an empty result, so both cases end in the same
            // build-first error; with several matches the first one found is used.
            string[] found = Directory.Exists(bin) ? Directory.GetFiles(bin, "SqlServer.dll", SearchOption.AllDirectories) : new string[0];
            if (found.Length == 0) throw new InvalidOperationException("build stubs/SqlServer first: no SqlServer.dll under " + bin);
            return found[0];
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
