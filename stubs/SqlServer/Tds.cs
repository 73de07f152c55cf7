// Stands in for Microsoft SQL Server's network side: the part of the TDS protocol that
// System.Data.SqlClient uses (pre-login without encryption, SQL login, SQL batches, RPC calls).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace Stubs.SqlServer
{
    /// <summary>One client connection: reads TDS messages, answers them from its database.</summary>
    sealed class TdsSession
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        readonly Stream stream;
        readonly Program.Options options;
        TSqlDatabase db;
        int packetSize = 4096;

        public TdsSession(TcpClient client, Program.Options options)
        {
            stream = client.GetStream();
            this.options = options;
        }

        public void Run()
        {
            try
            {
                for (byte[] m; (m = Read(out byte type)) != null;)
                {
                    var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: if (!Login(m, w)) { Send(w); return; } break;
                        case 0x01: Answer(w, false, r => db.Execute(Text(m, Headers(m), m.Length - Headers(m)), null, r)); break;
                        case 0x03: Rpc(m, w); break;
                        case 0x06: Done(w, 0xFD, 0x20, 0, 0); break; // attention: nothing is left running
                        // Message types not listed here, such as transaction manager requests
                        // (0x0E), get an error in this stub, whereas SQL Server handles them.
                        default: Answer(w, false, r => throw new Exception("TDS message type " + type + " is not supported.")); break;
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is not IOException)
            {
                Console.Error.WriteLine(e);
            }
            catch (IOException)
            {
            }
            finally
            {
                db?.Dispose();
                stream.Dispose();
            }
        }

        byte[] Read(out byte type)
        {
            var body = new MemoryStream();
            type = 0;
            for (int status = 0; (status & 1) == 0;)
            {
                byte[] h = Exactly(8);
                if (h == null)
                {
                    return null;
                }
                type = h[0];
                status = h[1];
                body.Write(Exactly((h[2] << 8 | h[3]) - 8));
            }
            return body.ToArray();
        }

        byte[] Exactly(int n)
        {
            var b = new byte[n];
            for (int got = 0, k; got < n; got += k)
            {
                if ((k = stream.Read(b, got, n - got)) == 0)
                {
                    return null;
                }
            }
            return b;
        }

        /// <summary>Sends the tokens written so far as one reply message, cut into packets.</summary>
        void Send(BinaryWriter w)
        {
            byte[] data = ((MemoryStream)w.BaseStream).ToArray();
            int size = packetSize - 8, id = 1;
            for (int at = 0; at == 0 || at < data.Length; at += size)
            {
                int n = Math.Min(size, data.Length - at);
                bool last = at + n >= data.Length;
                stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, (byte)id++, 0 });
                stream.Write(data, at, n);
            }
        }

        static int Headers(byte[] m) => BitConverter.ToInt32(m, 0); // ALL_HEADERS: skipped

        static string Text(byte[] m, int at, int bytes) => Encoding.Unicode.GetString(m, at, bytes);

        /// <summary>Version, ENCRYPTION = not supported (so nothing is encrypted), no instance, no MARS.</summary>
        static void PreLogin(BinaryWriter w)
        {
            // The ENCRYPTION option is fixed at not supported, so a client that requires
            // encryption cannot connect. SQL Server instead answers with its own encryption
            // setting.
            byte[] data = { 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 };
            int[] ids = { 0, 1, 2, 4 }, sizes = { 6, 1, 1, 1 };
            int offset = sizes.Length * 5 + 1, at = 0;
            for (int o = 0; o < sizes.Length; o++)
            {
                w.Write(new byte[] { (byte)ids[o], (byte)((offset + at) >> 8), (byte)(offset + at), 0, (byte)sizes[o] });
                at += sizes[o];
            }
            w.Write((byte)0xFF);
            w.Write(data);
        }

        /// <summary>LOGIN7: checks the SQL login and opens the Initial Catalog's SQLite file.</summary>
        bool Login(byte[] m, BinaryWriter w)
        {
            string Field(int o) => Text(m, BitConverter.ToUInt16(m, o), BitConverter.ToUInt16(m, o + 2) * 2);
            // The password comes with its nibbles swapped and XORed with 0xA5.
            byte[] pwd = m.Skip(BitConverter.ToUInt16(m, 44)).Take(BitConverter.ToUInt16(m, 46) * 2)
                .Select(b => (byte)((b ^ 0xA5) << 4 & 0xF0 | (b ^ 0xA5) >> 4)).ToArray();
            string user = Field(40), catalog = Field(68);
            if (user != options.User || Encoding.Unicode.GetString(pwd) != options.Password)
            {
                Error(w, 18456, 14, "Login failed for user '" + user + "'.");
                Done(w, 0xFD, 2, 0, 0);
                return false;
            }
            catalog = catalog.Length == 0 ? "master" : catalog;
            db = new TSqlDatabase(Path.Combine(options.Data, catalog + ".db"));
            packetSize = BitConverter.ToInt32(m, 8);
            EnvChange(w, 1, catalog, "master");
            w.Write((byte)0xE3);
            w.Write((ushort)8);
            w.Write(new byte[] { 7, 5 });
            w.Write(Collation);
            w.Write((byte)0);
            EnvChange(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            string name = "SqlServer stand-in";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + name.Length * 2));
            // The LOGINACK always reports TDS 7.4, and the server name and version are fixed. SQL
            // Server negotiates the TDS version with what the client asked for and sends its own
            // name and version.
            w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)name.Length });
            w.Write(Encoding.Unicode.GetBytes(name));
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, 0xFD, 0, 0, 0);
            return true;
        }

        static void EnvChange(BinaryWriter w, byte type, string now, string before)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + (now.Length + before.Length) * 2));
            w.Write(type);
            w.Write((byte)now.Length);
            w.Write(Encoding.Unicode.GetBytes(now));
            w.Write((byte)before.Length);
            w.Write(Encoding.Unicode.GetBytes(before));
        }

        /// <summary>An RPC: sp_executesql (statement, declarations, then the parameters) or a stored
        /// procedure by name.</summary>
        void Rpc(byte[] m, BinaryWriter w) => Answer(w, true, results =>
        {
            var r = new BinaryReader(new MemoryStream(m, Headers(m), m.Length - Headers(m)), Encoding.Unicode);
            int nameLength = r.ReadUInt16();
            // Only the well-known procedure id 10 (sp_executesql) is recognized; every other id,
            // such as sp_prepare, becomes "?". SQL Server runs those special procedures.
            string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(r.ReadChars(nameLength));
            r.ReadUInt16();
            var args = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length && m[Headers(m) + r.BaseStream.Position] < 0x80)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                // The parameter status flags are read and ignored, so output parameters never come
                // back. SQL Server returns them in RETURNVALUE tokens.
                r.ReadByte();
                args.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // The declarations string in the second argument is skipped, so parameter types
                // are not checked against it as SQL Server does.
                db.Execute((string)args[0].Value, args.Skip(2).ToDictionary(a => a.Key, a => a.Value, StringComparer.OrdinalIgnoreCase), results);
            }
            else
            {
                db.ExecuteProcedure(proc, args, results);
            }
        });

        /// <summary>A parameter value as the client wrote it (TYPE_INFO, then the value).</summary>
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN, BITN, FLTN, MONEYN, DATETIMN, GUID
                {
                    r.ReadByte();
                    int n = r.ReadByte();
                    byte[] b = r.ReadBytes(n);
                    if (n == 0)
                    {
                        return null;
                    }
                    switch (type)
                    {
                        case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                        case 0x68: return b[0] != 0;
                        case 0x6D: return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                        case 0x6E: return (n == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
                        case 0x24: return new Guid(b);
                        default:
                            return n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (10000000m / 300)));
                    }
                }
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                {
                    r.ReadBytes(2);
                    byte scale = r.ReadByte();
                    int n = r.ReadByte();
                    if (n == 0)
                    {
                        return null;
                    }
                    bool positive = r.ReadByte() == 1;
                    byte[] b = r.ReadBytes(n - 1).Concat(new byte[16]).ToArray();
                    return new decimal(BitConverter.ToInt32(b), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, scale);
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // n/var/char, var/binary
                {
                    bool max = r.ReadUInt16() == 0xFFFF, text = type != 0xA5 && type != 0xAD;
                    if (text)
                    {
                        r.ReadBytes(5);
                    }
                    byte[] b = max ? Plp(r) : Sized(r, r.ReadUInt16(), 0xFFFF);
                    return !text || b == null ? b : (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(b);
                }
                case 0x22: case 0x23: case 0x63: // IMAGE, TEXT, NTEXT
                {
                    r.ReadInt32();
                    if (type != 0x22)
                    {
                        r.ReadBytes(5);
                    }
                    byte[] b = Sized(r, r.ReadInt32(), -1);
                    return type == 0x22 || b == null ? b : (type == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(b);
                }
                default:
                    throw new Exception("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        static byte[] Sized(BinaryReader r, int n, int nullLength) => n == nullLength ? null : r.ReadBytes(n);

        static byte[] Plp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
            {
                return null;
            }
            var b = new MemoryStream();
            for (int n; (n = r.ReadInt32()) != 0;)
            {
                b.Write(r.ReadBytes(n));
            }
            return b.ToArray();
        }

        /// <summary>Runs the request and writes its result sets and DONE tokens (DONEINPROC,
        /// RETURNSTATUS and DONEPROC for an RPC), or an ERROR token for the SqlException.</summary>
        static void Answer(BinaryWriter w, bool rpc, Action<List<Result>> run)
        {
            var results = new List<Result>();
            var sets = new List<byte[]>();
            Exception error = null;
            try
            {
                run(results);
            }
            catch (Exception e)
            {
                error = e;
            }
            try
            {
                foreach (Result res in results)
                {
                    var set = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    Rows(set, res);
                    sets.Add(((MemoryStream)set.BaseStream).ToArray());
                }
            }
            catch (Exception e)
            {
                error = e;
            }
            for (int i = 0; i < sets.Count; i++)
            {
                bool more = rpc || error != null || i < results.Count - 1;
                w.Write(sets[i]);
                Done(w, rpc ? (byte)0xFF : (byte)0xFD, (ushort)((more ? 1 : 0) | (results[i].Command != 0 ? 0x10 : 0)), results[i].Command, results[i].Count);
            }
            if (error != null)
            {
                // Every failure is reported as error 50000 with severity 16 and the exception's
                // message. SQL Server sends the actual error number, state and severity.
                Error(w, 50000, 16, error.Message);
            }
            if (rpc && error == null)
            {
                w.Write((byte)0x79);
                // The return status is always 0, unlike SQL Server, which returns the procedure's
                // own return value.
                w.Write(0);
            }
            if (rpc || error != null || results.Count == 0)
            {
                Done(w, rpc ? (byte)0xFE : (byte)0xFD, (ushort)(error != null ? 2 : 0), 0, 0);
            }
        }

        static void Done(BinaryWriter w, byte token, ushort status, byte command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)command);
            w.Write(count);
        }

        static void Error(BinaryWriter w, int number, byte severity, string message)
        {
            // The server name is fixed here, and the line number written at the end is always 1.
            // SQL Server sends its own name and the line where the error arose.
            string server = "127.0.0.1";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            w.Write((byte)server.Length);
            w.Write(Encoding.Unicode.GetBytes(server));
            w.Write((byte)0);
            w.Write(1);
        }

        /// <summary>COLMETADATA then one ROW token per row, typed by the columns' T-SQL types.</summary>
        static void Rows(BinaryWriter w, Result res)
        {
            if (res.Names == null)
            {
                return;
            }
            var types = res.Types.Select(SqlType.Parse).ToArray();
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                w.Write(0);
                // Every column is flagged nullable, with no user type or other flags. SQL Server
                // reports each column's real nullability and flags.
                w.Write((ushort)1); // nullable
                types[c].WriteInfo(w);
                w.Write((byte)res.Names[c].Length);
                w.Write(Encoding.Unicode.GetBytes(res.Names[c]));
            }
            foreach (object[] row in res.Rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < types.Length; c++)
                {
                    types[c].WriteValue(w, row[c]);
                }
            }
        }
    }

    /// <summary>How a column of a declared T-SQL type travels: INTN, BITN, DECIMALN, FLTN, DATETIMN,
    /// or nvarchar(max) / varbinary(max) in chunks.</summary>
    sealed class SqlType
    {
        byte token, size, precision, scale;

        public static SqlType Parse(string declared)
        {
            string d = declared.ToLowerInvariant().Replace(" ", "");
            string name = d.Split('(')[0];
            int[] args = d.Contains('(') ? d.Split('(', ')')[1].Split(',').Select(a => int.TryParse(a, out int v) ? v : -1).ToArray() : new int[0];
            switch (name)
            {
                case "tinyint": return new SqlType { token = 0x26, size = 1 };
                case "smallint": return new SqlType { token = 0x26, size = 2 };
                case "int": case "integer": return new SqlType { token = 0x26, size = 4 };
                case "bigint": return new SqlType { token = 0x26, size = 8 };
                case "bit": return new SqlType { token = 0x68, size = 1 };
                case "float": return new SqlType { token = 0x6D, size = 8 };
                case "real": return new SqlType { token = 0x6D, size = 4 };
                // date and datetime2 are sent as DATETIMN, and below money and smallmoney are sent
                // as DECIMALN. SQL Server uses the DATEN, DATETIME2N and MONEYN types for these.
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new SqlType { token = 0x6F, size = 8 };
                case "decimal": case "numeric": case "money": case "smallmoney":
                    byte p = (byte)(name.EndsWith("money") ? 19 : args.Length > 0 ? args[0] : 18);
                    return new SqlType { token = 0x6A, precision = p, scale = (byte)(name.EndsWith("money") ? 4 : args.Length > 1 ? args[1] : 0),
                                         size = (byte)(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17) };
                default:
                    // Every other type, char and nvarchar(n) included, travels as nvarchar(max) or
                    // varbinary(max). SQL Server keeps the declared type and length.
                    return new SqlType { token = (byte)(name.Contains("binary") || name == "image" ? 0xA5 : 0xE7) };
            }
        }

        public void WriteInfo(BinaryWriter w)
        {
            w.Write(token);
            if (token == 0xA5 || token == 0xE7)
            {
                w.Write((ushort)0xFFFF);
                if (token == 0xE7)
                {
                    w.Write(TdsSession.Collation);
                }
                return;
            }
            w.Write(size);
            if (token == 0x6A)
            {
                w.Write(precision);
                w.Write(scale);
            }
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            if (token == 0xA5 || token == 0xE7)
            {
                byte[] b = v == null ? null : token == 0xA5 ? v as byte[] ?? Encoding.Unicode.GetBytes(Str(v)) : Encoding.Unicode.GetBytes(Str(v));
                w.Write(b == null ? ulong.MaxValue : (ulong)b.Length);
                if (b != null && b.Length > 0)
                {
                    w.Write(b.Length);
                    w.Write(b);
                }
                if (b != null)
                {
                    w.Write(0);
                }
                return;
            }
            if (v == null)
            {
                w.Write((byte)0);
                return;
            }
            w.Write(size);
            switch (token)
            {
                case 0x26:
                    long l = v is string s ? long.Parse(s, CultureInfo.InvariantCulture) : Convert.ToInt64(v);
                    w.Write(BitConverter.GetBytes(l), 0, size);
                    break;
                case 0x68:
                    w.Write((byte)(v is string t ? (t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToInt64(v) != 0 ? 1 : 0));
                    break;
                case 0x6D:
                    double f = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    w.Write(size == 4 ? BitConverter.GetBytes((float)f) : BitConverter.GetBytes(f));
                    break;
                case 0x6F:
                    DateTime d = DateTime.Parse(Str(v), CultureInfo.InvariantCulture);
                    w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(d.TimeOfDay.Ticks * 300m / 10000000m));
                    break;
                default:
                    decimal m = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), scale);
                    w.Write((byte)(m < 0 ? 0 : 1));
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, scale)));
                    w.Write(bits.Take(3).SelectMany(BitConverter.GetBytes).Concat(new byte[4]).Take(size - 1).ToArray());
                    break;
            }
        }

        static string Str(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
