/*
 * Runs Access SQL through OleDb, each call opening its own connection from the connStr setting.
 * The scalar and non-query calls close the connection before returning, while the reader calls
 * hand it to the returned reader, which the caller must close. The paging overload builds a
 * top/not-in query and passes it to the plain reader method.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace Shop.DataAccess
{
    /// <summary>
    /// Access (OleDb) commands on the connection string connStr.
    /// </summary>
    public class AccessUtils
    {
        public static readonly AccessUtils Instance = new AccessUtils();

        private OleDbCommand CreateCommand(string sql, OleDbParameter[] para)
        {
            // connStr must exist in the configuration, or this line throws. Each command gets a
            // new connection that the caller of CreateCommand must close.
            OleDbConnection conn = new OleDbConnection(ConfigurationManager.ConnectionStrings["connStr"].ConnectionString);
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            if (para != null) cmd.Parameters.AddRange(para);
            return cmd;
        }

        public object TextExecuteScalar(string sql, OleDbParameter[] para)
        {
            using (OleDbCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                object obj = cmd.ExecuteScalar();
                // Detaches the parameters so the same OleDbParameter objects can be added to
                // another command later, since a parameter can belong to only one collection at a
                // time.
                cmd.Parameters.Clear();
                return obj == DBNull.Value ? null : obj;
            }
        }

        public int TextExecuteNonQuery(string sql, OleDbParameter[] para)
        {
            using (OleDbCommand cmd = CreateCommand(sql, para))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// The reader closes the connection when it is closed.
        /// </summary>
        public OleDbDataReader DataReader(string sql, OleDbParameter[] para)
        {
            OleDbCommand cmd = CreateCommand(sql, para);
            try
            {
                cmd.Connection.Open();
                OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return dr;
            }
            catch
            {
                // The command is not in a using block here, so a failed open or execute closes the
                // connection before rethrowing.
                cmd.Connection.Close();
                throw;
            }
        }

        /// <summary>
        /// One page of RetColumns from table: the first PageSize rows (in order) whose indexCol is not
        /// among the rows of the pages before.
        /// </summary>
        public IDataReader DataReader(string table, string indexCol, string RetColumns, string order, string where, int PageSize, int page, OleDbParameter[] para)
        {
            // where and order must not be null, because Trim is called on them; blank ones add no
            // clause.
            string strWhere = where.Trim() != "" ? " where (" + where + ")" : "";
            string strOrder = order.Trim() != "" ? " order by " + order : "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top " + PageSize + " " + RetColumns + " from " + table + strWhere);
            if (page > 1)
            {
                strSql.Append(strWhere != "" ? " and " : " where ");
                // For example, PageSize 10, page 3, where "a=1" and order "id" give: select top 10
                // cols from t where (a=1) and id not in (select top 20 id from t where (a=1) order
                // by id) order by id, which is rows 21 to 30. A page of 1 or less returns just the
                // first 10.
                strSql.Append(indexCol + " not in (select top " + PageSize * (page - 1) + " " + indexCol + " from " + table + strWhere + strOrder + ")");
            }
            strSql.Append(strOrder);
            return DataReader(strSql.ToString(), para);
        }
    }
}
