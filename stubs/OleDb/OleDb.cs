// Stand-in for System.Data.OleDb on an Access database (Provider=Microsoft.Jet.OLEDB.4.0), which
// Mono does not implement ("OleDb is not implemented"). Compiled into AgentWeb and declared in
// its namespace, so these types take the place of System.Data.OleDb there. The database is a SQLite
// file (Mono.Data.Sqlite) at the connection string's Data Source; when it is missing, Open creates
// it from the .sql file beside it. Only the members AgentWeb calls: SQL as Jet takes it, `?`
// parameters bound by position, `delete * from` and DATEADD('yyyy', ?, col) rewritten, the Columns
// schema in table order. Jet only: a SQL Server string (SQLOLEDB) is not stood in.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace AgentWeb
{
    public class OleDbConnection : IDisposable
    {
        private static readonly object createLock = new object();
        private readonly string path;
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = connectionString;
            path = (string)cs["Data Source"];
            // Open sets the journal mode each time: WAL lets a second connection write while a
            // reader is open on the first (modifyPass does)
            Inner = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL");
        }

        internal void Create()
        {
            lock (createLock)
            {
                if (File.Exists(path)) return;
                string sql = File.ReadAllText(Path.ChangeExtension(path, ".sql"));
                using (SqliteConnection c = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL"))
                using (SqliteCommand cmd = new SqliteCommand(sql, c))
                {
                    c.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Open()
        {
            Create();
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>Columns only: one COLUMN_NAME row per column of restrictions[2], in table order.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("COLUMN_NAME", typeof(string));
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info(" + restrictions[2] + ")", Inner))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read()) dt.Rows.Add(r["name"].ToString());
            }
            return dt;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbParameter
    {
        internal readonly SqliteParameter Inner;

        public OleDbParameter(string name, object value)
        {
            // no name: Mono.Data.Sqlite binds unnamed parameters to ? by position, as OleDb does
            Inner = new SqliteParameter();
            Inner.Value = value ?? DBNull.Value;
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand cmd;

        internal OleDbParameterCollection(SqliteCommand cmd)
        {
            this.cmd = cmd;
        }

        public OleDbParameter Add(OleDbParameter p)
        {
            cmd.Parameters.Add(p.Inner);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }
    }

    public class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand Inner;
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand(string sql, OleDbConnection conn)
        {
            sql = Regex.Replace(sql, @"^\s*delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"DATEADD\('yyyy',\s*\?,\s*(\w+)\)", "datetime($1, ? || ' years')", RegexOptions.IgnoreCase);
            Inner = new SqliteCommand(sql, conn.Inner);
            Parameters = new OleDbParameterCollection(Inner);
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Inner.ExecuteReader());
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Inner.ExecuteReader(behavior));
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
        public object this[int i] { get { return inner[i]; } }
        public object this[string name] { get { return inner[name]; } }
        // Jet keeps a column's declared type, SQLite the value as given (12.5 in an INT column)
        public int GetInt32(int i) { return Convert.ToInt32(inner.GetValue(i)); }
        public string GetString(int i) { return inner.GetString(i); }
        public DateTime GetDateTime(int i) { return inner.GetDateTime(i); }
    }

    /// <summary>Fill(DataSet) and Dispose() come from DbDataAdapter; Fill opens and closes the connection.</summary>
    public class OleDbDataAdapter : DbDataAdapter
    {
        private OleDbCommand select;

        public OleDbDataAdapter(string sql, OleDbConnection conn)
        {
            conn.Create();
            SelectCommand = new OleDbCommand(sql, conn);
        }

        public new OleDbCommand SelectCommand
        {
            get { return select; }
            set { select = value; base.SelectCommand = value.Inner; }
        }
    }
}
