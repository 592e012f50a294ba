/*
 * Reads and writes rows of the shop_helperArticle table as HelperArticle entities through the
 * static SqlHelper. Most operations come in two forms. One runs on its own. The other takes a
 * TransactionManager and hands p_trans.Trans to SqlHelper with CommandType.Text, so the statement
 * joins the caller's transaction; nothing in this class commits or rolls back. Most methods build
 * their SQL text, replace null parameter values with DBNull.Value, call SqlHelper, and rethrow any
 * failure as DALException carrying the original message and the SQL. Every select lists helperID
 * through isTrash in one fixed order, and FillEntity reads the columns by that position, so the
 * select text and FillEntity must change together. Caller-supplied where and order-by fragments
 * are pasted into the SQL as text, and any values reach SQL Server only through SqlParameter
 * objects whose names match placeholders in those fragments.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// HelperArticleDAL
    /// </summary>
    public class HelperArticleDAL:IHelperArticle
    {
        #region 添加记录

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>操作影响的记录数目</returns>		
        public int Insert(HelperArticle entity)
        {
             // Builds one parameterised insert covering all eight columns, including the key
             // helperID, so the caller must supply HelperID itself. The count reported by
             // SqlHelper is returned unchanged.
             int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("insert into shop_helperArticle(");
			sb.Append("helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");               
            sb.Append(")");
            sb.Append(" values (");
			sb.Append("@helperID,@helperTitle,@parentID,@linkURL,@helperContent,@isVisible,@orderIndex,@isTrash)");
            
			// Sends helperID and parentID as non-Unicode VarChar, title and link as NVarChar,
			// content as NText, the two flags as Bit and orderIndex as Int. No sizes are set, so
			// SqlParameter infers the length of variable-length values from each value.
			SqlParameter[] parameters =
		    {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Each index must match the declaration order above: 0 is helperID, 1 helperTitle, 2
			// parentID, 3 linkURL, 4 helperContent, 5 isVisible, 6 orderIndex, 7 isTrash. SQL
			// binds parameters by name, so only this pairing with the array matters, not the
			// column order in the insert text.
			parameters[0].Value = entity.HelperID;
			parameters[1].Value = entity.HelperTitle;
			parameters[2].Value = entity.ParentID;
			parameters[3].Value = entity.LinkURL;
			parameters[4].Value = entity.HelperContent;
			parameters[5].Value = entity.IsVisible;
			parameters[6].Value = entity.OrderIndex;
			parameters[7].Value = entity.IsTrash;
			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails for a missing parameter. Replacing null with DBNull.Value sends SQL NULL
			// instead, so a null property on the entity is stored as NULL.
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            // The statement runs on its own, outside any transaction managed here, so a successful
            // insert is permanent as soon as the call returns.
            try
            {
			    count = SqlHelper.ExecuteNonQuery(sb.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>操作影响的记录数(成功执行的条数)</returns>		        
        public int Insert(List<HelperArticle> entityList)
        {
            // Runs one insert per entity in list order instead of a single batch. count counts the
            // statements that returned without throwing, not the rows reported by SqlHelper. An
            // empty list returns 0 without touching the database. A null list throws
            // NullReferenceException from the foreach, not DALException.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {            
                // The SQL text and parameters are rebuilt for every entity. Fresh SqlParameter
                // objects are needed because a parameter can belong to only one command's
                // parameter collection at a time.
                StringBuilder sb=new StringBuilder();
		        sb.Append("insert into shop_helperArticle(");
                sb.Append("helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");               
                sb.Append(")");
                sb.Append(" values (");
			    sb.Append("@helperID,@helperTitle,@parentID,@linkURL,@helperContent,@isVisible,@orderIndex,@isTrash)");			
                
			    SqlParameter[] parameters =
		        {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
			    parameters[0].Value = entity.HelperID;
			    parameters[1].Value = entity.HelperTitle;
			    parameters[2].Value = entity.ParentID;
			    parameters[3].Value = entity.LinkURL;
			    parameters[4].Value = entity.HelperContent;
			    parameters[5].Value = entity.IsVisible;
			    parameters[6].Value = entity.OrderIndex;
			    parameters[7].Value = entity.IsTrash;
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                // The first entity that fails ends the whole call with DALException. Inserts for
                // earlier entities have already run as separate statements and are not undone
                // here. For all-or-nothing behaviour, use the TransactionManager overload and roll
                // back on failure.
                try
                {
			        SqlHelper.ExecuteNonQuery(sb.ToString(), parameters);
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
			return count;			
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">实体</param>
        /// <returns>操作影响的记录数</returns>		
        public int Insert(TransactionManager p_trans,HelperArticle entity)
        {
             // Same insert as the standalone overload, but run through p_trans.Trans, so the row
             // becomes permanent only when the caller commits that transaction.
             int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("insert into shop_helperArticle(");
			sb.Append("helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");               
            sb.Append(")");
            sb.Append(" values (");
			sb.Append("@helperID,@helperTitle,@parentID,@linkURL,@helperContent,@isVisible,@orderIndex,@isTrash)");
            
			SqlParameter[] parameters =
		    {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.HelperID;
			parameters[1].Value = entity.HelperTitle;
			parameters[2].Value = entity.ParentID;
			parameters[3].Value = entity.LinkURL;
			parameters[4].Value = entity.HelperContent;
			parameters[5].Value = entity.IsVisible;
			parameters[6].Value = entity.OrderIndex;
			parameters[7].Value = entity.IsTrash;
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            try
            {
			    // p_trans is dereferenced inside the try. A null p_trans therefore raises
			    // NullReferenceException here, which is rethrown as DALException with the insert
			    // SQL in its message.
			    count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>操作影响的记录数(成功执行的条数)</returns>		        
        public int Insert(TransactionManager p_trans,List<HelperArticle> entityList)
        {
            // Every entity's insert joins the same transaction. If one throws, the caller can roll
            // back and also remove the rows inserted earlier in the loop. With five entities, the
            // result is 5 when all succeed; if the third throws, no count is returned at all.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {            
                StringBuilder sb=new StringBuilder();
		        sb.Append("insert into shop_helperArticle(");
                sb.Append("helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");               
                sb.Append(")");
                sb.Append(" values (");
			    sb.Append("@helperID,@helperTitle,@parentID,@linkURL,@helperContent,@isVisible,@orderIndex,@isTrash)");			
                
			    SqlParameter[] parameters =
		        {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
			    parameters[0].Value = entity.HelperID;
			    parameters[1].Value = entity.HelperTitle;
			    parameters[2].Value = entity.ParentID;
			    parameters[3].Value = entity.LinkURL;
			    parameters[4].Value = entity.HelperContent;
			    parameters[5].Value = entity.IsVisible;
			    parameters[6].Value = entity.OrderIndex;
			    parameters[7].Value = entity.IsTrash;
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                // The value from SqlHelper is discarded; count grows only after the call returns
                // normally.
                try
                {
			        SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(), parameters);
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
			return count;			
        }
		
        #endregion
        
        #region 更新记录

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>				
        /// <returns>操作影响的记录数目</returns>		        
        public int Update(HelperArticle entity)
        {
             // Overwrites every non-key column of the row whose helperID equals entity.HelperID.
             // helperID appears only in the where clause, so this method cannot change a row's
             // key. Null properties on the entity are written as NULL rather than skipped, so a
             // partly filled entity clears the columns it leaves null.
             int count = 0;
		    StringBuilder sb=new StringBuilder();
		    sb.Append("update  shop_helperArticle set ");
            sb.Append("helperTitle=@helperTitle,");
            sb.Append("parentID=@parentID,");
            sb.Append("linkURL=@linkURL,");
            sb.Append("helperContent=@helperContent,");
            sb.Append("isVisible=@isVisible,");
            sb.Append("orderIndex=@orderIndex,");
            // The set list must end without a trailing comma, because " where " is appended
            // directly after the last assignment.
            sb.Append("isTrash=@isTrash");
		    sb.Append(" where helperID=@helperID ");
			
			// Uses the same eight parameters as Insert; here @helperID binds only to the where
			// clause and the other seven to the set list.
			SqlParameter[] parameters =
		    {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
                 
			parameters[0].Value = entity.HelperID;
			parameters[1].Value = entity.HelperTitle;
			parameters[2].Value = entity.ParentID;
			parameters[3].Value = entity.LinkURL;
			parameters[4].Value = entity.HelperContent;
			parameters[5].Value = entity.IsVisible;
			parameters[6].Value = entity.OrderIndex;
			parameters[7].Value = entity.IsTrash;
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            // When no row has the given helperID, the statement matches nothing and the count from
            // SqlHelper is returned without any error being raised here.
            try
            {
			    count = SqlHelper.ExecuteNonQuery(sb.ToString(), parameters);
		    }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
            return count;
		}

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entityList">实体列表</param>						
        /// <returns>操作影响的记录数(成功执行的条数)</returns>		        
        public int Update(List<HelperArticle> entityList)
        {
            // Runs one update per entity. count grows for each statement that returns normally, so
            // an entity whose helperID matches no row still adds 1. Updating [A, B] when only A
            // exists returns 2, not 1.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {            
                // Fresh SQL text and parameters for each entity, for the same reason as in the
                // list insert.
                StringBuilder sb=new StringBuilder();
		        sb.Append("update  shop_helperArticle set ");
			    sb.Append("helperTitle=@helperTitle,");
			    sb.Append("parentID=@parentID,");
			    sb.Append("linkURL=@linkURL,");
			    sb.Append("helperContent=@helperContent,");
			    sb.Append("isVisible=@isVisible,");
			    sb.Append("orderIndex=@orderIndex,");
			    sb.Append("isTrash=@isTrash");
                sb.Append(" where helperID=@helperID ");
			
			    SqlParameter[] parameters =
		        {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
                    
			    parameters[0].Value = entity.HelperID;
			    parameters[1].Value = entity.HelperTitle;
			    parameters[2].Value = entity.ParentID;
			    parameters[3].Value = entity.LinkURL;
			    parameters[4].Value = entity.HelperContent;
			    parameters[5].Value = entity.IsVisible;
			    parameters[6].Value = entity.OrderIndex;
			    parameters[7].Value = entity.IsTrash;
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                // A failure stops the loop, and updates already run for earlier entities stay in
                // place, since no transaction is involved here.
                try
                {
			        SqlHelper.ExecuteNonQuery(sb.ToString(), parameters);
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
			return count;			
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">实体</param>				
        /// <returns>操作影响的记录数目</returns>		        
        public int Update(TransactionManager p_trans,HelperArticle entity)
        {
             // Same update as Update(entity), but it runs in the caller's transaction through
             // p_trans.Trans, so the change is kept only if the caller commits.
             int count = 0;
		    StringBuilder sb=new StringBuilder();
		    sb.Append("update  shop_helperArticle set ");
            sb.Append("helperTitle=@helperTitle,");
            sb.Append("parentID=@parentID,");
            sb.Append("linkURL=@linkURL,");
            sb.Append("helperContent=@helperContent,");
            sb.Append("isVisible=@isVisible,");
            sb.Append("orderIndex=@orderIndex,");
            sb.Append("isTrash=@isTrash");
		    sb.Append(" where helperID=@helperID ");
			
			SqlParameter[] parameters =
		    {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
                 
			parameters[0].Value = entity.HelperID;
			parameters[1].Value = entity.HelperTitle;
			parameters[2].Value = entity.ParentID;
			parameters[3].Value = entity.LinkURL;
			parameters[4].Value = entity.HelperContent;
			parameters[5].Value = entity.IsVisible;
			parameters[6].Value = entity.OrderIndex;
			parameters[7].Value = entity.IsTrash;
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            // A null p_trans or a failing statement both end here as DALException carrying the
            // update SQL.
            try
            {
			    count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(), parameters);
		    }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
            return count;
		}

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">实体列表</param>						
        /// <returns>操作影响的记录数(成功执行的条数)</returns>		        
        public int Update(TransactionManager p_trans,List<HelperArticle> entityList)
        {
            // Each update joins p_trans's transaction, so a caller that rolls back after a
            // DALException undoes the updates for earlier entities too. The returned number counts
            // statements run, not rows matched.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {            
                StringBuilder sb=new StringBuilder();
		        sb.Append("update  shop_helperArticle set ");
			    sb.Append("helperTitle=@helperTitle,");
			    sb.Append("parentID=@parentID,");
			    sb.Append("linkURL=@linkURL,");
			    sb.Append("helperContent=@helperContent,");
			    sb.Append("isVisible=@isVisible,");
			    sb.Append("orderIndex=@orderIndex,");
			    sb.Append("isTrash=@isTrash");
                sb.Append(" where helperID=@helperID ");
			
			    SqlParameter[] parameters =
		        {
					    new SqlParameter("@helperID", SqlDbType.VarChar),
					    new SqlParameter("@helperTitle", SqlDbType.NVarChar),
					    new SqlParameter("@parentID", SqlDbType.VarChar),
					    new SqlParameter("@linkURL", SqlDbType.NVarChar),
					    new SqlParameter("@helperContent", SqlDbType.NText),
					    new SqlParameter("@isVisible", SqlDbType.Bit),
					    new SqlParameter("@orderIndex", SqlDbType.Int),
					    new SqlParameter("@isTrash", SqlDbType.Bit)};
                    
			    parameters[0].Value = entity.HelperID;
			    parameters[1].Value = entity.HelperTitle;
			    parameters[2].Value = entity.ParentID;
			    parameters[3].Value = entity.LinkURL;
			    parameters[4].Value = entity.HelperContent;
			    parameters[5].Value = entity.IsVisible;
			    parameters[6].Value = entity.OrderIndex;
			    parameters[7].Value = entity.IsTrash;
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                // The value from SqlHelper is discarded; count grows only after the call returns
                // normally.
                try
                {
			        SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(), parameters);
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
			return count;			
        }
		
        #endregion
        
        #region 删除记录

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">实体</param>		        
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(HelperArticle entity)
        {
            // Only entity.HelperID is used; every other field of the entity is ignored.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where helperID= @helperID ");
		    // This SqlParameter constructor infers the SQL type from the value, so a string key
		    // goes as NVarChar, unlike the explicit VarChar declared in Insert and Update.
		    SqlParameter[] parameters =
		    {
				    new SqlParameter("@helperID",entity.HelperID)};
			// With one parameter, this loop only acts when HelperID is null. The comparison
			// "helperID = NULL" then matches no row under default ANSI_NULLS settings, so nothing
			// is deleted and the count is 0.
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            // Runs outside any transaction, so a deleted row cannot be restored by this class.
            try
            {
			    count = SqlHelper.ExecuteNonQuery(sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }

        /// <summary>
        /// 删除
        /// </summary>		
        /// < param name="p_strKey">键值</param>    
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(string p_strKey)
        {
            // Same delete as Delete(entity), keyed directly by p_strKey, so callers that hold only
            // the key need not build an entity.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where helperID= @helperID ");
		    SqlParameter[] parameters =
		    {
				    new SqlParameter("@helperID",p_strKey)};
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            // A key that matches no row is not an error here; the count from SqlHelper is returned
            // as given.
            try
            {
			    count = SqlHelper.ExecuteNonQuery(sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }
         
        /// <summary>
        /// 删除
        /// </summary>		
        /// <param name="p_strWhere">过滤条件</param>    
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended after " where " every time, with no check, so it must hold a
            // non-empty condition. Values should arrive through parameters with matching names.
            // For example, p_strWhere "parentID=@pid" with a parameter @pid removes every article
            // under one parent.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where " + p_strWhere);
			
            // A params array is null only when the caller passes null explicitly; calling with no
            // extra arguments gives an empty array, and the loop then does nothing.
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
			    // The caller's SqlParameter objects go to SqlHelper as they are, after their null
			    // values have been replaced in place.
			    count = SqlHelper.ExecuteNonQuery(sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">实体</param>		        
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(TransactionManager p_trans,HelperArticle entity)
        {
            // Same as Delete(entity), but run in p_trans's transaction, so the row stays deleted
            // only if the caller commits.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where helperID= @helperID ");
		    SqlParameter[] parameters =
		    {
				    new SqlParameter("@helperID",entity.HelperID)};
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            try
            {
			    // A null p_trans makes this line throw inside the try, and that surfaces as
			    // DALException.
			    count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }

        /// <summary>
        /// 删除
        /// </summary>		
        /// < param name="p_trans">事务处理器</param>    
        /// < param name="p_strKey">键值</param>    
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Same as Delete(string) inside the caller's transaction. Deleting a key and inserting
            // a replacement in the same transaction lets both be rolled back together.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where helperID= @helperID ");
		    SqlParameter[] parameters =
		    {
				    new SqlParameter("@helperID",p_strKey)};
			for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Value == null)
                {
                    parameters[i].Value = DBNull.Value;
                }
            }
            try
            {
			    count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }
         
        /// <summary>
        /// 删除
        /// </summary>		
        /// < param name="p_trans">事务处理器</param>    
        /// <param name="p_strWhere">过滤条件</param>    
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
            // Filtered delete inside p_trans's transaction. p_strWhere is again appended
            // unconditionally and must be a real condition.
            int count = 0;
            StringBuilder sb=new StringBuilder();
		    sb.Append("delete  shop_helperArticle ");
			sb.Append(" where " + p_strWhere);
			
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
			    // Parameters are bound by name, so their order in the array does not need to
			    // follow the order of the placeholders in p_strWhere.
			    count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,sb.ToString(),parameters);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;					    
        }
        
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entityList">实体列表</param>		        
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(List<HelperArticle> entityList)
        {
            // Deletes entity by entity using only each HelperID. count counts delete statements
            // that returned normally, so entities whose key matches no row still add 1. An empty
            // list returns 0 without a database call.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {
                StringBuilder sb=new StringBuilder();
		        sb.Append("delete  shop_helperArticle ");
			    sb.Append(" where helperID= @helperID ");
		        SqlParameter[] parameters =
		        {
				        new SqlParameter("@helperID",entity.HelperID)};
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                // A failure stops the loop; rows deleted for earlier entities are already gone,
                // since each statement ran on its own.
                try
                {
			        SqlHelper.ExecuteNonQuery(sb.ToString(),parameters);			
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
		    return count;				
		}

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">实体列表</param>		      
        /// <returns>操作影响的记录数</returns>		        
        public int Delete(TransactionManager p_trans,List<HelperArticle> entityList)
        {
            // Each delete joins p_trans's transaction, so after a DALException the caller can roll
            // back and restore the rows removed earlier in the loop.
            int count = 0;
            foreach (HelperArticle entity in entityList)
            {
                StringBuilder sb=new StringBuilder();
		        sb.Append("delete  shop_helperArticle ");
			    sb.Append(" where helperID= @helperID ");
		        SqlParameter[] parameters =
		        {
				        new SqlParameter("@helperID",entity.HelperID)};
			    for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].Value == null)
                    {
                        parameters[i].Value = DBNull.Value;
                    }
                }
                try
                {
			        // The value from SqlHelper is discarded; count grows only after the call
			        // returns normally.
			        SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(),parameters);			
			        count++;
                }
                catch(Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                    throw new DALException(msg);
                }
            }
		    return count;			
        }

        /// <summary>
        /// 清空表数据
        /// </summary>		        
        /// <returns>操作影响的记录数</returns>		        
        public int Clear()
        {
            // Deletes every row with an unfiltered DELETE rather than TRUNCATE TABLE, so rows are
            // removed one by one and any delete triggers on the table fire. An empty table gives
            // whatever count SqlHelper reports for no rows.
            int count = 0;
            StringBuilder sb=new StringBuilder();
            sb.Append("delete shop_helperArticle ");
            try
            {
                // The cast types the null argument as SqlParameter[], so the call binds to the
                // overload that takes a parameter array, and no parameters are sent.
                count = SqlHelper.ExecuteNonQuery(sb.ToString(), (SqlParameter[])null);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;				
		}
        
        /// <summary>
        /// 清空表数据
        /// </summary>	
        /// <param name="p_trans">事务处理器</param>	        
        /// <returns>操作影响的记录数</returns>		        
        public int Clear(TransactionManager p_trans)
        {
            // Same unfiltered delete in the caller's transaction; the table is emptied for good
            // only if the caller commits, and a rollback brings every row back.
            int count = 0;
            StringBuilder sb=new StringBuilder();
            sb.Append("delete shop_helperArticle ");
            try
            {
                count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, sb.ToString(), (SqlParameter[])null);			
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
		    return count;				
        }

        #endregion
        
        #region 查询记录

        /// <summary>
        /// 填充对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <param name="rd">SqlDataReader实例</param>
		public void FillEntity(HelperArticle entity,SqlDataReader rd)
        {
            // Read is called once and its result is not checked, so the caller must pass a reader
            // known to hold a row; the Find overloads check HasRows first. Only the first row is
            // copied, and any later rows are left unread.
            rd.Read();
    		// Reads columns by position 0 to 7, matching the select lists in this class.
    		// Reordering those select lists silently swaps fields, or throws InvalidCastException
    		// when a typed getter meets the wrong column type. Strings are trimmed of leading and
    		// trailing white space.
    		entity.HelperID =rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
    		entity.HelperTitle =rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
    		entity.ParentID =rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
    		entity.LinkURL =rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
    		entity.HelperContent =rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
    		// A NULL flag becomes false and a NULL orderIndex becomes 0, so after loading, a NULL
    		// cannot be told apart from those values.
    		entity.IsVisible =rd[5]==DBNull.Value?false:rd.GetBoolean(5);
    		entity.OrderIndex =rd[6]==DBNull.Value?0:rd.GetInt32(6);
    		entity.IsTrash =rd[7]==DBNull.Value?false:rd.GetBoolean(7);
            
        }

        /// <summary>
        /// 填充对象实体列表
        /// </summary>
        /// <param name="entityList">对象实体列表</param>
        /// <param name="rd">SqlDataReader实例</param>
		public void FillEntity(List<HelperArticle> entityList,SqlDataReader rd)
        {
            // Reads every remaining row and appends one entity per row, keeping whatever the list
            // held before. Nothing here catches exceptions, so a cast failure propagates to the
            // calling Find, which wraps it in DALException.
            while (rd.Read())
            {
			    // A new entity for each row keeps the list items independent; reusing one object
			    // would leave every entry equal to the last row.
			    HelperArticle entity=new HelperArticle();
    		    entity.HelperID =rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
    		    entity.HelperTitle =rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
    		    entity.ParentID =rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
    		    entity.LinkURL =rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
    		    entity.HelperContent =rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
    		    entity.IsVisible =rd[5]==DBNull.Value?false:rd.GetBoolean(5);
    		    entity.OrderIndex =rd[6]==DBNull.Value?0:rd.GetInt32(6);
    		    entity.IsTrash =rd[7]==DBNull.Value?false:rd.GetBoolean(7);
			    entityList.Add(entity);
            }
        }
		     
        /// <summary>
        /// 查找(根据条件 /// <param name="p_strWhere">过滤条件</param>    )
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
		public void Find(HelperArticle entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Fills the caller's own entity object in place from the first row returned. Without a
            // where clause the whole table is selected, and because there is no order by, which
            // row comes first is up to the server.
            SqlDataReader rd=null;
            StringBuilder sb = new StringBuilder();
		    sb.Append("select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");			
            sb.Append(" from shop_helperArticle");
		    // The filter is added only when p_strWhere differs from "". Any placeholders in it
		    // must match the names of the supplied parameters, for example "helperID=@id" with a
		    // parameter named @id.
		    if (p_strWhere!="")
            {sb.Append(" where " + p_strWhere);}
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            // The reader is opened inside the try so that the finally block can close it, whether
            // the read succeeds or throws.
            try
            {
                rd =(SqlDataReader)SqlHelper.ExecuteReader(sb.ToString(),parameters);
                // The HasRows check is what makes FillEntity's unchecked single Read safe: it runs
                // only when at least one row exists.
                if (rd != null && rd.HasRows == true)
                {
				    FillEntity(entity,rd);
                }
                else
                {
                     entity=null;
                }
            }
            catch(Exception ex)
            {
                entity = null;
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
			finally
			{
			    // Closing in finally releases the reader on success and on failure alike,
			    // including when DALException has just been thrown.
			    if (rd != null)
			    {
			        rd.Close();
			    }
			}
        }

        /// <summary>
        /// 查找(根据条件 /// <param name="p_strWhere">过滤条件</param>    )
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
		public void Find(List<HelperArticle> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Appends all matching rows to the caller's list. For example, p_strWhere "isVisible=1
            // and isTrash=0" with p_strOrderBy "orderIndex" yields "select ... from
            // shop_helperArticle where isVisible=1 and isTrash=0 order by orderIndex".
            SqlDataReader rd=null;
            StringBuilder sb = new StringBuilder();
		    sb.Append("select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");			
            sb.Append(" from shop_helperArticle");
		    if (p_strWhere!="")
            {sb.Append(" where " + p_strWhere);}
		    // The order-by fragment is pasted as given, so it can list several columns with
		    // directions, such as "parentID, orderIndex desc".
		    if (p_strOrderBy!="")
            {sb.Append(" order by " + p_strOrderBy);}
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                rd =(SqlDataReader)SqlHelper.ExecuteReader(sb.ToString(),parameters);
                // FillEntity for a list reads until the reader is exhausted, so every matching row
                // is appended in the order the server returns them.
                if (rd != null && rd.HasRows == true)
                {
				    FillEntity(entityList,rd);
                }
                else
                {
                     entityList=null;
                }
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
			finally
			{
			    // Closing in finally releases the reader whether the fill succeeded or failed.
			    if (rd != null)
			    {
			        rd.Close();
			    }
			}
        }
        
        /// <summary>
        /// 查找(根据条件 /// <param name="p_strWhere">过滤条件</param>    )
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="p_strWhere">过滤条件</param>
		public void Find(TransactionManager p_trans,HelperArticle entity, string p_strWhere,params SqlParameter[] parameters)
        {
            // Same as the single Find, but the select runs on p_trans.Trans, so it sees changes
            // the same transaction made earlier, even before they are committed.
            SqlDataReader rd=null;
            StringBuilder sb = new StringBuilder();
		    sb.Append("select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");			
            sb.Append(" from shop_helperArticle");
		    if (p_strWhere!="")
            {sb.Append(" where " + p_strWhere);}
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                // The reader is tied to the transaction's connection. It is closed in finally
                // before this method returns, so later statements on that transaction are not
                // blocked by an open reader.
                rd =(SqlDataReader)SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, sb.ToString(),parameters);
                if (rd != null && rd.HasRows == true)
                {
				    FillEntity(entity,rd);
                }
                else
                {
                     entity=null;
                }
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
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
        /// 查找(根据条件 /// <param name="p_strWhere">过滤条件</param>    )
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
		public void Find(TransactionManager p_trans,List<HelperArticle> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Transactional form of the list Find; rows are read through p_trans.Trans and
            // appended to the caller's list, including rows changed earlier in that transaction.
            SqlDataReader rd=null;
            StringBuilder sb = new StringBuilder();
		    sb.Append("select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash");			
            sb.Append(" from shop_helperArticle");
		    if (p_strWhere!="")
            {sb.Append(" where " + p_strWhere);}
		    if (p_strOrderBy!="")
            {sb.Append(" order by " + p_strOrderBy);}
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                // The same HasRows check as the other Find overloads guards the call to
                // FillEntity.
                rd =(SqlDataReader)SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, sb.ToString(),parameters);
                if (rd != null && rd.HasRows == true)
                {
				    FillEntity(entityList,rd);
                }
                else
                {
                     entityList=null;
                }
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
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
        /// 查找(返回DataTable实例)
        /// </summary>
        /// <param name="p_dt">DataTable实例</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>        
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
			// Unlike Find, this treats both null and "" as meaning no filter and no ordering. Rows
			// go into the DataTable the caller passes in, through SqlHelper.FillDataTable.
			string strSql = string.Empty;
            strSql = "select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash" 
                   + " from shop_helperArticle";
		    if (p_strWhere!=null && p_strWhere!="")
            { strSql = strSql + " where " + p_strWhere;}
		    if (p_strOrderBy!=null && p_strOrderBy!="")
            { strSql = strSql + " order by " + p_strOrderBy;}
            // The caller's parameters are changed in place: any null Value becomes DBNull.Value
            // and stays that way after the call.
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                // What happens to rows already in p_dt depends on SqlHelper.FillDataTable; this
                // method neither clears nor checks the table.
                SqlHelper.FillDataTable(strSql,p_dt,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
        }
		
		/// <summary>
        /// 查找分页记录(返回DataTable实例)
        /// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">列名</param>
		/// <param name="p_strKey">索引键</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_iPageSize">页码大小</param>
        /// <param name="p_iCurrentPage">当前页码</param>      
        /// <param name="p_iTotalRows">总记录数,用于计算页码总数</param>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,
		string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
        {
		    // Passes every argument straight to SqlHelper.FillPageDataTable, so the table, field
		    // list, key and filter are whatever the caller gives and are not limited to
		    // shop_helperArticle. The current page comes before the page size here, the reverse of
		    // the other GetPageDataTable overload.
		    try
		    {
		        SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
		    }
		    catch(Exception ex)
		    {
		        // The total is set to 0 before rethrowing. The message carries only the exception
		        // text, because no SQL is built in this method.
		        p_iTotalRows = 0;
	            string msg = string.Empty;
                msg = "异常信息：" + ex.Message;
                throw new DALException(msg);			
		    }
        }
		
		/// <summary>
        /// 查询分页数据(返回DataTable)
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页多少条记录</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总记录数</param> 
        /// <param name="p_strOrder">排序</param> 
        /// <returns>查询数据集(DataTable)</returns>
        public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows, string p_strOrder)
        {
            // Builds a page query and a count query that share the same filter, fetches the page
            // first, then reads the total row count.
            string sql      = string.Empty;
            string sqlCount = string.Empty;    
            // iFirstRow is set to (p_iCurPage - 1) * p_iPageSize, the number of rows before the
            // requested page. Page 3 with a page size of 20 gives 40, and page 1 gives 0.
            int    iFirstRow= 0;
            DataTable dt    = new DataTable();
            
            //开始数
            iFirstRow  = (p_iCurPage-1) * p_iPageSize;          
            
            //查询SQL
            sql  = "select helperID,helperTitle,parentID,linkURL,helperContent,isVisible,orderIndex,isTrash";         
		    sql += " from shop_helperArticle";
		    
		    //总行数SQL
		    sqlCount  = "select count(1) ";         
		    sqlCount += " from shop_helperArticle ";
		    
		    // The filter goes into both queries so the total matches the paged set. The ordering
		    // goes only into the data query, because a count needs no order.
		    if(p_strWhere!="" && p_strWhere!=null)
            {
                sql      = sql + " where " + p_strWhere;
                sqlCount = sqlCount + " where " + p_strWhere;
                
            }
            if(p_strOrder!="" && p_strOrder!=null)
            {
                sql      = sql + " order by " + p_strOrder;
            }

            // No parameters reach either query, so p_strWhere cannot use @placeholders here; any
            // values have to be written into the filter text itself.
            SqlParameter[] parameters = null;
            // The total is read only after the page has loaded. The count query runs outside this
            // try, so its errors reach the caller as raised, not wrapped. count(1) yields an int,
            // and the ?? 0 covers a null scalar.
            try
            {
                //读取数据集
                dt = SqlHelper.FillPageDataTable(sql, iFirstRow, p_iPageSize, parameters);                            
		    }
            catch(Exception ex)
            {
                dt = null;
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(msg);
		    }
            
            //总记录数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(sqlCount) ?? 0);
                
		    // dt holds only the requested page. p_iTotalRows lets callers compute the page count:
		    // 45 rows with a page size of 20 gives ceiling(45 / 20) = 3 pages.
		    return dt;
        }

		/// <summary>
        /// 执行查询SQL语句
        /// </summary>
	    /// <param name="p_strSql">SQL语句</param>
        /// <returns>数据集合(DataTable)</returns>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
        {
			// Runs any query text the caller supplies, not limited to this table, and returns a
			// new DataTable on each call, filled by SqlHelper.
			DataTable dt=new DataTable();
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            // The caller's SQL is echoed in the DALException message, so a failing statement can
            // be read straight from the error.
            try
            {
                SqlHelper.FillDataTable(p_strSql,dt,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
		    return dt;
        }

		/// <summary>
        /// 执行查询SQL语句
        /// </summary>
	    /// <param name="p_trans">事务处理器</param> 
	    /// <param name="p_strSql">SQL语句</param>
        /// <returns>数据集合(DataTable)</returns>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
        {
			// Same as FillDataTable, but the query runs on p_trans.Trans and so sees uncommitted
			// work done earlier in that transaction.
			DataTable dt=new DataTable();
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                // A null p_trans throws inside this try and is reported as DALException with the
                // query text.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dt,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
		    return dt;
        }
        
		/// <summary>
        /// 执行SQL语句,返回execute的count数
        /// </summary>
	    /// <param name="cmdText">SQL语句</param>
        /// <returns>execute的count数</returns>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
			// Runs arbitrary non-query SQL, such as updates that touch only some columns, which
			// the fixed-column Update cannot do. The count from SqlHelper is returned unchanged.
			int count=0;
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            // Unlike the entity methods, the SQL here comes entirely from the caller, so the
            // message shows exactly the text that was given.
            try
            {
                count = SqlHelper.ExecuteNonQuery(cmdText,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
		    return count;
        }

		/// <summary>
        /// 执行SQL语句,返回execute的count数
        /// </summary>
	    /// <param name="p_trans">事务处理器</param> 
	    /// <param name="cmdText">SQL语句</param>
        /// <returns>execute的count数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
			// Transactional form of ExecuteNonQuery; the statement joins p_trans.Trans, and its
			// effect lasts only if the caller commits.
			int count=0;
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                count = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
		    return count;
        }

		/// <summary>
        /// 执行SQL语句,返回结果集中的第一行第一列
        /// </summary>
	    /// <param name="cmdText">SQL语句</param>
        /// <returns>结果集中的第一行第一列</returns>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {
			// Returns the first column of the first row as SqlHelper returns it, boxed and uncast;
			// callers must cast it themselves and handle a null or DBNull result.
			object rtnValue=null;
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            // Parameters are normalised in place before the call, so caller-held SqlParameter
            // objects keep DBNull.Value afterwards.
            try
            {
                rtnValue = SqlHelper.ExecuteScalar(cmdText,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
		    return rtnValue;
        }

		/// <summary>
        /// 执行SQL语句,返回结果集中的第一行第一列
        /// </summary>
	    /// <param name="p_trans">事务处理器</param> 
	    /// <param name="cmdText">SQL语句</param>
        /// <returns>结果集中的第一行第一列</returns>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
			// Transactional form of ExecuteScalar, reading through p_trans.Trans so that
			// uncommitted changes from the same transaction are counted or returned.
			object rtnValue=null;
			if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                rtnValue = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText,parameters);
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
		    return rtnValue;
        }
		
		 /// <summary>
        /// 检查Where条件是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>True存在，False不存在</returns>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
        {   
            // Counts the matching rows and reports whether there is at least one. With a null or
            // empty filter, the result is true only if the table holds any row at all.
            bool rtnValue=false;
            int  iTotal=0;
            
            StringBuilder sb = new StringBuilder();
            sb.Append("select count(1) from shop_helperArticle");
            
            if (strWhere!=null && strWhere!="")
            { sb.Append(" where " + strWhere); }
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }     
            try
            {            
                // count(1) returns an int, so the unboxing cast matches. A query returning another
                // type would throw InvalidCastException, which is rethrown as DALException.
                iTotal =(int)SqlHelper.ExecuteScalar(sb.ToString(),parameters);
                if (iTotal > 0)
                {
                   rtnValue= true;
                }
                else
                {
                   rtnValue= false;
                }
            }
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
            return rtnValue;
        }

        /// <summary>
        /// 检查Where条件是否存在
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>True存在，False不存在</returns>
        public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
        {     
            // Same existence test inside the caller's transaction, but with a table lock hint
            // added to the select.
            bool rtnValue=false;
            int iTotal=0;
            StringBuilder sb = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until p_trans's
            // transaction ends. No other session can read or change the table between this check
            // and the caller's later statements in the same transaction, for example an insert
            // that depends on the result.
            sb.Append("select count(1) from shop_helperArticle WITH (TABLOCKX)"); 
            
            if (strWhere!=null && strWhere!="")
            { sb.Append(" where " + strWhere); }
            if(parameters!=null)
            {
					for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].Value == null)
                        {
                            parameters[i].Value = DBNull.Value;
                        }
                    }
            }
            try
            {
                // Because the lock lasts until commit or rollback, callers should finish the
                // transaction promptly; other sessions using the table wait until then.
                iTotal =(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,sb.ToString(),parameters);
                if (iTotal > 0)
                {
                    rtnValue = true;
                }
                else
                {
                   rtnValue = false;
                }
            } 
            catch(Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(msg);
            }
            return rtnValue;
        }

        #endregion
    }
}
