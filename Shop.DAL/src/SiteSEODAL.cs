/*
 * Maps rows of the shop_siteSEO table to SiteSEO objects and DataTables on SQL Server. Each row
 * holds a decimal GUIDCode key and three text columns: indexTitle, indexKey and indexDescript.
 * Most methods build their SQL text, replace null parameter values with DBNull.Value, and pass the
 * work to SqlHelper, either standalone or through the p_trans.Trans overloads. Reads go through a
 * SqlDataReader into the FillEntity methods, which expect the four columns in the order that the
 * Find queries select them. Errors raised inside the try blocks come back as DALException, whose
 * message joins the original message with the SQL text. The class holds no fields, so calls share
 * no state and may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:SiteSEO
    /// 主键为:GUIDCode
    /// 主键类型为:decimal
	/// </summary>
    public class SiteSEODAL : Shop.IDAL.ISiteSEO
	{
        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>写入影响行数</returns>
        public int Insert(SiteSEO entity)
		{
            // The insert lists only the three text columns, so GUIDCode is never written here. Any
            // value the new row gets for it comes from the table definition, and entity.GUIDCode
            // is ignored.
            int result = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("insert into shop_siteSEO(");
                        sbSql.Append("indexTitle,indexKey,indexDescript");
            sbSql.Append(")");
            sbSql.Append(" values (");
			sbSql.Append("@indexTitle,@indexKey,@indexDescript)");
		            // All three parameters are typed NVarChar with no size given, so the length of
		            // each value is left for SqlClient to work out when the command runs.
		            SqlParameter[] parameters ={					
					new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					new SqlParameter("@indexKey", SqlDbType.NVarChar),
					new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
			// Values are set by array position, so index 0 to 2 must follow the order of the array
			// above. The names inside the SQL text are what bind each value to its column.
			parameters[0].Value = entity.IndexTitle;
			parameters[1].Value = entity.IndexKey;
			parameters[2].Value = entity.IndexDescript;
            // SqlClient does not send a parameter whose Value is null as SQL NULL, so null strings
            // from the entity become DBNull.Value and are stored as NULL. An empty string stays an
            // empty string.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                 // The result is the affected-row count that SqlHelper reports, 1 when the single
                 // row was written.
                 result = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                // Only the message text of the original error is carried over, with the SQL
                // appended so the failing statement can be seen. Callers catch DALException, not
                // SqlException.
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + sbSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>写入影响行数</returns>
        public int Insert(List<SiteSEO> entityList)
		{
            // result counts the entities whose statement ran without throwing; it is not the sum
            // of server row counts. Three entities that all succeed return 3, and an empty list
            // returns 0 without contacting the database.
            int result = 0;
            StringBuilder strSql = null;
            foreach (SiteSEO entity in entityList)
            {
                // The SQL text and a new parameter array are built again for every entity, so no
                // SqlParameter object is shared between two commands.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_siteSEO(");
                            strSql.Append("indexTitle,indexKey,indexDescript");
                strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@indexTitle,@indexKey,@indexDescript)");
				            SqlParameter[] parameters ={					
					        new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					        new SqlParameter("@indexKey", SqlDbType.NVarChar),
					        new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
				parameters[0].Value = entity.IndexTitle;
				parameters[1].Value = entity.IndexKey;
				parameters[2].Value = entity.IndexDescript;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
                     SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                     // The counter goes up only after ExecuteNonQuery returns, so a failed
                     // statement is never counted.
                     result++;
			    }
			    catch(Exception err)
			    {
                    // An error stops the loop at the current entity. Rows inserted for earlier
                    // entities stay in the table, because this overload runs each statement on its
                    // own, and the partial count is not returned.
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}


        /// <summary>
        /// 写入数据
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entity">实体对象</param>
        /// <returns>写入影响行数</returns>
        public int Insert(TransactionManager p_trans, SiteSEO entity)
		{
            // This is the same single-row insert, but it runs through the SqlHelper overload that
            // takes p_trans.Trans and CommandType.Text. This method neither commits nor rolls
            // back; that is left to whoever owns p_trans.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_siteSEO(");
                        strSql.Append("indexTitle,indexKey,indexDescript");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@indexTitle,@indexKey,@indexDescript)");
		            SqlParameter[] parameters ={					
					new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					new SqlParameter("@indexKey", SqlDbType.NVarChar),
					new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
			parameters[0].Value = entity.IndexTitle;
			parameters[1].Value = entity.IndexKey;
			parameters[2].Value = entity.IndexDescript;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                 // CommandType.Text tells SqlHelper that strSql is a plain statement, not a stored
                 // procedure name.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 写入数据
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>写入影响行数</returns>
        public int Insert(TransactionManager p_trans, List<SiteSEO> entityList)
		{
            int result = 0;
            StringBuilder strSql = null;
            // Each entity runs through the same p_trans.Trans. If one throws, the loop stops, and
            // the inserts already made stay inside that transaction for its owner to commit or
            // roll back.
            foreach (SiteSEO entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_siteSEO(");
                            strSql.Append("indexTitle,indexKey,indexDescript");
                strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@indexTitle,@indexKey,@indexDescript)");
				            SqlParameter[] parameters ={					
					        new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					        new SqlParameter("@indexKey", SqlDbType.NVarChar),
					        new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
				parameters[0].Value = entity.IndexTitle;
				parameters[1].Value = entity.IndexKey;
				parameters[2].Value = entity.IndexDescript;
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
                     // As in the other list overloads, this counts executed statements, not rows
                     // reported by the server.
                     result++;
			    }
			    catch(Exception err)
			    {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>更新影响行数</returns>
        public int Update(SiteSEO entity)
		{
            // Overwrites all three text columns of the row whose GUIDCode equals entity.GUIDCode.
            // If no row has that key, nothing is raised and the result is 0.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_siteSEO set ");
                        strSql.Append("indexTitle=@indexTitle,");
			strSql.Append("indexKey=@indexKey,");
			strSql.Append("indexDescript=@indexDescript");
			            // The leading space keeps " where" apart from the last assignment, giving
			            // "indexDescript=@indexDescript where GUIDCode=@GUIDCode".
			            strSql.Append(" where GUIDCode=@GUIDCode ");
		            // Unlike the insert, this array starts with @GUIDCode typed as Decimal, which
		            // moves the text values to indexes 1 to 3.
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),				
					new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					new SqlParameter("@indexKey", SqlDbType.NVarChar),
					new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
            parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.IndexTitle;
			parameters[2].Value = entity.IndexKey;
			parameters[3].Value = entity.IndexDescript;
            // Null text becomes DBNull. Updating with a null IndexTitle therefore writes NULL into
            // that column instead of leaving its old value.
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
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>更新影响行数</returns>
        public int Update(List<SiteSEO> entityList)
		{
            int result = 0;
            StringBuilder strSql = null;
            // Returns the number of UPDATE statements that ran, even if some matched no row. For
            // example, two entities, one with an unknown key, still return 2 while only one row
            // changes.
            foreach (SiteSEO entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteSEO set ");
                            strSql.Append("indexTitle=@indexTitle,");
			    strSql.Append("indexKey=@indexKey,");
			    strSql.Append("indexDescript=@indexDescript");
			                strSql.Append(" where GUIDCode=@GUIDCode ");
		                SqlParameter[] parameters ={		
                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),				
					    new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					    new SqlParameter("@indexKey", SqlDbType.NVarChar),
					    new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
                // The key and the text values are read fresh from each entity, so the list may mix
                // any rows in any order.
                parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.IndexTitle;
				parameters[2].Value = entity.IndexKey;
				parameters[3].Value = entity.IndexDescript;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
                     SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                     result++;
			    }
			    catch(Exception err)
			    {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    // The first failing entity ends the loop. Updates made for earlier entities
				    // are kept, since each statement runs outside any transaction.
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}


        /// <summary>
        /// 更新数据
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entity">实体对象</param>
        /// <returns>更新影响行数</returns>
        public int Update(TransactionManager p_trans, SiteSEO entity)
		{
            // This is the single-row update run through p_trans.Trans. The statement and parameter
            // layout are the same as in Update(SiteSEO), with @GUIDCode at index 0.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_siteSEO set ");
                        strSql.Append("indexTitle=@indexTitle,");
			strSql.Append("indexKey=@indexKey,");
			strSql.Append("indexDescript=@indexDescript");
			            strSql.Append(" where GUIDCode=@GUIDCode ");
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),				
					new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					new SqlParameter("@indexKey", SqlDbType.NVarChar),
					new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
            parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.IndexTitle;
			parameters[2].Value = entity.IndexKey;
			parameters[3].Value = entity.IndexDescript;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                 // Passing p_trans.Trans puts this statement in the caller's transaction. A later
                 // rollback by the transaction's owner can still undo it after this method has
                 // returned 1.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}
        /// <summary>
        /// 更新数据
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>更新影响行数</returns>
        public int Update(TransactionManager p_trans, List<SiteSEO> entityList)
		{
            // This is the list update inside p_trans.Trans, one statement per entity in list
            // order. The count works the same way as in the list update without a transaction.
            int result = 0;
            StringBuilder strSql = null;
            foreach (SiteSEO entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteSEO set ");
                            strSql.Append("indexTitle=@indexTitle,");
			    strSql.Append("indexKey=@indexKey,");
			    strSql.Append("indexDescript=@indexDescript");
			                strSql.Append(" where GUIDCode=@GUIDCode ");
		                SqlParameter[] parameters ={		
                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),				
					    new SqlParameter("@indexTitle", SqlDbType.NVarChar),
					    new SqlParameter("@indexKey", SqlDbType.NVarChar),
					    new SqlParameter("@indexDescript", SqlDbType.NVarChar)};
                parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.IndexTitle;
				parameters[2].Value = entity.IndexKey;
				parameters[3].Value = entity.IndexDescript;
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
                     result++;
			    }
			    catch(Exception err)
			    {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(SiteSEO entity)
		{
            // Only entity.GUIDCode is read. The two-argument SqlParameter constructor infers the
            // SQL type from the decimal value, so no SqlDbType is given.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // "delete shop_siteSEO" is SQL Server shorthand for "delete from shop_siteSEO"; FROM
            // is optional in T-SQL.
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode",entity.GUIDCode)};            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                 // The result is the number of rows removed: 1 when the key exists and 0 when it
                 // does not.
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strKey">要删除的主键</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(string p_strKey)
		{
            // Here the key arrives as text and is bound as a string parameter. SQL Server converts
            // it to decimal to compare it with GUIDCode, so text that is not a number makes the
            // statement fail, and that failure surfaces as DALException.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode",p_strKey)};            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    // A null key becomes DBNull. Under SQL Server's default ANSI_NULLS setting,
                    // GUIDCode = NULL matches no row, so the call removes nothing and returns 0.
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">删除条件</param>
        /// <param name="parameters">相对应的参数</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
            // Deletes every row that matches a condition supplied by the caller. p_strWhere is
            // placed verbatim after "where", so it must be a complete condition that uses the
            // names of the supplied parameters, for example "indexKey=@k" with new
            // SqlParameter("@k", value).
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where " + p_strWhere);
            // A params array is still null when a caller passes null explicitly, hence the guard.
            // The null array is then handed to SqlHelper unchanged.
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
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entity">实体对象</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(TransactionManager p_trans, SiteSEO entity)
		{
            // This is the delete by entity key, run through p_trans.Trans. Only GUIDCode is read
            // from the entity.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode",entity.GUIDCode)};            foreach (SqlParameter parameter in parameters)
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
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="p_strKey">要删除的主键</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(TransactionManager p_trans, string p_strKey)
		{
            // This is the delete by textual key inside p_trans.Trans. SQL Server converts the
            // string to decimal in the same way as in the overload without a transaction.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
		            SqlParameter[] parameters ={		
                    new SqlParameter("@GUIDCode",p_strKey)};            foreach (SqlParameter parameter in parameters)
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
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="p_strWhere">删除条件</param>
        /// <param name="parameters">相对应的参数</param>
        /// <returns>删除影响行数</returns>
        public  int Delete(TransactionManager p_trans, string p_strWhere,params SqlParameter[] parameters)
		{
            // This is the delete by condition inside p_trans.Trans. The rules for p_strWhere and
            // the parameter names are the same as in the overload without a transaction.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteSEO ");
            strSql.Append(" where " + p_strWhere);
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
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>删除影响行数</returns>
        public int Delete(List<SiteSEO>  entityList)
		{
            // Counts the statements executed, not the rows removed. An entity whose GUIDCode
            // matches nothing still adds 1, so the result can exceed the number of rows actually
            // deleted.
            int result = 0;
            StringBuilder strSql = null;
            foreach (SiteSEO entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteSEO ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
		                SqlParameter[] parameters ={		
                        new SqlParameter("@GUIDCode", entity.GUIDCode)};                 foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
                     // The row count from ExecuteNonQuery is discarded; only the fact that the
                     // statement ran without throwing is counted.
                     SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                     result++;
			    }
			    catch(Exception err)
			    {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entityList">实体对象集合</param>
        /// <returns>删除影响行数</returns>
        public int Delete(TransactionManager p_trans, List<SiteSEO>  entityList)
		{
            // This is the list delete inside p_trans.Trans. It stops at the first failure, and
            // deletes already made remain part of that transaction.
            int result = 0;
            StringBuilder strSql = null;
            foreach (SiteSEO entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteSEO ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
		                SqlParameter[] parameters ={		
                        new SqlParameter("@GUIDCode", entity.GUIDCode)};                 foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
                     SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                     result++;
			    }
			    catch(Exception err)
			    {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				    throw new DALException(strErr);
			    } 
            }
            return result;
		}

        /// <summary>
        /// 清空表数据
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // Removes every row of shop_siteSEO with an unfiltered DELETE. The result is the
            // number of rows the server reports removed, 0 for an empty table.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteSEO ");
            try
            {
                // null is passed for the parameters because the statement contains none.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return result;
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <returns></returns>
        public int Clear(TransactionManager p_trans)
        {
            // This is the unfiltered delete inside p_trans.Trans. Every row of the table is
            // removed, subject to whatever the transaction's owner decides.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteSEO ");
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return result;
        }

        /// <summary>
        /// 填充对象
        /// </summary>
        /// <param name="entity">实体对象</param>
		/// <param name="rd">IDataReader对象</param>
		/// <returns>实体对象</returns>
        public  void FillEntity(SiteSEO entity, SqlDataReader rd)
		{
		        // Moves the reader forward once and reads only that first row. The return value of
		        // Read is not looked at, so the caller must already know that a row is there, as
		        // Find does through HasRows.
		        rd.Read();
				// Columns are read by position, so the query must return GUIDCode, indexTitle,
				// indexKey, indexDescript in that order, as the Find queries do. A NULL key is
				// mapped to 0.
				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
				// NULL text becomes an empty string and any other text is trimmed at both ends.
				// For example, "  Home " is loaded as "Home", and that trimmed value is what a
				// later Update writes back.
				entity.IndexTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.IndexKey = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
				entity.IndexDescript = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
		}

        /// <summary>
        /// 填充对象集合
        /// </summary>
        /// <param name="entityList">实体对象集合</param>
		/// <param name="rd">IDataReader对象</param>
		/// <returns>实体对象集合</returns>
        public  void FillEntity(List<SiteSEO> entityList, SqlDataReader rd)
		{
            // Adds one new SiteSEO for each remaining row, in the order the reader returns them.
            // Items already in entityList are kept, and a result with no rows adds nothing.
            while (rd.Read())
            {
                // A new object is created for every row so that each list entry is a separate
                // instance, not one object overwritten again and again.
                SiteSEO entity = new SiteSEO();
				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
				entity.IndexTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.IndexKey = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
				entity.IndexDescript = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entityList.Add(entity);
            }
		}

        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">所需参数</param>
        /// <returns>实体对象</returns>
        public  void Find(SiteSEO entity, string p_strWhere, params SqlParameter[] parameters)
		{
            // Copies the first matching row into the caller's entity in place, and later matching
            // rows are ignored. An empty p_strWhere means no filter, in which case the first row
            // the server returns is used.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,indexTitle,indexKey,indexDescript");
            strSql.Append(" from shop_siteSEO");
            // Only the empty string skips the WHERE clause here; GetDataTable also treats null as
            // "no filter".
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows is tested first because FillEntity reads without checking Read's result.
                // When there is no matching row, FillEntity is not called and no property of the
                // passed object is written.
                if (rd == null || !rd.HasRows) 
                {
                    entity = null;
                }
                else
                {
				    FillEntity(entity,rd);
                }
			}
			catch(Exception err)
			{
                entity = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
			finally
			{	
                // The reader is closed in finally, so it is released whether filling succeeded or
                // threw.
                if (rd != null)
                {
                    rd.Close();
                }
			}
		}

        /// <summary>
        /// 根据查询条件进行查询，并给集合赋值
        /// </summary>
        /// <param name="entityList">实体对象集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">所需参数</param>
        /// <returns>实体对象</returns>
        public  void Find(List<SiteSEO> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            // Appends the matching rows to the caller's list, sorted by p_strOrderBy when it is
            // not empty. The order text is placed after "order by", for example "indexTitle desc".
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,indexTitle,indexKey,indexDescript");
            strSql.Append(" from shop_siteSEO");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // Without an ORDER BY, SQL Server does not guarantee any row order, so the list order
            // is then unspecified.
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows) 
                {
                    entityList = null;
                }
                else
                {
				    // FillEntity is called only when rows exist. With no rows, the caller's list
				    // is not touched and keeps whatever items it already held.
				    FillEntity(entityList,rd);
                }
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 
			finally
			{	
                // Closing in finally releases the reader even when FillEntity throws partway
                // through the rows.
                if (rd != null)
                {
                    rd.Close();
                }
			}
		}

        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">所需参数</param>
        /// <returns>实体对象</returns>
        public void Find(TransactionManager p_trans, SiteSEO entity, string p_strWhere, params SqlParameter[] parameters)
		{
            // Same as the single-entity Find, but the SELECT runs through p_trans.Trans. It
            // therefore sees changes that statements made earlier in the same transaction.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,indexTitle,indexKey,indexDescript");
            strSql.Append(" from shop_siteSEO");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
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
                // The reader runs on the transaction's connection. It is closed in finally before
                // control returns, so that connection is free for the next command in the
                // transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows) 
                {
                    entity = null;
                }
                else
                {
				    FillEntity(entity,rd);
                }
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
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
        /// 根据查询条件进行查询，并给集合赋值
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="entityList">实体对象集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">所需参数</param>
        /// <returns>实体对象</returns>
        public void Find(TransactionManager p_trans, List<SiteSEO> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            // Same as the list Find, but read through p_trans.Trans. Rows inserted or updated
            // earlier in that transaction are included in the results.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,indexTitle,indexKey,indexDescript");
            strSql.Append(" from shop_siteSEO");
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
                if (rd == null || !rd.HasRows) 
                {
                    entityList = null;
                }
                else
                {
				    FillEntity(entityList,rd);
                }
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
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
        /// 根据条件获取查询结果集
        /// 直接返回DataTable对象
        /// </summary>
        /// <param name="p_dt">数据集</param>
        /// <param name="p_strWhere">筛选查询条件</param>
        /// <param name="p_strOrderBy">排序规则</param>
        /// <param name="parameters">相对应的参数</param>
        /// <returns>返回查询之后的DataTable对象</returns>  
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Both p_strWhere and p_strOrderBy are checked for null as well as for empty, so
            // either can be null to mean no filter or no ordering.
            string strSql=string.Empty;
            strSql = "select GUIDCode,indexTitle,indexKey,indexDescript from shop_siteSEO";
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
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
                // Rows are loaded into the DataTable that the caller passes in; nothing is
                // returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);

            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        ///  取固定页码数据集
        ///  仅能针对单表查询
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段集（使用逗号分隔不要以逗号结尾）</param>
        /// <param name="p_strKey">键字段（用于确保查询结果的围绕该键的唯一性）</param>
        /// <param name="p_strWhere">查询条件字符串</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页显示记录数</param>
        /// <param name="p_dt">结果集</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, 
            string p_strWhere, int p_iCurrentPage, int p_iPageSize,
           DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every argument straight to SqlHelper.FillPageDataTable. The table, field list
            // and key all come from the caller, so this works on any single table, not only
            // shop_siteSEO.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields,
                                          p_strKey, p_strWhere,
                                          p_iCurrentPage, p_iPageSize,
                                          p_dt, out p_iTotalRows);
            }
            catch (Exception err)
            {
                // C# requires an out parameter to be assigned on every path out of the method, so
                // p_iTotalRows is set to 0 before the rethrow even though the caller receives an
                // exception.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                // No SQL text is added because this method never builds any; the paging query is
                // built inside SqlHelper.
                strErr = "异常信息：" + err.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 通用分页存储过程
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>        
        /// <param name="p_iPageSize">显示数量</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns>查询结果集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,
                                                    out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_siteSEO rows in a new DataTable and reports the total
            // number of matching rows through p_iTotalRows.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iStartRow = 0;
            DataTable dt = new DataTable();

            // This is the zero-based offset of the first row on the page. Page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, which means rows 41 to 60; page 1 gives 0.
            iStartRow = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,indexTitle,indexKey,indexDescript";
            strSql+= " from shop_siteSEO";
            
            // The count query uses the same filter but no ordering, since ordering does not change
            // a count.
            strCount = "select count(1) ";
            strCount += " from shop_siteSEO ";
            // A WHERE clause is added only when the filter is neither empty nor null. The same
            // text goes into both queries so that the page and the total agree.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are bound, so p_strWhere has to carry literal values rather than
            // @names.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the full SELECT, the start offset and the page size, and
                // returns the DataTable for that page.
                dt = SqlHelper.FillPageDataTable(strSql,iStartRow, p_iPageSize, parameters);
            }
            catch (Exception err)
            {
                dt = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            // 取总记录数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount, new SqlParameter[0]) ?? 0);
            // p_iTotalRows, set just above, comes from a separate COUNT query that runs after the
            // page query and outside the try. Errors from it are therefore not turned into
            // DALException, and a null scalar falls back to 0 through ??.
            return dt;
        }



        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="p_strSql">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>返回被填充的DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs SQL supplied by the caller into a new DataTable, so it can serve any SELECT,
            // not only this table's.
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
                // The table is returned from inside the try; every other path leaves through the
                // DALException below.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
                return dt;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 填充DataTable
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="p_strSql">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>返回被填充的DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string  p_strSql, params SqlParameter[] parameters)
        {
            // Same as FillDataTable above, but run through p_trans.Trans with CommandType.Text, so
            // the SELECT sees the transaction's own uncommitted changes.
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
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
                return dt;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
        }


        /// <summary>
        /// 执行无返回查询
        /// </summary>
        /// <param name="cmdText">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any statement text the caller provides. The result is the affected-row count
            // reported by SqlHelper.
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
                // The text is passed on unchanged, with no shop_siteSEO-specific SQL added.
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
                return result;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 执行无返回查询
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="cmdText">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>影响行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // This is the same pass-through statement run inside p_trans.Trans. Committing or
            // rolling back is left to the owner of that transaction.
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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
                return result;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 执行返回第一行第一列查询
        /// </summary>
        /// <param name="cmdText">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as an object; the caller casts it to the
            // expected type.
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
                // The raw scalar is handed back without conversion, so a DBNull or a missing row
                // reaches the caller exactly as SqlHelper returns it.
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
                return result;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }


        /// <summary>
        /// 执行返回第一行第一列查询
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="cmdText">Select SQL</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // This is the scalar query run through p_trans.Trans, with the same result handling as
            // the overload without a transaction.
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
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
                return result;
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }


        /// <summary>
        /// 检查是否存在相同的记录
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">查询的参数</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			// Returns true when at least one row matches strWhere. If strWhere is null or empty,
			// it returns true when the table has any row at all.
			bool returnValue = false;
			int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_siteSEO");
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
                // COUNT returns an int in SQL Server, so the boxed value unboxes directly to int.
                // For example, 2 matches give result 2 and true, while 0 matches give false.
                result = (int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if (result > 0)
				{
				    returnValue = true;
				}
				else 
				{
					returnValue = false;
				}
			}
			catch(Exception err)
			{
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			} 	       
            return returnValue;			
		}


        /// <summary>
        /// 检查是否存在相同的记录
        /// 带事务处理
        /// </summary>
        /// <param name="p_trans">事务对象（为null时则不开启事务）</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">查询的参数</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // This is the existence check run inside p_trans.Trans, using the same filter and
            // parameter handling as the overload without a transaction.
            bool returnValue = false;
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX asks SQL Server for an exclusive lock on the whole table. Inside a
            // transaction the lock is held until that transaction ends, so other sessions cannot
            // read with locks or write the table between this check and the caller's next
            // statements.
            strSql.Append("select count(1) from shop_siteSEO WITH (TABLOCKX)");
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
                // The count runs on the transaction's connection, so rows added earlier in the
                // same transaction are counted too.
                result = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                if (result > 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (Exception err)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return returnValue;
        }

	}//end class defined
}
