/*
 * Maps ProductCate objects to rows of the shop_productCate table and back, building SQL text in
 * each method and running it through the static SqlHelper. Nearly every operation comes as a pair:
 * one overload runs on its own, and the other takes a TransactionManager and runs on its Trans,
 * leaving commit and rollback to the caller. Values travel as named SqlParameter objects, and null
 * values are first turned into DBNull.Value. Any failure is rethrown as a DALException whose
 * message holds the error text and the SQL. Reads go through Find, which builds a six-column
 * select and hands the open reader to FillEntity; FillEntity maps columns by position, so the
 * column order in the select lists and in FillEntity must stay the same. Several methods append
 * caller-supplied where and order by text verbatim, so that text must be valid SQL whose @names
 * match the parameters passed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
using System.Collections.Generic;

namespace Shop.DAL
{
	  /// <summary>
    ///This class is the database operation class of ProductCate.
	  ///</summary> 
	  public class ProductCateDAL : IProductCate
	  {
        #region  Insert
       
        /// <summary>
        /// 插入,参数为实体.
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>int</returns>
        public int Insert(ProductCate entity)
        {
            // Inserts a single row with all six columns, categoryID included, so the caller
            // supplies the key value. The result is the affected-row count that
            // SqlHelper.ExecuteNonQuery reports for the statement.
            int iReturn = 0;
            
           
   			
			// The column list and the value list must stay in the same order, because the nth
			// column receives the value of the nth @name.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_productCate(");			
			strSql.Append("categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@categoryID,@categoryName,@parentID,@orderIndex,@isDisplay,@isTrash)");		
			// Each parameter's SQL type is fixed here but its size is not; for string values
			// SqlClient infers the size from the length of the value. categoryName is NVarChar, so
			// the name is sent as Unicode, while the two id columns are sent as VarChar.
			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            // Array indexes tie each property to its parameter: index 0 is @categoryID and index 5
            // is @isTrash. If the array above is reordered, these assignments must be reordered
            // with it.
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            // SqlClient treats a parameter whose Value is a C# null as not supplied, and the
            // command then fails, whereas DBNull.Value sends SQL NULL. So a CategoryName left
            // null, for example, is stored as NULL instead of failing the insert.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            // Any exception from SqlHelper is rethrown as a DALException whose message is the
            // driver's message followed by the SQL text; the parameter values are not included in
            // it.
            string strErr = string.Empty;
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
              
        }
		 /// <summary>
        /// 批量插入，参数为实体列表.
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Insert(List<ProductCate> entityList)
        {
            // Inserts the list one entity at a time, each in its own command, and this method
            // opens no transaction around them. The return value counts entities processed, not
            // rows summed from the driver: a list of 3 returns 3. An empty list runs nothing and
            // returns 0. If the second of three entities fails, a DALException is thrown, and this
            // method does not undo the first insert.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {            
   			
			// The SQL and the parameter array are rebuilt for every entity, so each command gets
			// fresh SqlParameter objects rather than sharing one set across commands.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_productCate(");			
			strSql.Append("categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@categoryID,@categoryName,@parentID,@orderIndex,@isDisplay,@isTrash)");		
			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The row count that ExecuteNonQuery returns is discarded here; only the fact that
                // the call returned is counted.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                // Adds one for each command that returned without throwing, whatever row count
                // that command reported.
                iReturn += 1;
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }
		
		 /// <summary>
        /// 事务插入,参数为实体.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns>int</returns>
        public int Insert(TransactionManager p_trans, ProductCate entity)
        {
            // Performs the same insert as the plain overload, but on the caller's transaction. The
            // row becomes permanent only when the caller commits, and this method neither commits
            // nor rolls back, even when it throws.
            int iReturn = 0;
            
           
   			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_productCate(");			
			strSql.Append("categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@categoryID,@categoryName,@parentID,@orderIndex,@isDisplay,@isTrash)");		
			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // A null p_trans fails here, inside the try, so it surfaces as a DALException
                // rather than a bare NullReferenceException. The statement is plain SQL text,
                // hence CommandType.Text.
                iReturn  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
        }
		
		/// <summary>
        /// 事务批量插入，参数为实体列表.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Insert(TransactionManager p_trans, List<ProductCate> entityList)
        {
            // Runs every insert of the list on the same transaction. A caller that rolls back
            // after a failure therefore also removes the rows this call inserted earlier. The
            // result counts entities processed, for example 4 for a list of 4, and 0 for an empty
            // list.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {            
   			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_productCate(");			
			strSql.Append("categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@categoryID,@categoryName,@parentID,@orderIndex,@isDisplay,@isTrash)");		
			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // All commands share p_trans.Trans, so they run one after another on that
                // transaction's connection in list order.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                iReturn += 1;
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }
		#endregion

		#region  Update
        /// <summary>
        /// 更新,参数为实体.
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>int</returns>
        public int Update(ProductCate entity)
        {
            // Rewrites all five non-key columns of the row whose categoryID matches, so any
            // property left unset on the entity overwrites the stored value with its default or
            // with NULL. The return value is the affected-row count: 0 when no row has that
            // categoryID, and no exception is raised in that case.
            int iReturn = 0;
            
       
    		
			StringBuilder strSql=new StringBuilder();
			// categoryID appears only in the where clause, so this statement selects the row by
			// its key and never changes the key value itself.
			strSql.Append("update  shop_productCate set ");
			strSql.Append("categoryName=@categoryName,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isDisplay=@isDisplay,");
			strSql.Append("isTrash=@isTrash");		
			strSql.Append(" where categoryID=@categoryID ");		
 			// @categoryID is first in the array but last in the SQL. SqlClient binds text-command
 			// parameters by name, so their order in the array does not matter, as long as each
 			// name matches one in the SQL.
 			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // Unlike the list overloads, this returns the driver's row count, so callers can
                // tell a matched row (1) from a missing one (0).
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
        }
		  /// <summary>
        /// 批量更新，参数为实体列表.
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Update(List<ProductCate> entityList)
        {
            // Updates entity by entity and counts commands, not rows. A list of 2 in which one
            // categoryID matches nothing still returns 2, because every command returned normally.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {         
    		
			// The statement is rebuilt for each entity and is identical each time; only the
			// parameter values change.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_productCate set ");
			strSql.Append("categoryName=@categoryName,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isDisplay=@isDisplay,");
			strSql.Append("isTrash=@isTrash");		
			strSql.Append(" where categoryID=@categoryID ");		
 			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                iReturn += 1;
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }
        /// <summary>
        /// 事务更新,参数为实体.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体类</param>
        /// <returns>int</returns>
        public int Update(TransactionManager p_trans, ProductCate entity)
        {
            // Runs the update on p_trans.Trans and returns the affected-row count seen on the
            // transaction's connection. The change remains uncommitted until the caller commits.
            int iReturn = 0;
            
       
    		
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_productCate set ");
			strSql.Append("categoryName=@categoryName,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isDisplay=@isDisplay,");
			strSql.Append("isTrash=@isTrash");		
			strSql.Append(" where categoryID=@categoryID ");		
 			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
               iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
        }
		  /// <summary>
        /// 事务批量更新，参数为实体列表.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Update(TransactionManager p_trans, List<ProductCate> entityList)
        {
            // Runs the per-entity updates on one transaction. As in the other list overloads, the
            // return value counts entities processed, not rows changed.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {         
    		
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_productCate set ");
			strSql.Append("categoryName=@categoryName,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("orderIndex=@orderIndex,");
			strSql.Append("isDisplay=@isDisplay,");
			strSql.Append("isTrash=@isTrash");		
			strSql.Append(" where categoryID=@categoryID ");		
 			SqlParameter[] parameters = {
					 new SqlParameter("@categoryID", SqlDbType.VarChar),
 					 new SqlParameter("@categoryName", SqlDbType.NVarChar),
 					 new SqlParameter("@parentID", SqlDbType.VarChar),
 					 new SqlParameter("@orderIndex", SqlDbType.Int),
 					 new SqlParameter("@isDisplay", SqlDbType.Bit),
 					 new SqlParameter("@isTrash", SqlDbType.Bit)};
			            
            parameters[0].Value = entity.CategoryID;						
            parameters[1].Value = entity.CategoryName;						
            parameters[2].Value = entity.ParentID;						
            parameters[3].Value = entity.OrderIndex;						
            parameters[4].Value = entity.IsDisplay;						
            parameters[5].Value = entity.IsTrash;						
            
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                iReturn += 1;
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }
		#endregion

		#region  Delete
        /// <summary>
        /// 删除全部，参数为实体.
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>int</returns>
        public int Delete(ProductCate entity)
        {
            // Only entity.CategoryID is read; the other properties play no part. The return value
            // is the number of rows removed, 0 if none matched.
            int iReturn = 0;
            

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			// This SqlParameter constructor takes the value and infers the SQL type from it, here
			// a string, unlike the explicit types used in Insert and Update. A null CategoryID
			// becomes DBNull below, and categoryID = NULL matches no row under SQL Server's
			// default ANSI_NULLS setting, so the call then returns 0.
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", entity.CategoryID)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
        /// <summary>
        /// 删除全部，参数为主键[唯一]或为字符类型的主键[字符类型的唯一索引].
        /// </summary>
        /// <param name="p_strKey">索引</param>
        /// <returns>int</returns>
        public int Delete(string p_strKey)
        {
            // Performs the same delete as the entity overload, keyed directly by p_strKey, and
            // returns the number of rows removed. A null p_strKey becomes DBNull and deletes
            // nothing.
            int iReturn = 0;
            

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", p_strKey)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
        /// <summary>
        /// 删除、批量删除.
        /// </summary>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>int</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching p_strWhere, which is appended after "where" verbatim. The
            // clause must not be empty, because an empty string leaves "where" with nothing after
            // it and the command fails with a DALException. For example, "parentID = @p" needs a
            // SqlParameter named @p in parameters.
            int iReturn = 0;
            
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where " + p_strWhere);				
            // Calling with no parameter arguments passes an empty params array; an explicit null
            // is also accepted, and this check skips the loop for it.
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The return value is the total number of rows matched by the clause, which can be
                // many, for example every child of one parent.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
        /// <summary>
        /// 事务删除，参数为实体.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体类</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, ProductCate entity)
        {
            // Deletes by entity.CategoryID on the caller's transaction. The removed row comes back
            // if the caller rolls back.
            int iReturn = 0;
            

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", entity.CategoryID)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                iReturn =  SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
        }

        /// <summary>
        /// 事务删除，参数为主键[唯一]或为字符类型的主键[字符类型的唯一索引].
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strKey">索引</param>
        /// <returns>int</returns>
		public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Deletes by key on the caller's transaction and returns the number of rows removed, 0
            // if the key matched nothing.
            int iReturn = 0;
            

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", p_strKey)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
              iReturn =  SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
        /// <summary>
        /// 事务删除,参数为where条件,parameters参数.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>int</returns>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Performs the free-form filtered delete on p_trans.Trans. The where-clause rules are
            // the same as in the non-transactional overload.
            int iReturn = 0;
            
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where " + p_strWhere);				
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                iReturn =  SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
		 /// <summary>
        /// 批量删除，参数为实体列表.
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Delete(List<ProductCate> entityList)
        {
            // Deletes one row per entity, each in its own command, and counts entities processed.
            // A list of 3 returns 3 even if some of their keys were already gone.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", entity.CategoryID)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // A delete that matches nothing returns 0 rows without throwing, so the counter
                // below still advances for it.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
               iReturn += 1;
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }
		
		 /// <summary>
        /// 事务批量删除，参数为实体列表.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, List<ProductCate> entityList)
        {
            // Runs the per-entity deletes on one transaction, so a rollback by the caller restores
            // every row this call removed.
            int iReturn = 0;
            foreach (ProductCate entity in entityList)
            {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productCate ");					
			strSql.Append(" where categoryID= @categoryID ");						
			SqlParameter[] parameters = {
					new SqlParameter("@categoryID", entity.CategoryID)			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            
            string strErr = string.Empty;
            try
            {
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                iReturn+=1;
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            }
            return iReturn;
        }

		#endregion		
		
		#region  Other
		/// <summary>
        /// 清空数据表.
        /// </summary>
        /// <returns>int</returns>
        public int Clear()
        {
            // Removes every row of shop_productCate with one unfiltered delete and returns how
            // many were removed, 0 for a table that is already empty.
            int iReturn = 0;     
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_productCate ");						
            
            string strErr = string.Empty;
            try
            {
                // null is passed as the whole parameter array, because the statement has no @names
                // to bind.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
               
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
        }
        /// <summary>
        /// 事务清空数据表.
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <returns>int</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Performs the same unfiltered delete on the caller's transaction; rolling that
            // transaction back restores all the rows.
            int iReturn = 0;     
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_productCate ");						
            
            string strErr = string.Empty;
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
                
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iReturn;
            
        }
		/// <summary>
        /// 填充实体.
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="rd">数据阅读器</param>
        public void FillEntity(ProductCate entity, SqlDataReader rd)
        {
            // Advances the reader once and maps only the first row, leaving any further rows
            // unread. The reader's columns 0 to 5 must be categoryID, categoryName, parentID,
            // orderIndex, isDisplay and isTrash, in that order, as in Find's select. If Read
            // returns false, reading a column below throws InvalidOperationException, which is why
            // Find checks HasRows first.
            rd.Read();
            //从数据库到实体
            //Id.
            entity.CategoryID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
            // Each column maps NULL to a default (empty string, 0 or false) and trims strings, so
            // a padded value such as "A1  " becomes "A1". Callers therefore cannot tell a NULL
            // from an empty or zero value.
            entity.CategoryName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.ParentID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            // GetInt32 and GetBoolean require orderIndex to be an int column and the two flags to
            // be bit columns; any other SQL type raises InvalidCastException.
            entity.OrderIndex =  (rd[3] == DBNull.Value) ? 0 : rd.GetInt32(3);
            entity.IsDisplay = (rd[4] == DBNull.Value) ? false : rd.GetBoolean(4);
            entity.IsTrash = (rd[5] == DBNull.Value) ? false : rd.GetBoolean(5);
            }
        /// <summary>
        /// 填充实体.
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="rd">数据阅读器</param>
        public void FillEntity(List<ProductCate> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted, creating one new ProductCate per row and
            // appending it. Rows keep the reader's order, and items already in entityList stay in
            // front of them. With no rows, the list is left as it was.
            while (rd.Read())
            {
                //从数据库到实体
                ProductCate entity = new ProductCate();
            //Id.
			entity.CategoryID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
			// This mapping repeats the single-row FillEntity column by column; a change to one
			// must be made to the other as well.
			entity.CategoryName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
			entity.ParentID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
			entity.OrderIndex =  (rd[3] == DBNull.Value) ? 0 : rd.GetInt32(3);
			entity.IsDisplay = (rd[4] == DBNull.Value) ? false : rd.GetBoolean(4);
			entity.IsTrash = (rd[5] == DBNull.Value) ? false : rd.GetBoolean(5);
            // Each row gets its own ProductCate instance, so no two list entries share an object.
            entityList.Add(entity);
            }
        }
		 #endregion 
		
		#region  Find
        /// <summary>
        /// 查找数据并填充实体.
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public void Find(ProductCate entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Selects the six columns FillEntity expects, optionally filtered, and copies the
            // first returned row into the caller's entity. If the filter matches several rows, the
            // entity is still filled from the first row returned, and without an order by that row
            // is not guaranteed to be the same each time.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");			
			strSql.Append(" from shop_productCate");
			// An empty p_strWhere leaves out the where clause, so the select covers the whole
			// table and the entity is filled from its first returned row.
			if (p_strWhere != "")
            {
				strSql.Append(" where " + p_strWhere);
            }
			
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The parameters go to the server with the SQL text, and the reader stays open
                // until the finally block below.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows tells whether any row came back without consuming one. When it is false,
                // FillEntity is skipped and the entity keeps the field values it had before the
                // call.
                if (rd == null || (!rd.HasRows))
                {
                    entity = null;
                }
                else
                {
                    //给实体对象赋值
                    FillEntity(entity, rd);
                    
                }
            }
            catch (Exception ex)
            {
                entity = null;
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // The reader is closed on every path, including after the DALException thrown in
                // the catch, because finally runs before that exception leaves the method.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
		 /// <summary>
        /// 查找数据并填充实体列表.
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(List<ProductCate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Runs the same select as the single-entity Find, plus an optional order by, and
            // appends every matching row to entityList through the list overload of FillEntity.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");			
			strSql.Append(" from shop_productCate");
			if (p_strWhere != "")
            {
				strSql.Append(" where " + p_strWhere);
            }
			// p_strOrderBy is appended verbatim: "orderIndex asc" produces "... order by
			// orderIndex asc". An empty string leaves the row order to the server.
			if (p_strOrderBy != "")
            {
                 strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, FillEntity is skipped and entityList keeps exactly the items it
                // held before the call.
                if (rd == null || (!rd.HasRows))
                {
                    entityList = null;
                }
                else
                {
                    //给实体对象赋值
                    FillEntity(entityList, rd);
                    
                }
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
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
        /// 事务查找数据并填充实体.
        /// </summary>
        /// <param name="p_trans">事务实体类</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, ProductCate entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Runs the select on p_trans.Trans, so it sees rows written earlier in the same
            // transaction that are not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");			
			strSql.Append(" from shop_productCate");
			if (p_strWhere != "")
            {
				strSql.Append(" where " + p_strWhere);
            }
			
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The reader is opened on the transaction's connection; that connection can run
                // nothing else in this transaction until the finally block closes the reader.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entity = null;
                }
                else
                {
                    //给实体对象赋值
                    FillEntity(entity, rd);
                    
                }
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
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
        /// 事务查找数据并填充实体列表.
        /// </summary>
        /// <param name="p_trans">事务实体类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<ProductCate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the list from a filtered, ordered select on the caller's transaction, seeing
            // that transaction's own uncommitted changes.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash");			
			strSql.Append(" from shop_productCate");
			if (p_strWhere != "")
            {
				strSql.Append(" where " + p_strWhere);
            }
			if (p_strOrderBy != "")
            {
                 strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entityList = null;
                }
                else
                {
                    //给实体对象赋值
                    FillEntity(entityList, rd);
                    
                }
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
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
		
		#region  GetDataTable
        /// <summary>
        /// 获取DataTable数据集.
        /// </summary>
        /// <param name="p_dt">DataTable对象</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
       public void GetDataTable(DataTable p_dt, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the same six-column select as Find, but as a plain string, and lets
            // SqlHelper.FillDataTable load the result into the caller's p_dt. A where or order by
            // clause that is null or empty is left out, so calling with both empty reads the whole
            // table.
            string strSql=string.Empty;
            strSql="select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash";			
			strSql=strSql+" from shop_productCate";
			 if (p_strWhere != null && p_strWhere != "")
            {
				strSql=strSql+" where " + p_strWhere;
			}
			 if (p_strOrderBy != null && p_strOrderBy !="")
			 {
				strSql=strSql+" order by " +p_strOrderBy;
            }
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The caller creates and owns p_dt; this method returns nothing and only fills the
                // table it is given.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            
        }
		
        /// <summary>
        /// 获取DataTable数据集,支持分页.
        /// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">获取列</param>
		/// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">每页面数据</param>
        /// <param name="p_dt">DataTable对象</param>
        /// <param name="p_iTotalRows">out参数 总条数</param>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage, int p_iPageSize,DataTable p_dt, out int p_iTotalRows)
        {
            // Forwards every argument to SqlHelper.FillPageDataTable, which receives the table
            // name, field list and key itself, so this overload is not tied to shop_productCate.
            // The error message carries no SQL because none is built here.
            p_iTotalRows = 0;
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {                
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message; 
                throw new DALException(strErr);
            }
        }
        /// <summary>
        /// 获取分页数据集.
        /// </summary>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_iPageSize">每页多少条数据</param>
        /// <param name="p_iCurPage">当前是第几页</param>
        /// <param name="p_iTotalRows">总共有多少条记录</param>
		/// <param name="p_strOrder">排序条件</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
			
			// Returns one page of shop_productCate rows and, through p_iTotalRows, the number of
			// rows matching the filter in total. It runs two statements: the paged select, then a
			// count with the same where clause, whose null result becomes 0 through the ??
			// operator.
			string strSql=string.Empty;
			string strCountSql=string.Empty;
            int iBeginRow = 0;              //开始行索引
            DataTable dtNew = new DataTable();
            // Zero-based index of the page's first row. Page 3 with 20 rows per page gives (3 - 1)
            // * 20 = 40, so rows 40 to 59 are asked for; page 1 gives 0.
            iBeginRow = (p_iCurPage - 1) * p_iPageSize;  

			#region StrSql
			strSql="select categoryID,categoryName,parentID,orderIndex,isDisplay,isTrash";			
			strSql+=" from shop_productCate";
			// The count query receives the where clause but no order by, since ordering does not
			// change a count.
			strCountSql="select count(1) ";			
			strCountSql+=" from shop_productCate " ;
			if (p_strWhere!="" && p_strWhere !=null)
			{
				strSql =strSql+ " where " + p_strWhere;
				strCountSql =strCountSql+ " where " + p_strWhere;
			}
			if (p_strOrder != "" && p_strOrder !=null)
			{
				// The order by decides which rows fall on each page; without it, the server's row
				// order, and so the content of a page, is not guaranteed.
				strSql += " order by "+p_strOrder;
			}
			#endregion
			// No parameters are passed, so p_strWhere must carry its values inline rather than as
			// @names.
			SqlParameter[] parameters = null;     //参数
			
            
            //数据集.
            string strErr = string.Empty;
            try
            {
                 // SqlHelper receives the full select along with the start index and page size and
                 // returns the DataTable for just that page.
                 dtNew = SqlHelper.FillPageDataTable(strSql, iBeginRow, p_iPageSize, parameters);
               
            }
            catch (Exception ex)
            {
                dtNew=null;
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
			//总行数.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            // dtNew is the page's table; p_iTotalRows has already been set from the count query
            // above.
            return dtNew;
        }
		#endregion
		
		#region  执行SQL
        /// <summary>
        /// 根据SQL语句获取DataTable对象.
        /// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied query, not only ones against shop_productCate, and returns
            // a DataTable created here, so each call hands back a fresh table.
            DataTable dt = new DataTable();
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The error message below uses p_strSql directly, because this method builds no
                // SQL of its own.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }
        
        /// <summary>
        /// 事务：根据SQL语句获取DataTable对象.
        /// </summary>
        /// <param name="p_trans">事务实体类</param>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
        {
            // Runs an arbitrary query on the caller's transaction and returns a new DataTable, so
            // it sees that transaction's uncommitted changes.
            DataTable dt = new DataTable();
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }
        /// <summary>
        /// 根据SQL语句执行（增删改等情况）.
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        { 
            // Passes any insert, update, delete or other non-query text straight through,
            // returning the affected-row count from SqlHelper and wrapping failures with cmdText
            // in the message.
            int iReturn = 0;           
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                 iReturn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iReturn;
        }
        
        /// <summary>
        /// 事务：根据SQL语句执行（增删改等情况）.
        /// </summary>
        /// <param name="p_trans">事务实体类</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Performs the same pass-through on p_trans.Trans, so the statement joins the caller's
            // transaction and stays uncommitted until the caller commits.
            int iReturn = 0;
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iReturn;
        }
        /// <summary>
        /// 根据SQL语句执行（返回第一条记录的第一个字段值）.
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        { 
            // Returns the first column of the first row as an unconverted object, which the caller
            // must cast; a count(1), for example, comes back as a boxed int. oReturn is assigned
            // inside the try, and the catch always throws, which satisfies C#'s
            // definite-assignment rule for the return.
            object oReturn;
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                 oReturn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return oReturn;
        }
        
        /// <summary>
        /// 事务：根据SQL语句执行（返回第一条记录的第一个字段值）.
        /// </summary>
        /// <param name="p_trans">事务实体类</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Performs the scalar query on the caller's transaction; the result reflects that
            // transaction's own uncommitted writes.
            object oReturn;
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                oReturn = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return oReturn;
        }
		#endregion
		#region  bool
		/// <summary>
		/// Reports whether any row matches strWhere by running select count(1) and testing for a
		/// value above zero. A null or empty strWhere counts the whole table, so the result is then
		/// true for any table that is not empty.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {            
            bool bReturn = false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_productCate");
			
			if(strWhere!=null&&strWhere!="")
            {
				strSql.Append(" where " + strWhere);
            }
			
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // count(1) comes back from SQL Server as an int, so the unboxing cast to int
                // succeeds; a count of 0 gives false.
                iCount =(int) (SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
                if (iCount > 0)
                {
                    bReturn= true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return bReturn;
        }
		
        /// <summary>
        /// Transactional existence check. The TABLOCKX hint makes SQL Server take an exclusive lock
        /// on the whole table and hold it until p_trans ends. Sessions reading or writing the table
        /// under normal locking must wait, so a check followed by an insert in the same transaction
        /// cannot be interleaved with another session's write.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {            
            bool bReturn = false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_productCate WITH (TABLOCKX)");
			
			if(strWhere!=null&&strWhere!="")
            {
				strSql.Append(" where " + strWhere);
            }
			
            if (parameters!=null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            
            string strErr = string.Empty;
            try
            {
                // The exclusive lock is taken by this statement and released only when the caller
                // commits or rolls back p_trans, not when this method returns.
                iCount =(int) (SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters));
                if (iCount > 0)
                {
                    bReturn= true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                strErr = string.Empty;
                strErr = "异常信息:" + ex.Message
                    + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return bReturn;
        }
		#endregion
	}
}
