/*
 * Reads the account_view view (member ID, recharge, consume and balance) into Account_view
 * entities, DataTables, scalar values or existence flags, and runs caller-supplied SQL through
 * SqlHelper. Each query method builds its SQL text by appending the caller's where and order-by
 * fragments to a fixed select. It then swaps null parameter values for DBNull and runs the command
 * either standalone or inside the transaction held by a TransactionManager. Any exception is
 * rethrown as a DALException whose message carries the SQL text. The Find overloads pass an open
 * reader to the matching FillEntity overload, which maps columns by position, and close the reader
 * in finally. The class has no fields, so calls share no state beyond the objects the caller
 * passes in.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:Account_view
	/// </summary>
	public class Account_viewDAL : Shop.IDAL.IAccount_view
    {
		#region  ExtensionMethod

		/// <summary>
		/// 根据数据阅读器对实体对象进行赋值
		/// </summary>
		/// <param name="entity">账户视图实体对象</param>
		/// <param name="rd">数据阅读器</param>
		public void FillEntity(Shop.Model.Account_view entity,SqlDataReader rd)
		{
			// Advances to the first row only, and any later rows are left unread. The Find callers
			// check HasRows first, so a row is expected here. Columns are read by ordinal, so the
			// select list order memberID, recharge, consume, balance must match indexes 0 to 3.
			rd.Read();
			// A DBNull member ID becomes an empty string; otherwise the value is trimmed, so "M001
			// " becomes "M001". The string cast requires the column to come back as a character
			// type.
			entity.MemberID = rd[0]==System.DBNull.Value?"":((string)rd[0]).Trim();
			// DBNull amounts map to 0. The (decimal) unboxing needs the column to be decimal or
			// money in SQL Server, because unboxing any other numeric type throws
			// InvalidCastException.
			entity.Recharge = rd[1]==System.DBNull.Value?0:(decimal)rd[1];
			entity.Consume = rd[2]==System.DBNull.Value?0:(decimal)rd[2];
			entity.Balance = rd[3]==System.DBNull.Value?0:(decimal)rd[3];

		}

		/// <summary>
		/// 根据数据阅读器对实体对象列表进行赋值
		/// </summary>
		/// <param name="entityList">账户视图实体对象列表</param>
		/// <param name="rd">数据阅读器</param>
		public void FillEntity(List<Shop.Model.Account_view> entityList,SqlDataReader rd)
		{
			// Reads until the reader is exhausted, so an empty result adds nothing to the list.
			while (rd.Read())
			{
				// A fresh entity per row keeps list items from sharing one object.
				Shop.Model.Account_view entity = new Shop.Model.Account_view();
				// Same mapping as the single-row overload; if the column list changes, both
				// overloads must change together.
				entity.MemberID = rd[0]==System.DBNull.Value?"":((string)rd[0]).Trim();
				entity.Recharge = rd[1]==System.DBNull.Value?0:(decimal)rd[1];
				entity.Consume = rd[2]==System.DBNull.Value?0:(decimal)rd[2];
				entity.Balance = rd[3]==System.DBNull.Value?0:(decimal)rd[3];

				// Items are appended in reader order, so the query's order by decides list order,
				// and items already in the list stay ahead of them.
				entityList.Add(entity);
			}
		}
		#endregion  ExtensionMethod

		#region Find
        /// <summary>
        /// 对账户视图进行查询
        /// </summary>        
        /// <param name="entity">账户视图实体对象</param>
		/// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">查询条件参数数组</param>
        public void Find(Shop.Model.Account_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close it on every path.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            //构建SQL语句 
            strSql.Append("select ");
            // This column order fixes the ordinals that FillEntity reads.
            strSql.Append("memberID,recharge,consume,balance");
            strSql.Append(" from account_view");
             // Only an empty string skips the filter. Otherwise the text goes in verbatim after
             // "where", so it must be a valid SQL condition whose @names match the supplied
             // parameters.
             if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            #region 设置DbNull的值
            // ADO.NET treats a parameter whose Value is null as not supplied, while DBNull.Value
            // sends SQL NULL. The caller's SqlParameter objects are changed in place.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            string strExceptionMessage;
            try
            {
                // Runs outside any transaction through SqlHelper's own connection handling; the
                // reader stays open until the finally block.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);               
                // With no rows, FillEntity is skipped, so the caller's entity object keeps
                // whatever values it already had.
                if (rd == null  || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Fills the caller's object in place; the method itself returns nothing.
                    this.FillEntity(entity, rd); 
                }
            }
            catch (Exception exp)
            {
                entity = null;
                strExceptionMessage = string.Empty;	
                // Joins the original message and the full SQL text into the DALException message,
                // so the failing statement travels with the error.
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            finally
            {
                // The reader is closed on the filled, empty and failed paths alike.
                if (rd != null)
                {
                    rd.Close();
                }
            }
			
        }

        /// <summary>
        /// 对账户视图进行批量查询
        /// </summary>
        /// <param name="entityList">账户视图实体对象列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字段</param>
        /// <param name="parameters">查询条件参数数组</param>
        public void Find(List<Shop.Model.Account_view> entityList,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            //构建SQL语句
            strSql.Append("select ");
            strSql.Append("memberID,recharge,consume,balance");
            strSql.Append(" from account_view");
            // An empty where string means the whole view is read.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // Order by is appended after where because SQL requires that order. For example, where
            // "balance > @b" with order "memberID desc" gives "select
            // memberID,recharge,consume,balance from account_view where balance > @b order by
            // memberID desc".
            if (p_strOrderBy!="")
           {
               strSql.Append(" order by " + p_strOrderBy);
           }


            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            string strExceptionMessage;
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, nothing is added, so the caller's list stays as it was passed.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the caller's list rather than replacing its contents.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception exp)
            {
                strExceptionMessage = string.Empty;
                strExceptionMessage = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        /// <summary>
        /// 对账户视图进行查询
        /// </summary>
        /// <param name="p_trans">事务管理对象</param>
        /// <param name="entity">账户视图实体对象</param>
		/// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">查询条件参数数组</param>
        public void Find(TransactionManager p_trans, Shop.Model.Account_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            //构建SQL语句 
            strSql.Append("select ");
            strSql.Append("memberID,recharge,consume,balance");
            strSql.Append(" from account_view");
             if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            string strExceptionMessage;
            try
            {
                // Passes p_trans.Trans and CommandType.Text so the read runs inside the caller's
                // transaction. p_trans is dereferenced inside the try, so a null p_trans surfaces
                // as a DALException.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);               
                if (rd == null  || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, rd); 
                }
            }
            catch (Exception exp)
            {
                strExceptionMessage = string.Empty;	
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
			
        }

        /// <summary>
        /// 对账户视图进行批量查询
        /// </summary>
        /// <param name="p_trans">事务管理对象</param>
        /// <param name="entityList">账户视图实体对象列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字段</param>
        /// <param name="parameters">查询条件参数数组</param>
        public void Find(TransactionManager p_trans,List<Shop.Model.Account_view> entityList,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            //构建SQL语句
            strSql.Append("select ");
            strSql.Append("memberID,recharge,consume,balance");
            strSql.Append(" from account_view");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy!="")
           {
               strSql.Append(" order by " + p_strOrderBy);
           }


            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            string strExceptionMessage;
            try
            {
                // Same transactional read as the single-entity overload, so rows written earlier
                // in the same transaction are visible to it.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception exp)
            {
                strExceptionMessage = string.Empty;
                strExceptionMessage = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }
        #endregion

        #region Common Method
        
        #region 查询
		/// <summary>
		/// 该方法用于执行查询语句，将结果集填充到数据表。
		/// </summary>
		/// <param name="p_dt">待填充的数据表</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序字段</param>
		/// <param name="parameters">该查询所需的参数</param>
        public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{
            #region 构建SQL语句
            // Unlike the Find overloads, this method checks the where and order-by strings for
            // null as well as empty.
            string strExceptionMessage = string.Empty;			
           
           string strSql=string.Empty;

            strSql = "select memberID,recharge,consume,balance from account_view";

            if (p_strWhere!=null && p_strWhere!="")
            {
                strSql = strSql + " where "+p_strWhere;
            }

            if (p_strOrderBy!=null && p_strOrderBy!="")
            {
                strSql = strSql +" order by " + p_strOrderBy;
            }




            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            #endregion

            try
            {
                // SqlHelper fills p_dt, the table the caller passed in; the caller reads its
                // results from that object.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception exp)
            {
                strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
        }
        
		/// <summary>
        /// 获取Account_view分页数据
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">查询字段</param>
		/// <param name="p_strKey">主键字段</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前页码</param>
		/// <param name="p_iPageSize">每页记录数</param>
		/// <param name="p_dt">Account_view数据表</param>
		/// <param name="p_iTotalRows">总记录数</param>
		public void GetPageDataTable(String p_strTableName,String p_strFields,String p_strKey,String p_strWhere,Int32 p_iCurrentPage,Int32 p_iPageSize,DataTable p_dt,out Int32 p_iTotalRows)
		{
			#region 执行存储过程
            try
			{
                // Passes the table name, field list, key, filter and paging values straight to
                // SqlHelper.FillPageDataTable. The target table is not fixed to account_view here,
                // so it depends entirely on p_strTableName.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);

			}
			catch (Exception e)
			{
				p_iTotalRows = 0;	//page传出来的要有具体的值啊！别名为null了！
				string strExceptionMessage = string.Empty;				
               
                // This message carries no SQL text because the statement is built inside
                // SqlHelper.
                strExceptionMessage = "异常信息：" + e.Message;

                throw new DALException(strExceptionMessage);
			}
			#endregion
		}

        /// <summary>
        /// 返回Account_view DataTable
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页显示数目</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">排序方式</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
        {
            #region 构建SQL语句
            string strExceptionMessage = string.Empty;			
           
           string strSql=string.Empty,strCount=string.Empty;

           int iBeginPoints=0;

            // Turns a 1-based page number into a zero-based row offset. With page 3 and size 20,
            // (3-1)*20 = 40, so the page holds rows 41 to 60; page 1 gives 0.
            iBeginPoints = (p_iCurPage-1) * p_iPageSize;

            strSql = "select memberID,recharge,consume,balance";
            strSql += " from account_view";
            // The count query reuses the where clause but not the order by, since ordering does
            // not change the total.
            strCount = "select count(1) ";
            strCount +=" from account_view ";

            if (p_strWhere != "" && p_strWhere !=null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount +" where "+p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            #endregion


            DataTable dt = new DataTable();

            try
            {
                // The parameter argument is null, so the where text must be self-contained
                // literals, with no @ placeholders. The returned table replaces the empty one
                // created above.
                dt = SqlHelper.FillPageDataTable(strSql, iBeginPoints, p_iPageSize, null);
            }
            catch (Exception exp)
            {
                dt = null;
				strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }

            // The total is fetched by a second, separate query after the page read and outside the
            // try, so a failure here is not wrapped in DALException. The ?? supplies 0 when
            // SqlHelper returns null, and (int) matches the int that count(1) yields in SQL
            // Server.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;

		}
		
		/// <summary>
		/// 该方法用于执行查询语句，返回结果集。
		/// </summary>
		/// <param name="p_strSql">查询语句</param>
		/// <param name="parameters">该查询所需的参数</param>
		/// <returns>该查询的结果集</returns>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			
			// Runs whatever SQL the caller supplies, so the query is not limited to account_view;
			// a new table is returned on each call.
			DataTable dt = new DataTable();
			#region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception exp)
            {
				 string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
			return dt;        
		}

        /// <summary>
        /// Transactional form of FillDataTable: the query runs on p_trans.Trans as
        /// CommandType.Text, so it sees the caller's uncommitted changes.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			
			DataTable dt = new DataTable();
			#region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception exp)
            {
				 string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
			return dt;        
		}
        #endregion

        #region 执行Sql语句

        /// <summary>
		/// 该方法用于执行数据操作语句，返回受影响的行数。
		/// </summary>
		/// <param name="cmdText">进行数据操作的SQL语句</param>
		/// <param name="parameters">该语句所需的参数</param>
		/// <returns>受影响的行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the affected-row count reported by SqlHelper; the statement may target any
            // table, not only account_view.
            int i = 0;

            #region 设置DbNull的值

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            try
            {
                // Runs outside any transaction, so its changes are not rolled back with a caller's
                // TransactionManager.
                i = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception exp)
            {
                string strExceptionMessage = string.Empty;
                strExceptionMessage = "异常信息:" + exp.Message +
                ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMessage);
            }
            return i;
        }

        /// <summary>
        /// 该方法用于在事务中执行数据操作语句，返回受影响的行数。
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="cmdText">进行数据操作的SQL语句</param>
        /// <param name="parameters">该语句所需的参数</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int i = 0;

            #region 设置DbNull的值

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion

            try
            {
                // Runs in the caller's transaction, so its changes commit or roll back with
                // p_trans.
                i = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception exp)
            {
                string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message +
                ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMessage);
            }
			return i;
		}

		/// <summary>
		/// 该方法用于执行查询，返回查询的结果集中的第一行第一列。
		/// </summary>
		/// <param name="cmdText">该查询的SQL语句</param>
		/// <param name="parameters">该查询所需参数</param>
		/// <returns>此查询的结果集中的第一行第一列</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			 // The result comes back as object, so callers must cast it themselves and handle a
			 // null or DBNull result.
			 object o=null;
			
            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion


            try
            {
                // Runs standalone, outside any transaction.
                o = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception exp)
            {
                string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message +
                ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMessage);
            }
			return o;
		}

	    /// <summary>
		/// 该方法用于执行查询，返回查询的结果集中的第一行第一列。
		/// </summary>
        /// <param name="p_trans">事务对象</param>
		/// <param name="cmdText">该查询的SQL语句</param>
		/// <param name="parameters">该查询所需参数</param>
		/// <returns>此查询的结果集中的第一行第一列</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			 object o=null;
			
            #region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            #endregion


            try
            {
                // Same scalar read, but it joins p_trans.Trans, so it sees the transaction's
                // pending writes.
                o = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception exp)
            {
                string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message +
                ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMessage);
            }
			return o;
		}

		/// <summary>
		/// 判定指定条件的记录是否存在
		/// </summary>
		/// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>是否存在</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
            // Counts matching rows and reports true for any count above zero. For example, a count
            // of 3 gives true and 0 gives false.
            bool blnIsExit = false;
			int iExist=0;
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from account_view");
			
			// Null or empty means the view is checked for having any rows at all.
			if(strWhere!=null && strWhere !="")
			{
				strSql.Append(" where "+strWhere);
			}
			
			#region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
			}
			#endregion
                 
            try
            {
				// The (int) unboxing relies on count(1) returning int from SQL Server.
				iExist = (int) SqlHelper.ExecuteScalar(strSql.ToString(),parameters); 
				if(iExist > 0)
				{
					blnIsExit = true;
				}
				else
				{
					blnIsExit =false;
				}
            }
            catch (Exception exp)
            {
				 string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            return blnIsExit;
		}

        /// <summary>
		/// 判定指定条件的记录是否存在
		/// </summary>
        /// <param name="p_trans">事务管理类对象</param>
		/// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>是否存在</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
            bool blnIsExit = false;
			int iExist=0;
			
			StringBuilder strSql=new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive table lock for this count, and inside a
            // transaction SQL Server holds it until p_trans commits or rolls back. Other sessions
            // touching the same data wait until then, which keeps the existence result stable for
            // the rest of the transaction.
            strSql.Append("select count(1) from account_view WITH (TABLOCKX)");
			
			if(strWhere!=null && strWhere !="")
			{
				strSql.Append(" where "+strWhere);
			}
			
			#region 设置DbNull的值
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
			}
			#endregion
                 
            try
            {
                // Runs on the caller's transaction so the lock above belongs to it; the count is
                // unboxed as int as in the non-transactional overload.
                iExist = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters); 
				if(iExist > 0)
				{
					blnIsExit = true;
				}
				else
				{
					blnIsExit =false;
				}
            }
            catch (Exception exp)
            {
				 string strExceptionMessage = string.Empty;				
                strExceptionMessage = "异常信息:"+exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMessage);
            }
            return blnIsExit;
		}
		#endregion

		#endregion
	}
}
