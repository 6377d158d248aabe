// One client connection of the SQL Server stand-in: the TDS 7.4 messages that SqlClient sends
// (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, transaction manager requests) answered from
// the SQLite database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

sealed class Session
{
    static readonly Encoding U = Encoding.Unicode;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
    static long lastTransaction;

    readonly TcpClient client;
    readonly Stream net;
    readonly SqliteConnection db;
    int packetSize = 4096;
    long transaction;

    public Session(TcpClient client, string connectionString)
    {
        this.client = client;
        net = client.GetStream();
        db = new SqliteConnection(connectionString);
    }

    public void Run()
    {
        try
        {
            db.Open();
            while (Receive() is (int type, byte[] data))
            {
                var w = new Writer();
                int agreedSize = packetSize;
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: agreedSize = Login(data, w); break;
                    case 0x01: Execute(U.GetString(data, Headers(data), data.Length - Headers(data)), null, w); break;
                    case 0x03: Rpc(data, w); break;
                    case 0x0E: Transaction(data, w); break;
                    // SQL Server cancels the running request on an attention, but here each
                    // request is answered in full before the next message is read, so there is
                    // nothing left to cancel and only the acknowledgement is sent.
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: acknowledge
                    default: return;
                }
                Send(((MemoryStream)w.BaseStream).ToArray());
                packetSize = agreedSize;
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            db.Dispose();
            client.Dispose();
        }
    }

    // ---- packets ----

    (int, byte[])? Receive()
    {
        var body = new MemoryStream();
        var head = new byte[8];
        int type = -1;
        do
        {
            if (!ReadFull(head)) return null;
            if (type < 0) type = head[0];
            var part = new byte[((head[2] << 8) | head[3]) - 8];
            if (!ReadFull(part)) return null;
            body.Write(part);
        } while ((head[1] & 1) == 0);
        return (type, body.ToArray());
    }

    bool ReadFull(byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = net.Read(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    void Send(byte[] payload)
    {
        int off = 0, id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, payload.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = 4;
            pkt[1] = (byte)(off + n == payload.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8);
            pkt[3] = (byte)(n + 8);
            pkt[6] = (byte)id++;
            Buffer.BlockCopy(payload, off, pkt, 8, n);
            net.Write(pkt);
            off += n;
        } while (off < payload.Length);
    }

    static int Headers(byte[] d) => BitConverter.ToInt32(d, 0); // ALL_HEADERS total length

    // ---- login ----

    static void PreLogin(Writer w)
    {
        // options VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID (empty), MARS
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        // Because encryption is refused here, a client that requires encryption cannot connect,
        // whereas SQL Server can offer TLS.
        int off = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.Write(new[] { (byte)i, (byte)(off >> 8), (byte)off, (byte)(values[i].Length >> 8), (byte)values[i].Length });
            off += values[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] v in values) w.Write(v);
    }

    static int Login(byte[] d, Writer w)
    {
        int size = BitConverter.ToInt32(d, 8);
        if (size < 512 || size > 32767) size = 4096;
        // Unlike SQL Server, the login is never checked: user name and password are not read, so
        // every login succeeds. The database named is only echoed back, and all statements run on
        // the one SQLite database.
        int ib = BitConverter.ToUInt16(d, 68), cch = BitConverter.ToUInt16(d, 70);
        string database = cch > 0 ? U.GetString(d, ib, cch * 2) : "master";
        w.EnvChange(1, Writer.B(database), Writer.B("master"));
        w.EnvChange(7, Writer.B(Collation), new byte[1]);
        const string prog = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 });
        w.BVarChar(prog);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        w.EnvChange(4, Writer.B(size.ToString(Inv)), Writer.B("4096"));
        w.Done(0xFD, 0, 0, 0);
        return size;
    }

    // ---- transactions (TransactionScope, SqlTransaction) ----

    void Transaction(byte[] d, Writer w)
    {
        int p = Headers(d);
        int request = BitConverter.ToUInt16(d, p);
        p += 2;
        try
        {
            // Only begin, commit and rollback are served. SQL Server also takes save-transaction
            // and distributed-transaction requests, which fail here with an error. The isolation
            // level sent with a begin is not read, and every transaction starts as SQLite BEGIN
            // IMMEDIATE.
            if (request == 5) Begin(w);
            else if (request == 7 || request == 8)
            {
                byte[] old = BitConverter.GetBytes(transaction);
                try { Run(request == 7 ? "COMMIT" : "ROLLBACK"); }
                catch (SqliteException) when (request == 8) { } // already rolled back by SQLite
                transaction = 0;
                w.EnvChange((byte)(request == 7 ? 9 : 10), new byte[1], Writer.B(old));
                p += 1 + d[p] * 2; // transaction name
                if (p < d.Length && (d[p] & 1) != 0) Begin(w); // commit/rollback and begin a new one
            }
            else throw new NotSupportedException("distributed transactions are not supported");
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            w.Error(e.Message);
            w.Done(0xFD, 2, 0, 0);
        }
    }

    void Begin(Writer w)
    {
        Run("BEGIN IMMEDIATE");
        transaction = Interlocked.Increment(ref lastTransaction);
        w.EnvChange(8, Writer.B(BitConverter.GetBytes(transaction)), new byte[1]);
    }

    void Run(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    // ---- RPC: sp_executesql with typed parameters ----

    void Rpc(byte[] d, Writer w)
    {
        int p = Headers(d);
        int nameLen = BitConverter.ToUInt16(d, p);
        p += 2;
        bool executeSql;
        if (nameLen == 0xFFFF) { executeSql = BitConverter.ToUInt16(d, p) == 10; p += 2; }
        else { executeSql = U.GetString(d, p, nameLen * 2).EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase); p += nameLen * 2; }
        p += 2; // option flags
        var args = new List<(string Name, object Value)>();
        try
        {
            while (p < d.Length && d[p] != 0xFF && d[p] != 0x80)
            {
                string name = U.GetString(d, p + 1, d[p] * 2);
                p += 1 + d[p] * 2 + 1; // name, status flags
                args.Add((name, ReadValue(d, ref p)));
            }
            // SQL Server runs any stored procedure by name or id. Here every call other than
            // sp_executesql, or one without SQL text as its first argument, ends in an error.
            if (!executeSql || args.Count == 0 || args[0].Value is not string)
                throw new NotSupportedException("only sp_executesql is supported");
        }
        catch (Exception e)
        {
            w.Error(e.Message);
            w.Done(0xFE, 2, 0, 0);
            return;
        }
        Execute((string)args[0].Value, args.GetRange(Math.Min(2, args.Count), args.Count - Math.Min(2, args.Count)), w);
    }

    static object ReadValue(byte[] d, ref int p)
    {
        byte type = d[p++];
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6A: case 0x6C: // INTN BITN FLTN DATETIMN DECIMALN NUMERICN
            {
                p++; // max length
                byte scale = 0;
                if (type == 0x6A || type == 0x6C) { scale = d[p + 1]; p += 2; }
                int len = d[p++], s = p;
                p += len;
                if (len == 0) return DBNull.Value;
                switch (type)
                {
                    case 0x26: return len == 1 ? d[s] : len == 2 ? BitConverter.ToInt16(d, s) : len == 4 ? BitConverter.ToInt32(d, s) : BitConverter.ToInt64(d, s);
                    case 0x68: return d[s] != 0;
                    case 0x6D: return len == 4 ? BitConverter.ToSingle(d, s) : BitConverter.ToDouble(d, s);
                    case 0x6F:
                        return len == 4
                            ? Epoch.AddDays(BitConverter.ToUInt16(d, s)).AddMinutes(BitConverter.ToUInt16(d, s + 2))
                            : Epoch.AddDays(BitConverter.ToInt32(d, s)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, s + 4) / 0.3));
                    default:
                        var mag = new byte[16];
                        Buffer.BlockCopy(d, s + 1, mag, 0, len - 1);
                        return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), d[s] == 0, scale);
                }
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR VARCHAR CHAR
            {
                bool plp = BitConverter.ToUInt16(d, p) == 0xFFFF;
                p += 2 + 5; // max length, collation
                byte[] raw;
                if (plp)
                {
                    if (BitConverter.ToUInt64(d, p) == ulong.MaxValue) { p += 8; return DBNull.Value; }
                    p += 8;
                    var buf = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += n) { p += 4; buf.Write(d, p, n); }
                    p += 4;
                    raw = buf.ToArray();
                }
                else
                {
                    int len = BitConverter.ToUInt16(d, p);
                    p += 2;
                    if (len == 0xFFFF) return DBNull.Value;
                    raw = d.AsSpan(p, len).ToArray();
                    p += len;
                }
                return type >= 0xE7 ? U.GetString(raw) : Encoding.Latin1.GetString(raw);
            }
            case 0x63: // NTEXT
            {
                p += 4 + 5; // max length, collation
                int len = BitConverter.ToInt32(d, p);
                p += 4;
                if (len < 0) return DBNull.Value;
                p += len;
                return U.GetString(d, p - len, len);
            }
            // Only the parameter types above are read. Other types that SQL Server accepts, such
            // as varbinary or uniqueidentifier, make the whole call fail.
            default: throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    // ---- statements and results ----

    void Execute(string sql, List<(string Name, object Value)> args, Writer w)
    {
        bool rpc = args != null;
        byte token = (byte)(rpc ? 0xFF : 0xFD); // DONEINPROC or DONE
        long lastDone = -1;
        int lastStatus = 0;
        try
        {
            foreach (var (text, verb) in TSql.Split(sql))
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = text;
                if (rpc)
                    foreach (var (name, value) in args)
                        cmd.Parameters.AddWithValue(name.ToLowerInvariant(), ToSqlite(value));
                using var r = cmd.ExecuteReader();
                long rows = r.FieldCount > 0 ? WriteResult(r, w) : r.RecordsAffected;
                int cur = r.FieldCount > 0 ? 0xC1 : verb switch { "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
                lastDone = w.BaseStream.Position;
                lastStatus = cur == 0 ? 0 : 0x10; // DONE_COUNT
                w.Done(token, lastStatus | 0x01, cur, cur == 0 ? 0 : rows); // DONE_MORE
            }
            if (rpc)
            {
                // Output parameters are never sent back, and the return status is always 0,
                // whatever the statements did.
                w.Write((byte)0x79); // RETURNSTATUS 0
                w.Write(0);
                w.Done(0xFE, 0, 0, 0);
            }
            else if (lastDone < 0) w.Done(0xFD, 0, 0, 0);
            else
            {
                w.BaseStream.Position = lastDone + 1; // the last DONE of a batch has no DONE_MORE
                w.Write((ushort)lastStatus);
                w.BaseStream.Position = w.BaseStream.Length;
            }
        }
        catch (Exception e)
        {
            w.Error(e is SqliteException se ? se.Message : e.Message);
            w.Done((byte)(rpc ? 0xFE : 0xFD), 2, 0, 0);
        }
    }

    static object ToSqlite(object v) => v switch
    {
        bool b => b ? 1L : 0L,
        DateTime t => TSql.Canon(t),
        decimal m => (double)m,
        float f => (double)f,
        string s => TSql.Canon(s) ?? s,
        byte or short or int => Convert.ToInt64(v),
        _ => v,
    };

    // Column kinds: i int, l bigint, b bit, d datetime, m decimal, f float, s nvarchar.
    static long WriteResult(SqliteDataReader r, Writer w)
    {
        int n = r.FieldCount;
        var declared = new string[n];
        for (int i = 0; i < n; i++)
        {
            try { declared[i] = r.GetDataTypeName(i); } catch (Exception) { }
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            r.GetValues(row);
            rows.Add(row);
        }

        var kinds = new char[n];
        var scales = new byte[n];
        var max = new bool[n];
        for (int i = 0; i < n; i++)
        {
            char k = Kind(declared[i]);
            if (k == '?') // no declared type (an expression): typed from the values; text in the stored date form is a datetime
            {
                bool text = false, real = false, dates = true;
                foreach (object[] row in rows)
                {
                    if (row[i] is DBNull) continue;
                    if (row[i] is string str) { text = true; dates &= StoredDate.IsMatch(str); }
                    else { dates = false; text |= row[i] is byte[]; real |= row[i] is double; }
                }
                k = text ? (dates ? 'd' : 's') : real ? 'f' : 'i';
            }
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v is DBNull) continue;
                if (k == 'i' && v is long x && (x > int.MaxValue || x < int.MinValue)) k = 'l';
                if (k == 'm') scales[i] = Math.Max(scales[i], Math.Min((byte)8, (byte)((decimal.GetBits(Convert.ToDecimal(v, Inv))[3] >> 16) & 0xFF)));
                if (k == 's' && Convert.ToString(v, Inv).Length > 4000) max[i] = true;
            }
            kinds[i] = k;
        }

        w.Write((byte)0x81); // COLMETADATA
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.Write(0u); // user type
            w.Write((ushort)1); // nullable
            switch (kinds[i])
            {
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                // Every decimal column goes out with precision 38 and a scale of at most 8,
                // whatever its declared type, where SQL Server reports the column's own precision
                // and scale.
                case 'm': w.Write(new byte[] { 0x6A, 17, 38, scales[i] }); break;
                // Every text column is sent as nvarchar with the one fixed collation, whatever its
                // declared type.
                default: w.Write((byte)0xE7); w.Write((ushort)(max[i] ? 0xFFFF : 8000)); w.Write(Collation); break;
            }
            string name = r.GetName(i);
            w.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1); // ROW
            for (int i = 0; i < n; i++) WriteValue(w, kinds[i], scales[i], max[i], row[i]);
        }
        return rows.Count;
    }

    static char Kind(string declared)
    {
        if (declared == null || declared is "INTEGER" or "REAL" or "TEXT" or "BLOB") return '?'; // none: typed from the values
        string d = declared.ToLowerInvariant();
        if (d.Contains("bigint")) return 'l';
        if (d.Contains("bit")) return 'b';
        if (d.Contains("int")) return 'i';
        if (d.Contains("date") || d.Contains("time")) return 'd';
        if (d.Contains("dec") || d.Contains("num") || d.Contains("money")) return 'm';
        if (d.Contains("float") || d.Contains("real") || d.Contains("double")) return 'f';
        return 's';
    }

    static void WriteValue(Writer w, char kind, byte scale, bool max, object v)
    {
        DateTime t = default;
        if (v is DBNull || kind == 'd' && !TSql.TryDate(Convert.ToString(v, Inv), out t))
        {
            if (kind != 's') w.Write((byte)0);
            else if (max) w.Write(ulong.MaxValue);
            else w.Write((ushort)0xFFFF);
            return;
        }
        switch (kind)
        {
            case 'i': w.Write((byte)4); w.Write(Convert.ToInt32(v, Inv)); break;
            case 'l': w.Write((byte)8); w.Write(Convert.ToInt64(v, Inv)); break;
            case 'b': w.Write((byte)1); w.Write((byte)(Convert.ToDouble(v, Inv) != 0 ? 1 : 0)); break;
            case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
            case 'd':
                var ticks = (uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                w.Write((byte)8);
                w.Write((t.Date - Epoch).Days);
                w.Write(ticks);
                break;
            case 'm':
                // round to the column's scale, then add a zero of that scale so the value carries it
                decimal m = decimal.Round(Convert.ToDecimal(v, Inv), scale) + new decimal(0, 0, 0, false, scale);
                int[] bits = decimal.GetBits(m);
                w.Write((byte)17);
                w.Write((byte)(m < 0 ? 0 : 1));
                w.Write(bits[0]);
                w.Write(bits[1]);
                w.Write(bits[2]);
                w.Write(0);
                break;
            default:
                byte[] text = U.GetBytes(v is double x ? x.ToString("R", Inv) : Convert.ToString(v, Inv));
                if (max)
                {
                    w.Write((ulong)text.Length);
                    if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                    w.Write(0);
                }
                else { w.Write((ushort)text.Length); w.Write(text); }
                break;
        }
    }

    sealed class Writer : BinaryWriter
    {
        public Writer() : base(new MemoryStream()) { }

        public static byte[] B(string s) => B(U.GetBytes(s), s.Length);

        public static byte[] B(byte[] data, int count = -1)
        {
            var b = new byte[data.Length + 1];
            b[0] = (byte)(count < 0 ? data.Length : count);
            data.CopyTo(b, 1);
            return b;
        }

        public void BVarChar(string s) => Write(B(s));

        public void Done(byte token, int status, int cmd, long rows)
        {
            Write(token);
            Write((ushort)status);
            Write((ushort)cmd);
            Write(rows);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Write((byte)0xE3);
            Write((ushort)(1 + newValue.Length + oldValue.Length));
            Write(type);
            Write(newValue);
            Write(oldValue);
        }

        public void Error(string message)
        {
            const string server = "SqlServer";
            Write((byte)0xAA);
            Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            Write(50000); // number
            Write((byte)1); // state
            Write((byte)16); // class: SqlException
            Write((ushort)message.Length);
            Write(U.GetBytes(message));
            BVarChar(server);
            BVarChar("");
            Write(1); // line
        }
    }
}
