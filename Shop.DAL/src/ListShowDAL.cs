/*
 * Reads and writes rows of the shop_listShow table as ListShow objects, building each SQL
 * statement as text and running it through the static SqlHelper class. Most operations come in
 * pairs: one calls SqlHelper with only the text and parameters, the other takes a
 * TransactionManager and passes its Trans to SqlHelper with CommandType.Text, so several calls can
 * share one transaction that the caller commits or rolls back. Before execution, any parameter
 * whose Value is null is switched to DBNull.Value, and any exception is replaced by a DALException
 * whose message carries the error text and the SQL. The class has no fields, so calls share no
 * state and need no set order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// 列表显示表数据访问
    /// </summary>
    public class ListShowDAL : IListShow
    {

        #region 增加
        /// <summary>
        /// 增加一条数据 返回受影响行数
        /// </summary>
        public int Insert(ListShow entity)
        {
            // Failures throw rather than return, so the 0 start value is never handed back for a
            // failed insert; a normal return gives whatever SqlHelper.ExecuteNonQuery reported for
            // the statement.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // GUIDCode is not in the column list, so entity.GUIDCode is never written here and the
            // new row's key comes from the table itself.
            strSql.Append("insert into shop_listShow(");
			strSql.Append("tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
			strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@tableName,@adminID,@fieldName,@itemTitle,@isShow,@isOption,@orderIndex)");
            // The SQL binds by @ name, but the Value assignments below fill the slots by index, so
            // this array order and those indexes must agree. Adding a column means a placeholder
            // in VALUES, a new entry here and a new indexed assignment. adminID is sent as VarChar
            // while the other text columns go as NVarChar.
            SqlParameter[] parameters ={ 
				        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				        new SqlParameter("@adminID", SqlDbType.VarChar), 
				        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				        new SqlParameter("@isShow", SqlDbType.Bit), 
				        new SqlParameter("@isOption", SqlDbType.Bit), 
				        new SqlParameter("@orderIndex", SqlDbType.Int)              };
			        
			parameters[0].Value = entity.TableName;
			parameters[1].Value = entity.AdminID;
			parameters[2].Value = entity.FieldName;
			parameters[3].Value = entity.ItemTitle;
			parameters[4].Value = entity.IsShow;
			parameters[5].Value = entity.IsOption;
			parameters[6].Value = entity.OrderIndex;

			// ADO.NET does not send a parameter whose Value is null, and the server then reports
			// it as not supplied; DBNull.Value sends SQL NULL instead. For example a ListShow
			// whose ItemTitle is null is stored with itemTitle NULL rather than failing.
			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // This overload gives SqlHelper no transaction object; use the TransactionManager
                // overload when this row must commit or roll back together with other writes.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Every catch in the class builds the same message: the Chinese labels mean
                // exception information and SQL statement, so a failed insert reads as the
                // driver's error text followed by the full INSERT text. Only this string is handed
                // to DALException; the original exception object is not passed along.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 增加数据 返回增加条数
        /// </summary>
        public int Insert(List<ListShow> entityList)
        {
            // Counts statements that ran without throwing, not rows reported by the server. An
            // empty list returns 0 without touching the database.
            int result = 0;

            // Each entity gets freshly built command text and a fresh parameter array, so nothing
            // from one iteration's parameters carries into the next.
            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_listShow(");
			    strSql.Append("tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
			    strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@tableName,@adminID,@fieldName,@itemTitle,@isShow,@isOption,@orderIndex)");
                SqlParameter[] parameters ={ 
				        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				        new SqlParameter("@adminID", SqlDbType.VarChar), 
				        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				        new SqlParameter("@isShow", SqlDbType.Bit), 
				        new SqlParameter("@isOption", SqlDbType.Bit), 
				        new SqlParameter("@orderIndex", SqlDbType.Int)              };
			        
			    parameters[0].Value = entity.TableName;
			    parameters[1].Value = entity.AdminID;
			    parameters[2].Value = entity.FieldName;
			    parameters[3].Value = entity.ItemTitle;
			    parameters[4].Value = entity.IsShow;
			    parameters[5].Value = entity.IsOption;
			    parameters[6].Value = entity.OrderIndex;

			    foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The row count from SqlHelper is discarded; result rises by one for each call
                    // that returns without throwing, so three entities give 3.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing here leaves the entities before this one already inserted, and this
                    // method does nothing to undo them: a list of five that fails on the third
                    // leaves two new rows.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// 增加一条数据 返回受影响行数
        /// </summary>
        public int Insert(TransactionManager p_trans, ListShow entity)
        {
            // Same statement and parameter handling as the single-row Insert without a
            // transaction; the only difference is the SqlHelper overload that receives
            // p_trans.Trans.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_listShow(");
			strSql.Append("tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
			strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@tableName,@adminID,@fieldName,@itemTitle,@isShow,@isOption,@orderIndex)");
            SqlParameter[] parameters ={ 
				        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				        new SqlParameter("@adminID", SqlDbType.VarChar), 
				        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				        new SqlParameter("@isShow", SqlDbType.Bit), 
				        new SqlParameter("@isOption", SqlDbType.Bit), 
				        new SqlParameter("@orderIndex", SqlDbType.Int)              };
			        
			parameters[0].Value = entity.TableName;
			parameters[1].Value = entity.AdminID;
			parameters[2].Value = entity.FieldName;
			parameters[3].Value = entity.ItemTitle;
			parameters[4].Value = entity.IsShow;
			parameters[5].Value = entity.IsOption;
			parameters[6].Value = entity.OrderIndex;

			foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // p_trans.Trans is read inside the try, so a null p_trans fails here and surfaces
                // as a DALException carrying the INSERT text rather than as a bare
                // NullReferenceException.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 增加数据 返回增加条数
        /// </summary>
        public int Insert(TransactionManager p_trans, List<ListShow> entityList)
        {
            // All inserts in this loop go through the same p_trans.Trans. If one throws, the
            // earlier ones from this call are still part of that open transaction, and the
            // caller's commit or rollback decides whether they persist.
            int result = 0;

            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_listShow(");
			    strSql.Append("tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
			    strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@tableName,@adminID,@fieldName,@itemTitle,@isShow,@isOption,@orderIndex)");
                SqlParameter[] parameters ={ 
				        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				        new SqlParameter("@adminID", SqlDbType.VarChar), 
				        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				        new SqlParameter("@isShow", SqlDbType.Bit), 
				        new SqlParameter("@isOption", SqlDbType.Bit), 
				        new SqlParameter("@orderIndex", SqlDbType.Int)              };
			        
			    parameters[0].Value = entity.TableName;
			    parameters[1].Value = entity.AdminID;
			    parameters[2].Value = entity.FieldName;
			    parameters[3].Value = entity.ItemTitle;
			    parameters[4].Value = entity.IsShow;
			    parameters[5].Value = entity.IsOption;
			    parameters[6].Value = entity.OrderIndex;

			    foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // As in the list Insert without a transaction, result counts calls that did
                    // not throw, not rows affected.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Nothing here rolls back p_trans; ending the transaction after this exception
                    // is left to whoever holds the TransactionManager.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        #endregion

        #region 更新
        /// <summary>
        /// 更新实体 返回受影响行数
        /// </summary>
        public int Update(ListShow entity)
        {
            // Every column except GUIDCode is overwritten from the entity, so fields the caller
            // never set are written as they stand: an entity with an empty ItemTitle replaces a
            // stored title with "". The return value is what SqlHelper reports for the statement,
            // 0 when no row has that GUIDCode.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_listShow set ");
            strSql.Append("tableName=@tableName,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("fieldName=@fieldName,");
            strSql.Append("itemTitle=@itemTitle,");
            strSql.Append("isShow=@isShow,");
            strSql.Append("isOption=@isOption,");
            strSql.Append("orderIndex=@orderIndex");
            // GUIDCode is the only filter; the entity's other fields play no part in choosing the
            // row.
            strSql.Append(" where GUIDCode=@GUIDCode ");
			        // @GUIDCode comes first in this array although it appears last in the SQL;
			        // SqlClient binds by name, so only the index assignments below have to follow
			        // this order. Its Decimal type matches the decimal FillEntity reads from
			        // column 0.
			        SqlParameter[] parameters ={ 
				                    new SqlParameter("@GUIDCode", SqlDbType.Decimal), 
				                    new SqlParameter("@tableName", SqlDbType.NVarChar), 
				                    new SqlParameter("@adminID", SqlDbType.VarChar), 
				                    new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				                    new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				                    new SqlParameter("@isShow", SqlDbType.Bit), 
				                    new SqlParameter("@isOption", SqlDbType.Bit), 
				                    new SqlParameter("@orderIndex", SqlDbType.Int)                  };
            parameters[0].Value =entity.GUIDCode;
			parameters[1].Value =entity.TableName;
			parameters[2].Value =entity.AdminID;
			parameters[3].Value =entity.FieldName;
			parameters[4].Value =entity.ItemTitle;
			parameters[5].Value =entity.IsShow;
			parameters[6].Value =entity.IsOption;
			parameters[7].Value =entity.OrderIndex;

            // Same null-to-DBNull switch as in Insert; a null GUIDCode would turn the filter into
            // a comparison with NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Like Insert, this overload gives SqlHelper no transaction object.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 更新实体 返回成功更新条数
        /// </summary>
        public int Update(List<ListShow> entityList)
        {
            // result counts UPDATE statements that did not throw. An entity whose GUIDCode matches
            // no row still adds 1, so a list of four with one unknown key returns 4.
            int result = 0;
            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_listShow set ");
                strSql.Append("tableName=@tableName,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("fieldName=@fieldName,");
                strSql.Append("itemTitle=@itemTitle,");
                strSql.Append("isShow=@isShow,");
                strSql.Append("isOption=@isOption,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where GUIDCode=@GUIDCode ");
			            SqlParameter[] parameters ={ 
				                        new SqlParameter("@GUIDCode", SqlDbType.Decimal), 
				                        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				                        new SqlParameter("@adminID", SqlDbType.VarChar), 
				                        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				                        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				                        new SqlParameter("@isShow", SqlDbType.Bit), 
				                        new SqlParameter("@isOption", SqlDbType.Bit), 
				                        new SqlParameter("@orderIndex", SqlDbType.Int)                  };
                parameters[0].Value =entity.GUIDCode;
			    parameters[1].Value =entity.TableName;
			    parameters[2].Value =entity.AdminID;
			    parameters[3].Value =entity.FieldName;
			    parameters[4].Value =entity.ItemTitle;
			    parameters[5].Value =entity.IsShow;
			    parameters[6].Value =entity.IsOption;
			    parameters[7].Value =entity.OrderIndex;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The per-statement row count is discarded, which is why unmatched keys are
                    // still counted.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Entities updated before the failing one keep their changes; this method does
                    // not restore them.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// 更新实体 返回受影响行数
        /// </summary>
        public int Update(TransactionManager p_trans, ListShow entity)
        {
            // Same UPDATE as the overload without a transaction, run on p_trans.Trans so it joins
            // the caller's transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_listShow set ");
            strSql.Append("tableName=@tableName,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("fieldName=@fieldName,");
            strSql.Append("itemTitle=@itemTitle,");
            strSql.Append("isShow=@isShow,");
            strSql.Append("isOption=@isOption,");
            strSql.Append("orderIndex=@orderIndex");
            strSql.Append(" where GUIDCode=@GUIDCode ");
			        SqlParameter[] parameters ={ 
				                    new SqlParameter("@GUIDCode", SqlDbType.Decimal), 
				                    new SqlParameter("@tableName", SqlDbType.NVarChar), 
				                    new SqlParameter("@adminID", SqlDbType.VarChar), 
				                    new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				                    new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				                    new SqlParameter("@isShow", SqlDbType.Bit), 
				                    new SqlParameter("@isOption", SqlDbType.Bit), 
				                    new SqlParameter("@orderIndex", SqlDbType.Int)                  };
            parameters[0].Value =entity.GUIDCode;
			parameters[1].Value =entity.TableName;
			parameters[2].Value =entity.AdminID;
			parameters[3].Value =entity.FieldName;
			parameters[4].Value =entity.ItemTitle;
			parameters[5].Value =entity.IsShow;
			parameters[6].Value =entity.IsOption;
			parameters[7].Value =entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // A null p_trans is caught here as well and comes back as a DALException with the
                // UPDATE text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 更新实体 返回成功更新条数
        /// </summary>
        public int Update(TransactionManager p_trans, List<ListShow> entityList)
        {
            // Every UPDATE in this loop shares p_trans.Trans, so the caller can roll back the
            // whole batch after a failure part way through.
            int result = 0;
            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_listShow set ");
                strSql.Append("tableName=@tableName,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("fieldName=@fieldName,");
                strSql.Append("itemTitle=@itemTitle,");
                strSql.Append("isShow=@isShow,");
                strSql.Append("isOption=@isOption,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where GUIDCode=@GUIDCode ");
			            SqlParameter[] parameters ={ 
				                        new SqlParameter("@GUIDCode", SqlDbType.Decimal), 
				                        new SqlParameter("@tableName", SqlDbType.NVarChar), 
				                        new SqlParameter("@adminID", SqlDbType.VarChar), 
				                        new SqlParameter("@fieldName", SqlDbType.NVarChar), 
				                        new SqlParameter("@itemTitle", SqlDbType.NVarChar), 
				                        new SqlParameter("@isShow", SqlDbType.Bit), 
				                        new SqlParameter("@isOption", SqlDbType.Bit), 
				                        new SqlParameter("@orderIndex", SqlDbType.Int)                  };
                parameters[0].Value =entity.GUIDCode;
			    parameters[1].Value =entity.TableName;
			    parameters[2].Value =entity.AdminID;
			    parameters[3].Value =entity.FieldName;
			    parameters[4].Value =entity.ItemTitle;
			    parameters[5].Value =entity.IsShow;
			    parameters[6].Value =entity.IsOption;
			    parameters[7].Value =entity.OrderIndex;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Counting rises only after SqlHelper returns, so the value returned equals
                    // the size of the list whenever no call throws.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The statements already run stay in the caller's transaction until it is
                    // committed or rolled back.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(ListShow entity)
        {
            // Only entity.GUIDCode is read; the other fields of the entity play no part in which
            // row is removed.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The name-and-value SqlParameter constructor infers the database type from the value,
            // so the decimal GUIDCode is sent as Decimal without naming a type.
            SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Returns what SqlHelper reports for the DELETE, 0 when no row carries that key.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same delete keyed by a string; the parameter's type is inferred from the string, and
            // the server converts it to compare with the GUIDCode column. A key such as "abc" that
            // cannot be converted makes the server raise an error, which arrives as a
            // DALException.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    // A null key becomes DBNull, and under SQL Server's default NULL comparison
                    // rules "GUIDCode = NULL" matches no row, so the call returns 0.
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is placed after " where " exactly as given, so it must be a complete SQL
            // condition; values belong in @ parameters named in it, for example "adminID=@a" with
            // new SqlParameter("@a", id). To remove every row use Clear instead.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
            strSql.Append(" where " + p_strWhere);

            // A params array is normally non-null, but a caller can pass null explicitly, and this
            // check keeps the loop from failing on it.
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
                // Every row matching the condition is removed, and the returned count can be any
                // number from 0 up.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(TransactionManager p_trans, ListShow entity)
        {
            // Same single-key delete as the entity overload without a transaction, run on
            // p_trans.Trans.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Reading p_trans.Trans inside the try means a null p_trans is reported as a
                // DALException with the DELETE text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // String-keyed delete on p_trans.Trans; the same conversion rule for the key applies
            // as in the overload without a transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 删除实体 返回受影响记录数
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Condition-based delete inside the caller's transaction; p_strWhere is appended
            // verbatim after " where ".
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_listShow ");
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
                // Rows removed here stay removable by rollback until the caller ends p_trans.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iResult;
        }

        public int Delete(List<ListShow> entityList)
        {
            // result counts DELETE statements that did not throw; an entity whose GUIDCode is
            // already gone still adds 1.
            int result = 0;
            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_listShow ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = { new SqlParameter("@GUIDCode", entity.GUIDCode) };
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
                    // The per-statement count is discarded, so the return value is the number of
                    // entities processed before any failure.
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Entities deleted before the failing one remain deleted; this overload has no
                    // transaction for the caller to roll back.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        public int Delete(TransactionManager p_trans, List<ListShow> entityList)
        {
            // All deletes share p_trans.Trans, so a failure part way through leaves the earlier
            // ones in the caller's open transaction.
            int result = 0;
            foreach (ListShow entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_listShow ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = { new SqlParameter("@GUIDCode", entity.GUIDCode) };
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // As in the list Delete without a transaction, result counts statements that
                    // ran, not rows removed.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result = result + 1;
                }
                catch (Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// 清空表记录
        /// </summary>
        public int Clear()
        {
            // DELETE with no WHERE removes every row of shop_listShow; the return value is what
            // SqlHelper reports for that statement.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_listShow ");
            try
            {
                // null goes in as the parameter array because the statement has no placeholders.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }

        /// <summary>
        /// 清空表记录
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Same full-table delete, run on p_trans.Trans so the caller can still roll it back.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_listShow ");
            try
            {
                // Null p_trans fails inside the try and is reported as a DALException with the
                // DELETE text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return iResult;
        }
        #endregion

        #region 查找
        /// <summary>
        /// 给实体类赋值
        /// </summary>
        public void FillEntity(ListShow entity, SqlDataReader rd)
        {
            // Advances the reader once and copies only that first row; the Get calls throw when
            // Read found no row, which is why Find checks HasRows before calling this.
            rd.Read();
			// Columns are read by position 0 to 7, so this depends on the select list order
			// GUIDCode, tableName, adminID, fieldName, itemTitle, isShow, isOption, orderIndex
			// used by every Find. NULL columns become 0 for the key and order index, "" for text
			// and false for the flags.
			entity.GUIDCode =  rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			// Trim removes leading and trailing blanks, so a stored "goods   " reads back as
			// "goods"; a value saved with surrounding spaces will not compare equal to what is
			// read back.
			entity.TableName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.AdminID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			entity.FieldName = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			entity.ItemTitle = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			// && stops at a NULL column, so GetBoolean runs only on real values and a NULL flag
			// reads as false.
			entity.IsShow =  rd[5] != DBNull.Value && rd.GetBoolean(5);
			entity.IsOption =  rd[6] != DBNull.Value && rd.GetBoolean(6);
			entity.OrderIndex =  rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
        }

        /// <summary>
        /// Reads every remaining row of the reader into new ListShow objects.
        /// </summary>
        public void FillEntity(List<ListShow> entityList, SqlDataReader rd)
        {
            // Rows are appended in the reader's order, so the ORDER BY passed to Find decides list
            // order; items already in the list are kept and the new ones follow them.
            while (rd.Read())
            {
                ListShow entity = new ListShow();
			    entity.GUIDCode =  rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			    entity.TableName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			    entity.AdminID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			    entity.FieldName = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			    entity.ItemTitle = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			    entity.IsShow =  rd[5] != DBNull.Value && rd.GetBoolean(5);
			    entity.IsOption =  rd[6] != DBNull.Value && rd.GetBoolean(6);
			    entity.OrderIndex =  rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
                // A reader with no rows adds nothing and leaves the list as it was.
                entityList.Add(entity);
            }

        }

        public void Find(ListShow entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the caller's entity from the first matching row; the select list here must
            // keep the column order FillEntity reads by position.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
            strSql.Append(" from shop_listShow");
            // An empty p_strWhere means no filter, so the first row the server returns from the
            // whole table is used; any other text goes after " where " as given.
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
                // The reader stays open while FillEntity copies from it and is closed only in the
                // finally block.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Only the first matching row is copied; further matches are ignored, so the
                    // condition should pick a single row, for example by GUIDCode.
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                // rd is still null when ExecuteReader itself throws, hence the check; otherwise
                // the reader is closed whether mapping succeeded or not.
                if (rd != null)
                {
                    rd.Close();
                }
            }


        }

        /// <summary>
        /// Appends every matching row to the caller's list in the order given by p_strOrderBy.
        /// </summary>
        public void Find(List<ListShow> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
            strSql.Append(" from shop_listShow");
            // "" for p_strWhere means every row of the table.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // "" for p_strOrderBy adds no ORDER BY, and the rows then arrive in whatever order the
            // server returns them.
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
                // Uses the same column list as the single-entity Find, which FillEntity reads by
                // position.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // The list overload of FillEntity reads until the reader is exhausted, adding
                    // one ListShow per row.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                // Closing in finally releases the reader even when a row fails to map part way,
                // leaving the rows already appended in the list.
                if (rd != null)
                {
                    rd.Close();
                }
            }


        }

        /// <summary>
        /// Single-entity Find run on the caller's transaction, so it sees rows that p_trans has
        /// written but not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, ListShow entity, string p_strWhere, params SqlParameter[] parameters) 
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
            strSql.Append(" from shop_listShow");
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
                // An open reader blocks other commands on the same connection unless MARS is
                // enabled, so the close in finally lets the next call on p_trans proceed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // As in the overload without a transaction, only the first row is copied.
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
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
        /// List Find run on p_trans.Trans, including rows the transaction has inserted or changed
        /// but not committed.
        /// </summary>
        public void Find(TransactionManager p_trans, List<ListShow> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex");
            strSql.Append(" from shop_listShow");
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
                // Where and order text are appended verbatim, exactly as in the list Find without
                // a transaction.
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
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed before the method returns so p_trans's connection is
                    // free for the next command.
                    rd.Close();
                }
            }


        }
        #endregion

        #region 查询DataTable相关方法

        /// <summary>
        /// Fills the caller's DataTable with the same eight columns Find selects; unlike Find, a
        /// null p_strWhere or p_strOrderBy is treated like "" and adds no clause.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;

            strSql = "select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex from shop_listShow";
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
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // How rows are merged into a p_dt that already holds data is up to
                // SqlHelper.FillDataTable.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// Passes table name, field list, key, condition and paging straight to
        /// SqlHelper.FillPageDataTable, so this overload is not tied to shop_listShow; the total
        /// row count comes back through p_iTotalRows.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strMessage = string.Empty;
                // The SQL is built inside SqlHelper, so this message carries only the exception
                // text.
                strMessage = "异常信息：" + ex.Message;
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// Returns one page of shop_listShow and reports the total number of matching rows through
        /// p_iTotalRows, using a second count query with the same condition.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iStartRowIndex = 0;
            DataTable p_dtResult = new DataTable();
            // Pages start at 1: page 3 with a page size of 20 gives (3 - 1) * 20 = 40 rows to
            // skip, and page 1 gives 0. Page 0 gives -20, which is passed on unchanged.
            iStartRowIndex = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select GUIDCode,tableName,adminID,fieldName,itemTitle,isShow,isOption,orderIndex";
            strSql += " from shop_listShow";
            
            // The count query takes the same WHERE but no ORDER BY, since ordering does not change
            // a count.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_listShow ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are sent to either query, so p_strWhere must hold literal values and
            // cannot refer to @ names.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper.FillPageDataTable receives the full ordered query plus the skip count
                // and page size and returns a new table for the page.
                p_dtResult = SqlHelper.FillPageDataTable(strSql, iStartRowIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                p_dtResult = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // The count runs after the page is read and outside the try, so an error there arrives
            // as the raw exception, not a DALException. The ?? 0 covers a null scalar, and
            // count(1) returns an int on SQL Server, so the unboxing cast succeeds.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            return p_dtResult;
        }

        /// <summary>
        /// Runs any SQL text the caller supplies, not only against shop_listShow, and returns a new
        /// DataTable each call.
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The parameters go to SqlHelper after the null-to-DBNull switch, so the caller's
                // SqlParameter objects come back altered.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
            return p_dt;
        }

        /// <summary>
        /// Same as the FillDataTable overload without a transaction, but the query runs on
        /// p_trans.Trans and sees that transaction's uncommitted changes.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
            return p_dt;
        }
        #endregion

        #region SqlHelper静态方法

        /// <summary>
        /// Wraps SqlHelper.ExecuteNonQuery for any caller-supplied statement, adding the DBNull
        /// switch and the DALException wrapping used by the rest of the class.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The returned number is SqlHelper's result, passed through untouched.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// Transaction-bound version; the statement runs on p_trans.Trans with CommandType.Text, so
        /// stored procedure names are not accepted as plain names here.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// Returns the object from SqlHelper.ExecuteScalar unchanged; callers cast it themselves,
        /// as IsExist does with a count.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object iResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iResult;
        }

        /// <summary>
        /// Scalar query run on p_trans.Trans; the result is passed back without conversion.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object iResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iResult;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Reports whether any row matches: a count of 2 gives true and 0 gives false. A null or
        /// empty strWhere counts the whole table, so the answer is then whether shop_listShow has
        /// any rows.
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_listShow");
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
                // count(1) is an int on SQL Server, so the boxed result unboxes directly to int.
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
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return bResult;
        }

        /// <summary>
        /// Same existence check, but run on p_trans.Trans with an exclusive table lock.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX requests an exclusive lock on the whole table, and SQL Server holds
            // exclusive locks until the transaction ends, so other sessions cannot read or write
            // shop_listShow until p_trans is committed or rolled back. A check followed by an
            // insert on the same p_trans therefore cannot be interleaved with other writers.
            strSql.Append("select count(1) from shop_listShow WITH (TABLOCKX)");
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
                // A null p_trans fails inside the try and comes back as a DALException carrying
                // the locked count query.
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
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return bResult;
        }
        #endregion
    }
}
