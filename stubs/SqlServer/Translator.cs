// Stands in for Microsoft SQL Server: reading T-SQL (tokens, statements) and rewriting it for SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Turns T-SQL text into tokens that SQLite can run. Lexer splits the text into Tok values.
    /// Parser groups those tokens into Stmt trees, starting a new statement at a statement keyword
    /// and nesting IF, WHILE and BEGIN..END. Translator rewrites one statement's tokens and can
    /// type select-list expressions. To tell strings from numbers, it uses the Schema and two
    /// lookups for variables, one for a variable's declared type and one for its current value.
    /// </summary>
    enum T { Word, Var, Sys, Str, Num, Op, LP, RP, Comma, Semi, Dot, Br, Dq, Blob }

    class Tok
    {
        public T K; public string S;
        public Tok(T k, string s) { K = k; S = s; }
        /// <summary>Lower-case name without brackets (for words, bracketed and quoted names).</summary>
        public string N { get { return K == T.Br || K == T.Dq ? S.Substring(1, S.Length - 2).ToLowerInvariant() : S.ToLowerInvariant(); } }
        public bool Is(string w) { return (K == T.Word) && string.Equals(S, w, StringComparison.OrdinalIgnoreCase); }
        public bool IsName { get { return K == T.Word || K == T.Br || K == T.Dq; } }
        public override string ToString() { return S; }
    }

    class Stmt
    {
        public string Kind;            // sql, declare, set, if, while, block, exec, cursor, create, drop, alter, truncate, return, noop, tran, use, kill, print
        public List<Tok> Toks = new List<Tok>();
        public List<Tok> Cond;
        public Stmt Then, Else;
        public List<Stmt> Body;
    }

    static class Lexer
    {
        static readonly string[] Ops = { "<>", "!=", ">=", "<=", "!<", "!>", "||", "+=", "-=", "*=", "/=" };

        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2; continue;
                }
                int st = i;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    int q = i; i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else break; } else i++; }
                    i++;
                    r.Add(new Tok(T.Str, s.Substring(q, Math.Min(i, n) - q))); continue;
                }
                // A bracketed name ends at the first ], so a doubled ]] inside the name, which SQL
                // Server reads as one ], is not handled here.
                if (c == '[') { int e = s.IndexOf(']', i); i = e < 0 ? n : e + 1; r.Add(new Tok(T.Br, s.Substring(st, i - st))); continue; }
                // A double-quoted name likewise ends at the next quote, so a doubled quote inside
                // the name is not treated as an escaped quote, unlike SQL Server.
                if (c == '"') { int e = s.IndexOf('"', i + 1); i = e < 0 ? n : e + 1; r.Add(new Tok(T.Dq, s.Substring(st, i - st))); continue; }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(T.Blob, "X'" + s.Substring(st + 2, i - st - 2) + "'")); continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(T.Num, s.Substring(st, i - st))); continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c > 127)
                {
                    i++;
                    if (c == '@' && i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || (s[i] > 127 && !char.IsWhiteSpace(s[i])))) i++;
                    string w = s.Substring(st, i - st);
                    r.Add(new Tok(w.StartsWith("@@") ? T.Sys : c == '@' ? T.Var : T.Word, w)); continue;
                }
                i++;
                switch (c)
                {
                    case '(': r.Add(new Tok(T.LP, "(")); continue;
                    case ')': r.Add(new Tok(T.RP, ")")); continue;
                    case ',': r.Add(new Tok(T.Comma, ",")); continue;
                    case ';': r.Add(new Tok(T.Semi, ";")); continue;
                    case '.': r.Add(new Tok(T.Dot, ".")); continue;
                }
                if (i < n) { string two = s.Substring(st, 2); if (Ops.Contains(two)) { i++; r.Add(new Tok(T.Op, two)); continue; } }
                r.Add(new Tok(T.Op, c.ToString()));
            }
            return r;
        }

        public static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var t in toks)
            {
                if (prev != null && t.K != T.Dot && prev.K != T.Dot && prev.K != T.LP && t.K != T.RP && t.K != T.Comma && !(t.K == T.LP && prev.K == T.Word)) sb.Append(' ');
                sb.Append(t.S); prev = t;
            }
            return sb.ToString();
        }

        public static string Unquote(Tok t)
        {
            if (t.K == T.Str) return t.S.Substring(1, t.S.Length - 2).Replace("''", "'");
            if (t.K == T.Br || t.K == T.Dq) return t.S.Substring(1, t.S.Length - 2);
            return t.S;
        }

        public static Tok Quote(string s) { return new Tok(T.Str, "'" + (s ?? "").Replace("'", "''") + "'"); }
    }

    /// <summary>Splits a batch into statements (T-SQL needs no semicolons) with IF/WHILE/BEGIN..END nesting.</summary>
    class Parser
    {
        static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "select", "insert", "update", "delete", "declare", "set", "if", "while", "begin", "end", "exec", "execute", "open", "fetch",
            "close", "deallocate", "create", "drop", "alter", "truncate", "return", "print", "kill", "use", "else", "commit", "rollback", "go", "break", "continue" };

        readonly List<Tok> t; int i;
        public Parser(List<Tok> toks) { t = toks; }

        Tok Cur { get { return i < t.Count ? t[i] : null; } }
        bool At(string w) { return Cur != null && Cur.Is(w); }

        public List<Stmt> ParseAll()
        {
            var r = new List<Stmt>();
            // a batch that starts with a bare name runs it as a procedure
            if (t.Count > 0 && t[0].IsName && !Starts.Contains(t[0].S) && !t[0].Is("with"))
            {
                var s = new Stmt { Kind = "exec" };
                s.Toks.Add(new Tok(T.Word, "exec"));
                while (i < t.Count && !(t[i].K == T.Semi)) s.Toks.Add(t[i++]);
                r.Add(s);
            }
            while (i < t.Count)
            {
                // GO is skipped here wherever it appears. SQL Server itself does not accept GO;
                // client tools such as sqlcmd split the text into batches on it.
                if (Cur.K == T.Semi || At("go")) { i++; continue; }
                r.Add(Statement());
            }
            return r;
        }

        /// <summary>Takes tokens up to the next statement start at paren depth 0.</summary>
        void Until(Stmt s, Func<Tok, int, bool> allow = null)
        {
            int depth = 0, caseDepth = 0;
            while (i < t.Count)
            {
                var k = t[i];
                if (depth == 0)
                {
                    if (k.K == T.Semi) break;
                    if (k.Is("case")) caseDepth++;
                    else if (k.Is("end") && caseDepth > 0) caseDepth--;
                    else if (k.K == T.Word && Starts.Contains(k.S) && caseDepth == 0 && !(allow != null && allow(k, s.Toks.Count)))
                    {
                        // "select" after union/except/intersect, "set" after update etc. stay in the statement
                        var prev = s.Toks.Count > 0 ? s.Toks[s.Toks.Count - 1] : null;
                        if (!(k.Is("select") && prev != null && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.Is("for") || prev.Is("as")))
                            && !(k.Is("if") && s.Toks.Count == 2 && s.Toks[0].Is("drop")))
                            break;
                    }
                }
                if (k.K == T.LP) depth++;
                if (k.K == T.RP) depth--;
                s.Toks.Add(k); i++;
            }
        }

        Stmt Statement()
        {
            var k = Cur;
            if (k == null) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
            var s = new Stmt { Kind = "sql" };
            string w = k.K == T.Word ? k.S.ToLowerInvariant() : "";
            switch (w)
            {
                case "begin":
                    if (i + 1 < t.Count && (t[i + 1].Is("tran") || t[i + 1].Is("transaction")))
                    {
                        s.Kind = "tran"; s.Toks.Add(t[i++]); s.Toks.Add(t[i++]);
                        if (Cur != null && Cur.IsName && !Starts.Contains(Cur.S)) i++;
                        return s;
                    }
                    i++;
                    s.Kind = "block"; s.Body = new List<Stmt>();
                    while (i < t.Count && !At("end"))
                    {
                        if (Cur.K == T.Semi) { i++; continue; }
                        s.Body.Add(Statement());
                    }
                    i++;
                    return s;
                case "if":
                case "while":
                    i++;
                    s.Kind = w; var c = new Stmt();
                    Until(c);
                    s.Cond = c.Toks;
                    while (Cur != null && Cur.K == T.Semi) i++;
                    s.Then = Statement();
                    while (Cur != null && Cur.K == T.Semi && i + 1 < t.Count && t[i + 1].Is("else")) i++;
                    if (w == "if" && At("else")) { i++; s.Else = Statement(); }
                    return s;
                case "commit":
                case "rollback":
                    s.Kind = "tran"; s.Toks.Add(t[i++]);
                    if (At("tran") || At("transaction") || At("work")) i++;
                    if (Cur != null && Cur.IsName && !Starts.Contains(Cur.S)) i++;
                    return s;
                case "create":
                case "alter":
                    {
                        var what = i + 1 < t.Count ? t[i + 1].N : "";
                        if (what == "procedure" || what == "proc" || what == "view" || what == "trigger" || what == "function")
                        {
                            s.Kind = "create";
                            while (i < t.Count && !At("go")) s.Toks.Add(t[i++]);
                            return s;
                        }
                        s.Kind = w == "create" ? "create" : "alter";
                        s.Toks.Add(t[i++]);
                        Until(s);
                        return s;
                    }
                case "declare":
                    s.Kind = "declare"; s.Toks.Add(t[i++]);
                    bool cursor = i + 1 < t.Count && (t[i + 1].Is("cursor") || t[i + 1].Is("insensitive") || t[i + 1].Is("scroll"));
                    Until(s, (x, n) => cursor && x.Is("select") && s.Toks.Count > 0 && s.Toks[s.Toks.Count - 1].Is("for"));
                    if (cursor) s.Kind = "cursor";
                    return s;
                case "insert":
                    {
                        s.Toks.Add(t[i++]);
                        bool sel = false;
                        Until(s, (x, n) => { if (x.Is("select") && !sel && !s.Toks.Any(y => y.Is("values"))) { sel = true; return true; } return false; });
                        return s;
                    }
                case "update":
                    {
                        s.Toks.Add(t[i++]);
                        bool set = false;
                        Until(s, (x, n) => { if (x.Is("set") && !set) { set = true; return true; } return false; });
                        return s;
                    }
                case "select": case "delete": case "with":
                    s.Toks.Add(t[i++]); Until(s); return s;
                case "set": s.Kind = "set"; break;
                case "exec": case "execute": s.Kind = "exec"; break;
                case "open": case "fetch": case "close": case "deallocate": s.Kind = "cursor"; break;
                case "drop": s.Kind = "drop"; break;
                case "truncate": s.Kind = "truncate"; break;
                case "return": s.Kind = "return"; break;
                case "print": s.Kind = "print"; break;
                case "kill": s.Kind = "kill"; break;
                case "use": s.Kind = "use"; break;
                case "break": case "continue": s.Kind = w; s.Toks.Add(t[i++]); return s;
                case "end": case "else":
                    throw new SqlError(156, "Incorrect syntax near the keyword '" + k.S + "'.");
            }
            s.Toks.Add(t[i++]);
            Until(s);
            return s;
        }
    }

    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string msg) : base(msg) { Number = number; }
    }

    /// <summary>Rewrites one T-SQL statement's tokens into SQLite's dialect.</summary>
    class Translator
    {
        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "nolock", "tablockx", "tablock", "rowlock", "updlock", "holdlock", "readpast", "xlock", "paglock", "nowait", "readuncommitted", "readcommitted", "serializable", "repeatableread" };
        static readonly HashSet<string> TextFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "ltrim", "rtrim", "upper", "lower", "substring", "substr", "replace", "tsql_left", "tsql_right", "left", "right", "str", "char", "nchar", "space", "newid", "tsql_newid", "trim", "quotename", "db_name", "tsql_str", "tsql_db_name" };

        readonly Schema schema;
        readonly Func<string, object> varValue;   // current value of a variable, to tell strings from numbers
        readonly Func<string, string> varType;    // declared type of a variable (or null)
        public Translator(Schema schema, Func<string, object> varValue, Func<string, string> varType)
        {
            this.schema = schema; this.varValue = varValue; this.varType = varType;
        }

        public List<Tok> Translate(List<Tok> input)
        {
            var t = new List<Tok>(input);
            // names: drop dbo./master.. prefixes, table hints; N'' was already read as ''
            for (int i = 0; i < t.Count; i++)
            {
                if ((t[i].N == "dbo" || t[i].N == "master") && i + 1 < t.Count && t[i + 1].K == T.Dot)
                {
                    int n = 2; if (i + 2 < t.Count && t[i + 2].K == T.Dot) n = 3;
                    if (t[i].N == "master" && i + 2 < t.Count && t[i + 2].N == "dbo") n = 3;
                    t.RemoveRange(i, n); i--; continue;
                }
                // Table hints are removed here and have no effect, while SQL Server uses them to
                // change locking and isolation for that table.
                if (t[i].Is("with") && i + 2 < t.Count && t[i + 1].K == T.LP && Hints.Contains(t[i + 2].S))
                {
                    int j = i + 1; while (j < t.Count && t[j].K != T.RP) j++;
                    t.RemoveRange(i, j - i + 1); i--; continue;
                }
                if (t[i].K == T.LP && i + 2 < t.Count && Hints.Contains(t[i + 1].S) && t[i + 2].K == T.RP && i > 0 && t[i - 1].IsName)
                {
                    t.RemoveRange(i, 3); i--; continue;
                }
            }
            // year/month/day(x) compared with a quoted whole number: SQL Server turns the text into int
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Is("year") || t[i].Is("month") || t[i].Is("day")) || i + 1 >= t.Count || t[i + 1].K != T.LP) continue;
                int j = i + 1, depth = 0;
                do { if (t[j].K == T.LP) depth++; if (t[j].K == T.RP) depth--; j++; } while (j < t.Count && depth > 0);
                long n;
                if (j + 1 < t.Count && t[j].K == T.Op && t[j + 1].K == T.Str && long.TryParse(t[j + 1].S.Trim('\''), out n))
                    t[j + 1] = new Tok(T.Num, n.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            // functions and globals
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                bool call = i + 1 < t.Count && t[i + 1].K == T.LP;
                if (k.K == T.Sys)
                {
                    switch (k.N)
                    {
                        case "@@identity": t[i] = new Tok(T.Word, "tsql_identity()"); break;
                        default: t[i] = new Tok(T.Word, "tsql_global('" + k.N + "')"); break;
                    }
                    continue;
                }
                if (k.K != T.Word || !call) continue;
                switch (k.N)
                {
                    case "isnull": t[i] = new Tok(T.Word, "ifnull"); break;
                    case "scope_identity": case "ident_current": t[i] = new Tok(T.Word, "tsql_identity"); break;
                    case "substring": t[i] = new Tok(T.Word, "substr"); break;
                    case "left": case "right": case "len": case "getdate": case "newid": case "charindex": case "year": case "month": case "day":
                    case "ceiling": case "floor": case "power": case "str": case "object_id": case "objectproperty": case "db_id": case "db_name": case "getutcdate":
                        t[i] = new Tok(T.Word, "tsql_" + k.N); break;
                    case "datediff": case "dateadd": case "datepart": case "datename":
                        t[i] = new Tok(T.Word, "tsql_" + k.N);
                        if (i + 2 < t.Count && t[i + 2].K == T.Word) t[i + 2] = Lexer.Quote(t[i + 2].N);
                        break;
                    case "convert":
                        {
                            // convert(type, expr [, style]) -> tsql_convert('type', expr, style)
                            int j = i + 2, depth = 0; var ty = new List<Tok>();
                            while (j < t.Count && !(depth == 0 && t[j].K == T.Comma)) { if (t[j].K == T.LP) depth++; if (t[j].K == T.RP) depth--; ty.Add(t[j]); j++; }
                            t[i] = new Tok(T.Word, "tsql_convert");
                            t.RemoveRange(i + 2, ty.Count);
                            t.Insert(i + 2, Lexer.Quote(string.Concat(ty.Select(x => x.S))));
                            break;
                        }
                    case "cast":
                        {
                            // cast(x as datetime) keeps the date text; other casts are SQLite's own
                            int j = i + 2, depth = 0;
                            while (j < t.Count && !(depth == 0 && t[j].Is("as"))) { if (t[j].K == T.LP) depth++; if (t[j].K == T.RP) depth--; j++; }
                            if (j + 1 < t.Count && (t[j + 1].N.Contains("date") || t[j + 1].N == "uniqueidentifier" || t[j + 1].N == "bit" || t[j + 1].N.Contains("money")))
                            {
                                string ty = t[j + 1].N;
                                t[i] = new Tok(T.Word, "tsql_convert");
                                t.RemoveRange(j, 2); // "as type"
                                t.Insert(i + 2, Lexer.Quote(ty)); t.Insert(i + 3, new Tok(T.Comma, ","));
                            }
                            break;
                        }
                }
            }
            // delete t where ... -> delete from t where ...; insert t ... -> insert into t ...
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (t[i].Is("delete") && !t[i + 1].Is("from") && t[i + 1].IsName) t.Insert(i + 1, new Tok(T.Word, "from"));
                if (t[i].Is("insert") && !t[i + 1].Is("into") && t[i + 1].IsName) t.Insert(i + 1, new Tok(T.Word, "into"));
            }
            Concat(t);
            SelectAliases(t);
            Tops(t);
            return t;
        }

        /// <summary>TOP n (or TOP (n), TOP @v) becomes LIMIT n at the end of that same SELECT.</summary>
        void Tops(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!t[i].Is("select")) continue;
                int j = i + 1;
                if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all"))) j++;
                if (j >= t.Count || !t[j].Is("top")) continue;
                var lim = new List<Tok>();
                int k = j + 1;
                if (k < t.Count && t[k].K == T.LP)
                {
                    int d = 0;
                    do { if (t[k].K == T.LP) d++; if (t[k].K == T.RP) d--; lim.Add(t[k]); k++; } while (k < t.Count && d > 0);
                }
                else if (k < t.Count) lim.Add(t[k++]);
                bool percent = k < t.Count && t[k].Is("percent");
                if (percent) k++;
                t.RemoveRange(j, k - j);
                // end of this select: the closing paren of its level, or the end
                int e = j, depth = 0;
                for (; e < t.Count; e++)
                {
                    if (t[e].K == T.LP) depth++;
                    else if (t[e].K == T.RP) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && (t[e].Is("union") || t[e].K == T.Semi)) break;
                }
                if (percent)
                {
                    // TOP n PERCENT: n percent of what the same FROM ... WHERE gives
                    int f = j; depth = 0;
                    while (f < e && !(depth == 0 && t[f].Is("from"))) { if (t[f].K == T.LP) depth++; if (t[f].K == T.RP) depth--; f++; }
                    int g = f; depth = 0;
                    while (g < e && !(depth == 0 && (t[g].Is("order") || t[g].Is("group")))) { if (t[g].K == T.LP) depth++; if (t[g].K == T.RP) depth--; g++; }
                    var cnt = new List<Tok> { new Tok(T.Word, "limit"), new Tok(T.LP, "("), new Tok(T.Word, "select"), new Tok(T.Word, "cast"), new Tok(T.LP, "("),
                        new Tok(T.Word, "count"), new Tok(T.LP, "("), new Tok(T.Op, "*"), new Tok(T.RP, ")"), new Tok(T.Op, "*") };
                    cnt.AddRange(lim);
                    cnt.AddRange(new[] { new Tok(T.Op, "/"), new Tok(T.Num, "100.0"), new Tok(T.Op, "+"), new Tok(T.Num, "0.9999999"), new Tok(T.Word, "as"), new Tok(T.Word, "integer"), new Tok(T.RP, ")") });
                    cnt.AddRange(t.GetRange(f, g - f));
                    cnt.Add(new Tok(T.RP, ")"));
                    t.InsertRange(e, cnt);
                }
                else
                {
                    t.Insert(e, new Tok(T.Word, "limit"));
                    t.InsertRange(e + 1, lim);
                }
            }
        }

        /// <summary>"select name = expr" (T-SQL alias form) -> "select expr as name", for the top-level select lists.</summary>
        void SelectAliases(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("select")) continue;
                int j = i + 1, depth = 0;
                bool itemStart = true;
                for (; j < t.Count; j++)
                {
                    var k = t[j];
                    if (k.K == T.LP) depth++;
                    else if (k.K == T.RP) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && (k.Is("from") || k.Is("where") || k.Is("into") || k.Is("union"))) break;
                    if (depth == 0 && itemStart && k.IsName && !k.Is("distinct") && !k.Is("top") && j + 1 < t.Count && t[j + 1].K == T.Op && t[j + 1].S == "=")
                    {
                        // find the item's end and move the name there
                        int e = j + 2, d = 0;
                        while (e < t.Count) { if (t[e].K == T.LP) d++; else if (t[e].K == T.RP) { if (d == 0) break; d--; } else if (d == 0 && (t[e].K == T.Comma || t[e].Is("from") || t[e].Is("where"))) break; e++; }
                        var name = t[j];
                        t.RemoveRange(j, 2);
                        e -= 2;
                        t.Insert(e, new Tok(T.Word, "as")); t.Insert(e + 1, name);
                        j = e + 1;
                    }
                    itemStart = depth == 0 && (k.K == T.Comma || k.Is("distinct") || k.Is("select"));
                    if (depth == 0 && k.Is("top")) itemStart = false;
                }
            }
        }

        /// <summary>'+' between strings becomes '||' (as in SQL Server, a string and a number add as numbers).</summary>
        void Concat(List<Tok> t)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (t[i].K != T.Op || t[i].S != "+") continue;
                int l = Before(t, i), r = After(t, i + 1);
                // '+' becomes '||' only when one side is known to be a string and the other is not
                // known to be a number. When neither side can be told, '+' stays, and SQLite then
                // adds numerically, whereas SQL Server would concatenate two strings.
                if ((l > 0 && r >= 0) || (r > 0 && l >= 0)) t[i] = new Tok(T.Op, "||");
            }
        }

        // 1: a string, -1: a number (or date), 0: cannot tell
        int After(List<Tok> t, int j)
        {
            var k = t[j];
            if (k.K == T.Str) return 1;
            if (k.K == T.Num) return -1;
            if (k.K == T.Var) return VarKind(k.S);
            if (k.K == T.LP) return j + 1 < t.Count ? After(t, j + 1) : 0;
            if (k.IsName)
            {
                if (j + 1 < t.Count && t[j + 1].K == T.LP) return CallKind(t, j);
                while (j + 2 < t.Count && t[j + 1].K == T.Dot) j += 2;
                return KindOf(ColType.FromDecl(schema.ColumnType(t[j].N, null, schema.Stmt)));
            }
            return 0;
        }

        int Before(List<Tok> t, int i)
        {
            var k = t[i - 1];
            if (k.K == T.Str) return 1;
            if (k.K == T.Num) return -1;
            if (k.K == T.Var) return VarKind(k.S);
            if (k.K == T.RP)
            {
                int o = i - 2, d = 0;
                for (; o >= 0; o--) { if (t[o].K == T.RP) d++; else if (t[o].K == T.LP) { if (d == 0) break; d--; } }
                if (o > 0 && t[o - 1].IsName) return CallKind(t, o - 1);
                return o >= 0 && o + 1 < t.Count ? After(t, o + 1) : 0;
            }
            if (k.IsName) return KindOf(ColType.FromDecl(schema.ColumnType(k.N, null, schema.Stmt)));
            return 0;
        }

        static int KindOf(ColType c) { return c == null ? 0 : c.IsText || c.K == Kind.Guid ? 1 : -1; }

        int CallKind(List<Tok> t, int f)
        {
            string n = t[f].N;
            if (TextFuncs.Contains(n)) return 1;
            if (n == "tsql_convert" && f + 2 < t.Count) return KindOf(ColType.FromDecl(Lexer.Unquote(t[f + 2])));
            if (n == "cast")
            {
                int e = Match(t, f + 1);
                for (int j = f + 2; j < e; j++) if (t[j].Is("as") && j + 1 < e) return KindOf(ColType.FromDecl(t[j + 1].N));
            }
            if ((n == "ifnull" || n == "coalesce" || n == "max" || n == "min") && f + 2 < t.Count) return After(t, f + 2);
            var ty = TypeOf(t.GetRange(f, Match(t, f + 1) - f + 1), schema.Stmt);
            return KindOf(ty);
        }

        int VarKind(string name)
        {
            var ty = varType(name);
            if (ty != null) { var c = ColType.FromDecl(ty); if (c != null) return KindOf(c); }
            var v = varValue(name);
            return v == null ? 0 : v is string || v is Guid ? 1 : -1;
        }

        public static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int j = open; j < t.Count; j++) { if (t[j].K == T.LP) d++; else if (t[j].K == T.RP) { d--; if (d == 0) return j; } }
            return t.Count - 1;
        }

        /// <summary>The items of the first top-level select list: (alias or null, expression tokens).</summary>
        public static List<KeyValuePair<string, List<Tok>>> SelectItems(List<Tok> t)
        {
            var r = new List<KeyValuePair<string, List<Tok>>>();
            int i = t.FindIndex(x => x.Is("select"));
            if (i < 0) return r;
            i++;
            if (i < t.Count && (t[i].Is("distinct") || t[i].Is("all"))) i++;
            var cur = new List<Tok>(); int depth = 0;
            for (; i <= t.Count; i++)
            {
                var k = i < t.Count ? t[i] : null;
                bool end = k == null || (depth == 0 && (k.Is("from") || k.Is("into") || k.Is("where") || k.Is("union") || k.Is("limit") || k.Is("order") || k.Is("group") || k.K == T.RP));
                if (end || (depth == 0 && k.K == T.Comma))
                {
                    string alias = null;
                    int n = cur.Count;
                    if (n >= 2 && cur[n - 2].Is("as")) { alias = Lexer.Unquote(cur[n - 1]); cur.RemoveRange(n - 2, 2); }
                    else if (n >= 2 && (cur[n - 1].IsName || cur[n - 1].K == T.Str) && (cur[n - 2].IsName || cur[n - 2].K == T.RP || cur[n - 2].K == T.Num || cur[n - 2].K == T.Str || cur[n - 2].K == T.Var) && cur[n - 2].K != T.Dot)
                    { alias = Lexer.Unquote(cur[n - 1]); cur.RemoveAt(n - 1); }
                    r.Add(new KeyValuePair<string, List<Tok>>(alias, cur));
                    cur = new List<Tok>();
                    if (end) break;
                    continue;
                }
                if (k.K == T.LP) depth++;
                if (k.K == T.RP) depth--;
                cur.Add(k);
            }
            return r;
        }

        /// <summary>The T-SQL type of a select-list expression, by SQL Server's rules; null when only the value can tell.</summary>
        public ColType TypeOf(List<Tok> e, List<Tok> stmt)
        {
            if (e.Count == 0) return null;
            if (e.Count == 1 || (e.Count == 3 && e[1].K == T.Dot))
            {
                var k = e[e.Count - 1];
                // Every string literal types as nvarchar here, with or without the N prefix, while
                // SQL Server types a literal without N as varchar.
                if (k.K == T.Str) return new ColType(Kind.NVarChar);
                // A number with a decimal point gets no type here, while SQL Server types it as
                // decimal with the literal's own precision and scale.
                if (k.K == T.Num) return k.S.Contains(".") ? null : new ColType(Kind.Int);
                if (k.S == "tsql_identity()") return new ColType(Kind.Decimal, 38, 0);
                if (k.K == T.Var) return ColType.FromDecl(varType(k.S)) ?? ByValue(varValue(k.S));
                if (k.IsName) return ColType.FromDecl(schema.ColumnType(k.N, e.Count == 3 ? e[0].N : null, stmt));
                return null;
            }
            if (e[0].K == T.LP && Match(e, 0) == e.Count - 1) return TypeOf(e.GetRange(1, e.Count - 2), stmt);
            if (e[0].K == T.Word && e[1].K == T.LP && Match(e, 1) == e.Count - 1)
            {
                var args = Args(e, 1);
                switch (e[0].N)
                {
                    case "count": return new ColType(Kind.Int);
                    case "count_big": return new ColType(Kind.BigInt);
                    case "sum": case "avg":
                        {
                            var a = args.Count > 0 ? TypeOf(Strip(args[0]), stmt) : null;
                            if (a != null && (a.K == Kind.SmallInt || a.K == Kind.TinyInt || a.K == Kind.Bit)) return new ColType(Kind.Int);
                            // For avg the result here is decimal(38, s), the same as for sum. SQL
                            // Server gives avg over a decimal(p, s) the type decimal(38, max(s,
                            // 6)).
                            if (a != null && a.K == Kind.Decimal) return new ColType(Kind.Decimal, 38, a.S);
                            if (a != null && a.K == Kind.Real) return new ColType(Kind.Float);
                            return a;
                        }
                    case "max": case "min": case "ifnull": case "coalesce": case "abs": case "round": case "tsql_ceiling": case "tsql_floor":
                        return args.Count > 0 ? TypeOf(Strip(args[0]), stmt) : null;
                    case "tsql_year": case "tsql_month": case "tsql_day": case "tsql_datediff": case "tsql_datepart": case "tsql_len": case "tsql_charindex":
                    case "tsql_object_id": case "tsql_db_id": case "length": case "instr":
                        return new ColType(Kind.Int);
                    case "tsql_getdate": case "tsql_getutcdate": case "tsql_dateadd": return new ColType(Kind.DateTime);
                    case "tsql_newid": return new ColType(Kind.Guid);
                    case "tsql_identity": return new ColType(Kind.Decimal, 38, 0);
                    case "tsql_convert": return args.Count > 0 && args[0].Count == 1 ? ColType.FromDecl(Lexer.Unquote(args[0][0])) : null;
                    case "cast":
                        {
                            int a = e.FindLastIndex(x => x.Is("as"));
                            return a > 0 ? ColType.FromDecl(string.Concat(e.Skip(a + 1).Take(e.Count - a - 2).Select(x => x.S))) : null;
                        }
                }
                if (TextFuncs.Contains(e[0].N)) return new ColType(Kind.NVarChar);
            }
            if (e.Any(x => x.K == T.Op && x.S == "||")) return new ColType(Kind.NVarChar);
            // arithmetic: the operand type of highest precedence
            var parts = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
            foreach (var k in e)
            {
                if (k.K == T.LP) depth++;
                if (k.K == T.RP) depth--;
                if (depth == 0 && k.K == T.Op && "+-*/%".Contains(k.S)) { if (cur.Count > 0) parts.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(k);
            }
            if (cur.Count > 0) parts.Add(cur);
            if (parts.Count < 2) return null;
            ColType best = null;
            foreach (var p in parts)
            {
                var pt = TypeOf(p, stmt);
                if (pt == null) { if (p.Count == 1 && p[0].K == T.Num) continue; return null; }
                if (pt.IsText || pt.K == Kind.Guid || pt.K == Kind.VarBinary) return null;
                // The operand type of highest rank is returned unchanged, so for decimal operands
                // no new precision or scale is derived, unlike SQL Server, which computes them for
                // each arithmetic result.
                if (best == null || pt.Rank > best.Rank) best = pt;
            }
            return best;
        }

        static ColType ByValue(object v)
        {
            if (v is DateTime) return new ColType(Kind.DateTime);
            if (v is Guid) return new ColType(Kind.Guid);
            if (v is decimal) return new ColType(Kind.Decimal, 38, Math.Min(38, (int)((decimal.GetBits((decimal)v)[3] >> 16) & 0xFF)));
            if (v is bool) return new ColType(Kind.Bit);
            return null;
        }

        static List<Tok> Strip(List<Tok> a) { return a.Count > 0 && a[0].Is("distinct") ? a.GetRange(1, a.Count - 1) : a; }

        static List<List<Tok>> Args(List<Tok> e, int open)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int j = open + 1; j < e.Count; j++)
            {
                var k = e[j];
                if (k.K == T.LP) d++;
                if (k.K == T.RP) { if (d == 0) break; d--; }
                if (d == 0 && k.K == T.Comma) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(k);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }
    }
}
