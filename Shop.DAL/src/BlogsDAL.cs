/*
 * Reads and writes rows of the shop_blogs table for the IBlogs interface. Each method builds its
 * SQL text, binds SqlParameters, replaces null parameter values with DBNull, and runs the
 * statement through SqlHelper. Every overload that takes a TransactionManager runs its statement
 * on p_trans.Trans, so a rollback of that transaction undoes its work together with other
 * statements on the same transaction. Any exception from SqlHelper inside the try blocks is
 * rethrown as a DALException whose message holds the driver message and usually the SQL text.
 * Reads go through FillEntity, which maps result columns by ordinal, so the fifteen-column select
 * lists must keep one fixed order. The class has no fields, so calls share nothing but the
 * database and, for the p_trans overloads, the caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// BlogsDAL
	/// </summary>
	public class BlogsDAL:Shop.IDAL.IBlogs
	{
		#region 增删改
		
		/// <summary>
		/// 写入一条记录
		/// </summary>
		/// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Insert(Shop.Model.Blogs entity)
		{
            // Holds the affected-row count that SqlHelper reports for this INSERT. A failing
            // statement throws before the value is returned, so the caller gets either a count or
            // a DALException, never a silent failure.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_blogs(");
			// The column list and the VALUES list must stay in step, one @placeholder per column
			// in the same order. blogID is taken from the entity rather than generated here, and
			// Update and Delete later find the row by that same blogID.
			strSql.Append("blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@blogID,@cateID,@tagID,@webTitle,@webKeyWord,@webDescript,@blogTitle,@blogBrief,@blogContent,@postDate,@adminID,@orderIndex,@isTrash,@viewTimes,@sourceFrom)");
            // Each column has a fixed type: the ids are VarChar, the display text is NVarChar, the
            // body is Text, orderIndex and viewTimes are Int, and isTrash is Bit. No sizes are
            // given, so SqlClient takes each length from the value it sends.
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
			// Indexes 0 to 14 refer to the array declared just above, not to the SQL text.
			// SqlClient binds text parameters by @name, so the array order only has to agree with
			// these assignments, not with the column order in the statement.
			parameters[0].Value = entity.BlogID;
			parameters[1].Value = entity.CateID;
			parameters[2].Value = entity.TagID;
			parameters[3].Value = entity.WebTitle;
			parameters[4].Value = entity.WebKeyWord;
			parameters[5].Value = entity.WebDescript;
			parameters[6].Value = entity.BlogTitle;
			parameters[7].Value = entity.BlogBrief;
			parameters[8].Value = entity.BlogContent;
			parameters[9].Value = entity.PostDate;
			parameters[10].Value = entity.AdminID;
			parameters[11].Value = entity.OrderIndex;
			parameters[12].Value = entity.IsTrash;
			parameters[13].Value = entity.ViewTimes;
			parameters[14].Value = entity.SourceFrom;
			//默认参数设置为null值时处理
            foreach (SqlParameter parameter in parameters)
            {
                // ADO.NET treats a parameter whose Value is null as not supplied, and the command
                // fails. DBNull.Value sends SQL NULL instead. Example: entity.SourceFrom == null
                // turns into NULL in the sourceFrom column rather than into an error.
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // No TransactionManager is passed on this path. Use the p_trans overload when this
                // insert must commit or roll back together with other statements.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
               
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                // The message joins the driver message with the full SQL text, so a log entry
                // shows which statement failed. Parameter values are not part of the message.
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            return result;
		}

        /// <summary>
        /// 写入多条记录
        /// </summary>
        /// <param name="entityList">Blogs 对象列表</param>
        /// <returns></returns>
        public int Insert(List<Shop.Model.Blogs> entityList)
        {
            // Counts the statements that ran without throwing, not the rows the database reported.
            // With an empty list the loop never runs and 0 is returned.
            int result = 0;
            
            foreach (Shop.Model.Blogs entity in entityList)
            {
                // Each entity gets its own statement text and its own new parameter array, so each
                // list item costs one INSERT round trip.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogs(");
                strSql.Append("blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@blogID,@cateID,@tagID,@webTitle,@webKeyWord,@webDescript,@blogTitle,@blogBrief,@blogContent,@postDate,@adminID,@orderIndex,@isTrash,@viewTimes,@sourceFrom)");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.CateID;
                parameters[2].Value = entity.TagID;
                parameters[3].Value = entity.WebTitle;
                parameters[4].Value = entity.WebKeyWord;
                parameters[5].Value = entity.WebDescript;
                parameters[6].Value = entity.BlogTitle;
                parameters[7].Value = entity.BlogBrief;
                parameters[8].Value = entity.BlogContent;
                parameters[9].Value = entity.PostDate;
                parameters[10].Value = entity.AdminID;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;
                parameters[13].Value = entity.ViewTimes;
                parameters[14].Value = entity.SourceFrom;
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each insert stands alone. If item 3 of 5 throws, nothing here undoes items 1
                    // and 2, the DALException escapes, and the caller never receives the partial
                    // count of 2.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }

		/// <summary>
		/// 写入一条记录,带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Insert(TransactionManager p_trans,Shop.Model.Blogs entity)
		{
            // Builds the same statement as the Insert without p_trans, but runs it inside the
            // caller's transaction, so a rollback of p_trans removes the row again.
            int result = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_blogs(");
			strSql.Append("blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@blogID,@cateID,@tagID,@webTitle,@webKeyWord,@webDescript,@blogTitle,@blogBrief,@blogContent,@postDate,@adminID,@orderIndex,@isTrash,@viewTimes,@sourceFrom)");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
			parameters[0].Value = entity.BlogID;
			parameters[1].Value = entity.CateID;
			parameters[2].Value = entity.TagID;
			parameters[3].Value = entity.WebTitle;
			parameters[4].Value = entity.WebKeyWord;
			parameters[5].Value = entity.WebDescript;
			parameters[6].Value = entity.BlogTitle;
			parameters[7].Value = entity.BlogBrief;
			parameters[8].Value = entity.BlogContent;
			parameters[9].Value = entity.PostDate;
			parameters[10].Value = entity.AdminID;
			parameters[11].Value = entity.OrderIndex;
			parameters[12].Value = entity.IsTrash;
			parameters[13].Value = entity.ViewTimes;
			parameters[14].Value = entity.SourceFrom;
			//默认参数设置为null值时处理
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // p_trans must be non-null and must carry a live Trans. A null p_trans raises a
                // NullReferenceException right here, inside the try, and the catch turns it into a
                // DALException.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            return result;
		}
		
        
        /// <summary>
        /// 写入多条记录，带事务
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">Blogs对象列表</param>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, List<Shop.Model.Blogs> entityList)
        {
            // Every entity runs in the caller's transaction. If one of them throws, the earlier
            // inserts are still pending in p_trans, and the caller decides whether to roll them
            // back.
            int result = 0;
            foreach (Shop.Model.Blogs entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogs(");
                strSql.Append("blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@blogID,@cateID,@tagID,@webTitle,@webKeyWord,@webDescript,@blogTitle,@blogBrief,@blogContent,@postDate,@adminID,@orderIndex,@isTrash,@viewTimes,@sourceFrom)");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.CateID;
                parameters[2].Value = entity.TagID;
                parameters[3].Value = entity.WebTitle;
                parameters[4].Value = entity.WebKeyWord;
                parameters[5].Value = entity.WebDescript;
                parameters[6].Value = entity.BlogTitle;
                parameters[7].Value = entity.BlogBrief;
                parameters[8].Value = entity.BlogContent;
                parameters[9].Value = entity.PostDate;
                parameters[10].Value = entity.AdminID;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;
                parameters[13].Value = entity.ViewTimes;
                parameters[14].Value = entity.SourceFrom;
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }

		/// <summary>
		/// 更新一条记录
		/// </summary>
		/// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Update(Shop.Model.Blogs entity)
		{
            // Every column except blogID is overwritten from the entity, so a partly filled entity
            // wipes the columns it leaves empty; a null WebTitle, for example, writes NULL. The
            // result is the number of rows whose blogID matched, and 0 means no such row exists,
            // without any error.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_blogs set ");
			strSql.Append("cateID=@cateID,");
			strSql.Append("tagID=@tagID,");
			strSql.Append("webTitle=@webTitle,");
			strSql.Append("webKeyWord=@webKeyWord,");
			strSql.Append("webDescript=@webDescript,");
			strSql.Append("blogTitle=@blogTitle,");
			strSql.Append("blogBrief=@blogBrief,");
			strSql.Append("blogContent=@blogContent,");
			strSql.Append("postDate=@postDate,");
			strSql.Append("adminID=@adminID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("viewTimes=@viewTimes,");
			strSql.Append("sourceFrom=@sourceFrom");
			// blogID only picks the row and is never changed by this statement. To give a record a
			// new key you need a Delete followed by an Insert.
			strSql.Append(" where blogID=@blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
			parameters[0].Value = entity.BlogID;
			parameters[1].Value = entity.CateID;
			parameters[2].Value = entity.TagID;
			parameters[3].Value = entity.WebTitle;
			parameters[4].Value = entity.WebKeyWord;
			parameters[5].Value = entity.WebDescript;
			parameters[6].Value = entity.BlogTitle;
			parameters[7].Value = entity.BlogBrief;
			parameters[8].Value = entity.BlogContent;
			parameters[9].Value = entity.PostDate;
			parameters[10].Value = entity.AdminID;
			parameters[11].Value = entity.OrderIndex;
			parameters[12].Value = entity.IsTrash;
			parameters[13].Value = entity.ViewTimes;
			parameters[14].Value = entity.SourceFrom;
			//默认参数设置为null值时处理
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
               
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            return result;
		}

        /// <summary>
        /// 更新多条记录
        /// </summary>
        /// <param name="entityList">Blogs 对象列表</param>
        /// <returns></returns>
        public int Update(List<Shop.Model.Blogs> entityList)
        {
            // result counts executed statements, so an entity whose BlogID matches nothing still
            // adds 1. Example: three entities, one with an unknown id, return 3 although only 2
            // rows changed. Use the single-entity Update when the real affected-row count matters.
            int result = 0;
            foreach (Shop.Model.Blogs entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogs set ");
                strSql.Append("cateID=@cateID,");
                strSql.Append("tagID=@tagID,");
                strSql.Append("webTitle=@webTitle,");
                strSql.Append("webKeyWord=@webKeyWord,");
                strSql.Append("webDescript=@webDescript,");
                strSql.Append("blogTitle=@blogTitle,");
                strSql.Append("blogBrief=@blogBrief,");
                strSql.Append("blogContent=@blogContent,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("viewTimes=@viewTimes,");
                strSql.Append("sourceFrom=@sourceFrom");
                strSql.Append(" where blogID=@blogID ");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.CateID;
                parameters[2].Value = entity.TagID;
                parameters[3].Value = entity.WebTitle;
                parameters[4].Value = entity.WebKeyWord;
                parameters[5].Value = entity.WebDescript;
                parameters[6].Value = entity.BlogTitle;
                parameters[7].Value = entity.BlogBrief;
                parameters[8].Value = entity.BlogContent;
                parameters[9].Value = entity.PostDate;
                parameters[10].Value = entity.AdminID;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;
                parameters[13].Value = entity.ViewTimes;
                parameters[14].Value = entity.SourceFrom;
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count of each UPDATE is dropped here. Only success or an
                    // exception decides whether the tally grows.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }


		/// <summary>
		/// 更新一条记录,带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Update(TransactionManager p_trans,Shop.Model.Blogs entity)
		{
            // Runs inside p_trans, so the changed row stays under the transaction's write lock
            // until the caller commits or rolls back. Other sessions that want that row wait until
            // then.
            int result = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_blogs set ");
			strSql.Append("cateID=@cateID,");
			strSql.Append("tagID=@tagID,");
			strSql.Append("webTitle=@webTitle,");
			strSql.Append("webKeyWord=@webKeyWord,");
			strSql.Append("webDescript=@webDescript,");
			strSql.Append("blogTitle=@blogTitle,");
			strSql.Append("blogBrief=@blogBrief,");
			strSql.Append("blogContent=@blogContent,");
			strSql.Append("postDate=@postDate,");
			strSql.Append("adminID=@adminID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("viewTimes=@viewTimes,");
			strSql.Append("sourceFrom=@sourceFrom");
			strSql.Append(" where blogID=@blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
			parameters[0].Value = entity.BlogID;
			parameters[1].Value = entity.CateID;
			parameters[2].Value = entity.TagID;
			parameters[3].Value = entity.WebTitle;
			parameters[4].Value = entity.WebKeyWord;
			parameters[5].Value = entity.WebDescript;
			parameters[6].Value = entity.BlogTitle;
			parameters[7].Value = entity.BlogBrief;
			parameters[8].Value = entity.BlogContent;
			parameters[9].Value = entity.PostDate;
			parameters[10].Value = entity.AdminID;
			parameters[11].Value = entity.OrderIndex;
			parameters[12].Value = entity.IsTrash;
			parameters[13].Value = entity.ViewTimes;
			parameters[14].Value = entity.SourceFrom;
			//默认参数设置为null值时处理
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // As with Insert, a null p_trans fails on this line inside the try and is rethrown
                // as a DALException.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            return result;
		}
		
        /// <summary>
        /// 更新多条记录,带事务
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">Blogs 对象列表</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, List<Shop.Model.Blogs> entityList)
        {
            // All updates share one transaction. A throw partway through leaves the earlier
            // updates pending in p_trans rather than committed, and the caller decides whether to
            // roll them back.
            int result = 0;
            foreach (Shop.Model.Blogs entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogs set ");
                strSql.Append("cateID=@cateID,");
                strSql.Append("tagID=@tagID,");
                strSql.Append("webTitle=@webTitle,");
                strSql.Append("webKeyWord=@webKeyWord,");
                strSql.Append("webDescript=@webDescript,");
                strSql.Append("blogTitle=@blogTitle,");
                strSql.Append("blogBrief=@blogBrief,");
                strSql.Append("blogContent=@blogContent,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("viewTimes=@viewTimes,");
                strSql.Append("sourceFrom=@sourceFrom");
                strSql.Append(" where blogID=@blogID ");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", SqlDbType.VarChar),
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@blogTitle", SqlDbType.NVarChar),
					new SqlParameter("@blogBrief", SqlDbType.NVarChar),
					new SqlParameter("@blogContent", SqlDbType.Text),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@viewTimes", SqlDbType.Int),
					new SqlParameter("@sourceFrom", SqlDbType.NVarChar)};
                parameters[0].Value = entity.BlogID;
                parameters[1].Value = entity.CateID;
                parameters[2].Value = entity.TagID;
                parameters[3].Value = entity.WebTitle;
                parameters[4].Value = entity.WebKeyWord;
                parameters[5].Value = entity.WebDescript;
                parameters[6].Value = entity.BlogTitle;
                parameters[7].Value = entity.BlogBrief;
                parameters[8].Value = entity.BlogContent;
                parameters[9].Value = entity.PostDate;
                parameters[10].Value = entity.AdminID;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;
                parameters[13].Value = entity.ViewTimes;
                parameters[14].Value = entity.SourceFrom;
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }

		/// <summary>
		/// 删除一条记录
		/// </summary>
        /// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Delete(Shop.Model.Blogs entity)
		{
			// Only entity.BlogID is read. The parameter type is inferred from the string value
			// instead of being set to VarChar as in Insert and Update. If BlogID is null, the loop
			// below turns it into DBNull. "blogID = NULL" matches no row under the default
			// ANSI_NULLS setting, so 0 is returned.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts DELETE without FROM, so "delete shop_blogs" removes rows from
			// shop_blogs itself.
			strSql.Append("delete  shop_blogs ");
			strSql.Append(" where blogID= @blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", entity.BlogID)			};
			//默认参数设置为null值时处理
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			
			try {
                result = SqlHelper.ExecuteNonQuery( strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }					
			return result;
		}

        /// <summary>
		/// 删除一条记录
		/// </summary>
        /// <param name="p_strKey">pk</param>
        /// <returns>int</returns>
		public int Delete(string p_strKey)
		{
			// Works like Delete(entity) but takes the key directly. It returns the number of rows
			// removed, 1 for an existing blogID and 0 when nothing matches.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_blogs ");
			strSql.Append(" where blogID= @blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", p_strKey)			};
			//默认参数设置为null值时处理
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			
			try {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
			return result;
		}

        /// <summary>
        /// 删除一条或者多条记录
        /// </summary>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="parameters">参数数组SqlParameter[]数组</param>
        /// <returns>int</returns>
        public int Delete(String p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere goes verbatim after " where ", so it must be a complete predicate such as
            // "cateID=@cateID", with its values supplied through parameters. An empty or null
            // p_strWhere leaves a bare "where", and the statement fails with a DALException. The
            // result is the total number of rows the predicate removed.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogs ");
            strSql.Append(" where " + p_strWhere);
            // Because of params, callers may pass no parameters at all, and then parameters is an
            // empty array. It is null only when a null array is passed explicitly.
            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            
            return result;
        }
		
		/// <summary>
		/// 删除一条记录,带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <param name="entity">Blogs 对象</param>
		/// <returns></returns>
		public int Delete(TransactionManager p_trans,Shop.Model.Blogs entity)
		{
			// Same row selection as Delete(entity), but on p_trans, so a rollback restores the
			// row.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_blogs ");
			strSql.Append(" where blogID= @blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", entity.BlogID)			};
			//默认参数设置为null值时处理
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			
			try {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
									
			return result;
		}

        /// <summary>
        /// 删除一条记录,带事务
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Delete by key inside the caller's transaction. It returns 1 or 0 in the same way as
            // the overload without a transaction.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogs ");
            strSql.Append(" where blogID= @blogID ");
            SqlParameter[] parameters = {
					new SqlParameter("@blogID", p_strKey)			};
            //默认参数设置为null值时处理
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }

            return result;
        }
		
        /// <summary>
        /// 删除一条或者多条记录
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="parameters">参数数组SqlParameter[]数组</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, String p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere follows the same rules as in the non-transactional Delete. The rows the
            // predicate removes stay recoverable until p_trans commits.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogs ");
            strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            
            return result;
        }

        /// <summary>
        /// 删除多条记录
        /// </summary>
        /// <param name="entityList">Blogs 对象</param>
        /// <returns></returns>
        public int Delete(List<Shop.Model.Blogs> entityList)
        {
            // Each entity is deleted by its own statement. The tally counts statements, not rows,
            // so an entity whose id is already gone still adds 1.
            int result = 0;
            foreach (Shop.Model.Blogs entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogs ");
                strSql.Append(" where blogID= @blogID ");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", entity.BlogID)			};
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Without a transaction, an exception on a later entity leaves the earlier
                    // deletes in place, and the partial count is not returned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除多条记录,带事务
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">Blogs 对象</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, List<Shop.Model.Blogs> entityList)
        {
            // All deletes run in p_trans. A throw partway through leaves the earlier deletes
            // pending for the caller to commit or roll back.
            int result = 0;
            foreach (Shop.Model.Blogs entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogs ");
                strSql.Append(" where blogID= @blogID ");
                SqlParameter[] parameters = {
					new SqlParameter("@blogID", entity.BlogID)			};
                //默认参数设置为null值时处理
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string errorinfo = string.Empty;
                    errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorinfo);
                }
            }
            return result;
        }



		/// <summary>
		/// 清除所有记录
		/// </summary>
		/// <returns></returns>
		public int Clear()
		{
			// There is no WHERE clause, so every row in shop_blogs is deleted and the number of
			// rows removed is returned, 0 for an already empty table. null is passed as the
			// parameter array because the statement has no placeholders.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_blogs ");
			
			try {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }									
			return result;
		}
		
		
		/// <summary>
		/// 清除所有记录,带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <returns></returns>
		public int Clear(TransactionManager p_trans)
		{
			// Empties the table inside the caller's transaction, so a rollback of p_trans brings
			// every row back.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_blogs ");
			
			try {
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
										
			return result;
		}
		#endregion
		
		#region 查询

        /// <summary>
        /// 数据读取器实体填充
        /// </summary>
        /// <param name="entity">Blogs 对象</param>
        /// <param name="rd">数据读取器</param>
        /// <returns>void</returns>
        public void FillEntity(Shop.Model.Blogs entity, SqlDataReader rd)
        {
            // Moves to the first row without checking what Read returns, so callers must first
            // make sure a row exists; Find checks HasRows for this. Only that first row is copied,
            // and any later rows stay unread.
            rd.Read();
            // Columns are read by ordinal, so 0 to 14 must match the order of the select list in
            // Find. Inserting a column in the middle of that list would shift every mapping after
            // it. A NULL string becomes "", and a non-null string has its leading and trailing
            // spaces trimmed.
            entity.BlogID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.CateID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.TagID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.WebTitle = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.WebKeyWord = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.WebDescript = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            entity.BlogTitle = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
            entity.BlogBrief = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
            entity.BlogContent = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
            // A NULL postDate becomes a fixed placeholder date parsed from the literal, not
            // DateTime.MinValue. A missing date can be recognised only by comparing with that same
            // value.
            entity.PostDate = rd[9] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(9);
            entity.AdminID = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
            // A NULL integer maps to 0 and a NULL isTrash maps to false. After reading, an entity
            // cannot tell NULL apart from a stored 0 or false.
            entity.OrderIndex = rd[11] == DBNull.Value ? 0 : rd.GetInt32(11);
            entity.IsTrash = rd[12] == DBNull.Value ? false : rd.GetBoolean(12);
            entity.ViewTimes = rd[13] == DBNull.Value ? 0 : rd.GetInt32(13);
            entity.SourceFrom = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
        }
		
        /// <summary>
        /// 数据读取器集合填充
        /// </summary>
        /// <param name="entityList">Blogs 对象</param>
        /// <param name="rd">数据读取器</param>
        /// <returns>void</returns>
        public void FillEntity(List<Shop.Model.Blogs> entityList, SqlDataReader rd)
        {
            // Adds one new Blogs per row until the reader runs out. Items already in entityList
            // are kept, so passing a list that is not empty adds to its earlier contents.
            while (rd.Read())
            {
                Shop.Model.Blogs entity=new Shop.Model.Blogs();
                entity.BlogID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.CateID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.TagID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.WebTitle = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.WebKeyWord = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.WebDescript = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.BlogTitle = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
                entity.BlogBrief = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.BlogContent = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
                entity.PostDate = rd[9] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(9);
                entity.AdminID = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.OrderIndex = rd[11] == DBNull.Value ? 0 : rd.GetInt32(11);
                entity.IsTrash = rd[12] == DBNull.Value ? false : rd.GetBoolean(12);
                entity.ViewTimes = rd[13] == DBNull.Value ? 0 : rd.GetInt32(13);
                entity.SourceFrom = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 根据条件获取记录
        /// </summary>
        /// <param name="entity">Blogs对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>void</returns>
        public void Find(Shop.Model.Blogs entity, String p_strWhere, params SqlParameter[] parameters)
		{
		    // Fills the caller's entity in place instead of returning a new one. When no row
		    // matches, FillEntity is skipped and the caller's object keeps whatever values it had
		    // before the call.
		    SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(" from shop_blogs");
			// An empty p_strWhere selects the whole table. Only the first row read is copied, and
			// without an ORDER BY, SQL does not define which row comes first.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
				// Checking HasRows lets the empty case skip FillEntity. Its unconditional Read
				// would otherwise lead to reading columns of a row that does not exist, which
				// throws.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entity=null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			} 
			catch(Exception ex)
            {
                entity=null;
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            finally
            {
                // The finally block runs on success, on an empty result and on an exception, so
                // this method releases the reader on every path.
                if (rd != null) rd.Close();
            }
		}

        /// <summary>
        /// 根据条件获取记录集
        /// </summary>
        /// <param name="entityList">Blogs对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字符串</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>void</returns>
        public void Find(List<Shop.Model.Blogs> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
		{
            // p_strOrderBy goes verbatim after " order by ", for example "orderIndex desc,
            // postDate desc". An empty string leaves the order to SQL Server, and then it is not
            // defined.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(" from shop_blogs");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When nothing matches, the caller's list is not touched, so the caller sees its
                // list exactly as it was before the call.
                if (rd == null || (!rd.HasRows))
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
			} 
			catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
		}
		
        /// <summary>
        /// 根据条件获取记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">Blogs对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>void</returns>
        public void Find(TransactionManager p_trans, Shop.Model.Blogs entity, String p_strWhere, params SqlParameter[] parameters)
		{
		    // Reads inside p_trans, so it sees rows that the same transaction has inserted or
		    // changed but not yet committed.
		    SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(" from shop_blogs");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entity=null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			} 
			catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
			finally
            {
                if (rd != null) rd.Close();
            }
		}

        /// <summary>
        /// 根据条件获取记录集
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">Blogs对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">相序字符串</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>void</returns>
        public void Find(TransactionManager p_trans, List<Shop.Model.Blogs> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
		{
		    // Same as the list Find above, but it runs on the caller's transaction and so sees
		    // that transaction's uncommitted changes.
		    SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom");
			strSql.Append(" from shop_blogs");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
			} 
			catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
			finally
            {
                if (rd != null) rd.Close();
            }
		}

        /// <summary>
        /// 获取记录集
        /// </summary>
        /// <param name="p_dt">记录集</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字符串</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns></returns>
        public void GetDataTable(DataTable p_dt,String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
		{
            // Unlike Find, this method omits the WHERE or ORDER BY clause when the string is null
            // as well as when it is "". The rows go into the caller's p_dt and are not returned.
            string strSql = string.Empty;
            strSql = "select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom from shop_blogs";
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
                //默认参数设置为null值时处理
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
                // p_strWhere and p_strOrderBy are spliced in as text, so any values they refer to
                // must come through parameters as @names.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
		}
		
		/// <summary>
        /// 数据库记录分页(存储过程)
		/// </summary>
		/// <param name="p_strTableName">表名或者存储过程内部临时表名</param>
        /// <param name="p_strFields">字段，以逗号分割，复杂的语句要仔细测试真否正确，否则会出异常</param>
        /// <param name="p_strKey">关键字</param>
		/// <param name="p_strWhere">条件，以and开头：and...如果没有条件则为空 </param>
        /// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_dt">显示记录的dataset对象</param>
		/// <param name="p_iTotalRows">总页数</param>
		/// <returns></returns>
		public void GetPageDataTable(String p_strTableName,String p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage, int p_iPageSize,DataTable p_dt, out int p_iTotalRows)
		{
			// No SQL is built here, so the DALException message carries only the driver message.
			// The arguments pass through to the stored-procedure paging helper unchanged.
			try 
			{
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage, p_iPageSize,p_dt, out p_iTotalRows);
			} 
			catch(Exception ex)
            {
                // Sets the out count to 0 before rethrowing, so the variable the caller passed
                // holds 0 rather than some partial value.
                p_iTotalRows=0;
                string errorinfo = string.Empty;
                errorinfo = "异常信息：" + ex.Message;
                throw new DALException(errorinfo);
            }
		}

        /// <summary>
        /// 数据库记录分页(根据Sql)
        /// </summary>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_iCurPage">页码</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns>记录集合</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds two queries from the same p_strWhere: the page query, which has the ORDER BY,
            // and a count(1) query without one, because the order does not change a count.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iStartRow = 0;
            DataTable result = new DataTable();
            // p_iCurPage counts from 1: page 1 starts at row 0, while a p_iCurPage of 0 would
            // produce a start row of -p_iPageSize.
            iStartRow = (p_iCurPage - 1) * p_iPageSize;  //如 页大小为20，当前页为3，则起始行为(3-1)*20=40
            strSql = "select blogID,cateID,tagID,webTitle,webKeyWord,webDescript,blogTitle,blogBrief,blogContent,postDate,adminID,orderIndex,isTrash,viewTimes,sourceFrom";
            strSql += " from shop_blogs";
            strCount = "select count(1) ";
            strCount += " from shop_blogs ";
            if (p_strWhere != "" && p_strWhere!=null)
            {
                strSql =strSql+ " where " + p_strWhere;
                strCount = strCount + " where " +p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are bound, so p_strWhere must contain literal values rather than
            // @placeholders. Any @name in it fails as an undeclared variable.
            SqlParameter[] parameter = null;
			
            try 
			{
                 result = SqlHelper.FillPageDataTable(strSql,iStartRow,p_iPageSize,parameter);
            }
            catch(Exception ex)
            {
                result=null;
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
            // The count runs after the page query and outside the try, so an error here comes out
            // as the raw exception instead of a DALException. The ?? 0 covers a null scalar, and
            // count(1) otherwise returns an int, so the cast holds. Example: 45 matching rows with
            // a page size of 20 give p_iTotalRows = 45 on every page, and page 3 holds rows 40 to
            // 44.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount, new SqlParameter[] { }) ?? 0);
            return result;
        }

		/// <summary>
		/// 填充记录集
		/// </summary>
		/// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">SqlParameter参数数组</param>
		/// <returns></returns>
		public DataTable FillDataTable(String p_strSql, params SqlParameter[] parameters)
		{
			// Runs any SQL the caller supplies, not only queries against shop_blogs, and returns a
			// new DataTable on each call. Its columns are whatever the query selects.
			DataTable dt=new DataTable();
			if(parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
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
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorinfo);
            }
            return dt;
		}
		
		/// <summary>
		/// 填充记录集,带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">SqlParameter参数数组</param>
		/// <returns></returns>
		public DataTable FillDataTable(TransactionManager p_trans, String p_strSql, params SqlParameter[] parameters)
		{
			// Same as the FillDataTable above, but run on p_trans, so the query sees that
			// transaction's uncommitted changes.
			DataTable dt=new DataTable();
			if(parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorinfo);
            }
            return dt;
		}

        /// <summary>
        /// 执行说定的Sql更新语句，返回影响的记录行数
        /// </summary>
        /// <param name="cmdText">执行的T-SQL或者存储过程</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // A plain pass-through: it adds only the null-to-DBNull step and the DALException
            // wrapping on top of SqlHelper. The returned count is whatever SqlHelper reports for
            // cmdText.
            int result = 0;
            
            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorinfo);
            }
            return result;
        }

        /// <summary>
        /// 执行说定的Sql更新语句，返回影响的记录行数,带事务
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">执行的T-SQL或者存储过程</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                // CommandType.Text is fixed here, so cmdText is always sent as a T-SQL batch, even
                // when it is just the name of a stored procedure.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorinfo);
            }
            return result;
        }

        /// <summary>
        /// 执行说定的Sql语句，返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">执行的T-SQL或者存储过程</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the scalar as an object without converting it, and callers cast it
            // themselves, as GetPageDataTable does with its count.
            object result = null;

            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorinfo);
            }
            return result;
        }

        /// <summary>
        /// 执行说定的Sql语句，返回第一行第一列的值,带事务
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">执行的T-SQL或者存储过程</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
            if (parameters != null)
            {
                //默认参数设置为null值时处理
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
                // Runs inside p_trans, so a scalar computed here reflects that transaction's own
                // uncommitted writes.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorinfo);
            }
            return result;
        }
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		/// <param name="strWhere">查询条件</param>
        /// <param name="parameters">SqlParameter参数数组</param>
		/// <returns>布尔值</returns>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			// count(1) counts the matching rows and is cast straight to int. Any count above 0
			// gives true: 3 matches give true, 0 gives false. A null or empty strWhere just asks
			// whether the table has any row at all.
			bool result=false;
			int iRowCount=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_blogs");
			if(strWhere != null && strWhere !="")
			{
				strSql.Append(" where " +strWhere);
			}
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}

			try 
			{
                // The condition text is spliced in the same way as in Find, so the values it
                // compares against belong in parameters.
                iRowCount=(int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if(iRowCount>0)
				{
					result=true;
				}
				else
				{
					result=false;
				}
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
			
			return result;
		}
		
		/// <summary>
		/// 是否存在该记录，带事务
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="strWhere">查询条件</param>
        /// <param name="parameters">SqlParameter参数数组</param>
		/// <returns>布尔值</returns>
		public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
		{
			bool result=false;
			int iRowCount=0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, and SQL Server holds that lock
			// until p_trans ends. So a check followed by an Insert in the same transaction runs
			// with no other session reading or writing shop_blogs in between, and those sessions
			// wait until commit or rollback.
			strSql.Append("select count(1) from shop_blogs WITH (TABLOCKX)");
			if(strWhere != null && strWhere !="")
			{
				strSql.Append(" where " +strWhere);
			}
			if (parameters != null)
			{
				//默认参数设置为null值时处理
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
			try 
			{
             	// The count runs on p_trans, so it includes rows this transaction has inserted but
             	// not yet committed.
             	iRowCount=(int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);
				if(iRowCount>0)
				{
					result=true;
				}
				else
				{
					result=false;
				}
            }
            catch(Exception ex)
            {
                string errorinfo = string.Empty;
                errorinfo = "异常信息:"+ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorinfo);
            }
			return result;
		}
		
		#endregion
		
	}
}
