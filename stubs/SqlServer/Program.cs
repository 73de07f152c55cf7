// Stands in for Microsoft SQL Server: a small TDS server on 127.0.0.1 that System.Data.SqlClient
// talks to unchanged. Each database (Initial Catalog) is a SQLite file in the data folder.
//   SqlServer --port 14330 --data DIR [--init NAME=script.sql ...] [--login USER:PASSWORD]
// --init runs the T-SQL script (batches split at GO lines) when DIR/NAME.db does not exist yet.
// The login defaults to fendevo:fendevo, as in the program's App.config.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs.SqlServer
{
    static class Program
    {
        public sealed class Options
        {
            public int Port = 14330;
            public string Data = ".", User = "fendevo", Password = "fendevo";
        }

        static int Main(string[] args)
        {
            var options = new Options();
            var init = new List<string[]>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": options.Port = int.Parse(args[i + 1]); break;
                    case "--data": options.Data = args[i + 1]; break;
                    case "--init": init.Add(args[i + 1].Split('=', 2)); break;
                    case "--login":
                        string[] login = args[i + 1].Split(':', 2);
                        options.User = login[0];
                        options.Password = login[1];
                        break;
                    default:
                        Console.Error.WriteLine("unknown argument " + args[i]);
                        return 2;
                }
            }
            Directory.CreateDirectory(options.Data);
            foreach (string[] db in init)
            {
                string file = Path.Combine(options.Data, db[0] + ".db");
                if (File.Exists(file))
                {
                    continue;
                }
                try
                {
                    using var database = new TSqlDatabase(file);
                    foreach (string batch in Regex.Split(File.ReadAllText(db[1]), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        database.Execute(batch, null, new List<Result>());
                    }
                }
                catch (Exception e)
                {
                    File.Delete(file);
                    Console.Error.WriteLine(db[1] + ": " + e.Message);
                    return 1;
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, options.Port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + options.Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(new TdsSession(client, options).Run) { IsBackground = true }.Start();
            }
        }
    }
}
