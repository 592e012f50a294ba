/*
 * Reads administrator records from the admin_view view and runs general SQL through SqlHelper.
 * Find, GetDataTable and the paged query all build the same fifteen-column select list. They
 * append the caller's where and order-by text as given and replace null parameter values with
 * DBNull before running. The reader-based Find overloads pass the open SqlDataReader to
 * FillEntity, which maps columns by ordinal, so the select list and the mapping must keep the same
 * order. Most operations also have an overload taking a TransactionManager, whose Trans is passed
 * on so the work runs inside the caller's transaction. Failures are rethrown as DALException, with
 * the message and, where the method built or received it, the SQL text.
 */
namespace Shop.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Shop.Model;
    using Common.Utility;

    /// <summary>
	/// 数据访问类:Admin_view
	/// </summary>
	public class Admin_viewDAL:Shop.IDAL.IAdmin_view
	{		/// <summary>
		/// 数据集转为实体
		/// </summary>
		/// <param name="entity">Admin_view对象</param>
		/// <param name="rd">SqlDataReader对象</param>
		public void FillEntity(Admin_view entity, SqlDataReader rd) 
		{
			// Only the first row is mapped. Find calls this only after HasRows is true, so this
			// Read lands on a row, and any further matching rows are ignored.
			rd.Read();
			// Columns are read by ordinal, so indexes 0 to 14 must match the order of the select
			// list in Find. A null string column becomes an empty string and other strings are
			// trimmed, so 'admin01  ' is stored as 'admin01'.
			entity.AdminID = (rd[0]==DBNull.Value)?"":rd.GetString(0).Trim();
			entity.RoleID = (rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
			entity.AdminPwd = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
			// The && short-circuit keeps GetBoolean from running on a null cell, so a null flag
			// maps to false instead of throwing.
			entity.AdminStatus = (rd[3]!=DBNull.Value)&&rd.GetBoolean(3);
			entity.Creator = (rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
			// A null date maps to a fixed early date parsed from a literal, so the non-nullable
			// DateTime property always holds a value.
			entity.CreateDate = (rd[5]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(5);
			entity.CreatorIP = (rd[6]==DBNull.Value)?"":rd.GetString(6).Trim();
			entity.IPLocation = (rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
			entity.IsSystem = (rd[8]!=DBNull.Value)&&rd.GetBoolean(8);
			entity.AdminName = (rd[9]==DBNull.Value)?"":rd.GetString(9).Trim();
			entity.LastLoginDate = (rd[10]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(10);
			entity.RecentLoginDate = (rd[11]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(11);
			entity.Remark = (rd[12]==DBNull.Value)?"":rd.GetString(12).Trim();
			entity.IsApiUser = (rd[13]!=DBNull.Value)&&rd.GetBoolean(13);
			entity.RoleName = (rd[14]==DBNull.Value)?"":rd.GetString(14).Trim();
		}
		/// <summary>
		/// 数据集转为实体
		/// </summary>
		/// <param name="entityList">Admin_view对象集</param>
		/// <param name="rd">SqlDataReader对象</param>
		public void FillEntity(List<Admin_view> entityList, SqlDataReader rd) 
		{
			// Each row read adds one new entity to the caller's list. Items already in the list
			// are kept, and rows are appended in the order the query returns them.
			while (rd.Read())
			{
				Admin_view entity = new Admin_view();
				entity.AdminID = (rd[0]==DBNull.Value)?"":rd.GetString(0).Trim();
				entity.RoleID = (rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
				entity.AdminPwd = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
				entity.AdminStatus = (rd[3]!=DBNull.Value)&&rd.GetBoolean(3);
				entity.Creator = (rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
				entity.CreateDate = (rd[5]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(5);
				entity.CreatorIP = (rd[6]==DBNull.Value)?"":rd.GetString(6).Trim();
				entity.IPLocation = (rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
				entity.IsSystem = (rd[8]!=DBNull.Value)&&rd.GetBoolean(8);
				entity.AdminName = (rd[9]==DBNull.Value)?"":rd.GetString(9).Trim();
				entity.LastLoginDate = (rd[10]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(10);
				entity.RecentLoginDate = (rd[11]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(11);
				entity.Remark = (rd[12]==DBNull.Value)?"":rd.GetString(12).Trim();
				entity.IsApiUser = (rd[13]!=DBNull.Value)&&rd.GetBoolean(13);
				entity.RoleName = (rd[14]==DBNull.Value)?"":rd.GetString(14).Trim();
				entityList.Add(entity);
			}
		}
		///<summary>
		///实体查询
		///</summary>
		public void Find(Admin_view entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
	
			StringBuilder strSql=new StringBuilder();
			// This column order is the contract with FillEntity's ordinal reads, so adding or
			// reordering a column means updating both places together.
			strSql.Append("select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName");
			strSql.Append(" from admin_view");
			// The where text is appended after the keyword as given, without it. Callers pass a
			// fragment such as 'adminID=@id' together with a matching @id SqlParameter.
			if (p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			// ADO.NET treats a parameter whose Value is null as not supplied, so null values are
			// swapped for DBNull to send SQL NULL. This changes the caller's parameter objects in
			// place.
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try 
			{
				// The reader stays open for FillEntity and is closed in the finally block below,
				// even when mapping throws.
				rd=SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				
				if (rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					// Properties are written onto the caller's instance. Because the method
					// returns nothing, that instance is how the result reaches the caller.
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				entity = null;
				string strEx = string.Empty;
				// The message carries both the driver's error and the full SQL text, so a bad
				// where fragment can be seen in the log.
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			finally 
			{
				// rd is still null when ExecuteReader throws, and this check keeps Close from
				// being called on null in that case.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		///<summary>
		///实体查询
		///</summary>
		public void Find(List<Admin_view> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName");
			strSql.Append(" from admin_view");
			if (p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}				
			// Ordering text is appended as given after 'order by', for example 'createDate desc'.
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try 
			{
				rd=SqlHelper.ExecuteReader(strSql.ToString(), parameters);			
				if (rd==null || !rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					// New rows are appended to the list the caller passed in, which is how the
					// results come back.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			finally 
			{
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		///<summary>
		///实体查询[使用事物]
		///</summary>
		public void Find(TransactionManager p_trans, Admin_view entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName");
			strSql.Append(" from admin_view");
			if (p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}				
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try 
			{
				// This runs the same query as the plain Find, but on p_trans.Trans, so it reads
				// within that transaction and sees the changes made earlier in it.
				rd=SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				
				if (rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch (Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			finally 
			{
				if (rd != null)
				{
					rd.Close();
				}
			}		
		}
		///<summary>
		///实体查询[使用事物]
		///</summary>
		public void Find(TransactionManager p_trans, List<Admin_view> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
	
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName");
			strSql.Append(" from admin_view");
			if (p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try 
			{
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);	
				if (rd==null || !rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					// Rows are appended to the caller's list exactly as in the non-transactional
					// overload.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			finally 
			{
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		#region 根据条件返回所有的记录DataTable

		/// <summary>
        /// 根据条件返回所有的记录DataTable
		/// </summary>
		/// <param name="p_dt">返回DataTable的引用</param>
		/// <param name="parameters">参数列表</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters) 
		{
			string strSql = string.Empty;
			// Unlike Find, this method skips each optional clause when it is null as well as when
			// it is empty.
			strSql = "select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName"+" from admin_view";
			if (p_strWhere != null && p_strWhere != "")
			{
				strSql = strSql + " where " + p_strWhere;
			}
			if (p_strOrderBy != null && p_strOrderBy != "")
			{
				strSql = strSql + " order by " + p_strOrderBy;
			}			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// Rows go into the DataTable the caller supplied, so the caller owns that table
				// and reads the results from it after the call.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
		}
		#endregion
		#region 通用分页存储过程
		/// <summary>
		/// 通用分页查询
		/// </summary>
		/// <param name="p_strTableName">表名,多表联查请使用view</param>
		/// <param name="p_strFields">要查询的字段,,可查多表</param>
        /// <param name="p_strKey">键值,唯一性字段，多为主键</param>
		/// <param name="p_strWhere">条件,不含where 如有多表关联,请把关联词写到这里(如表A.xxx=表B.xxx)</param>
        /// <param name="p_iCurrentPage">取第几页的数据,＝1时第一页,以此类推...</param>
        /// <param name="p_iPageSize">页面尺寸大,不能小于1</param>
		/// <param name="p_dtResult">查询结果集</param>
        /// <param name="p_iTotalRows">符合条件的记录总数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			try
			{
                // Table, fields, key and where are passed straight to SqlHelper, which does the
                // paging and sets p_iTotalRows. Per the parameter notes, p_iCurrentPage starts at
                // 1 and p_iPageSize is at least 1.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch (Exception ex)
			{
				p_iTotalRows = 0;
				string strEx = string.Empty;
				strEx = "异常信息："+ex.Message;
				throw new DALException(strEx);
			}
		}
		#endregion
		#region 分页查询所有的记录
		/// <summary>
		/// 分页查询所有的记录
		/// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string strSqlCount = string.Empty;
			// This is the zero-based offset of the first row of the requested page. With page 3
			// and page size 20 it is (3-1)*20 = 40, so rows 41 to 60 are fetched.
			int iStartRow=0;
			DataTable dt = new DataTable();
			//计算开始行数
			iStartRow=(p_iCurPage-1)*p_iPageSize;
			//构建查询字符串
			strSql = "select "+"adminID,roleID,adminPwd,adminStatus,creator,createDate,creatorIP,IPLocation,isSystem,adminName,lastLoginDate,recentLoginDate,remark,isApiUser,roleName";
			strSql = strSql + " from admin_view";
			//计算总行数
			strSqlCount = "select count(1) ";
			// The count query shares the where clause but not the order by, so it gives the total
			// number of matches across all pages.
			strSqlCount = strSqlCount + " from admin_view ";
			if (p_strWhere != "" && p_strWhere!=null)
			{
				strSql = strSql + " where " + p_strWhere;
				strSqlCount = strSqlCount + " where " + p_strWhere;
			}
			// The order by goes only on the page query, where it decides which rows land on each
			// page.
			if (p_strOrder != "" && p_strOrder!=null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
			
			//传入参数
			SqlParameter[] parameters = new SqlParameter[]
			{
				};

			// SqlHelper receives the full query plus the offset and page size and returns a new
			// table holding just that page. The parameter array passed is empty, so p_strWhere has
			// to be complete without @ parameters.
			try
			{
				//执行SQL
				dt=SqlHelper.FillPageDataTable(strSql,iStartRow,p_iPageSize,parameters);
			}
			catch(Exception ex)
			{
				dt = null;
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			// Total rows come from a second query that runs only after the page query succeeds.
			// Its count(1) result is cast directly to int.
			p_iTotalRows = (int)SqlHelper.ExecuteScalar(strSqlCount) ;
			return dt;
		}
		#endregion
		#region 填充DataTable
		/// <summary>
		/// 填充jcbhDataTable
		/// </summary>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters) 
		{
			// The caller supplies the whole SQL text. This wrapper only normalises null parameter
			// values, wraps failures, and returns a new table filled by SqlHelper.
			DataTable dt = new DataTable();
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				SqlHelper.FillDataTable(p_strSql, dt, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strEx);
			}
			return dt;
		}
		/// <summary>
		/// 填充jcbhDataTable,使用传入的事物
		/// </summary>
		/// <param name="p_trans">事物对象</param>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters) 
		{
			DataTable dt = new DataTable();
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// The fill runs on p_trans.Trans as CommandType.Text, so the read takes part in
				// the caller's transaction.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strEx);
			}
			return dt;
		}
		#endregion
		#region 执行传入的SQL查询语句
		/// <summary>
		/// 执行SQL查询语句
		/// </summary>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{	
			// On failure the method throws instead of returning, so result is only ever returned
			// as set by SqlHelper.
			int result = 0;
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// The value is whatever SqlHelper reports for the command, which for ADO.NET
				// non-queries is normally the number of rows affected.
				result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return result;
		}
		/// <summary>
		/// 执行SQL查询语句,使用的事物
		/// </summary>
		/// <param name="p_trans">事物对象</param>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{	
			int result = 0;
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// Because this runs on the caller's transaction, the change is committed or rolled
				// back together with that transaction, not on its own.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return result;
		}
		/// <summary>
		/// 执行SQL查询语句，返回第一行第一列
		/// </summary>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{	
			object result = null;
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// The scalar comes back as object. With ADO.NET it is the first column of the
				// first row, and callers must handle null or DBNull before casting.
				result = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return result;
		}
		/// <summary>
		/// 执行SQL查询语句，返回第一行第一列,使用传入的事物
		/// </summary>
		/// <param name="p_trans">事物对象</param>
		/// <param name="strSql">查询语句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{	
			object result = null;
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// This is the same scalar call, bound to the caller's transaction through
				// p_trans.Trans.
				result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return result;
		}
		#endregion
		#region 根据Where子句判断记录是否存在
		/// <summary>
		/// 根据Where子句判断记录是否存在
		/// </summary>
		/// <param name="sqlWhere">Where子句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters) 
		{
			// Existence is decided by count(1) over admin_view with the optional where: any count
			// above zero gives true, so 0 rows gives false and 3 rows gives true.
			bool blnResult = false;
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from admin_view");
			if (strWhere !=null && strWhere!="")
			{
				strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				//执行SQL
				iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (iResult > 0) 
				{
					blnResult = true;
				}
				else
				{
					blnResult = false;
				}
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return blnResult;
		}
		/// <summary>
		/// 根据Where子句判断记录是否存在,使用事物
		/// </summary>
		/// <param name="sqlWhere">Where子句</param>
		/// <param name="parameters">参数列表</param>
		/// <returns></returns>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters) 
		{
			bool blnResult = false;
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX asks SQL Server for an exclusive table lock held until the transaction
			// ends. Other sessions are blocked from the data until the caller's transaction
			// commits or rolls back.
			strSql.Append("select count(1) from admin_view WITH (TABLOCKX)");
			if (strWhere !=null && strWhere!="")
			{
				strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				//执行SQL
				iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				// The count-to-bool rule is the same as in the non-transactional IsExist.
				if (iResult > 0) 
				{
					blnResult = true;
				}
				else
				{
					blnResult = false;
				}
			}
			catch(Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return blnResult;
		}
		#endregion
    }
}
