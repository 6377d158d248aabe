using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using ZalviRo.Utils;

namespace Wms.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a new database made from
    /// sql/wms.sql, and points the program's connection string at it.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        private readonly Process server;
        private readonly string dbFile = Path.Combine(Path.GetTempPath(), "wms-test-" + Guid.NewGuid().ToString("N") + ".db");

        public SqlServerFixture()
        {
            int port = TestPorts.Free();
            string dll = Path.Combine(Root, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll");
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", dll, port, dbFile, Path.Combine(Root, "sql/wms.sql")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            server = Process.Start(psi);
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            if (line == null) throw new InvalidOperationException("the SQL Server stand-in did not start");
            WmsConstants.SQL_CONN_WMS = string.Format("Data Source=127.0.0.1,{0};Initial Catalog=wms;User ID=sa;Password=wms;Encrypt=false", port);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
            File.Delete(dbFile);
        }
    }

    /// <summary>The tests that use the database run one at a time on one stand-in.</summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
