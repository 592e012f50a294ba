// Stands in for Microsoft SQL Server: one client session - login, batches, RPC calls, transactions,
// running T-SQL statement by statement (the small procedural subset), DDL and the system objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using System.Threading;
using SQLitePCL;

namespace SqlServer
{
    class Var { public string Type; public object Value; }

    class Scope
    {
        public Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, Cursor> Cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
        public int ReturnValue;
    }

    class Cursor { public List<Tok> Select; public List<object[]> Rows; public int Pos; }

    enum Flow { Next, Break, Continue, Return }

    /// <summary>
    /// One database: a single SQLite connection that all sessions share, one request at a time (lock on the Store).
    /// A transaction belongs to one session; another session's BEGIN waits until it ends, while its plain
    /// statements run meanwhile (SQLite locks the whole file, so a second connection could not write at all).
    /// </summary>
    class Store
    {
        static readonly Dictionary<string, Store> open = new Dictionary<string, Store>(StringComparer.OrdinalIgnoreCase);
        public readonly string Name;
        public readonly SqliteConnection Conn;
        public readonly Schema Schema;
        public Session Current;      // the session whose request runs now (the registered functions ask it)
        public Session TranOwner;    // the session whose transaction is open
        int users;

        Store(string file)
        {
            Name = Path.GetFileNameWithoutExtension(file);
            var c = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            c.Open();
            Db.Exec(c, "PRAGMA busy_timeout = 15000");
            Db.Exec(c, "PRAGMA journal_mode = WAL");
            Db.Exec(c, "CREATE TABLE IF NOT EXISTS __ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, seed INTEGER, inc INTEGER, last INTEGER)");
            Db.Exec(c, "CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT)");
            Functions.Register(c, this);
            Db.Exec(c, "CREATE TEMP TABLE sysdatabases(name nvarchar(128) COLLATE NOCASE, dbid smallint, filename nvarchar(260))");
            Db.Exec(c, "CREATE TEMP TABLE sysprocesses(spid smallint, dbid smallint, loginame nvarchar(128))");
            Db.Exec(c, "CREATE TEMP VIEW sysobjects AS SELECT tsql_object_id(name) AS id, name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype, " +
                "CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND substr(name,1,2) <> '__' " +
                "UNION ALL SELECT tsql_object_id(name), name, 'P', 'P' FROM main.__procs");
            Conn = c;
            Schema = new Schema(c);
        }

        public static Store Open(string file)
        {
            lock (open)
            {
                Store s;
                if (!open.TryGetValue(file, out s)) open[file] = s = new Store(file);
                s.users++;
                return s;
            }
        }

        public void Leave() { lock (open) users--; }

        /// <summary>Closes a database nobody uses, so its file can go; false while a session is in it.</summary>
        public static bool Close(string file)
        {
            lock (open)
            {
                Store s;
                if (!open.TryGetValue(file, out s)) return true;
                if (s.users > 0) return false;
                s.Conn.Dispose();
                open.Remove(file);
                return true;
            }
        }
    }

    class Session : IDisposable
    {
        static long tranCounter;

        Store db;
        SqliteConnection conn { get { return db.Conn; } }
        Schema schema { get { return db.Schema; } }
        readonly List<Store> held = new List<Store>();   // stores locked by the running request
        public string Database;
        string initialDb;
        TokenWriter w;
        bool inProc;               // DONEINPROC instead of DONE
        byte[] tranDesc;           // open transaction (TM request)
        public object LastIdentity;
        long rowCount;
        int fetchStatus = -1;
        readonly Dictionary<long, string[]> objectIds = new Dictionary<long, string[]>();

        public void Dispose()
        {
            if (db == null) return;
            lock (db) { EndTran(false); }
            db.Leave();
        }

        // ---------- protocol requests ----------

        public void Login(byte[] msg, TokenWriter w, TdsStream tds)
        {
            int packet = BitConverter.ToInt32(msg, 8);
            int dbOff = BitConverter.ToUInt16(msg, 68), dbLen = BitConverter.ToUInt16(msg, 70);
            string db = dbLen > 0 ? Encoding.Unicode.GetString(msg, dbOff, dbLen * 2) : "master";
            // a database the login names and no file holds yet is made, so a connection string can name a new one
            try { Use(db); }
            catch (SqlError e) { w.Error(4060, "Cannot open database \"" + db + "\" requested by the login. " + e.Message, 11); w.Done(0xFD, TokenWriter.DoneError, 0, 0); return; }
            initialDb = Database;
            if (packet < 512 || packet > 32767) packet = 4096;
            w.EnvChange(1, Database, "master");
            w.EnvChangeBytes(7, TokenWriter.Collation, new byte[0]);
            w.EnvChange(4, packet.ToString(), "4096");
            w.LoginAck();
            w.Done(0xFD, 0, 0, 0);
            tds.PacketSize = packet;
        }

        /// <summary>Runs one request; a reset-connection flag rolls back what the pooled connection left open.</summary>
        public void Request(byte status, TokenWriter w, Action run)
        {
            this.w = w;
            Hold(db);
            try
            {
                if ((status & 0x08) != 0 && (status & 0x10) == 0)
                {
                    try { EndTran(false); } catch (Exception) { }
                    if (initialDb != null && !string.Equals(initialDb, Database, StringComparison.OrdinalIgnoreCase)) { var old = Database; Use(initialDb); w.EnvChange(1, Database, old); }
                }
                run();
            }
            finally
            {
                foreach (var s in held) Monitor.Exit(s);
                held.Clear();
            }
        }

        void Hold(Store s)
        {
            Monitor.Enter(s);
            held.Add(s);
            s.Current = this;
        }

        /// <summary>Begins this session's transaction, waiting while another session's is open.</summary>
        void BeginTran()
        {
            // A BEGIN inside this session's own open transaction does nothing here, so one COMMIT
            // or ROLLBACK ends it; SQL Server counts nested BEGINs in @@TRANCOUNT, and only the
            // outermost COMMIT commits.
            if (db.TranOwner == this) return;
            // When another session's transaction stays open, this BEGIN fails with 1222 after 20
            // seconds; SQL Server does not block BEGIN TRAN itself, and by default it waits on
            // locks with no time limit.
            var until = DateTime.Now.AddSeconds(20);
            while (db.TranOwner != null)
            {
                var left = until - DateTime.Now;
                if (left <= TimeSpan.Zero || !Monitor.Wait(db, left)) throw new SqlError(1222, "Lock request time out period exceeded.");
            }
            db.Current = this;
            Db.Exec(conn, "BEGIN");
            db.TranOwner = this;
        }

        void EndTran(bool commit)
        {
            // COMMIT or ROLLBACK with no open transaction in this session is ignored without a
            // message here, where SQL Server raises error 3902 or 3903.
            if (db.TranOwner != this) return;
            try { Db.Exec(conn, commit ? "COMMIT" : "ROLLBACK"); }
            finally
            {
                db.TranOwner = null;
                tranDesc = null;
                Monitor.PulseAll(db);
            }
        }

        public void Batch(byte[] msg, TokenWriter w)
        {
            this.w = w;
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos);
            inProc = false;
            try
            {
                RunBatch(sql, new Scope());
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Fail(e, 0xFD); }
        }

        void Fail(Exception e, byte done)
        {
            var se = e as SqlError;
            string msg = e.Message;
            int num = se != null ? se.Number : 50000;
            if (se == null && !(e is NotSupportedException)) Console.Error.WriteLine(e);
            w.Error(num, msg);
            w.Done(done, TokenWriter.DoneError, 0, 0);
        }

        public void Rpc(byte[] msg, TokenWriter w)
        {
            this.w = w;
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            int nameLen = r.U16();
            // Of the numbered procedure ids, only 10 is known here; any other id becomes the name
            // sp_unknown and fails with 2812, while SQL Server runs sp_prepare, sp_execute and the
            // other numbered procedures.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_unknown") : r.Ucs2(nameLen);
            r.U16(); // option flags
            var args = new List<KeyValuePair<string, object>>();
            var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            inProc = true;
            try
            {
                while (!r.Eof)
                {
                    byte next = msg[r.Pos];
                    if (next == 0xFF || next == 0x80) break;
                    string name = r.BVarChar();
                    r.U8();
                    string ty;
                    object v = r.Value(out ty);
                    args.Add(new KeyValuePair<string, object>(name, v));
                    if (name != "") types[name] = ty;
                }
                // Only the return status goes back to the caller; values of OUTPUT parameters are
                // not returned, where SQL Server sends each one back after the call.
                int status = CallProc(proc, args, types);
                w.ReturnStatus(status);
                w.Done(0xFE, 0, 0, 0);
            }
            catch (Exception e) { Fail(e, 0xFE); }
        }

        public void TransactionRequest(byte[] msg, TokenWriter w)
        {
            this.w = w;
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            int type = r.U16();
            try
            {
                switch (type)
                {
                    case 5: // begin
                        BeginTran();
                        if (tranDesc == null) tranDesc = BitConverter.GetBytes(Interlocked.Increment(ref tranCounter));
                        w.EnvChangeBytes(8, tranDesc, new byte[0]);
                        break;
                    case 7: // commit
                    case 8: // rollback
                        if (tranDesc != null)
                        {
                            var desc = tranDesc;
                            try { EndTran(type == 7); }
                            finally { w.EnvChangeBytes((byte)(type == 7 ? 9 : 10), new byte[0], desc); }
                        }
                        break;
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Fail(e, 0xFD); }
        }

        // ---------- databases ----------

        static string DbFile(string name)
        {
            name = name.Trim().Trim('[', ']', '"');
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name == "" || name.StartsWith(".")) throw new SqlError(911, "Database '" + name + "' does not exist.");
            foreach (var f in Directory.GetFiles(Program.DataDir, "*.db"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
            return Path.Combine(Program.DataDir, name + ".db");
        }

        static List<string> DatabaseNames()
        {
            var l = Directory.GetFiles(Program.DataDir, "*.db").Select(f => Path.GetFileNameWithoutExtension(f))
                .Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
            l.Insert(0, "master");
            return l;
        }

        public object DbId(string name)
        {
            int i = DatabaseNames().FindIndex(n => n.Equals(name.Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
            // The dbid is the position in the sorted list of database files, so it shifts when a
            // database is created or dropped; SQL Server keeps a database's id for as long as that
            // database exists.
            return i < 0 ? null : (object)(long)(i + 1);
        }

        void Use(string name)
        {
            var s = Store.Open(DbFile(name));
            if (s == db) { s.Leave(); return; }
            if (db != null)
            {
                // SQL Server lets USE run inside an open transaction; this engine refuses it with
                // 3902, a number SQL Server uses for a COMMIT that has no BEGIN.
                if (db.TranOwner == this) { s.Leave(); throw new SqlError(3902, "USE is not allowed while a transaction is open."); }
                db.Leave();
            }
            db = s;
            Database = s.Name;
            if (held.Count > 0) Hold(s);
        }

        public object Global(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "@@fetch_status": return (long)fetchStatus;
                case "@@rowcount": return rowCount;
                // @@ERROR is always 0 here, while SQL Server gives the number of the last
                // statement's error.
                case "@@error": return 0L;
                case "@@trancount": return db.TranOwner == this ? 1L : 0L;
                // Every session reports spid 51 here; SQL Server gives each session its own id.
                case "@@spid": return 51L;
                case "@@version": return "Microsoft SQL Server (SQLite stand-in)";
                case "@@servername": return "SqlServer";
            }
            return null;
        }

        static string ObjName(string name)
        {
            var parts = name.Split('.');
            return parts[parts.Length - 1].Trim().Trim('[', ']', '"');
        }

        public object ObjectId(string name)
        {
            string n = ObjName(name);
            var r = Db.Query(conn, "SELECT name, type FROM sqlite_master WHERE name = @n COLLATE NOCASE AND type IN ('table','view') UNION ALL SELECT name, 'procedure' FROM __procs WHERE name = @n", n);
            if (r.Count == 0) return null;
            long id = 0;
            // The id is a hash of the lower-cased name, so the same name yields the same id in
            // every session, even after a drop and a re-create, and two names can collide; SQL
            // Server gives each object a new, unique id.
            foreach (char ch in ((string)r[0][0]).ToLowerInvariant()) id = (id * 31 + ch) % 2000000000;
            objectIds[id] = new[] { (string)r[0][0], (string)r[0][1] };
            return id;
        }

        public object ObjectProperty(long id, string prop)
        {
            string[] o;
            if (!objectIds.TryGetValue(id, out o)) return null;
            switch (prop.ToLowerInvariant())
            {
                case "isusertable": return o[1] == "table" ? 1L : 0L;
                case "isview": return o[1] == "view" ? 1L : 0L;
                case "isprocedure": return o[1] == "procedure" ? 1L : 0L;
            }
            return 0L;
        }

        // ---------- running T-SQL ----------

        static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";

        void RunBatch(string sql, Scope scope)
        {
            if (Trace) Console.Error.WriteLine("[" + Database + "] " + sql + (scope.Vars.Count > 0 ? "  -- " + string.Join(", ", scope.Vars.Select(v => v.Key + "=" + Conv.ToText(v.Value.Value))) : ""));
            var stmts = new Parser(Lexer.Lex(sql)).ParseAll();
            RunList(stmts, scope);
        }

        Flow RunList(List<Stmt> stmts, Scope scope)
        {
            foreach (var s in stmts)
            {
                var f = Run(s, scope);
                if (f != Flow.Next) return f;
            }
            return Flow.Next;
        }

        Translator Tr(Scope scope)
        {
            schema.Refresh();
            return new Translator(schema, n => { Var v; return scope.Vars.TryGetValue(n, out v) ? v.Value : null; },
                                          n => { Var v; return scope.Vars.TryGetValue(n, out v) ? v.Type : null; });
        }

        Flow Run(Stmt s, Scope scope)
        {
            var t = s.Toks;
            switch (s.Kind)
            {
                case "block": return RunList(s.Body, scope);
                case "if":
                    if (Truth(s.Cond, scope)) return Run(s.Then, scope);
                    return s.Else != null ? Run(s.Else, scope) : Flow.Next;
                case "while":
                    while (Truth(s.Cond, scope))
                    {
                        var f = Run(s.Then, scope);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Next;
                case "break": return Flow.Break;
                case "continue": return Flow.Continue;
                case "return":
                    if (t.Count > 1) scope.ReturnValue = (int)Conv.ToLong(Eval(t.GetRange(1, t.Count - 1), scope) ?? 0L);
                    return Flow.Return;
                case "declare": Declare(t, scope); return Flow.Next;
                // SET and DECLARE leave @@ROWCOUNT at the value the last query gave it; SQL Server
                // sets @@ROWCOUNT to 1 after SET of a variable.
                case "set": Set(t, scope); return Flow.Next;
                case "cursor": CursorStmt(t, scope); return Flow.Next;
                case "exec": Exec(t, scope); return Flow.Next;
                case "create": Create(t, scope); return Flow.Next;
                case "drop": Drop(t); return Flow.Next;
                case "alter": Alter(t, scope); return Flow.Next;
                case "truncate":
                    {
                        string tbl = ObjName(Lexer.Join(t.Skip(2)));
                        Db.Exec(conn, "DELETE FROM [" + tbl + "]");
                        Db.Exec(conn, "UPDATE __ident SET last = seed - inc WHERE tbl = @t", tbl);
                        return Flow.Next;
                    }
                case "use":
                    {
                        var old = Database; Use(Lexer.Unquote(t[1])); w.EnvChange(1, Database, old);
                        return Flow.Next;
                    }
                case "tran":
                    {
                        string k = t[0].N;
                        if (k == "begin") BeginTran();
                        else EndTran(k == "commit");
                        return Flow.Next;
                    }
                // Both statements do nothing here: PRINT sends no message to the client and KILL
                // ends no session, unlike SQL Server.
                case "kill": case "print": return Flow.Next;
            }
            // a select that assigns variables
            if (t.Count > 2 && t[0].Is("select") && t[1].K == T.Var && t[2].K == T.Op && t[2].S == "=") { SelectAssign(t, scope); return Flow.Next; }
            Sql(t, scope);
            return Flow.Next;
        }

        /// <summary>Translates and runs one statement; emits its result set or its row count.</summary>
        void Sql(List<Tok> toks, Scope scope)
        {
            if (toks.Any(x => x.N == "sysdatabases")) FillSysDatabases();
            var translator = Tr(scope);
            schema.Stmt = toks;
            var tr = translator.Translate(toks);
            string first = toks[0].N;
            List<Column> cols; List<object[]> rows;
            int changes = Query(Lexer.Join(tr), scope, tr, out cols, out rows);
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            if (cols != null)
            {
                w.ColMetadata(cols);
                foreach (var r in rows) w.Row(cols, r);
                rowCount = rows.Count;
                w.Done(done, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, rows.Count);
                return;
            }
            rowCount = changes;
            string identCol;
            int j = tr.Count > 1 && tr[1].Is("into") ? 2 : 1;
            if (first == "insert" && changes > 0 && j < tr.Count && schema.Identity.TryGetValue(tr[j].N, out identCol))
                LastIdentity = Db.Scalar(conn, "SELECT [" + identCol + "] FROM [" + tr[j].N + "] WHERE rowid = last_insert_rowid()");
            w.Done(done, TokenWriter.DoneMore | TokenWriter.DoneCount, first == "insert" ? 0xC3 : first == "update" ? 0xC5 : first == "delete" ? 0xC4 : 0xC1, changes);
        }

        /// <summary>Runs SQLite SQL with the scope's variables bound; cols is null when the statement returns no columns.</summary>
        int Query(string sql, Scope scope, List<Tok> tr, out List<Column> cols, out List<object[]> rows)
        {
            cols = null; rows = null;
            int total = 0;
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                sqlite3_stmt st; string tail;
                if (raw.sqlite3_prepare_v2(conn.Handle, rest, out st, out tail) != raw.SQLITE_OK) throw Error(raw.sqlite3_errmsg(conn.Handle).utf8_to_string(), sql);
                rest = tail;
                if (st == null || st.IsInvalid) continue;
                using (st)
                {
                    int n = raw.sqlite3_bind_parameter_count(st);
                    for (int i = 1; i <= n; i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                        Var v;
                        if (name == null || !scope.Vars.TryGetValue(name, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                        Db.Bind(st, i, v.Value);
                    }
                    int cc = raw.sqlite3_column_count(st);
                    var r = new List<object[]>();
                    int rc;
                    while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    {
                        var row = new object[cc];
                        for (int i = 0; i < cc; i++) row[i] = Db.Column(st, i);
                        r.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw Error(raw.sqlite3_errmsg(conn.Handle).utf8_to_string(), sql);
                    if (cc > 0)
                    {
                        cols = Columns(st, cc, r, tr, scope);
                        rows = r;
                    }
                    else total += raw.sqlite3_changes(conn.Handle);
                }
            }
            return total;
        }

        static SqlError Error(string msg, string sql)
        {
            int num = 50000;
            // Any SQLite message without a mapping becomes 50000, a number SQL Server uses only
            // for user messages from RAISERROR; a UNIQUE failure always gives 2627, even where SQL
            // Server reports 2601 for a unique index.
            if (msg.StartsWith("no such table")) { num = 208; msg = "Invalid object name '" + msg.Substring(msg.IndexOf(':') + 1).Trim() + "'."; }
            else if (msg.StartsWith("no such column")) { num = 207; msg = "Invalid column name '" + msg.Substring(msg.IndexOf(':') + 1).Trim() + "'."; }
            else if (msg.StartsWith("UNIQUE constraint")) { num = 2627; msg = "Violation of PRIMARY KEY or UNIQUE constraint: cannot insert duplicate key (" + msg + ")."; }
            else if (msg.StartsWith("NOT NULL constraint")) { num = 515; msg = "Cannot insert the value NULL into column (" + msg + ")."; }
            else if (msg.Contains("syntax error")) num = 102;
            return new SqlError(num, msg + " [SQL: " + sql + "]");
        }

        List<Column> Columns(sqlite3_stmt st, int cc, List<object[]> rows, List<Tok> tr, Scope scope)
        {
            var items = tr != null ? Translator.SelectItems(tr) : new List<KeyValuePair<string, List<Tok>>>();
            bool byIndex = items.Count == cc;
            var translator = Tr(scope);
            var cols = new List<Column>();
            for (int i = 0; i < cc; i++)
            {
                string decl = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                string name = raw.sqlite3_column_name(st, i).utf8_to_string() ?? "";
                ColType type = ColType.FromDecl(decl);
                if (byIndex)
                {
                    var it = items[i];
                    if (it.Key != null) name = it.Key;
                    else if (decl == null && !it.Value.All(x => x.IsName || x.K == T.Dot)) name = "";
                    if (type == null) type = translator.TypeOf(it.Value, tr);
                }
                else
                {
                    var it = items.FirstOrDefault(x => x.Key != null && x.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (type == null && it.Value != null) type = translator.TypeOf(it.Value, tr);
                    if (it.Key == null && decl == null && name.Contains("(")) name = "";
                }
                if (type == null && name != "") type = ColType.FromDecl(schema.NamedColumnType(name, tr));
                if (type == null) type = ByValue(rows, i);
                cols.Add(new Column { Name = name, Type = type });
            }
            return cols;
        }

        static ColType ByValue(List<object[]> rows, int i)
        {
            ColType t = null;
            foreach (var r in rows)
            {
                var v = r[i];
                if (v == null) continue;
                if (v is long l) { if (t == null || t.K == Kind.Int) t = new ColType(l > int.MaxValue || l < int.MinValue ? Kind.BigInt : Kind.Int); }
                else if (v is double) { if (t == null || t.K == Kind.Int || t.K == Kind.BigInt) t = new ColType(Kind.Float); }
                else if (v is string) return new ColType(Kind.NVarChar);
                else if (v is byte[]) return new ColType(Kind.VarBinary);
            }
            return t ?? new ColType(Kind.Int);
        }

        bool Truth(List<Tok> cond, Scope scope)
        {
            var toks = new List<Tok> { new Tok(T.Word, "case"), new Tok(T.Word, "when"), new Tok(T.LP, "(") };
            toks.AddRange(cond);
            toks.AddRange(new[] { new Tok(T.RP, ")"), new Tok(T.Word, "then"), new Tok(T.Num, "1"), new Tok(T.Word, "else"), new Tok(T.Num, "0"), new Tok(T.Word, "end") });
            return Conv.ToLong(Eval(toks, scope) ?? 0L) != 0;
        }

        /// <summary>Evaluates a T-SQL expression through SQLite.</summary>
        object Eval(List<Tok> expr, Scope scope)
        {
            if (expr.Count == 1 && expr[0].K == T.Str) return Lexer.Unquote(expr[0]);
            if (expr.Count == 1 && expr[0].K == T.Var) { Var v; if (scope.Vars.TryGetValue(expr[0].S, out v)) return v.Value; }
            if (expr.Any(x => x.N == "sysdatabases")) FillSysDatabases();
            var toks = new List<Tok> { new Tok(T.Word, "select") };
            toks.AddRange(expr);
            var tr = Tr(scope);
            schema.Stmt = toks;
            List<Column> cols; List<object[]> rows;
            Query(Lexer.Join(tr.Translate(toks)), scope, null, out cols, out rows);
            return rows != null && rows.Count > 0 ? rows[0][0] : null;
        }

        static object Coerce(string type, object v)
        {
            if (v == null || type == null) return v;
            return ColType.FromDecl(type) == null ? v : Functions.Convert(type, v, null);
        }

        static string TypeText(List<Tok> t, ref int i)
        {
            var sb = new StringBuilder(t[i].N); i++;
            if (i < t.Count && t[i].K == T.LP)
            {
                int e = Translator.Match(t, i);
                sb.Append("(" + string.Concat(t.GetRange(i + 1, e - i - 1).Select(x => x.S)) + ")");
                i = e + 1;
            }
            return sb.ToString();
        }

        void Declare(List<Tok> t, Scope scope)
        {
            int i = 1;
            while (i < t.Count)
            {
                if (t[i].K != T.Var) throw new SqlError(102, "Incorrect syntax near '" + t[i].S + "'.");
                string name = t[i++].S;
                if (i < t.Count && t[i].Is("as")) i++;
                string type = TypeText(t, ref i);
                object val = null;
                if (i < t.Count && t[i].K == T.Op && t[i].S == "=")
                {
                    int e = ++i, d = 0;
                    while (e < t.Count && !(d == 0 && t[e].K == T.Comma)) { if (t[e].K == T.LP) d++; if (t[e].K == T.RP) d--; e++; }
                    val = Coerce(type, Eval(t.GetRange(i, e - i), scope));
                    i = e;
                }
                scope.Vars[name] = new Var { Type = type, Value = val };
                if (i < t.Count && t[i].K == T.Comma) i++;
            }
        }

        void Set(List<Tok> t, Scope scope)
        {
            if (t.Count > 2 && t[1].K == T.Var && t[2].K == T.Op && (t[2].S == "=" || t[2].S == "+=" || t[2].S == "-="))
            {
                Var v;
                if (!scope.Vars.TryGetValue(t[1].S, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + t[1].S + "\".");
                var expr = t.GetRange(3, t.Count - 3);
                if (t[2].S != "=")
                {
                    expr.Insert(0, t[1]);
                    expr.Insert(1, new Tok(T.Op, t[2].S.Substring(0, 1)));
                }
                v.Value = Coerce(v.Type, Eval(expr, scope));
            }
            // SET NOCOUNT / IDENTITY_INSERT / ANSI_NULLS / QUOTED_IDENTIFIER ... change nothing here
        }

        void SelectAssign(List<Tok> t, Scope scope)
        {
            // select @a = x, @b = y from ... -> select x, y from ...; the last row is assigned
            var sel = new List<Tok> { t[0] };
            var targets = new List<string>();
            int i = 1, d = 0;
            bool itemStart = true;
            for (; i < t.Count; i++)
            {
                var k = t[i];
                if (d == 0 && itemStart && k.K == T.Var && i + 1 < t.Count && t[i + 1].K == T.Op && t[i + 1].S == "=") { targets.Add(k.S); i++; itemStart = false; continue; }
                if (k.K == T.LP) d++;
                if (k.K == T.RP) d--;
                itemStart = d == 0 && k.K == T.Comma;
                sel.Add(k);
            }
            var tr = Tr(scope);
            schema.Stmt = sel;
            List<Column> cols; List<object[]> rows;
            Query(Lexer.Join(tr.Translate(sel)), scope, null, out cols, out rows);
            rowCount = rows == null ? 0 : rows.Count;
            if (rows == null || rows.Count == 0) return;
            var last = rows[rows.Count - 1];
            for (int j = 0; j < targets.Count && j < last.Length; j++)
            {
                Var v;
                if (!scope.Vars.TryGetValue(targets[j], out v)) throw new SqlError(137, "Must declare the scalar variable \"" + targets[j] + "\".");
                v.Value = Coerce(v.Type, last[j]);
            }
        }

        void CursorStmt(List<Tok> t, Scope scope)
        {
            string k = t[0].N;
            if (k == "declare")
            {
                int f = t.FindIndex(x => x.Is("for"));
                scope.Cursors[t[1].N] = new Cursor { Select = t.GetRange(f + 1, t.Count - f - 1) };
                return;
            }
            int i = 1;
            if (k == "fetch") { while (i < t.Count && (t[i].Is("next") || t[i].Is("from") || t[i].Is("global"))) i++; }
            else if (i < t.Count && t[i].Is("global")) i++;
            Cursor c;
            if (i >= t.Count || !scope.Cursors.TryGetValue(t[i].N, out c)) throw new SqlError(16916, "A cursor with the name '" + (i < t.Count ? t[i].S : "") + "' does not exist.");
            switch (k)
            {
                case "open":
                    {
                        if (c.Select.Any(x => x.N == "sysdatabases")) FillSysDatabases();
                        var tr = Tr(scope); schema.Stmt = c.Select;
                        List<Column> cols; List<object[]> rows;
                        Query(Lexer.Join(tr.Translate(c.Select)), scope, null, out cols, out rows);
                        c.Rows = rows ?? new List<object[]>(); c.Pos = 0;
                        break;
                    }
                case "fetch":
                    {
                        if (c.Rows == null) throw new SqlError(16917, "Cursor is not open.");
                        if (c.Pos >= c.Rows.Count) { fetchStatus = -1; return; }
                        var row = c.Rows[c.Pos++];
                        fetchStatus = 0;
                        int into = t.FindIndex(x => x.Is("into"));
                        if (into < 0) return;
                        var vars = t.Skip(into + 1).Where(x => x.K == T.Var).ToList();
                        for (int j = 0; j < vars.Count && j < row.Length; j++)
                        {
                            Var v;
                            if (!scope.Vars.TryGetValue(vars[j].S, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + vars[j].S + "\".");
                            v.Value = Coerce(v.Type, row[j]);
                        }
                        break;
                    }
                case "close": c.Rows = null; break;
                case "deallocate": scope.Cursors.Remove(t[i].N); break;
            }
        }

        void FillSysDatabases()
        {
            Db.Exec(conn, "DELETE FROM temp.sysdatabases");
            var names = DatabaseNames();
            for (int i = 0; i < names.Count; i++) Db.Exec(conn, "INSERT INTO temp.sysdatabases VALUES (@n, @i, @f)", names[i], (long)(i + 1), DbFile(names[i]));
        }

        // ---------- procedures ----------

        void Exec(List<Tok> t, Scope scope)
        {
            int i = 1;
            if (i < t.Count && t[i].K == T.LP)
            {
                // exec(@sql) / exec('...' + ...): a batch of its own
                int e = Translator.Match(t, i);
                var sql = Eval(t.GetRange(i + 1, e - i - 1), scope);
                var saved = inProc;
                RunBatch(Conv.ToText(sql), new Scope());
                inProc = saved;
                return;
            }
            string resultVar = null;
            if (i + 1 < t.Count && t[i].K == T.Var && t[i + 1].S == "=") { resultVar = t[i].S; i += 2; }
            var nameToks = new List<Tok>();
            while (i < t.Count && (t[i].IsName || t[i].K == T.Dot)) nameToks.Add(t[i++]);
            string proc = ObjName(string.Concat(nameToks.Select(x => x.S)));
            var args = new List<KeyValuePair<string, object>>();
            while (i < t.Count)
            {
                int e = i, d = 0;
                while (e < t.Count && !(d == 0 && t[e].K == T.Comma)) { if (t[e].K == T.LP) d++; if (t[e].K == T.RP) d--; e++; }
                var a = t.GetRange(i, e - i);
                // The OUTPUT keyword is dropped and the argument is passed by value only, so the
                // caller's variable never receives the procedure's value, unlike SQL Server.
                if (a.Count > 0 && (a[a.Count - 1].Is("output") || a[a.Count - 1].Is("out"))) a.RemoveAt(a.Count - 1);
                string name = "";
                if (a.Count > 2 && a[0].K == T.Var && a[1].S == "=") { name = a[0].S; a = a.GetRange(2, a.Count - 2); }
                object v = a.Count == 1 && a[0].K == T.Word && !a[0].Is("null") ? a[0].S : Eval(a, scope);
                args.Add(new KeyValuePair<string, object>(name, v));
                i = e + 1;
            }
            int rc = CallProc(proc, args, null);
            if (resultVar != null) { Var v; if (scope.Vars.TryGetValue(resultVar, out v)) v.Value = (long)rc; }
        }

        static readonly HashSet<string> AcceptedSystemProcs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "sp_addlogin", "sp_droplogin", "sp_grantdbaccess", "sp_revokedbaccess", "sp_addrolemember", "sp_droprolemember", "sp_adduser", "sp_dropuser",
            "sp_changedbowner", "sp_defaultdb", "sp_password", "sp_configure", "sp_dboption" };

        /// <summary>A call by name: sp_executesql, an accepted system procedure or a stored procedure. Returns its return status.</summary>
        int CallProc(string proc, List<KeyValuePair<string, object>> args, Dictionary<string, string> types)
        {
            proc = ObjName(proc);
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var scope = new Scope();
                var decl = args.Count > 1 && args[1].Value is string ? Lexer.Lex((string)args[1].Value) : new List<Tok>();
                var declTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int j = 0; j < decl.Count; j++)
                    if (decl[j].K == T.Var && j + 1 < decl.Count) { int k = j + 1; declTypes[decl[j].S] = TypeText(decl, ref k); }
                foreach (var a in args.Skip(2))
                {
                    string ty; declTypes.TryGetValue(a.Key, out ty);
                    if (ty == null && types != null) types.TryGetValue(a.Key, out ty);
                    scope.Vars[a.Key] = new Var { Type = ty, Value = a.Value };
                }
                RunBatch(Conv.ToText(args[0].Value), scope);
                return 0;
            }
            // These procedures only return 0 here; no login, user, role, owner or option changes,
            // while SQL Server carries each one out.
            if (AcceptedSystemProcs.Contains(proc)) return 0;
            var def = Db.Scalar(conn, "SELECT def FROM __procs WHERE name = @n", proc) as string;
            if (def == null) throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
            // CREATE PROCEDURE name [(] @p type [= default] [OUTPUT], ... [)] [WITH ...] AS body
            var t = Lexer.Lex(def);
            int i = 2;
            while (i < t.Count && (t[i].IsName || t[i].K == T.Dot) && !t[i].Is("as")) i++;
            var ps = new Scope();
            var order = new List<string>();
            int depth = 0;
            while (i < t.Count && !(depth == 0 && t[i].Is("as")))
            {
                if (t[i].K == T.LP) { depth++; i++; continue; }
                if (t[i].K == T.RP) { depth--; i++; continue; }
                if (t[i].K == T.Var)
                {
                    string name = t[i++].S;
                    if (i < t.Count && t[i].Is("as")) i++;
                    string type = TypeText(t, ref i);
                    object dflt = null;
                    if (i < t.Count && t[i].S == "=")
                    {
                        i++;
                        var d = t[i].K == T.Op && t[i].S == "-" ? new List<Tok> { t[i++], t[i++] } : new List<Tok> { t[i++] };
                        dflt = d[0].Is("null") ? null : Eval(d, ps);
                    }
                    ps.Vars[name] = new Var { Type = type, Value = Coerce(type, dflt) };
                    order.Add(name);
                    continue;
                }
                i++;
            }
            var body = t.GetRange(i + 1, t.Count - i - 1);
            // A parameter that gets no argument and has no default stays null; SQL Server refuses
            // such a call with error 201.
            for (int j = 0; j < args.Count; j++)
            {
                string name = args[j].Key != "" ? args[j].Key : j < order.Count ? order[j] : null;
                Var v;
                if (name == null || !ps.Vars.TryGetValue(name, out v)) throw new SqlError(8144, "Procedure or function " + proc + " has too many arguments specified.");
                v.Value = Coerce(v.Type, args[j].Value);
            }
            var saved = inProc;
            inProc = true;
            try { RunList(new Parser(body).ParseAll(), ps); }
            finally { inProc = saved; }
            return ps.ReturnValue;
        }

        // ---------- DDL ----------

        void Create(List<Tok> t, Scope scope)
        {
            int i = 1;
            bool unique = false;
            while (i < t.Count && (t[i].Is("unique") || t[i].Is("clustered") || t[i].Is("nonclustered"))) { unique |= t[i].Is("unique"); i++; }
            string what = t[i].N;
            switch (what)
            {
                case "database":
                    {
                        string name = Lexer.Unquote(t[i + 1]);
                        string file = DbFile(name);
                        if (File.Exists(file)) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                        using (var c = new SqliteConnection("Data Source=" + file + ";Pooling=False")) { c.Open(); Db.Exec(c, "PRAGMA journal_mode = WAL"); }
                        return;
                    }
                case "table": CreateTable(t, i + 1, scope); return;
                case "view":
                    {
                        int a = t.FindIndex(x => x.Is("as"));
                        string name = ObjName(string.Concat(t.GetRange(i + 1, a - i - 1).Where(x => x.IsName || x.K == T.Dot).Select(x => x.S)));
                        var sel = t.GetRange(a + 1, t.Count - a - 1);
                        var tr = Tr(scope); schema.Stmt = sel;
                        Db.Exec(conn, "CREATE VIEW [" + name + "] AS " + Lexer.Join(tr.Translate(sel)));
                        return;
                    }
                case "procedure": case "proc":
                    {
                        string name = ObjName(string.Concat(t.Skip(i + 1).TakeWhile(x => x.IsName || x.K == T.Dot).Select(x => x.S)));
                        var text = Lexer.Join(t);
                        if (t[0].Is("alter")) Db.Exec(conn, "DELETE FROM __procs WHERE name = @n", name);
                        else if (Db.Scalar(conn, "SELECT 1 FROM __procs WHERE name = @n", name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
                        Db.Exec(conn, "INSERT INTO __procs VALUES (@n, @d)", name, text);
                        return;
                    }
                case "index":
                    {
                        string name = Lexer.Unquote(t[i + 1]);
                        int on = t.FindIndex(x => x.Is("on"));
                        string table = ObjName(string.Concat(t.Skip(on + 1).TakeWhile(x => x.IsName || x.K == T.Dot).Select(x => x.S)));
                        int lp = t.FindIndex(on, x => x.K == T.LP);
                        var cols = t.GetRange(lp, Translator.Match(t, lp) - lp + 1);
                        Db.Exec(conn, "CREATE " + (unique ? "UNIQUE " : "") + "INDEX [" + table + "_" + name + "] ON [" + table + "] " + Lexer.Join(cols));
                        return;
                    }
            }
            throw new SqlError(50000, "CREATE " + what.ToUpperInvariant() + " is not supported by this stand-in.");
        }

        static List<List<Tok>> SplitTop(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int j = from; j < to; j++)
            {
                if (t[j].K == T.LP) d++;
                if (t[j].K == T.RP) d--;
                if (d == 0 && t[j].K == T.Comma) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[j]);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        void CreateTable(List<Tok> t, int i, Scope scope)
        {
            int lp = t.FindIndex(i, x => x.K == T.LP);
            string name = ObjName(string.Concat(t.GetRange(i, lp - i).Select(x => x.S)));
            int rp = Translator.Match(t, lp);
            var defs = new List<string>();
            string identCol = null; long seed = 1, inc = 1;
            foreach (var item in SplitTop(t, lp + 1, rp))
            {
                if (item.Count == 0) continue;
                int j = 0;
                if (item[0].Is("constraint")) j = 2;
                if (item[j].Is("primary") || item[j].Is("unique"))
                {
                    int p = item.FindIndex(j, x => x.K == T.LP);
                    var cols = item.GetRange(p, Translator.Match(item, p) - p + 1).Where(x => !x.Is("asc") && !x.Is("desc"));
                    defs.Add((item[j].Is("primary") ? "PRIMARY KEY " : "UNIQUE ") + Lexer.Join(cols));
                    continue;
                }
                // FOREIGN KEY and CHECK constraints are left out of the SQLite table, so they are
                // never enforced, unlike SQL Server.
                if (item[j].Is("foreign") || item[j].Is("check")) continue;
                var col = ColumnDef(item, scope, ref identCol, ref seed, ref inc);
                defs.Add(col);
            }
            bool temp = name.StartsWith("#");
            Db.Exec(conn, "CREATE " + (temp ? "TEMP " : "") + "TABLE [" + name + "] (\n  " + string.Join(",\n  ", defs) + "\n)");
            if (identCol != null && !temp)
            {
                // Temporary (#) tables get no identity row or trigger, so their identity column
                // stays null unless the insert gives a value; SQL Server generates identity values
                // in temporary tables too.
                Db.Exec(conn, "INSERT OR REPLACE INTO __ident VALUES (@t, @c, @s, @i, @l)", name, identCol, seed, inc, seed - inc);
                Db.Exec(conn, "CREATE TRIGGER [__ident_" + name + "] AFTER INSERT ON [" + name + "] WHEN new.[" + identCol + "] IS NULL BEGIN " +
                    "UPDATE __ident SET last = max(last + inc, ifnull((SELECT max([" + identCol + "]) FROM [" + name + "]), last) + inc) WHERE tbl = '" + name.Replace("'", "''") + "'; " +
                    "UPDATE [" + name + "] SET [" + identCol + "] = (SELECT last FROM __ident WHERE tbl = '" + name.Replace("'", "''") + "') WHERE rowid = new.rowid; END");
            }
        }

        /// <summary>One column definition in SQLite form, keeping the declared T-SQL type.</summary>
        string ColumnDef(List<Tok> item, Scope scope, ref string identCol, ref long seed, ref long inc)
        {
            string col = Lexer.Unquote(item[0]);
            int j = 1;
            string type = "";
            if (j < item.Count && (item[j].IsName) && !item[j].Is("constraint") && !item[j].Is("not") && !item[j].Is("null") && !item[j].Is("identity") && !item[j].Is("default"))
            {
                type = TypeText(item, ref j).Replace("(max)", "").Replace("(MAX)", "");
            }
            bool notNull = false, pk = false, uq = false, ident = false;
            string dflt = null;
            while (j < item.Count)
            {
                var k = item[j];
                if (k.Is("identity"))
                {
                    ident = true; j++;
                    if (j < item.Count && item[j].K == T.LP)
                    {
                        int e = Translator.Match(item, j);
                        var nums = item.GetRange(j + 1, e - j - 1).Where(x => x.K == T.Num).Select(x => long.Parse(x.S)).ToList();
                        if (nums.Count > 0) seed = nums[0];
                        if (nums.Count > 1) inc = nums[1];
                        j = e + 1;
                    }
                }
                else if (k.Is("not") && j + 1 < item.Count && item[j + 1].Is("null")) { notNull = true; j += 2; }
                else if (k.Is("not") && j + 1 < item.Count && item[j + 1].Is("for")) { j += 3; }
                else if (k.Is("null") || k.Is("clustered") || k.Is("nonclustered") || k.Is("rowguidcol") || k.Is("asc") || k.Is("desc")) j++;
                else if (k.Is("constraint") || k.Is("collate")) j += 2;
                else if (k.Is("primary")) { pk = true; j += 2; }
                else if (k.Is("unique")) { uq = true; j++; }
                else if (k.Is("default"))
                {
                    j++;
                    var e = new List<Tok>();
                    if (item[j].K == T.LP) { int m = Translator.Match(item, j); e = item.GetRange(j, m - j + 1); j = m + 1; }
                    else
                    {
                        if (item[j].K == T.Op) e.Add(item[j++]);
                        e.Add(item[j++]);
                        if (j < item.Count && item[j].K == T.LP) { int m = Translator.Match(item, j); e.AddRange(item.GetRange(j, m - j + 1)); j = m + 1; }
                    }
                    dflt = DefaultExpr(e, scope);
                }
                else if (k.Is("check") || k.Is("references") || k.Is("foreign"))
                {
                    j++;
                    while (j < item.Count && (item[j].IsName || item[j].K == T.Dot || item[j].K == T.LP))
                    {
                        if (item[j].K == T.LP) j = Translator.Match(item, j);
                        j++;
                        if (j < item.Count && (item[j].Is("on") || item[j].Is("not"))) break;
                    }
                }
                else j++;
            }
            if (ident) { identCol = col; notNull = false; }
            var c = ColType.FromDecl(type);
            var sb = new StringBuilder("[" + col + "] " + type);
            if (notNull) sb.Append(" NOT NULL");
            if (pk) sb.Append(" PRIMARY KEY");
            if (uq) sb.Append(" UNIQUE");
            if (c != null && (c.IsText || c.K == Kind.Guid)) sb.Append(" COLLATE NOCASE");
            if (c != null && c.K == Kind.DateTime) sb.Append(" COLLATE TSQLDATE");
            if (dflt != null) sb.Append(" DEFAULT (" + dflt + ")");
            return sb.ToString();
        }

        string DefaultExpr(List<Tok> e, Scope scope)
        {
            var tr = Tr(scope);
            string s = Lexer.Join(tr.Translate(e));
            return s.Replace("tsql_getdate()", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')");
        }

        void Drop(List<Tok> t)
        {
            string what = t[1].N;
            int i = 2;
            bool ifExists = i + 1 < t.Count && t[i].Is("if") && t[i + 1].Is("exists");
            if (ifExists) i += 2;
            foreach (var part in SplitTop(t, i, t.Count))
            {
                string name = ObjName(string.Concat(part.Select(x => x.S)));
                switch (what)
                {
                    case "table":
                    case "view":
                        {
                            var exists = Db.Scalar(conn, "SELECT type FROM sqlite_master WHERE name = @n COLLATE NOCASE AND type = @t UNION ALL SELECT type FROM sqlite_temp_master WHERE name = @n COLLATE NOCASE AND type = @t", name, what) != null;
                            if (!exists)
                            {
                                if (ifExists) continue;
                                throw new SqlError(3701, "Cannot drop the " + what + " '" + name + "', because it does not exist or you do not have permission.");
                            }
                            Db.Exec(conn, "DROP " + what.ToUpperInvariant() + " [" + name + "]");
                            if (what == "table") Db.Exec(conn, "DELETE FROM __ident WHERE tbl = @n", name);
                            break;
                        }
                    case "procedure": case "proc":
                        if (Db.Scalar(conn, "SELECT 1 FROM __procs WHERE name = @n", name) == null && !ifExists)
                            throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
                        Db.Exec(conn, "DELETE FROM __procs WHERE name = @n", name);
                        break;
                    case "database":
                        {
                            string file = DbFile(name);
                            if (!File.Exists(file)) { if (ifExists) continue; throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission."); }
                            if (!Store.Close(file)) throw new SqlError(3702, "Cannot drop database \"" + name + "\" because it is currently in use.");
                            foreach (var f in new[] { file, file + "-wal", file + "-shm" }) if (File.Exists(f)) File.Delete(f);
                            break;
                        }
                    case "index":
                        {
                            var parts = string.Concat(part.Select(x => x.S)).Split('.').Select(x => x.Trim('[', ']')).ToArray();
                            string idx = parts.Length > 1 ? parts[parts.Length - 2] + "_" + parts[parts.Length - 1] : parts[0];
                            // IF EXISTS is always added, so dropping an index that does not exist
                            // passes without a message; SQL Server raises error 3701.
                            Db.Exec(conn, "DROP INDEX IF EXISTS [" + idx + "]");
                            break;
                        }
                    default: throw new SqlError(50000, "DROP " + what.ToUpperInvariant() + " is not supported by this stand-in.");
                }
            }
        }

        /// <summary>ALTER TABLE t ADD column / ADD CONSTRAINT (primary key, unique, default); other constraints are accepted and ignored.</summary>
        void Alter(List<Tok> t, Scope scope)
        {
            if (!t[1].Is("table")) throw new SqlError(50000, "ALTER " + t[1].S + " is not supported by this stand-in.");
            int i = 2;
            var nameToks = new List<Tok>();
            while (i < t.Count && (t[i].IsName || t[i].K == T.Dot) && !t[i].Is("add") && !t[i].Is("with") && !t[i].Is("drop") && !t[i].Is("alter") && !t[i].Is("nocheck") && !t[i].Is("check")) nameToks.Add(t[i++]);
            string table = ObjName(string.Concat(nameToks.Select(x => x.S)));
            if (i < t.Count && t[i].Is("with")) i += 2;
            if (i >= t.Count || !t[i].Is("add")) return; // DROP CONSTRAINT, NOCHECK, ALTER COLUMN: nothing to keep
            foreach (var item in SplitTop(t, i + 1, t.Count))
            {
                int j = 0;
                string cname = null;
                if (item[0].Is("constraint")) { cname = Lexer.Unquote(item[1]); j = 2; }
                if (item[j].Is("primary") || item[j].Is("unique"))
                {
                    int p = item.FindIndex(j, x => x.K == T.LP);
                    var cols = item.GetRange(p, Translator.Match(item, p) - p + 1).Where(x => !x.Is("asc") && !x.Is("desc"));
                    Db.Exec(conn, "CREATE UNIQUE INDEX IF NOT EXISTS [" + table + "_" + (cname ?? "pk") + "] ON [" + table + "] " + Lexer.Join(cols));
                }
                else if (item[j].Is("default"))
                {
                    int f = item.FindLastIndex(x => x.Is("for"));
                    string col = Lexer.Unquote(item[f + 1]);
                    SetDefault(table, col, DefaultExpr(item.GetRange(j + 1, f - j - 1), scope));
                }
                else if (item[j].Is("foreign") || item[j].Is("check")) { }
                else
                {
                    string ic = null; long s = 1, n = 1;
                    Db.Exec(conn, "ALTER TABLE [" + table + "] ADD COLUMN " + ColumnDef(item, scope, ref ic, ref s, ref n));
                }
            }
        }

        /// <summary>Changes a column's default in the stored table definition (SQLite's writable_schema way; the data is untouched).</summary>
        void SetDefault(string table, string col, string expr)
        {
            var sql = Db.Scalar(conn, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE", table) as string;
            if (sql == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            var lines = sql.Split('\n');
            bool found = false;
            for (int k = 0; k < lines.Length; k++)
            {
                var l = lines[k].TrimStart();
                if (!l.StartsWith("[" + col + "]", StringComparison.OrdinalIgnoreCase)) continue;
                bool comma = l.EndsWith(",");
                if (comma) l = l.Substring(0, l.Length - 1);
                int d = l.IndexOf(" DEFAULT (", StringComparison.Ordinal);
                if (d >= 0) l = l.Substring(0, d);
                lines[k] = "  " + l + " DEFAULT (" + expr + ")" + (comma ? "," : "");
                found = true;
            }
            if (!found) throw new SqlError(1752, "Column '" + col + "' in table '" + table + "' is invalid for creating a default constraint.");
            long v = (long)Db.Scalar(conn, "PRAGMA schema_version");
            Db.Exec(conn, "PRAGMA writable_schema = ON");
            try { Db.Exec(conn, "UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @n COLLATE NOCASE", string.Join("\n", lines), table); }
            finally { Db.Exec(conn, "PRAGMA writable_schema = OFF"); }
            Db.Exec(conn, "PRAGMA schema_version = " + (v + 1));
        }
    }
}
