/*
 * Reads and writes the shop_productTag table, whose rows have two text columns, tagID and tagName.
 * Each public method builds SQL text, replaces null parameter values with DBNull.Value, and hands
 * the work to SqlHelper. Calls run either on their own or on the transaction held in
 * p_trans.Trans. Any exception is caught and rethrown as a DALException whose message joins the
 * original message with the SQL that was run. Most operations come in pairs, one plain and one
 * taking a TransactionManager. The Find methods turn reader rows into ProductTag objects through
 * FillEntity. List methods run one statement per item and stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    ///此类为Shop_ProductTag表的数据DAL
    ///注意：此为系统自动所生成，请不要轻易修改
    /// </summary>
    public class ProductTagDAL : IProductTag
    {
        #region Insert 增加数据
        #region Insert() 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ProductTag entity)
        {
            // Holds the count SqlHelper reports for the insert; a one-row insert either reports 1
            // or throws, so 0 is only the starting value.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();  
            strSql.Append("insert into shop_productTag(");			
            strSql.Append("tagID,tagName");			
            strSql.Append(")");			
            strSql.Append(" values (");			
            strSql.Append("@tagID,@tagName)");						

            // Index 0 is @tagID (VarChar, non-Unicode) and index 1 is @tagName (NVarChar,
            // Unicode); the two value lines below rely on these positions, so reordering the array
            // means changing those indexes too.
            SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),						
                    new SqlParameter("@tagName", SqlDbType.NVarChar)						
             };
						
            parameters[0].Value = entity.TagID;					
            parameters[1].Value = entity.TagName;					
			//空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                // ADO.NET treats a parameter whose Value is null as not supplied, and the
                // statement then fails for a missing parameter; DBNull.Value sends an SQL NULL
                // instead. This loop must run after the values are set and before execution.
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                // Runs without a transaction, so a successful insert stands on its own once this
                // returns.
                iCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);	
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                // The message carries the driver's text and the SQL with its @names, not the
                // parameter values. For example, a duplicate key shows the database message
                // followed by the insert statement.
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;						
			
        }
        #endregion

        #region Insert() 批量增加数据
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Insert(List<ProductTag> entityList)
        {
            // Counts statements that finished, not rows reported by the database. An empty list
            // returns 0 without touching the database.
            int iCount = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            // Items are written in list order. If the third of five fails, the first two are
            // already in the table, the method throws, and no count is returned.
            foreach (ProductTag entity in entityList)
            {
                // The SQL and parameters are rebuilt for every item, so no value from the previous
                // entity can carry over into the next statement.
                strSql = new StringBuilder();
				strSql.Append("insert into shop_productTag(");			
				strSql.Append("tagID,tagName");			
				strSql.Append(")");			
				strSql.Append(" values (");			
				strSql.Append("@tagID,@tagName)");						
				parameters = new SqlParameter[]{
					new SqlParameter("@tagID", SqlDbType.VarChar),						
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
				
				parameters[0].Value = entity.TagID;					
				parameters[1].Value = entity.TagName;					
				try
				{ 
                    //空处理
                    foreach (SqlParameter sqlParam in parameters)
                    {
                        // Runs inside the try here, unlike the single-row version, but the effect
                        // is the same: a null TagID or TagName reaches the database as NULL.
                        if (sqlParam.Value == null)
                        {
                            sqlParam.Value = DBNull.Value;
                        }
                    }
					
					// The row count SqlHelper returns is discarded; only success moves iCount up
					// by one.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);	
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}								
			}
            return iCount;
        }
        #endregion

        #region Insert() 增加一条数据–事务
        /// <summary>
        /// 增加一条数据–事务
        /// </summary>
        public int Insert(TransactionManager p_trans, ProductTag entity)
        {
            // Same insert as the plain single-row version, but run on the caller's transaction.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();  
            strSql.Append("insert into shop_productTag(");			
            strSql.Append("tagID,tagName");			
            strSql.Append(")");			
            strSql.Append(" values (");			
            strSql.Append("@tagID,@tagName)");						

            SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),						
                    new SqlParameter("@tagName", SqlDbType.NVarChar)						
             };
						
            parameters[0].Value = entity.TagID;					
            parameters[1].Value = entity.TagName;					
			//空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                // The statement joins p_trans.Trans as CommandType.Text. This method neither
                // commits nor rolls back; that stays with whoever holds p_trans, so the new row is
                // only final when that transaction commits.
                iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);	
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;						
			
        }
        #endregion

        #region Insert() 批量增加数据–事务
        /// <summary>
        /// 批量增加数据–事务
        /// </summary>
        public int Insert(TransactionManager p_trans, List<ProductTag> entityList)
        {
            // Every insert in the loop goes through the same p_trans.Trans. If one fails, the rows
            // inserted before it are still pending in that transaction, and the caller's commit or
            // rollback decides whether they persist.
            int iCount = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ProductTag entity in entityList)
            {
                strSql = new StringBuilder();
				strSql.Append("insert into shop_productTag(");			
				strSql.Append("tagID,tagName");			
				strSql.Append(")");			
				strSql.Append(" values (");			
				strSql.Append("@tagID,@tagName)");						
				parameters = new SqlParameter[]{
					new SqlParameter("@tagID", SqlDbType.VarChar),						
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
				
				parameters[0].Value = entity.TagID;					
				parameters[1].Value = entity.TagName;					
				try
				{ 
                    //空处理
                    foreach (SqlParameter sqlParam in parameters)
                    {
                        if (sqlParam.Value == null)
                        {
                            sqlParam.Value = DBNull.Value;
                        }
                    }
					
					// Rebuilt per item as in the non-transaction batch; the returned count is the
					// number of inserts sent before the loop ended.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);	
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}								
			}
            return iCount;
        }
        #endregion
        #endregion

        #region Update 修改数据
        #region Update() 修改数据
        /// <summary>
        /// 修改数据
        /// </summary>
        public int Update(ProductTag entity)
        {
           // Returns the number of rows the database reports as changed. A tagID that matches no
           // row gives 0 rather than an exception.
           int iCount = 0;
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update  shop_productTag set ");
           strSql.Append("tagName=@tagName");			
           // tagID is only the match key and is never written, so this method cannot change a
           // tag's ID; changing one takes a delete and an insert.
           strSql.Append(" where tagID=@tagID ");			
		 
           SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),						
                    new SqlParameter("@tagName", SqlDbType.NVarChar)						
             };
		
           // The array order (tagID, tagName) differs from the order in the SQL text; that is
           // harmless because the parameters are bound by name, not position.
           parameters[0].Value = entity.TagID;					
           parameters[1].Value = entity.TagName;					
		 
           //空处理
           foreach (SqlParameter sqlParam in parameters)
           {
              if (sqlParam.Value == null)
              {
                  sqlParam.Value = DBNull.Value;
              }
           }
		  
            try
            {
		        iCount =  SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);		  
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }	
            return iCount;	   		  								
        }
        #endregion
		
        #region Update() 批量修改数据
        /// <summary>
        /// 批量修改数据
        /// </summary>
        public int Update(List<ProductTag> entityList)
        {
			
	        // Counts statements, not matched rows. For example, updating two entities where only
	        // one tagID exists still returns 2, because a zero-row update does not throw.
	        int iCount = 0;	
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (ProductTag entity in entityList)
			{
				// Fresh SQL and parameters per entity, built from scratch exactly like the
				// single-row Update.
				strSql = new StringBuilder();    
			    strSql.Append("update  shop_productTag set ");
			    strSql.Append("tagName=@tagName");			
			    strSql.Append(" where tagID=@tagID ");
			
			    parameters = new SqlParameter[]{
					new SqlParameter("@tagID", SqlDbType.VarChar),						
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
				
				parameters[0].Value = entity.TagID;					
				parameters[1].Value = entity.TagName;					
				//空处理
				foreach (SqlParameter sqlParam in parameters)
				{
					if (sqlParam.Value == null)
					{
						sqlParam.Value = DBNull.Value;
					}
				}
			
				try
				{	
					// Each update commits on its own. A failure part way leaves the earlier
					// updates applied and throws before any count is returned.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);		
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}				
			}
			return iCount;
        }
        #endregion
        #region Update() 修改数据–事务
        /// <summary>
        /// 修改数据–事务
        /// </summary>
        public int Update(TransactionManager p_trans, ProductTag entity)
        {
           // Transaction version of the single-row update; the reported row count comes back
           // unchanged.
           int iCount = 0;
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update  shop_productTag set ");
           strSql.Append("tagName=@tagName");			
           strSql.Append(" where tagID=@tagID ");			
		 
           SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),						
                    new SqlParameter("@tagName", SqlDbType.NVarChar)						
             };
		
           parameters[0].Value = entity.TagID;					
           parameters[1].Value = entity.TagName;					
		 
           //空处理
           foreach (SqlParameter sqlParam in parameters)
           {
              if (sqlParam.Value == null)
              {
                  sqlParam.Value = DBNull.Value;
              }
           }
		  
            try
            {
		        // Runs on p_trans.Trans; the changed row stays uncommitted until the caller
		        // finishes that transaction.
		        iCount =  SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);		  
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }	
            return iCount;	   		  								
        }
        #endregion
		
        #region Update() 批量修改数据–事务
        /// <summary>
        /// 批量修改数据–事务
        /// </summary>
        public int Update(TransactionManager p_trans, List<ProductTag> entityList)
        {
			
	        // Batch update inside one transaction. The count again means statements completed, and
	        // any update before a failure remains pending in p_trans.
	        int iCount = 0;	
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (ProductTag entity in entityList)
			{
				strSql = new StringBuilder();    
			    strSql.Append("update  shop_productTag set ");
			    strSql.Append("tagName=@tagName");			
			    strSql.Append(" where tagID=@tagID ");
			
			    parameters = new SqlParameter[]{
					new SqlParameter("@tagID", SqlDbType.VarChar),						
					new SqlParameter("@tagName", SqlDbType.NVarChar)};
				
				parameters[0].Value = entity.TagID;					
				parameters[1].Value = entity.TagName;					
				//空处理
				foreach (SqlParameter sqlParam in parameters)
				{
					if (sqlParam.Value == null)
					{
						sqlParam.Value = DBNull.Value;
					}
				}
			
				try
				{	
					// Runs on the shared transaction; the rows-affected result is dropped and only
					// success increments the count.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);		
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}				
			}
			return iCount;
        }
        #endregion
        #endregion

        #region Delete 删除数据
        #region Delete() 删除数据
        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(ProductTag entity)
        {
            // Deletes by the entity's TagID alone; the TagName is not checked. Returns the number
            // of rows removed, 0 if none matched.
            int iCount = 0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete  shop_productTag ");
			strSql.Append(" where tagID= @tagID ");
		
		    // This constructor infers the SQL type from the value, so a string TagID is sent as
		    // NVarChar rather than the VarChar used by Insert and Update.
		    SqlParameter[] parameters = {
			        new SqlParameter("@tagID", entity.TagID)			
			};
		
            //空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                // A null TagID becomes DBNull here. Under the default ANSI_NULLS setting, "tagID =
                // NULL" matches no row, so the call deletes nothing and returns 0.
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                iCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);		
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }		
            return iCount;	    		       	
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strKey">条件参数</param>
        public int Delete(string p_strKey)
        {
            // Same delete as above, keyed by a bare ID string instead of an entity.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_productTag ");
            strSql.Append(" where tagID= @tagID ");

            // The type is inferred from p_strKey, as in the entity version.
            SqlParameter[] parameters = {
			        new SqlParameter("@tagID", p_strKey)			
			};
		
            //空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                iCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);		
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }		
            return iCount;	    		       	
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数数组</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // The caller supplies only the predicate, without the where keyword, and it is
            // appended as given. For example, "tagName = @n" with new SqlParameter("@n", "x")
            // deletes every row named x.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_productTag ");
            // No empty check is made here, so an empty p_strWhere leaves a bare where and the
            // database rejects the statement, which surfaces as DALException.
            strSql.Append(" where " + p_strWhere);
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;
        }
        #endregion
	
        #region Delete() 删除数据–事务
        /// <summary>
        /// 删除数据–事务
        /// </summary>
        public int Delete(TransactionManager p_trans, ProductTag entity)
        {
            // Transaction version of the delete by entity; the removal is final only when the
            // caller commits p_trans.
            int iCount = 0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete  shop_productTag ");
			strSql.Append(" where tagID= @tagID ");
		
		    SqlParameter[] parameters = {
			        new SqlParameter("@tagID", entity.TagID)			
			};
		
            //空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                // Runs on p_trans.Trans; locks taken by the delete stay with that transaction.
                iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);		
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }		
            return iCount;	    		       	
        }

        /// <summary>
        /// 删除数据–事务
        /// </summary>
        /// <param name="p_strKey">条件参数</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transaction version of the delete by key string.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_productTag ");
            strSql.Append(" where tagID= @tagID ");

            SqlParameter[] parameters = {
			        new SqlParameter("@tagID", p_strKey)			
			};
		
            //空处理
            foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null)
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
            try
            {
                iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);		
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }		
            return iCount;	    		       	
        }

        /// <summary>
        /// 删除数据–事务
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数数组</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of the free-form delete; p_strWhere is appended as given, with
            // no empty check.
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_productTag ");
            strSql.Append(" where " + p_strWhere);
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The same parameters array is passed through after null values are replaced, so
                // the caller's SqlParameter objects are changed in place.
                iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;
        }
        #endregion
        #region Delete() 批量删除数据
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(List<ProductTag> entityList)
        {
            // One delete per entity, keyed by TagID. An entity whose ID matches nothing still adds
            // one to the count.
            int iCount = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ProductTag entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_productTag ");
                strSql.Append(" where tagID= @tagID ");
                // Built with the value constructor, like the single-row Delete, so the type is
                // inferred per entity.
                parameters = new SqlParameter[]{
					new SqlParameter("@tagID", entity.TagID)			
				};
				//空处理
				foreach (SqlParameter sqlParam in parameters)
				{
					if (sqlParam.Value == null)
					{
						sqlParam.Value = DBNull.Value;
					}
				}
			
				try
				{
					// The first failure throws and leaves the earlier deletes done.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);		
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}					
			}
            return iCount;
        }
        #endregion
		
        #region Delete() 批量删除数据–事务
        /// <summary>
        /// 批量删除数据–事务
        /// </summary>
        public int Delete(TransactionManager p_trans, List<ProductTag> entityList)
        {
            // All deletes share p_trans.Trans, so a rollback by the caller restores every row
            // removed before or after a failure.
            int iCount = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (ProductTag entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_productTag ");
                strSql.Append(" where tagID= @tagID ");
                parameters = new SqlParameter[]{
					new SqlParameter("@tagID", entity.TagID)			
				};
				//空处理
				foreach (SqlParameter sqlParam in parameters)
				{
					if (sqlParam.Value == null)
					{
						sqlParam.Value = DBNull.Value;
					}
				}
			
				try
				{
					// The count again counts finished statements, not removed rows.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);		
					iCount++;
				}
				catch (Exception ex)
				{
					string errorMsg = string.Empty;
					errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(errorMsg);
				}					
			}
            return iCount;
        }
        #endregion
		
        #region Clear() 清空数据表
        /// <summary>
        /// 清空数据表
        /// </summary>
        public int Clear()
        {
            // A delete with no where clause removes every row, and the result is the number of
            // rows removed (0 on an empty table). Note that this uses delete, not truncate.
            int iCount = 0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete shop_productTag ");
		
            try
            {
		        // No parameters are needed, so null is passed as the parameter array.
		        iCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);	
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;	
        } 
        #endregion

        #region Clear() 清空数据表–事务
        /// <summary>
        /// 清空数据表–事务
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Same full-table delete inside the caller's transaction; a rollback brings the rows
            // back.
            int iCount = 0;
		    StringBuilder strSql = new StringBuilder();
		    strSql.Append("delete shop_productTag ");
		
            try
            {
		        iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);	
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return iCount;	
        } 
        #endregion
        #endregion

        #region Find 查找数据
        #region FillEntity() 给实体填充数据(对象值)
        /// <summary>
        /// 给实体填充数据(对象值)
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(ProductTag entity, SqlDataReader rd)
        {
            // Advances the reader itself, so the caller must pass a reader that has not been read
            // yet. Only the first row is copied and any later rows are ignored. On an empty
            // reader, Read returns false and the column access below throws, which is why Find
            // checks HasRows first.
            rd.Read();
            // Columns are read by position, 0 for tagID and 1 for tagName, so this depends on the
            // select list order "tagID,tagName". A database NULL becomes "", and other values are
            // trimmed: "red  " becomes "red".
            entity.TagID = ( rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim() );
            entity.TagName = ( rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim() );
        }
        #endregion

        #region FillEntity() 给实体填充数据(值集合)
        /// <summary>
        /// 给实体填充数据(值集合)
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<ProductTag> entityList, SqlDataReader rd)
        {												
            // Reads to the end of the reader and appends one new ProductTag per row. Existing list
            // items are kept, so a list holding 2 items plus 3 rows ends with 5.
            while (rd.Read())
            {
                //使用默认构造函数将值进行初始化
                ProductTag entity = new ProductTag();
                // Same null-to-empty and trimming rule as the single-entity overload, again by
                // column position.
                entity.TagID = ( rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim() );
                entity.TagName = ( rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim() );
                entityList.Add(entity);
            }
        }
        #endregion

        #region Find() 查找数据
        /// <summary>
        /// 查找数据
        /// </summary>
        public void Find(ProductTag entity, string p_strWhere, params SqlParameter[] parameters)
        {
		     // Fills the caller's existing ProductTag object in place; the method returns nothing.
		     SqlDataReader rd = null;
		     StringBuilder strSql = new StringBuilder();
		     strSql.Append("select tagID,tagName");			
		     strSql.Append(" from shop_productTag");

		     // An empty string means no filter. Otherwise the text follows the where keyword, so
		     // callers pass only the predicate, for example "tagID = @id".
		     if (p_strWhere != "")
		     {
		        strSql.Append(" where " + p_strWhere);
		     }
		
		     //空处理
             if (parameters != null)
             {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
             }
		
           try 
           {
		        rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				
				// When there are no rows, FillEntity is not called and the caller's object keeps
				// whatever values it already had. When HasRows is true, the Read inside FillEntity
				// is sure to land on a row.
				if( rd == null || !rd.HasRows)
				{
				    //无记录
				    entity = null;					
				}
				else 
				{
				    //给对象赋值
				    FillEntity(entity,rd);
				}
           }
           catch (Exception ex)
           {
               entity = null;
               string errorMsg = string.Empty;
               errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
               throw new DALException(errorMsg);
           }
           finally
           {
              // Runs on both the success and failure paths, so the reader is closed even when
              // DALException is thrown.
              if (rd != null)
              {
                  rd.Close();
              }
           }
        }
        #endregion

        #region Find() 查找数据集
        /// <summary>
        /// 查找数据集
        /// </summary>
        public void Find(List<ProductTag> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
		     // Appends the matching rows to the caller's list. For example, p_strWhere "tagName
		     // like @n" with p_strOrderBy "tagName desc" yields "select tagID,tagName from
		     // shop_productTag where tagName like @n order by tagName desc".
		     SqlDataReader rd = null;
		     StringBuilder strSql = new StringBuilder();
		     strSql.Append("select tagID,tagName");			
		     strSql.Append(" from shop_productTag");

		     if (p_strWhere != "")
		     {
		        strSql.Append(" where " + p_strWhere);
		     }
			 
			 //排序
		     if (p_strOrderBy != "")
		     {
		        strSql.Append(" order by " + p_strOrderBy);
		     }
		
		    //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
		
            try
            {
		        rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				
				// With no rows the caller's list stays as it was, so an empty list comes back
				// empty.
				if( rd == null || !rd.HasRows)
				{
				    //无记录
				    entityList = null;					
				}
				else 
				{
				    //给对象赋值
				    FillEntity(entityList,rd);
				}
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
               if (rd != null)
               {
                   // Closing here ends the reader before the method returns, so the rows are
                   // already copied into entityList by then.
                   rd.Close();
               }
            }
        }
        #endregion

        #region Find() 查找数据–事务
        /// <summary>
        /// 查找数据–事务
        /// </summary>
        public void Find(TransactionManager p_trans, ProductTag entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of the single-entity Find; the select runs on p_trans.Trans and
            // sees that transaction's own uncommitted changes.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select tagID,tagName");
            strSql.Append(" from shop_productTag");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The reader runs on the transaction's connection.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    //无记录
                    entity = null;
                }
                else
                {
                    //给对象赋值
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing the reader frees the connection behind p_trans for the next command;
                    // without MARS, a connection cannot run another command while a reader is
                    // open.
                    rd.Close();
                }
            }
        }
        #endregion

        #region Find() 查找数据集–事务
        /// <summary>
        /// 查找数据集–事务
        /// </summary>
        public void Find(TransactionManager p_trans, List<ProductTag> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
		     // Transaction version of the list Find; where and order-by work as in the plain
		     // version.
		     SqlDataReader rd = null;
		     StringBuilder strSql = new StringBuilder();
		     strSql.Append("select tagID,tagName");			
		     strSql.Append(" from shop_productTag");

		     if (p_strWhere != "")
		     {
		        strSql.Append(" where " + p_strWhere);
		     }
			 
			 //排序
		     if (p_strOrderBy != "")
		     {
		        strSql.Append(" order by " + p_strOrderBy);
		     }
		
		    //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
		
            try
            {
		        rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				
				// FillEntity only runs when rows exist; otherwise the caller's list is left
				// untouched.
				if( rd == null || !rd.HasRows)
				{
				    //无记录
				    entityList = null;					
				}
				else 
				{
				    //给对象赋值
				    FillEntity(entityList,rd);
				}
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
               if (rd != null)
               {
                   // Frees the transaction's connection for later commands, as in the
                   // single-entity version.
                   rd.Close();
               }
            }
        }
        #endregion

        #region GetDataTable() 查询数据到DataTable
        /// <summary>
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_dt"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
        /// <param name="parameters"></param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, both null and empty p_strWhere or p_strOrderBy skip their clause here.
            string strSql = string.Empty;
            strSql = "select tagID,tagName from shop_productTag";
            if(p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy ;
            }						
			//空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Loads the rows into the DataTable the caller passed in.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
        } 
        #endregion

        #region GetPageDataTable() 查询数据到DataTable
        /// <summary>
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">返回字段</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">条件，不带where</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">要返回的DataTable</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Passes every argument straight to SqlHelper, including the table name, field
                // list and key. Nothing here ties the call to shop_productTag.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);    
            }
            catch (Exception ex)
            {
                // An out parameter writes straight to the caller's variable, so the caller's total
                // becomes 0 even though the method then throws.
                p_iTotalRows = 0;
                string errorMsg = string.Empty;
                // No SQL is built in this method, so the message carries only the exception text,
                // and it uses a full-width colon.
                errorMsg = "异常信息：" + ex.Message;
                throw new DALException(errorMsg);
            }
        }

        /// <summary>
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_iCurPage"></param>
        /// <param name="p_iTotalRows"></param>
        /// <param name="p_strOrder"></param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iBegin = 0;
            DataTable dt = new DataTable();
            // Pages are numbered from 1. For example, page 3 with size 20 gives iBegin 40, the
            // offset of the first row on that page; page 1 gives 0.
            iBegin = (p_iCurPage - 1) * p_iPageSize;
            //按主键取分页
            strSql = "select tagID,tagName";
            strSql += " from shop_productTag";
            // The count query shares the where clause but not the order by, since ordering does
            // not change a count.
            strCount = "select count(1) ";
            strCount += " from shop_productTag ";

            if(p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql +  " where " + p_strWhere;
                strCount = strCount +  " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql += " order by " + p_strOrder;
            }

            ///空处理
            SqlParameter[] parameters = null;

            // The parameter array is null, so p_strWhere must hold literal values; any @name in it
            // has no value supplied.
            try
            {
                // SqlHelper returns a new table for the page, which replaces the empty one created
                // above.
                dt = SqlHelper.FillPageDataTable(strSql, iBegin, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }

            // count(1) returns an SQL int, so the boxed result unboxes directly to int, and ?? 0
            // covers a null result. This query runs after the page fetch and outside the try, so
            // an error here reaches the caller as SqlHelper's own exception rather than a
            // DALException.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;
        }
        #endregion

        #region FillDataTable() 查询数据到DataTable
        /// <summary>
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller gives, not only queries on shop_productTag, and returns a
            // new table with whatever columns that SQL selects.
            DataTable dt = new DataTable();           
			//空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Fills dt in place; the same object is returned below.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            return dt;
        } 
        #endregion

        #region FillDataTable() 查询数据到DataTable–事务
        /// <summary>
        /// 查询数据到DataTable–事务
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable, but the query runs on p_trans.Trans and can see
            // rows that transaction has not yet committed.
            DataTable dt = new DataTable();
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            return dt;
        }
        #endregion
		
        #region ExecuteNonQuery() 执行SQL返回响应行数
        /// <summary>
        /// 执行SQL语句，返回响应行数
        /// </summary>
        /// <param name="cmdText">带参数的SQL语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters) 
        {
            // A general pass-through for any non-query SQL with the usual null normalization; the
            // result is the rows-affected count SqlHelper reports.
            int iCount = 0;
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The caller's SqlParameter objects have already had their null values replaced in
                // place before this runs.
                iCount = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return iCount;
        } 
        #endregion

        #region ExecuteNonQuery() 执行SQL返回响应行数–事务
        /// <summary>
        /// 执行SQL语句，返回响应行数–事务
        /// </summary>
        /// <param name="cmdText">带参数的SQL语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters) 
        {
            // Transaction version of the general pass-through.
            int iCount = 0;
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return iCount;
        } 
        #endregion
		
        #region ExecuteScalar() 执行SQL语句，返回结果集中的第一行第一列
        /// <summary>
        /// 执行SQL语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="cmdText">带参数的SQL语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters) 
        {
            // Returns the first column of the first row exactly as SqlHelper gives it. The caller
            // must cast the object to the type the SQL produces.
            object obj = null;
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The result is passed back without conversion or a null check.
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return obj;
        } 
        #endregion

        #region ExecuteScalar() 执行SQL语句，返回结果集中的第一行第一列–事务
        /// <summary>
        /// 执行SQL语句，返回结果集中的第一行第一列–事务
        /// </summary>
        /// <param name="cmdText">带参数的SQL语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters) 
        {
            // Transaction version of ExecuteScalar; it runs on p_trans.Trans.
            object obj = null;
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return obj;
        } 
        #endregion

        #region IsExist() 是否存在由 sql 指定的条件的结果集
        /// <summary>
        /// 是否存在由 sql 指定的条件的结果集
        /// 为 true 存在
        /// 为 false 不存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // True when at least one row matches. A null or empty strWhere counts the whole table,
            // so the result is then true only if the table has any row.
            bool bResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_productTag");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // count(1) returns an SQL int, so the boxed result can be cast to int directly.
                // For example, 3 matching rows give true and 0 give false.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return bResult;
        }
        #endregion

        #region IsExist() 是否存在由 sql 指定的条件的结果集＋–事务
        /// <summary>
        /// 是否存在由 sql 指定的条件的结果集
        /// 为 true 存在
        /// 为 false 不存在
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of IsExist, which also locks the whole table for the rest of the
            // transaction.
            bool bResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, which SQL Server keeps until
            // the enclosing transaction ends. Other sessions that read or write shop_productTag
            // wait meanwhile, so a check followed by an Insert on the same p_trans sees no outside
            // change in between.
            strSql.Append("select count(1) from shop_productTag WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            //空处理
            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs on p_trans.Trans so the lock belongs to that transaction; the count-to-bool
                // rule matches the plain IsExist.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return bResult;
        }
        #endregion
        #endregion
    }
}
