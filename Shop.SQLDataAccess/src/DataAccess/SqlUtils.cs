/*
 * Runs SQL Server text commands through SqlClient on the connStr connection string. Each call
 * makes a fresh connection and command. The scalar, non-query and dataset calls close the
 * connection before returning, while the reader calls give it to the reader, which closes it when
 * the reader is closed. Each single-argument overload passes null parameters, and the
 * stored-procedure reader builds an exec statement and runs it through the text reader.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Shop.DataAccess
{
    /// <summary>
    /// SQL Server commands on the connection string connStr.
    /// </summary>
    public class SqlUtils
    {
        public static readonly SqlUtils SqlUtilsInstance = new SqlUtils();

        private SqlCommand CreateCommand(string sql, SqlParameter[] para)
        {
            SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connStr"].ConnectionString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (para != null) cmd.Parameters.AddRange(para);
            return cmd;
        }

        public object TextExecuteScalar(string sql)
        {
            return TextExecuteScalar(sql, null);
        }
        public object TextExecuteScalar(string sql, SqlParameter[] para)
        {
            using (SqlCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                object obj = cmd.ExecuteScalar();
                // Frees the parameter objects from this command so they can be added to another
                // one.
                cmd.Parameters.Clear();
                // Maps a database NULL to null. ExecuteScalar also gives null when no row comes
                // back, so callers cannot tell the two cases apart.
                return obj == DBNull.Value ? null : obj;
            }
        }

        public int TextExecuteNonQuery(string sql)
        {
            return TextExecuteNonQuery(sql, null);
        }
        public int TextExecuteNonQuery(string sql, SqlParameter[] para)
        {
            using (SqlCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        public DataSet TextExecuteDataset(string sql)
        {
            return TextExecuteDataset(sql, null);
        }
        public DataSet TextExecuteDataset(string sql, SqlParameter[] para)
        {
            using (SqlCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself when it finds it closed, so no Open
                // call is needed here.
                da.Fill(ds);
                cmd.Parameters.Clear();
                return ds;
            }
        }

        public IDataReader TextExecuteReader(string sql)
        {
            return TextExecuteReader(sql, null);
        }
        /// <summary>
        /// The reader closes the connection when it is closed.
        /// </summary>
        public IDataReader TextExecuteReader(string sql, SqlParameter[] para)
        {
            SqlCommand cmd = CreateCommand(sql, para);
            try
            {
                cmd.Connection.Open();
                IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return dr;
            }
            catch
            {
                // The reader takes ownership of the connection only once it is returned, so on
                // failure the connection is closed here before rethrowing.
                cmd.Connection.Close();
                throw;
            }
        }

        /// <summary>
        /// Runs the stored procedure with the values in the order of its parameters
        /// (exec name @p0,@p1,...); the reader closes the connection when it is closed.
        /// </summary>
        public IDataReader StoredProcedureExecuteReader(string procName, object[] values)
        {
            StringBuilder strSql = new StringBuilder("exec " + procName);
            SqlParameter[] para = new SqlParameter[values == null ? 0 : values.Length];
            for (int i = 0; i < para.Length; i++)
            {
                strSql.Append((i == 0 ? " " : ",") + "@p" + i);
                // For example, procName "p" with values {5, null} builds exec p @p0,@p1, with @p0
                // = 5 and @p1 = DBNull.Value. A null entry becomes DBNull because a parameter
                // whose Value is null is not sent at all. Null or empty values give just exec p.
                para[i] = new SqlParameter("@p" + i, values[i] ?? DBNull.Value);
            }
            return TextExecuteReader(strSql.ToString(), para);
        }
    }
}
