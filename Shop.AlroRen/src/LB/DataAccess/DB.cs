using System;
using System.Configuration;
using System.Data.SqlClient;

namespace LB.DataAccess
{
    /// <summary>
    /// SQL Server text commands on the connection string connStr.
    /// </summary>
    public class DB
    {
        public static readonly DB Instance = new DB();

        private SqlCommand CreateCommand(string sql, SqlParameter[] para)
        {
            SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connStr"].ConnectionString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (para != null) cmd.Parameters.AddRange(para);
            return cmd;
        }

        /// <summary>
        /// The first column of the first row, or null.
        /// </summary>
        public object TextExecute(string sql, SqlParameter[] para)
        {
            using (SqlCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return obj;
            }
        }

        /// <summary>
        /// The number of rows affected.
        /// </summary>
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
    }
}
