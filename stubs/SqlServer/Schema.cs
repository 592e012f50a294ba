// Stands in for Microsoft SQL Server: what a database holds (tables, declared T-SQL column types, identities),
// read back from the SQLite file, plus the T-SQL functions registered on each SQLite connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer
{
    class Schema
    {
        readonly SqliteConnection conn;
        long version = -1;
        // table -> column -> declared type (as the CREATE TABLE wrote it)
        public Dictionary<string, Dictionary<string, string>> Tables = new Dictionary<string, Dictionary<string, string>>();
        // table -> identity column
        public Dictionary<string, string> Identity = new Dictionary<string, string>();
        public List<Tok> Stmt;

        public Schema(SqliteConnection conn) { this.conn = conn; }

        public void Refresh()
        {
            long v = (long)Db.Scalar(conn, "PRAGMA schema_version") + (long)Db.Scalar(conn, "PRAGMA temp.schema_version") * 1000000;
            if (v == version) return;
            version = v;
            Tables.Clear(); Identity.Clear();
            foreach (var r in Db.Query(conn, "SELECT name FROM sqlite_master WHERE type IN ('table','view') UNION SELECT name FROM sqlite_temp_master WHERE type IN ('table','view')"))
            {
                var name = (string)r[0];
                var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var c in Db.Query(conn, "SELECT name, type FROM pragma_table_info(@p)", name)) cols[(string)c[0]] = c[1] as string;
                Tables[name.ToLowerInvariant()] = cols;
            }
            foreach (var r in Db.Query(conn, "SELECT tbl, col FROM __ident")) Identity[((string)r[0]).ToLowerInvariant()] = (string)r[1];
            // a view's computed columns take the type of their expression
            var tr = new Translator(this, n => null, n => null);
            foreach (var r in Db.Query(conn, "SELECT name, sql FROM sqlite_master WHERE type = 'view' ORDER BY rowid"))
            {
                var toks = Lexer.Lex((string)r[1]);
                int a = toks.FindIndex(x => x.Is("as"));
                toks = toks.GetRange(a + 1, toks.Count - a - 1);
                var cols = Tables[((string)r[0]).ToLowerInvariant()];
                Stmt = toks;
                foreach (var it in Translator.SelectItems(toks))
                {
                    if (it.Key == null || !cols.ContainsKey(it.Key) || !string.IsNullOrEmpty(cols[it.Key])) continue;
                    var ty = tr.TypeOf(it.Value, toks);
                    if (ty != null) cols[it.Key] = ty.ToDecl();
                }
                Stmt = null;
            }
        }

        IEnumerable<KeyValuePair<string, Dictionary<string, string>>> Candidates(string qualifier, List<Tok> stmt)
        {
            if (qualifier != null && Tables.ContainsKey(qualifier)) return new[] { new KeyValuePair<string, Dictionary<string, string>>(qualifier, Tables[qualifier]) };
            var named = stmt == null ? new HashSet<string>() : new HashSet<string>(stmt.Where(t => t.IsName).Select(t => t.N));
            return Tables.Where(t => named.Contains(t.Key)).Concat(Tables.Where(t => !named.Contains(t.Key)));
        }

        public string ColumnType(string col, string qualifier, List<Tok> stmt)
        {
            foreach (var t in Candidates(qualifier, stmt ?? Stmt)) { string d; if (t.Value.TryGetValue(col, out d)) return d; }
            return null;
        }

        /// <summary>A column's declared type, looked up only in the tables and views the statement names.</summary>
        public string NamedColumnType(string col, List<Tok> stmt)
        {
            if (stmt == null) return null;
            var named = new HashSet<string>(stmt.Where(t => t.IsName).Select(t => t.N));
            foreach (var t in Tables) { string d; if (named.Contains(t.Key) && t.Value.TryGetValue(col, out d) && !string.IsNullOrEmpty(d)) return d; }
            return null;
        }
    }

    /// <summary>Small helpers over the raw SQLite API.</summary>
    static class Db
    {
        public static void Bind(sqlite3_stmt st, int i, object v)
        {
            v = Conv.ToSqlite(v);
            if (v == null) raw.sqlite3_bind_null(st, i);
            else if (v is long l) raw.sqlite3_bind_int64(st, i, l);
            else if (v is double d) raw.sqlite3_bind_double(st, i, d);
            else if (v is byte[] b) raw.sqlite3_bind_blob(st, i, b);
            else raw.sqlite3_bind_text(st, i, Conv.ToText(v));
        }

        public static object Column(sqlite3_stmt st, int i)
        {
            switch (raw.sqlite3_column_type(st, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, i).ToArray();
            }
            return null;
        }

        public static List<object[]> Query(SqliteConnection conn, string sql, params object[] args)
        {
            var rows = new List<object[]>();
            sqlite3_stmt st;
            if (raw.sqlite3_prepare_v2(conn.Handle, sql, out st) != raw.SQLITE_OK) throw new SqlError(50000, raw.sqlite3_errmsg(conn.Handle).utf8_to_string());
            using (st)
            {
                for (int i = 0; i < args.Length; i++) Bind(st, i + 1, args[i]);
                int rc;
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var r = new object[raw.sqlite3_column_count(st)];
                    for (int i = 0; i < r.Length; i++) r[i] = Column(st, i);
                    rows.Add(r);
                }
                if (rc != raw.SQLITE_DONE) throw new SqlError(50000, raw.sqlite3_errmsg(conn.Handle).utf8_to_string());
            }
            return rows;
        }

        public static object Scalar(SqliteConnection conn, string sql, params object[] args)
        {
            var r = Query(conn, sql, args);
            return r.Count > 0 && r[0].Length > 0 ? r[0][0] : null;
        }

        public static void Exec(SqliteConnection conn, string sql, params object[] args) { Query(conn, sql, args); }
    }

    /// <summary>The T-SQL built-in functions SQLite lacks, registered on each connection under tsql_* names.</summary>
    static class Functions
    {
        static object Arg(object[] a, int i) { return i < a.Length && !(a[i] is DBNull) ? a[i] : null; }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> dates = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        /// <summary>A date text in the one sortable form, so that datetime columns compare as dates ('2024-1-5', '2024-01-05  23:59:59', ...).</summary>
        static string DateKey(string v)
        {
            if (v == null) return "";
            string k;
            if (dates.TryGetValue(v, out k)) return k;
            DateTime d;
            k = System.Text.RegularExpressions.Regex.Replace(v.Trim(), @"\s+", " ");
            try { d = Conv.ToDate(k); k = d.ToString(Conv.DateFormat, Conv.Inv); } catch (FormatException) { }
            if (dates.Count > 100000) dates.Clear();
            dates[v] = k;
            return k;
        }

        public static void Register(SqliteConnection c, Store st)
        {
            c.CreateCollation("TSQLDATE", (x, y) => string.CompareOrdinal(DateKey(x), DateKey(y)));
            c.CreateFunction("tsql_getdate", (object[] a) => (object)DateTime.Now.ToString(Conv.DateFormat, Conv.Inv));
            c.CreateFunction("tsql_getutcdate", (object[] a) => (object)DateTime.UtcNow.ToString(Conv.DateFormat, Conv.Inv));
            c.CreateFunction("tsql_newid", (object[] a) => (object)Guid.NewGuid().ToString("D").ToUpperInvariant());
            c.CreateFunction("tsql_identity", (object[] a) => st.Current.LastIdentity);
            c.CreateFunction("tsql_global", (object[] a) => st.Current.Global((string)a[0]));
            c.CreateFunction("tsql_year", (object[] a) => Arg(a, 0) == null ? null : (object)(long)Conv.ToDate(a[0]).Year);
            c.CreateFunction("tsql_month", (object[] a) => Arg(a, 0) == null ? null : (object)(long)Conv.ToDate(a[0]).Month);
            c.CreateFunction("tsql_day", (object[] a) => Arg(a, 0) == null ? null : (object)(long)Conv.ToDate(a[0]).Day);
            c.CreateFunction("tsql_len", (object[] a) => Arg(a, 0) == null ? null : (object)(long)Conv.ToText(a[0]).TrimEnd(' ').Length);
            c.CreateFunction("tsql_charindex", (object[] a) =>
            {
                if (Arg(a, 0) == null || Arg(a, 1) == null) return null;
                int start = Arg(a, 2) == null ? 0 : Math.Max(0, (int)Conv.ToLong(a[2]) - 1);
                string s2 = Conv.ToText(a[1]);
                if (start > s2.Length) return (object)0L;
                return (object)(long)(s2.IndexOf(Conv.ToText(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
            });
            // A negative length gives an empty string in this stub, unlike SQL Server, which
            // raises an invalid length parameter error for LEFT and RIGHT.
            c.CreateFunction("tsql_left", (object[] a) => { if (Arg(a, 0) == null) return null; var t = Conv.ToText(a[0]); int n = (int)Conv.ToLong(a[1]); return (object)(n >= t.Length ? t : t.Substring(0, Math.Max(0, n))); });
            c.CreateFunction("tsql_right", (object[] a) => { if (Arg(a, 0) == null) return null; var t = Conv.ToText(a[0]); int n = (int)Conv.ToLong(a[1]); return (object)(n >= t.Length ? t : t.Substring(t.Length - Math.Max(0, n))); });
            c.CreateFunction("tsql_ceiling", (object[] a) => Arg(a, 0) == null ? null : Num(Math.Ceiling(Conv.ToDouble(a[0])), a[0]));
            c.CreateFunction("tsql_floor", (object[] a) => Arg(a, 0) == null ? null : Num(Math.Floor(Conv.ToDouble(a[0])), a[0]));
            c.CreateFunction("tsql_power", (object[] a) => Arg(a, 0) == null ? null : Num(Math.Pow(Conv.ToDouble(a[0]), Conv.ToDouble(a[1])), a[0]));
            // Only the value argument is read in this stub, so the optional length and decimal
            // arguments are ignored. The result is always rounded to a whole number and padded to
            // at least 10 characters, unlike SQL Server's STR, which honors both arguments.
            c.CreateFunction("tsql_str", (object[] a) => Arg(a, 0) == null ? null : (object)Math.Round(Conv.ToDouble(a[0])).ToString(Conv.Inv).PadLeft(10));
            c.CreateFunction("tsql_datepart", (object[] a) => Arg(a, 1) == null ? null : (object)(long)DatePart((string)a[0], Conv.ToDate(a[1])));
            // Gives the same number as tsql_datepart, as text, unlike SQL Server's DATENAME, which
            // returns the month's or weekday's name for those parts.
            c.CreateFunction("tsql_datename", (object[] a) => Arg(a, 1) == null ? null : (object)DatePart((string)a[0], Conv.ToDate(a[1])).ToString(Conv.Inv));
            c.CreateFunction("tsql_dateadd", (object[] a) => Arg(a, 2) == null ? null : (object)DateAdd((string)a[0], (int)Conv.ToLong(a[1]), Conv.ToDate(a[2])).ToString(Conv.DateFormat, Conv.Inv));
            c.CreateFunction("tsql_datediff", (object[] a) => Arg(a, 1) == null || Arg(a, 2) == null ? null : (object)DateDiff((string)a[0], Conv.ToDate(a[1]), Conv.ToDate(a[2])));
            c.CreateFunction("tsql_convert", (object[] a) => Arg(a, 1) == null ? null : Convert((string)a[0], a[1], Arg(a, 2)));
            c.CreateFunction("tsql_object_id", (object[] a) => Arg(a, 0) == null ? null : st.Current.ObjectId(Conv.ToText(a[0])));
            c.CreateFunction("tsql_objectproperty", (object[] a) => Arg(a, 0) == null ? null : st.Current.ObjectProperty(Conv.ToLong(a[0]), Conv.ToText(a[1])));
            c.CreateFunction("tsql_db_id", (object[] a) => st.Current.DbId(Arg(a, 0) == null ? st.Current.Database : Conv.ToText(a[0])));
            c.CreateFunction("tsql_db_name", (object[] a) => (object)st.Current.Database);
        }

        static object Num(double v, object like) { return like is long ? (object)(long)v : v; }

        static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
            }
            // Parts such as microsecond, nanosecond and iso_week end in error 155 here, unlike SQL
            // Server, which accepts them in DATEPART.
            throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
        }

        static int DatePart(string p, DateTime d)
        {
            switch (Part(p))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }

        static DateTime DateAdd(string p, int n, DateTime d)
        {
            switch (Part(p))
            {
                case "year": return d.AddYears(n);
                case "quarter": return d.AddMonths(3 * n);
                case "month": return d.AddMonths(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (Part(p))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static DateTime Trunc(DateTime d, long unit) { return new DateTime(d.Ticks - d.Ticks % unit); }

        /// <summary>convert(type, value[, style]) and cast(value as date type).</summary>
        public static object Convert(string type, object v, object style)
        {
            var t = ColType.FromDecl(type);
            if (t == null) return v;
            switch (t.K)
            {
                case Kind.NVarChar:
                    {
                        string s;
                        if (style != null && (v is string) && IsDate((string)v))
                        {
                            var d = Conv.ToDate(v);
                            switch ((int)Conv.ToLong(style))
                            {
                                case 23: case 126: case 127: s = d.ToString("yyyy-MM-dd", Conv.Inv); break;
                                case 20: case 120: s = d.ToString("yyyy-MM-dd HH:mm:ss", Conv.Inv); break;
                                case 21: case 121: s = d.ToString(Conv.DateFormat, Conv.Inv); break;
                                case 112: s = d.ToString("yyyyMMdd", Conv.Inv); break;
                                case 111: s = d.ToString("yyyy/MM/dd", Conv.Inv); break;
                                case 102: s = d.ToString("yyyy.MM.dd", Conv.Inv); break;
                                case 101: s = d.ToString("MM/dd/yyyy", Conv.Inv); break;
                                case 103: s = d.ToString("dd/MM/yyyy", Conv.Inv); break;
                                case 8: case 108: s = d.ToString("HH:mm:ss", Conv.Inv); break;
                                // Any other style, including 0 and 100, gives the ISO form here,
                                // unlike SQL Server, whose default style writes a date as month
                                // name, day, year and 12-hour time.
                                default: s = d.ToString("yyyy-MM-dd HH:mm:ss", Conv.Inv); break;
                            }
                        }
                        else s = Conv.ToText(v);
                        int open = type.IndexOf('('); int n;
                        // Without a length in the type name the text is kept whole here, unlike
                        // SQL Server, where CONVERT and CAST to nvarchar or varchar with no length
                        // cut the text to 30 characters.
                        if (open > 0 && int.TryParse(type.Substring(open + 1).TrimEnd(')', ' '), out n) && s.Length > n) s = s.Substring(0, n);
                        return s;
                    }
                case Kind.DateTime:
                    {
                        var d = Conv.ToDate(v);
                        if (type.ToLowerInvariant().Trim() == "date") d = d.Date;
                        return d.ToString(Conv.DateFormat, Conv.Inv);
                    }
                case Kind.Int: case Kind.BigInt: case Kind.SmallInt: case Kind.TinyInt: return Conv.ToLong(v);
                case Kind.Bit: return Conv.ToBool(v) ? 1L : 0L;
                case Kind.Guid: return Conv.ToGuid(v).ToString("D").ToUpperInvariant();
                case Kind.Decimal: case Kind.Money:
                    {
                        // The declared precision is not checked in this stub, so a value too wide
                        // for it is returned instead of failing, unlike SQL Server, which raises
                        // an arithmetic overflow error.
                        var m = Math.Round(Conv.ToDecimal(v), t.K == Kind.Money ? 4 : t.S, MidpointRounding.AwayFromZero);
                        return Conv.ToSqlite(m);
                    }
                case Kind.Float: case Kind.Real: return Conv.ToDouble(v);
            }
            return v;
        }

        static bool IsDate(string s) { DateTime d; return s.Length >= 8 && s[4] == '-' && DateTime.TryParse(s, Conv.Inv, DateTimeStyles.None, out d); }
    }
}
