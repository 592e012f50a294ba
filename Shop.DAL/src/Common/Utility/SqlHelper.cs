/*
 * Runs text or stored-procedure commands against the connStr connection string. Each operation has
 * two overloads: one opens and closes its own connection, the other runs on the connection and
 * transaction of a SqlTransaction the caller owns and leaves them open. PrepareCommand opens the
 * connection if needed and attaches the transaction and parameters, and the methods that use it
 * clear the parameters afterwards so the same SqlParameter objects can be added to another
 * command. Both paging helpers use SqlDataAdapter.Fill with a start row and a count.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Common.Utility
{
	/// <summary>
	/// 数据库访问类：所有命令都在 web.config 中名为 connStr 的连接字符串上执行
	/// (安装程序第7步写入 connectionStrings)。
	/// </summary>
	public static class SqlHelper
	{
		/// <summary>
		/// 连接字符串，每次读取，安装程序写入后即可使用
		/// </summary>
		internal static string ConnectionString
		{
			// Read on every access, so a value written to the config later is picked up; a missing
			// entry makes the indexer return null and this line throw.
			get { return ConfigurationManager.ConnectionStrings["connStr"].ConnectionString; }
		}

		#region ExecuteNonQuery
		/// <summary>
		/// 执行SQL语句，返回影响的行数
		/// </summary>
		public static int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, parameters);
				int val = cmd.ExecuteNonQuery();
				cmd.Parameters.Clear();
				return val;
			}
		}

		/// <summary>
		/// 在事务中执行SQL语句，返回影响的行数
		/// </summary>
		public static int ExecuteNonQuery(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] parameters)
		{
			SqlCommand cmd = new SqlCommand();
			PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, parameters);
			int val = cmd.ExecuteNonQuery();
			// The connection is left open; committing or rolling back the transaction belongs to
			// the caller.
			cmd.Parameters.Clear();
			return val;
		}
		#endregion

		#region ExecuteScalar
		/// <summary>
		/// 执行查询，返回第一行第一列的值(未转换)
		/// </summary>
		public static object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, parameters);
				object val = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				return val;
			}
		}

		/// <summary>
		/// 在事务中执行查询，返回第一行第一列的值(未转换)
		/// </summary>
		public static object ExecuteScalar(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] parameters)
		{
			SqlCommand cmd = new SqlCommand();
			PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, parameters);
			object val = cmd.ExecuteScalar();
			cmd.Parameters.Clear();
			return val;
		}
		#endregion

		#region ExecuteReader
		/// <summary>
		/// 执行查询，返回SqlDataReader；关闭Reader时连接随之关闭
		/// </summary>
		public static SqlDataReader ExecuteReader(string cmdText, params SqlParameter[] parameters)
		{
			SqlConnection conn = new SqlConnection(ConnectionString);
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, parameters);
				// CloseConnection ties the connection to the reader, so the caller must close the
				// reader; the catch closes the connection when execution fails because no reader
				// exists to do it.
				SqlDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				cmd.Parameters.Clear();
				return rd;
			}
			catch
			{
				conn.Close();
				throw;
			}
		}

		/// <summary>
		/// 在事务中执行查询，返回SqlDataReader(使用事务的连接，调用方负责关闭Reader)
		/// </summary>
		public static SqlDataReader ExecuteReader(SqlTransaction trans, CommandType cmdType, string cmdText, params SqlParameter[] parameters)
		{
			SqlCommand cmd = new SqlCommand();
			PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, parameters);
			// No CloseConnection here: closing this reader leaves the transaction's connection
			// open.
			SqlDataReader rd = cmd.ExecuteReader();
			cmd.Parameters.Clear();
			return rd;
		}
		#endregion

		#region FillDataTable
		/// <summary>
		/// 执行查询，结果填充到调用方的DataTable
		/// </summary>
		public static void FillDataTable(string cmdText, DataTable dt, params SqlParameter[] parameters)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, parameters);
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				da.Fill(dt);
				cmd.Parameters.Clear();
			}
		}

		/// <summary>
		/// 在事务中执行查询，结果填充到调用方的DataTable
		/// </summary>
		public static void FillDataTable(SqlTransaction trans, CommandType cmdType, string cmdText, DataTable dt, params SqlParameter[] parameters)
		{
			SqlCommand cmd = new SqlCommand();
			PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, parameters);
			SqlDataAdapter da = new SqlDataAdapter(cmd);
			da.Fill(dt);
			cmd.Parameters.Clear();
		}
		#endregion

		#region FillPageDataTable
		/// <summary>
		/// 分页：返回查询结果中第 startIndex 行(从0开始)起的 pageSize 行；
		/// cmdText 可以带 order by，跳过的行在客户端读过丢弃
		/// </summary>
		public static DataTable FillPageDataTable(string cmdText, int startIndex, int pageSize, params SqlParameter[] parameters)
		{
			DataTable dt = new DataTable();
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, conn, null, CommandType.Text, cmdText, parameters);
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				// For page 3 of 20 rows pass startIndex 40; rows 40 to 59 are kept, fewer if the
				// result ends sooner.
				da.Fill(startIndex, pageSize, dt);
				cmd.Parameters.Clear();
			}
			return dt;
		}

		/// <summary>
		/// 分页：表 p_strTableName 按主键 p_strKey 排序后的第 p_iCurrentPage 页(每页 p_iPageSize 行)，
		/// p_strWhere 不带 where 关键字；页码或页大小为0时返回全部行。p_iTotalRows 为符合条件的总行数
		/// </summary>
		public static void FillPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			string strWhere = string.Empty;
			if (p_strWhere != null && p_strWhere.Trim() != "")
			{
				strWhere = " where " + p_strWhere;
			}
			// Table, field, key and where text are joined into the SQL unchanged, and this
			// overload takes no parameters, so any values must already be in p_strWhere.
			string strCountSql = "select count(" + p_strKey + ") from " + p_strTableName + strWhere;
			string strSql = "select " + p_strFields + " from " + p_strTableName + strWhere + " order by " + p_strKey;

			// count returns int, so the unboxing cast matches; count of the key column skips rows
			// where the key is null.
			p_iTotalRows = (int)ExecuteScalar(strCountSql, null);
			if (p_iCurrentPage > 0 && p_iPageSize > 0)
			{
				using (SqlConnection conn = new SqlConnection(ConnectionString))
				{
					SqlDataAdapter da = new SqlDataAdapter(strSql, conn);
					// Example: page 3 with size 10 starts at row (3-1)*10 = 20 and fills rows 20
					// to 29; the adapter opens and closes conn itself.
					da.Fill((p_iCurrentPage - 1) * p_iPageSize, p_iPageSize, p_dt);
				}
			}
			else
			{
				// A page or size of zero or less reads every matching row.
				FillDataTable(strSql, p_dt, null);
			}
		}
		#endregion

		private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, CommandType cmdType, string cmdText, SqlParameter[] parameters)
		{
			// Connections from the transaction overloads are already open, so only self-owned ones
			// are opened here.
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			cmd.Connection = conn;
			cmd.CommandText = cmdText;
			cmd.CommandType = cmdType;
			if (trans != null)
			{
				cmd.Transaction = trans;
			}
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					cmd.Parameters.Add(parm);
				}
			}
		}
	}
}
