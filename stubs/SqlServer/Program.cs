// Stand-in for SQL Server: a small TDS server over SQLite. The program's unchanged
// System.Data.SqlClient code logs into it on 127.0.0.1; it rewrites the T-SQL it receives
// for SQLite (TSql.cs) and runs it on a SQLite database file (Session.cs).
// Usage: SqlServer <port> <dbfile> [schema.sql ...]
//   The schema scripts (T-SQL, batches separated by GO lines) are applied when dbfile is new.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: SqlServer <port> <dbfile> [schema.sql ...]");
            return 2;
        }
        int port = int.Parse(args[0]);
        string cs = new SqliteConnectionStringBuilder { DataSource = args[1], Pooling = false }.ToString();
        bool isNew = !File.Exists(args[1]);
        try
        {
            using var db = new SqliteConnection(cs);
            db.Open();
            Run(db, "PRAGMA journal_mode=WAL");
            if (isNew)
                foreach (string file in args.Skip(2))
                    foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        foreach (var st in TSql.Split(batch))
                            Run(db, st.Sql);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("schema: " + e.Message);
            if (isNew)
                foreach (string suffix in new[] { "", "-wal", "-shm" })
                    File.Delete(args[1] + suffix);
            return 1;
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(new Session(client, cs).Run) { IsBackground = true }.Start();
        }
    }

    static void Run(SqliteConnection db, string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }
}
