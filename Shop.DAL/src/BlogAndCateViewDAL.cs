/*
 * Reads rows of the blogAndCateView database view and runs ad hoc SQL for it, through the
 * SqlHelper utility. Every method follows the same pattern: it builds a SQL string from the fixed
 * column list plus optional caller-supplied where and order-by text, and swaps null parameter
 * values for DBNull. It then runs the command, either standalone or on the transaction inside a
 * TransactionManager, and rethrows any failure as a DALException carrying the message and SQL
 * text. The Find methods pass an open SqlDataReader to the FillEntity overloads, which map columns
 * by ordinal position, so the select lists and the FillEntity mappings must keep the same column
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;
namespace Shop.DAL
{
	///<summary>
	///数据库访问类:BlogAndCateView
	///</summary>
	public class BlogAndCateViewDAL:Shop.IDAL.IBlogAndCateView
	{
		#region IBlogAndCateView 成员
        /// <summary>
        /// 填充实体
        /// </summary>
		/// <param name="entity">实体对象</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(Shop.Model.BlogAndCateView entity, SqlDataReader rd)
        {			
            // Only the first row is consumed and the return value of Read is not checked, so
            // callers must ensure the reader has at least one row; Find does this through HasRows
            // before calling.
            rd.Read();
                        // Columns are read by ordinal, matching the select list order blogID,
                        // cateID, webTitle and so on; a NULL string column becomes an empty
                        // string, and other values are trimmed, so padded fixed-width values lose
                        // their trailing spaces.
                        entity.BlogID=(rd[0]==DBNull.Value?"":rd.GetString(0).Trim());
                        entity.CateID=(rd[1]==DBNull.Value?"":rd.GetString(1).Trim());
                        entity.WebTitle=(rd[2]==DBNull.Value?"":rd.GetString(2).Trim());
                        entity.WebKeyWord=(rd[3]==DBNull.Value?"":rd.GetString(3).Trim());
                        entity.WebDescript=(rd[4]==DBNull.Value?"":rd.GetString(4).Trim());
                        entity.BlogTitle=(rd[5]==DBNull.Value?"":rd.GetString(5).Trim());
                        entity.BlogBrief=(rd[6]==DBNull.Value?"":rd.GetString(6).Trim());
                        entity.BlogContent=(rd[7]==DBNull.Value?"":rd.GetString(7).Trim());
                        // A NULL postDate is replaced by the date 1901-01-01, so callers can test
                        // for that date instead of handling a missing value.
                        entity.PostDate=(rd[8]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(8));
                        entity.AdminID=(rd[9]==DBNull.Value?"":rd.GetString(9).Trim());
                        // A NULL orderIndex becomes 0 and a NULL isTrash becomes false; GetInt32
                        // and GetBoolean need the columns to be exactly int and bit, or the read
                        // throws.
                        entity.OrderIndex=(rd[10]==DBNull.Value?0:rd.GetInt32(10));
                        entity.IsTrash=(rd[11]==DBNull.Value?false:rd.GetBoolean(11));
                        entity.CateName=(rd[12]==DBNull.Value?"":rd.GetString(12).Trim());

            
        }

		/// <summary>
        /// 填充实体
        /// </summary>
		/// <param name="entityList">实体列表</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<Shop.Model.BlogAndCateView> entityList, SqlDataReader rd)
        {			
		    // Reads until the reader is exhausted, creating one entity per row; an empty reader
		    // adds nothing and leaves the list as it was.
		    while(rd.Read())
            {
				// A fresh object per row is required because the list stores references; reusing
				// one instance would leave every element holding the last row's values.
				Shop.Model.BlogAndCateView entity=new Shop.Model.BlogAndCateView();
                            entity.BlogID=(rd[0]==DBNull.Value?"":rd.GetString(0).Trim());
                            entity.CateID=(rd[1]==DBNull.Value?"":rd.GetString(1).Trim());
                            entity.WebTitle=(rd[2]==DBNull.Value?"":rd.GetString(2).Trim());
                            entity.WebKeyWord=(rd[3]==DBNull.Value?"":rd.GetString(3).Trim());
                            entity.WebDescript=(rd[4]==DBNull.Value?"":rd.GetString(4).Trim());
                            entity.BlogTitle=(rd[5]==DBNull.Value?"":rd.GetString(5).Trim());
                            entity.BlogBrief=(rd[6]==DBNull.Value?"":rd.GetString(6).Trim());
                            entity.BlogContent=(rd[7]==DBNull.Value?"":rd.GetString(7).Trim());
                            entity.PostDate=(rd[8]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(8));
                            entity.AdminID=(rd[9]==DBNull.Value?"":rd.GetString(9).Trim());
                            entity.OrderIndex=(rd[10]==DBNull.Value?0:rd.GetInt32(10));
                            entity.IsTrash=(rd[11]==DBNull.Value?false:rd.GetBoolean(11));
                            entity.CateName=(rd[12]==DBNull.Value?"":rd.GetString(12).Trim());

     			// Rows are appended after any items already in the list, which is never cleared
     			// here, so passing a non-empty list yields old plus new entries.
     			entityList.Add(entity);
			}
            
        }
		/// <summary>
		/// 加载实体
		/// </summary>
        /// <param name="entity">用以承载结果集的实体对象</param>
        ///<param name="p_strWhere">检索条件,为空检索全部</param> 
        ///<param name="parameters">SQL参数</param>
		public void Find(Shop.Model.BlogAndCateView entity,string p_strWhere, params SqlParameter[] parameters)
		{
		    // The reader is declared outside the try so the finally block can close it whether the
		    // query succeeds, returns no rows or throws.
		    SqlDataReader rd=null;
            StringBuilder strSql = new StringBuilder();
            // This column order must stay in step with the ordinals in FillEntity; for example,
            // inserting a column before cateName would shift index 12 and read the wrong field.
            strSql.Append("select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName");
            strSql.Append(" from blogAndCateView");
            // Only the empty string skips the where clause; the text is inserted as written, so
            // any values in it should be passed as @-named entries in parameters.
            if (p_strWhere!="")
            {
                strSql.Append(" where "+p_strWhere);
            }

             // ADO.NET omits a parameter whose Value is null, and SQL Server then reports it as
             // not supplied, so null values are converted to DBNull to send SQL NULL; this changes
             // the caller's SqlParameter objects in place.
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
			   // Runs outside any transaction; how SqlHelper opens and releases its connection is
			   // decided there.
			   rd=SqlHelper.ExecuteReader(strSql.ToString(), parameters);
			   // When there are no rows the assignment only clears the local parameter, so the
			   // caller's object stays exactly as it was passed in, unfilled.
			   if (rd == null || !rd.HasRows)
               { 
                    entity = null;
               }
               else
               {
                    // HasRows was true, so the single-row FillEntity can safely read the first
                    // row.
                    FillEntity(entity, rd);
               }
			}
			catch(Exception ex)
			{
				// The exception is wrapped in a DALException built only from a string, so callers
				// get the message and SQL text but not the original exception object or stack
				// trace.
				entity = null;
                string strEx=string.Empty;								
				strEx="异常信息:"+ex.Message+";SQL语句:" +strSql.ToString();
				throw new DALException(strEx);
			}
			finally
			{ 
				// Closing here runs after both the normal path and the rethrow, so the reader is
				// never left open by this method.
				if (rd != null)
				{
					rd.Close();
				}
			}  
			
		}
         /// <summary>
		/// 加载实体
		/// </summary>
        /// <param name="entityList">用以承载结果集的实体列表</param>
        ///<param name="p_strWhere">检索条件,为空检索全部</param> 
        ///<param name="p_strOrderBy">排序字符串</param>
        ///<param name="parameters">SQL参数</param>
		public void Find(List<Shop.Model.BlogAndCateView> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
		    // Same flow as the single-entity Find, but for many rows and with an optional order
		    // by.
		    SqlDataReader rd=null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName");
            strSql.Append(" from blogAndCateView");
            if (p_strWhere!="")
            {
                strSql.Append(" where "+p_strWhere);
            }

            // An empty order string leaves the row order up to SQL Server; otherwise the text is
            // placed after order by exactly as given, such as "postDate desc".
            if (p_strOrderBy!="")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
			   if (rd == null || !rd.HasRows)
               { 
                    // Clears only the local reference, so on no rows the caller's list keeps its
                    // previous contents and count.
                    entityList = null;
               }
               else
               {
                    // Every remaining row is appended to the caller's list in reader order.
                    FillEntity(entityList, rd); 
               }
			}
			catch(Exception ex)
			{
                string strEx=string.Empty;								
				strEx="异常信息:"+ex.Message+";SQL语句:" +strSql.ToString();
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
        /// <summary>
		/// 加载实体
		/// </summary>
        ///<param name="p_trans">事务管理器</param>
        /// <param name="entity">用以承载结果集的实体对象</param>
        ///<param name="p_strWhere">检索条件,为空检索全部</param> 
        ///<param name="parameters">SQL参数</param>
		public void Find(TransactionManager p_trans,Shop.Model.BlogAndCateView entity,string p_strWhere, params SqlParameter[] parameters)
		{
		    // Transactional version of the single-entity Find; p_trans must hold a live
		    // transaction, because its Trans property supplies the connection and transaction for
		    // the command.
		    SqlDataReader rd=null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName");
            strSql.Append(" from blogAndCateView");
            if (p_strWhere!="")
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
			   // Running on p_trans.Trans lets the read see uncommitted changes made earlier in
			   // the same transaction; a null p_trans throws here and is wrapped like any other
			   // failure.
			   rd=SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
			   if (rd == null || !rd.HasRows)
               { 
                    // As in the non-transactional overload, this leaves the caller's object
                    // unfilled when no rows match.
                    entity = null;
               }
               else
               {
                    FillEntity(entity, rd); 
               }
			}
			catch(Exception ex)
			{
	            string strEx=string.Empty;								
				strEx="异常信息:"+ex.Message+";SQL语句:" +strSql.ToString();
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
         /// <summary>
		/// 加载实体
		/// </summary>
        ///<param name="p_trans">事务管理器</param>
        /// <param name="entityList">用以承载结果集的实体列表</param>
        ///<param name="p_strWhere">检索条件,为空检索全部</param> 
        ///<param name="p_strOrderBy">排序字符串</param>
        ///<param name="parameters">SQL参数</param>
		public void Find(TransactionManager p_trans,List<Shop.Model.BlogAndCateView> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
		    // Transactional list version; same where, order by and DBNull handling as the list
		    // Find without a transaction.
		    SqlDataReader rd=null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName");
            strSql.Append(" from blogAndCateView");
            if (p_strWhere!="")
            {
                strSql.Append(" where "+p_strWhere);
            }

            if (p_strOrderBy!="")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
			   // CommandType.Text tells SqlHelper to treat the built string as a SQL batch, not as
			   // a stored procedure name.
			   rd=SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
			   if (rd == null || !rd.HasRows)
               { 
                    entityList = null;
               }
               else
               {
                    // Rows are appended to the caller's list; nothing is removed first.
                    FillEntity(entityList, rd); 
               }
			}
			catch(Exception ex)
			{
                string strEx=string.Empty;								
				strEx="异常信息:"+ex.Message+";SQL语句:" +strSql.ToString();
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
        /// <summary>
		/// 加载实体列表datatable
		/// </summary>
		///<param name="p_dt">datatable</param>
        ///<param name="p_strWhere">检索条件,为空检索全部</param>
        ///<param name="p_strOrderBy">排序字符串</param>
        ///<param name="parameters">SQL参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{		
            // Uses plain string concatenation instead of StringBuilder, but produces the same
            // query text as the Find methods.
            string strSql = string.Empty;								
			strSql="select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName from blogAndCateView";
		    // Unlike Find, a null where string is treated like an empty one, so the whole view is
		    // selected.
		    if (p_strWhere!=null && p_strWhere!="")
            {
                strSql=strSql+" where "+p_strWhere;
            }

            // The same null-or-empty check applies to the order string.
            if (p_strOrderBy!=null && p_strOrderBy!="")
            {
                strSql=strSql+" order by "+p_strOrderBy;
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
			   // SqlHelper fills the caller's DataTable; this method returns nothing, so the
			   // filled p_dt is the result.
			   SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch(Exception ex)
			{
                string strEx=string.Empty;								
			    strEx="异常信息:"+ex.Message+";SQL语句:" +strSql.ToString();
				throw new DALException(strEx);
			}
			
		}
		/// <summary>
		/// 查询分页数据
		/// </summary>
		/// <param name="p_strTableName">表名或视图名</param>
        /// <param name="p_strFields">返回字段</param>
        /// <param name="p_strKey">主键字段</param>
        /// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_dt">返回DataTable</param>
		/// <param name="p_iTotalRows">返回查询记录条数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields,string p_strKey,string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
            // Gives the out value a defined 0 before paging runs; the helper overwrites it with
            // the real total on success.
            p_iTotalRows=0;
            try
			{
				// Delegates table name, fields, key, where and paging entirely to SqlHelper, so
				// this overload is not tied to blogAndCateView and may read any table or view the
				// caller names.
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey, p_strWhere, p_iCurrentPage,p_iPageSize, p_dt,out p_iTotalRows);
			}
			catch(Exception ex)
			{
				p_iTotalRows=0;
                string strEx = string.Empty;
				// Unlike the other catch blocks, no SQL text is added here, because the statement
				// is built inside SqlHelper.
				strEx="异常信息："+ex.Message;
				throw new DALException(strEx);
			}
		}
		 /// <summary>
        /// 加载实体的内存表
        /// </summary>
        /// <param name="p_strWhere">SQL的Where条件</param>
        /// <param name="p_iPageSize">每页显示的条数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">输出带进的总记录数</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <returns>动态表信息</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            // Zero-based row offset of the first row on the requested page; for example, page 3
            // with page size 10 gives (3 - 1) * 10 = 20, so rows 21 to 30 are returned, and page 1
            // gives 0.
            int iStart = 0;

            // Replaced by the table SqlHelper returns; a new DataTable is created first so the
            // variable is never null before the call.
            DataTable resDt = new DataTable();
            //计算起始位置
            iStart = ((p_iCurPage - 1) * p_iPageSize);

            strSql = "select blogID,cateID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,cateName";
			strSql = strSql + " from blogAndCateView";

            // A separate count query gives the total number of matching rows across all pages,
            // which the page query alone cannot provide.
            strSqlCount = "select count(1) ";
            strSqlCount = strSqlCount + " from blogAndCateView ";

            // Both null and empty skip the filter; the same where text is appended to both queries
            // so the total matches the paged rows.
            if (p_strWhere != "" && p_strWhere != null)
            {
                //条件
                strSql = strSql + " where " + p_strWhere;
                // The count query gets no order by, since ordering does not change a count.
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }

            //排序处理
            if (p_strOrder != "" && p_strOrder != null)
            {
                // Row order decides which rows fall on each page; without an order string the page
                // contents depend on how SQL Server returns rows.
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so the where text here must be complete
            // SQL with no @-named placeholders.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper applies the offset and page size to the built query and returns a new
                // DataTable holding only that page.
                resDt = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                // Cleared before rethrowing, so no partly filled table is returned on failure.
                resDt = null;
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strEx);
            }
            //取总记录数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            // The total count is taken after the page query succeeds and outside the try, so a
            // failure in the count query reaches the caller as the raw exception, not as a
            // DALException; a null scalar result counts as 0.
            return resDt;
        }
         /// <summary>
        /// 执行SQL语句向datatable填充数据
        /// </summary>
        /// <param name="p_strSql">SQL语句 </param>
        /// <param name="parameters">SQL参数</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs caller-written SQL, not tied to this view; the returned table is new on every
            // call.
            DataTable resDt = new DataTable();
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
                // The table's columns come from whatever the caller's SQL selects.
                SqlHelper.FillDataTable(p_strSql, resDt, parameters);
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strEx);
            }
            // If the query returns no rows, the table may still have columns but zero rows; it is
            // never null here.
            return resDt;
        }
	    /// <summary>
        /// 执行SQL语句向datatable填充数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">SQL语句 </param>
        /// <param name="parameters">SQL参数</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional version; p_trans must hold an active transaction whose Trans property
            // is passed through.
            DataTable resDt = new DataTable();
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
                // Runs on the transaction's connection, so it sees uncommitted work made earlier
                // in the same transaction.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text, p_strSql, resDt, parameters);
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strEx);
            }
            return resDt;
        }
		/// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="cmdText">查询字符串</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Stays 0 unless the command runs; on failure an exception is thrown instead, so a
            // returned 0 means the statement ran and affected no rows.
            int retValue = 0;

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
                // Returns the affected row count reported by SqlHelper for the caller's statement.
                retValue = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strEx);
            }

            // For statements that do not change rows, such as DDL, the reported value may not be a
            // row count.
            return retValue;
        }

		/// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="cmdText">查询字符串</param>
		/// <param name="p_trans">事务管理器</param>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
			// Same as the non-transactional ExecuteNonQuery except for the transaction, so the
			// changes commit or roll back with p_trans.
			int retValue = 0;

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
                // Passing p_trans.Trans ties the command to that transaction's connection.
                retValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strEx);
            }

            return retValue;
        }


        /// <summary>
        /// 执行查询，返回查询结果的第一行列，忽略其他列或行
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="parameters">SQL语句参数</param>
        /// <returns>返回查询结果</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns whatever SqlHelper yields for the first column of the first row, possibly
            // null or DBNull, without conversion.
            object obj = null;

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
                // Callers must cast the result themselves; for example, count(1) comes back as a
                // boxed int.
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strEx);
            }

            // Any failure surfaces as a DALException before this point.
            return obj;
        }
        /// <summary>
        /// 执行查询，返回查询结果的第一行列，忽略其他列或行
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="parameters">SQL语句参数</param>
        /// <returns>返回查询结果</returns>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
			// Transactional counterpart of ExecuteScalar, run through p_trans.Trans.
			object obj = null;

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
				// Reads within the transaction, so the value reflects uncommitted changes made
				// earlier in it.
				obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}

			return obj;
        }
         /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="strWhere">检索条件,为空检索全部</param>
        /// <param name="parameters">SQL参数</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows and reports whether there is at least one.
            bool bExist = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) over the view returns a single int, so the cast to int below matches the
            // scalar type.
            strSql.Append("select count(1) from blogAndCateView");
            // Null and empty both skip the filter, so the question becomes whether the view has
            // any rows at all.
            if (strWhere != null && strWhere != "")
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
                // A count of 0 gives false and 1 or more gives true, for example 3 matching rows
                // gives true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                    bExist = true;
                else
                    bExist = false;
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strEx);
            }
            // A failure is thrown instead of returning false, so false always means the count ran
            // and found no rows.
            return bExist;
        }

		/// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="strWhere">检索条件,为空检索全部</param>
        /// <param name="parameters">SQL参数</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check used while p_trans is open.
            bool bExist = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // The TABLOCKX hint asks SQL Server for an exclusive table lock for the count, which
            // blocks other sessions' access to the underlying data while the lock is held.
            strSql.Append("select count(1) from blogAndCateView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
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
                // Counting on p_trans.Trans places the lock and the read inside that transaction.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                    bExist = true;
                else
                    bExist = false;
            }
            catch (Exception ex)
            {
                string strEx = string.Empty;
                strEx = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strEx);
            }
            // As in the other IsExist, true means at least one matching row inside the
            // transaction's view of the data.
            return bExist;
        }
		#endregion 
	}
}
