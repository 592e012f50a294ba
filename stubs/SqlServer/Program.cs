// Stands in for Microsoft SQL Server: a small TDS 7.4 server on 127.0.0.1 for System.Data.SqlClient,
// keeping each database as one SQLite file. It authenticates nobody and speaks no TLS.
// Usage: dotnet SqlServer.dll [--port 1433] [--data DIR]   (DIR defaults to stubs/SqlServer/data;
// SQLSERVER_TRACE=1 writes each batch it runs to standard error)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        public static string DataDir;

        static int Main(string[] args)
        {
            int port = 1433;
            DataDir = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "data");
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--data") DataDir = args[++i];
            }
            DataDir = Path.GetFullPath(DataDir);
            Directory.CreateDirectory(DataDir);
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            SQLitePCL.Batteries_V2.Init();

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + DataDir);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var t = new Thread(() => Serve(client)) { IsBackground = true };
                t.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (var session = new Session())
            {
                var tds = new TdsStream(client.GetStream());
                try
                {
                    while (true)
                    {
                        byte type, status;
                        var msg = tds.Read(out type, out status);
                        var w = new TokenWriter();
                        switch (type)
                        {
                            // The client's PRELOGIN options in msg are ignored, so a client asking
                            // for encryption gets the same fixed refusal, whereas SQL Server reads
                            // them and can negotiate encryption.
                            case 0x12: tds.Write(0x04, PreLogin()); continue;
                            case 0x10: session.Login(msg, w, tds); break;
                            case 0x01: session.Request(status, w, () => session.Batch(msg, w)); break;
                            case 0x03: session.Request(status, w, () => session.Rpc(msg, w)); break;
                            case 0x0E: session.Request(status, w, () => session.TransactionRequest(msg, w)); break;
                            // Attention is only acknowledged: each request runs to completion
                            // before the next read, so nothing is cancelled, whereas SQL Server
                            // stops the running request.
                            case 0x06: w.Done(0xFD, TokenWriter.DoneAttn, 0, 0); break;
                            default: w.Error(50000, "Unsupported TDS message type 0x" + type.ToString("X2")); w.Done(0xFD, TokenWriter.DoneError, 0, 0); break;
                        }
                        tds.Write(0x04, w.Ms.ToArray());
                    }
                }
                catch (EndOfStreamException) { }
                catch (IOException) { }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        /// <summary>PRELOGIN reply: version, no encryption, no instance, thread id, no MARS.</summary>
        static byte[] PreLogin()
        {
            var opts = new[] { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0, 0, 0, 0 }, new byte[] { 0 } };
            var ms = new MemoryStream();
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                ms.WriteByte((byte)i); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte(0); ms.WriteByte((byte)opts[i].Length);
                off += opts[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o, 0, o.Length);
            return ms.ToArray();
        }
    }
}
