// Stands in for Microsoft SQL Server: the TDS 7.4 side (packets, requests, tokens), without TLS.
// Written from the public TDS protocol description and from what System.Data.SqlClient sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>Packet level: reads whole messages, writes replies split into packets.</summary>
    class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public TdsStream(Stream s) { this.s = s; }

        void ReadFull(byte[] b, int off, int n)
        {
            while (n > 0)
            {
                int r = s.Read(b, off, n);
                if (r <= 0) throw new EndOfStreamException();
                off += r; n -= r;
            }
        }

        /// <summary>Reads one message (all packets up to end-of-message); status holds the first packet's status.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                ReadFull(h, 0, 8);
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                ReadFull(body, 0, body.Length);
                ms.Write(body, 0, body.Length);
                if (first) { type = h[0]; status = h[1]; first = false; }
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        public void Write(byte type, byte[] data)
        {
            int max = PacketSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                // Bytes 4 and 5, the SPID, stay zero in this stub, while SQL Server puts the
                // session's process id there.
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    enum Kind { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Money, Float, Real, DateTime, Guid, NVarChar, VarBinary }

    /// <summary>The SQL Server type a result column goes out as.</summary>
    class ColType
    {
        public Kind K; public byte P = 18, S;
        public ColType(Kind k, int p = 18, int s = 0) { K = k; P = (byte)p; S = (byte)s; }

        /// <summary>From a declared T-SQL type such as "decimal(18,2)" or "[nvarchar](50)"; null when unknown.</summary>
        public static ColType FromDecl(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            string d = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Trim();
            string name = d, args = "";
            int i = d.IndexOf('(');
            if (i >= 0) { name = d.Substring(0, i).Trim(); args = d.Substring(i + 1).TrimEnd(')', ' '); }
            switch (name)
            {
                case "int": case "integer": return new ColType(Kind.Int);
                case "bigint": return new ColType(Kind.BigInt);
                case "smallint": return new ColType(Kind.SmallInt);
                case "tinyint": return new ColType(Kind.TinyInt);
                case "bit": return new ColType(Kind.Bit);
                case "decimal": case "numeric":
                    var a = args.Split(',');
                    int p = 18, s = 0;
                    if (a[0].Trim() != "") int.TryParse(a[0].Trim(), out p);
                    if (a.Length > 1) int.TryParse(a[1].Trim(), out s);
                    return new ColType(Kind.Decimal, p, s);
                case "money": case "smallmoney": return new ColType(Kind.Money);
                case "float": case "double": return new ColType(Kind.Float);
                case "real": return new ColType(Kind.Real);
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new ColType(Kind.DateTime);
                case "uniqueidentifier": return new ColType(Kind.Guid);
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml":
                    return new ColType(Kind.NVarChar);
                case "binary": case "varbinary": case "image": case "timestamp": return new ColType(Kind.VarBinary);
            }
            return null;
        }

        public bool IsText { get { return K == Kind.NVarChar; } }

        public string ToDecl()
        {
            switch (K)
            {
                case Kind.Decimal: return "decimal(" + P + "," + S + ")";
                case Kind.Guid: return "uniqueidentifier";
                case Kind.NVarChar: return "nvarchar";
                case Kind.VarBinary: return "varbinary";
            }
            return K.ToString().ToLowerInvariant();
        }

        /// <summary>SQL Server's data type precedence for arithmetic: the higher one is the result type.</summary>
        public int Rank { get { return Array.IndexOf(new[] { Kind.Bit, Kind.TinyInt, Kind.SmallInt, Kind.Int, Kind.BigInt, Kind.Money, Kind.Decimal, Kind.Real, Kind.Float, Kind.DateTime }, K); } }
    }

    class Column { public string Name; public ColType Type; }

    /// <summary>Builds a reply token stream.</summary>
    class TokenWriter
    {
        /// <summary>
        /// Every text column and value goes out with this one fixed collation in this stub, unlike
        /// SQL Server, which sends each column's own collation.
        /// </summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // LCID 2052 (Chinese_PRC_CI_AS), code page 936
        public readonly MemoryStream Ms = new MemoryStream();
        readonly BinaryWriter w;
        public TokenWriter() { w = new BinaryWriter(Ms); }

        public void B(byte b) { w.Write(b); }
        public void U16(int v) { w.Write((ushort)v); }
        public void I32(int v) { w.Write(v); }
        public void Bytes(byte[] b) { w.Write(b); }
        public void BVarChar(string s) { s = s ?? ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        void Token(byte token, Action<TokenWriter> body)
        {
            var t = new TokenWriter();
            body(t);
            var b = t.Ms.ToArray();
            B(token); U16(b.Length); Bytes(b);
        }

        public void EnvChange(byte type, string newV, string oldV)
        {
            Token(0xE3, t => { t.B(type); t.BVarChar(newV); t.BVarChar(oldV); });
        }

        public void EnvChangeBytes(byte type, byte[] newV, byte[] oldV)
        {
            Token(0xE3, t => { t.B(type); t.B((byte)newV.Length); t.Bytes(newV); t.B((byte)oldV.Length); t.Bytes(oldV); });
        }

        public void LoginAck()
        {
            Token(0xAD, t =>
            {
                t.B(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            });
        }

        public void Error(int number, string msg, byte cls = 16)
        {
            if (msg.Length > 4000) msg = msg.Substring(0, 4000);
            Token(0xAA, t =>
            {
                t.I32(number); t.B(1); t.B(cls); t.UsVarChar(msg);
                t.BVarChar("SqlServer"); t.BVarChar(""); t.I32(1);
            });
        }

        public const int DoneMore = 1, DoneError = 2, DoneInXact = 4, DoneCount = 0x10, DoneAttn = 0x20;

        public void Done(byte token, int status, int curCmd, long count)
        {
            B(token); U16(status); U16(curCmd); w.Write(count);
        }

        public void ReturnStatus(int v) { B(0x79); I32(v); }

        public void ColMetadata(List<Column> cols)
        {
            B(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                // Every column is marked nullable here, unlike SQL Server, which sets the flag
                // from the column's definition.
                I32(0); U16(1); // user type, flags: nullable
                switch (c.Type.K)
                {
                    case Kind.Int: B(0x26); B(4); break;
                    case Kind.BigInt: B(0x26); B(8); break;
                    case Kind.SmallInt: B(0x26); B(2); break;
                    case Kind.TinyInt: B(0x26); B(1); break;
                    case Kind.Bit: B(0x68); B(1); break;
                    // Decimals always go out 17 bytes long in this stub, while SQL Server sizes
                    // them by precision (5, 9, 13 or 17 bytes); both are valid TDS.
                    case Kind.Decimal: B(0x6A); B(17); B(c.Type.P); B(c.Type.S); break;
                    case Kind.Money: B(0x6E); B(8); break;
                    case Kind.Float: B(0x6D); B(8); break;
                    case Kind.Real: B(0x6D); B(4); break;
                    // Every date type, including date and datetime2, goes out as datetime here,
                    // unlike SQL Server, which sends date and datetime2 columns with their own TDS
                    // types to clients of TDS 7.3 and later.
                    case Kind.DateTime: B(0x6F); B(8); break;
                    case Kind.Guid: B(0x24); B(16); break;
                    // All text columns go out as nvarchar(max) with PLP values, unlike SQL Server,
                    // which sends varchar, char and sized nvarchar columns with their declared
                    // type and length.
                    case Kind.NVarChar: B(0xE7); U16(0xFFFF); Bytes(Collation); break;
                    case Kind.VarBinary: B(0xA5); U16(0xFFFF); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(List<Column> cols, object[] vals)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, vals[i]);
        }

        void Plp(byte[] b)
        {
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { I32(b.Length); Bytes(b); }
            I32(0);
        }

        void Value(ColType t, object v)
        {
            if (v == null || v is DBNull)
            {
                if (t.K == Kind.NVarChar || t.K == Kind.VarBinary) Plp(null); else B(0);
                return;
            }
            switch (t.K)
            {
                case Kind.Int: B(4); I32((int)Conv.ToLong(v)); break;
                case Kind.BigInt: B(8); w.Write(Conv.ToLong(v)); break;
                case Kind.SmallInt: B(2); w.Write((short)Conv.ToLong(v)); break;
                case Kind.TinyInt: B(1); B((byte)Conv.ToLong(v)); break;
                case Kind.Bit: B(1); B((byte)(Conv.ToBool(v) ? 1 : 0)); break;
                case Kind.Float: B(8); w.Write(Conv.ToDouble(v)); break;
                case Kind.Real: B(4); w.Write((float)Conv.ToDouble(v)); break;
                case Kind.Money:
                    {
                        long m = (long)Math.Round(Conv.ToDecimal(v) * 10000m);
                        B(8); I32((int)(m >> 32)); I32((int)(m & 0xFFFFFFFF)); break;
                    }
                case Kind.Decimal:
                    {
                        decimal d = Math.Round(Conv.ToDecimal(v), t.S, MidpointRounding.AwayFromZero);
                        var bi = new BigInteger(d * Pow10(t.S));
                        B(17); B((byte)(bi.Sign < 0 ? 0 : 1));
                        var mag = BigInteger.Abs(bi).ToByteArray();
                        var buf = new byte[16];
                        Buffer.BlockCopy(mag, 0, buf, 0, Math.Min(16, mag.Length));
                        Bytes(buf); break;
                    }
                case Kind.DateTime:
                    {
                        DateTime dt = Conv.ToDate(v);
                        var b = new DateTime(1900, 1, 1);
                        int days = (int)Math.Floor((dt - b).TotalDays);
                        int ticks = (int)Math.Round((dt - b.AddDays(days)).TotalMilliseconds * 0.3);
                        if (ticks >= 25920000) { days++; ticks -= 25920000; }
                        B(8); I32(days); I32(ticks); break;
                    }
                case Kind.Guid: B(16); Bytes(Conv.ToGuid(v).ToByteArray()); break;
                case Kind.NVarChar: Plp(Encoding.Unicode.GetBytes(Conv.ToText(v))); break;
                case Kind.VarBinary: Plp(v as byte[] ?? Encoding.UTF8.GetBytes(Conv.ToText(v))); break;
            }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    }

    /// <summary>Conversions between SQLite values and what TDS carries.</summary>
    static class Conv
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f",
            "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy/M/d H:m:s", "yyyy/M/d", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff" };

        public static long ToLong(object v)
        {
            if (v is long l) return l;
            if (v is double d) return (long)d;
            if (v is bool b) return b ? 1 : 0;
            // A text such as '1.5' is truncated to 1 here, unlike SQL Server, which fails when it
            // converts a varchar holding a decimal to an integer type.
            if (v is string s) { s = s.Trim(); if (long.TryParse(s, NumberStyles.Integer, Inv, out l)) return l; return (long)decimal.Parse(s, NumberStyles.Float, Inv); }
            return Convert.ToInt64(v, Inv);
        }
        public static double ToDouble(object v)
        {
            if (v is string s) return double.Parse(s.Trim(), NumberStyles.Float, Inv);
            return Convert.ToDouble(v, Inv);
        }
        public static decimal ToDecimal(object v)
        {
            if (v is string s) return decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
            if (v is double d) return (decimal)d;
            return Convert.ToDecimal(v, Inv);
        }
        public static bool ToBool(object v)
        {
            // Any text other than 'false', '0' or empty counts as true here, so 'abc' gives true,
            // unlike SQL Server, which raises a conversion error for text that is not 'true',
            // 'false' or a number.
            if (v is string s) { s = s.Trim().ToLowerInvariant(); return s == "true" || (s != "false" && s != "" && s != "0"); }
            return ToDouble(v) != 0;
        }
        public static DateTime ToDate(object v)
        {
            if (v is DateTime dt) return dt;
            if (v is string s)
            {
                s = s.Trim();
                if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out dt)) return dt;
                return DateTime.Parse(s, Inv);
            }
            // a number is days since 1900-01-01, as SQL Server converts it
            return new DateTime(1900, 1, 1).AddDays(ToDouble(v));
        }
        public static Guid ToGuid(object v)
        {
            if (v is Guid g) return g;
            if (v is byte[] b) return new Guid(b);
            return Guid.Parse(v.ToString().Trim());
        }
        public static string ToText(object v)
        {
            if (v is string s) return s;
            if (v is double d) return d.ToString("R", Inv);
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            if (v is DateTime dt) return dt.ToString(DateFormat, Inv);
            if (v is bool bo) return bo ? "1" : "0";
            return Convert.ToString(v, Inv);
        }

        /// <summary>A .NET value as SQLite keeps it: dates as sortable text, GUIDs as upper-case text.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case DateTime dt: return dt.ToString(DateFormat, Inv);
                case Guid g: return g.ToString("D").ToUpperInvariant();
                case decimal m: return m == Math.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
                case int i: return (long)i;
                case short sh: return (long)sh;
                case byte by: return (long)by;
                case float f: return (double)f;
            }
            return v;
        }
    }

    /// <summary>Reads request payloads: LOGIN7 fields, RPC calls with typed parameters.</summary>
    class TdsReader
    {
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
        public bool Eof { get { return Pos >= b.Length; } }
        public byte U8() { return b[Pos++]; }
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() { return Ucs2(U8()); }

        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(b, Pos);
            if (total >= 4 && total <= b.Length - Pos) Pos += total;
        }

        byte[] ReadPlp()
        {
            ulong total = (ulong)I64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = I32();
                if (n == 0) break;
                ms.Write(Take(n), 0, n);
            }
            return ms.ToArray();
        }

        static Encoding CodePage(byte[] coll)
        {
            int lcid = coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16);
            int cp = 936;
            if (coll[4] == 0)
            {
                try { cp = new CultureInfo(lcid).TextInfo.ANSICodePage; } catch (Exception) { }
                if (cp == 0) cp = 936;
            }
            else if (coll[4] == 52 || coll[4] == 51) cp = 1252;
            try { return Encoding.GetEncoding(cp); } catch (Exception) { return Encoding.GetEncoding(936); }
        }

        /// <summary>One parameter's TYPE_INFO and value; returns a .NET value (string, long, double, decimal, bool, DateTime, Guid, byte[]) or null.</summary>
        public object Value(out string typeName)
        {
            byte t = U8();
            switch (t)
            {
                case 0x30: typeName = "tinyint"; return (long)U8();
                case 0x32: typeName = "bit"; return U8() != 0;
                case 0x34: typeName = "smallint"; return (long)(short)U16();
                case 0x38: typeName = "int"; return (long)I32();
                case 0x7F: typeName = "bigint"; return I64();
                case 0x3B: typeName = "real"; { var v = BitConverter.ToSingle(b, Pos); Pos += 4; return (double)v; }
                case 0x3E: typeName = "float"; { var v = BitConverter.ToDouble(b, Pos); Pos += 8; return v; }
                case 0x3C: typeName = "money"; return Money(8);
                case 0x7A: typeName = "money"; return Money(4);
                case 0x3D: typeName = "datetime"; return DateTimeValue(8);
                case 0x3A: typeName = "datetime"; return DateTimeValue(4);
                case 0x26: { U8(); int n = U8(); typeName = n == 8 ? "bigint" : "int"; if (n == 0) return null; return n == 1 ? U8() : n == 2 ? (short)U16() : n == 4 ? I32() : I64(); }
                case 0x68: { U8(); int n = U8(); typeName = "bit"; if (n == 0) return null; return U8() != 0; }
                case 0x6D: { U8(); int n = U8(); typeName = "float"; if (n == 0) return null; if (n == 4) { var v = BitConverter.ToSingle(b, Pos); Pos += 4; return (double)v; } var d = BitConverter.ToDouble(b, Pos); Pos += 8; return d; }
                case 0x6E: { U8(); int n = U8(); typeName = "money"; if (n == 0) return null; return Money(n); }
                case 0x6F: { U8(); int n = U8(); typeName = "datetime"; if (n == 0) return null; return DateTimeValue(n); }
                case 0x24: { U8(); int n = U8(); typeName = "uniqueidentifier"; if (n == 0) return null; return new Guid(Take(16)); }
                case 0x6A: case 0x6C:
                    {
                        U8(); byte p = U8(), s = U8(); int n = U8();
                        typeName = "decimal(" + p + "," + s + ")";
                        if (n == 0) return null;
                        int sign = U8();
                        var mag = Take(n - 1);
                        var bi = new BigInteger(mag, isUnsigned: true);
                        decimal d = (decimal)bi;
                        for (int i = 0; i < s; i++) d /= 10;
                        return sign == 0 ? -d : d;
                    }
                case 0x28: { typeName = "datetime"; int n = U8(); if (n == 0) return null; return DateOnly(Take(3)); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = U8(); int n = U8(); typeName = "datetime";
                        if (n == 0) return null;
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        var tb = Take(tl); long ticks = 0;
                        for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | tb[i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        if (t == 0x29) return new DateTime(1900, 1, 1).AddTicks(ticks);
                        var dt = DateOnly(Take(3)).AddTicks(ticks);
                        if (t == 0x2B) Pos += 2;
                        return dt;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int max = U16(); var coll = Take(5);
                        bool uni = t == 0xE7 || t == 0xEF;
                        typeName = uni ? "nvarchar" : "varchar";
                        byte[] data;
                        if (max == 0xFFFF) data = ReadPlp();
                        else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                        if (data == null) return null;
                        return uni ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    }
                case 0xA5: case 0xAD:
                    {
                        int max = U16(); typeName = "varbinary";
                        if (max == 0xFFFF) return ReadPlp();
                        int n = U16(); return n == 0xFFFF ? null : Take(n);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        I32(); byte[] coll = t == 0x22 ? null : Take(5);
                        typeName = t == 0x23 ? "text" : t == 0x63 ? "ntext" : "image";
                        int n = I32();
                        if (n == -1) return null;
                        var data = Take(n);
                        if (t == 0x22) return data;
                        return t == 0x63 ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    }
            }
            // Types such as sql_variant, user-defined types and table-valued parameters raise
            // NotSupportedException here, unlike SQL Server, which accepts them as RPC parameters.
            throw new NotSupportedException("parameter type 0x" + t.ToString("X2") + " is not supported");
        }

        decimal Money(int n)
        {
            long v = n == 4 ? I32() : (((long)I32()) << 32) | (uint)I32();
            return v / 10000m;
        }

        DateTime DateTimeValue(int n)
        {
            if (n == 4) { int d = U16(); int m = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(m); }
            int days = I32(); uint ticks = (uint)I32();
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
        }

        static DateTime DateOnly(byte[] d) { return new DateTime(1, 1, 1).AddDays(d[0] | (d[1] << 8) | (d[2] << 16)); }
    }
}
