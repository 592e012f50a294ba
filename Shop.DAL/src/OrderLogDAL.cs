/*
 * Reads and writes rows of the shop_orderLog table for OrderLog entities, handing each SQL
 * statement it builds to SqlHelper. Most methods follow the same path: compose the SQL, replace
 * null parameter values with DBNull.Value, run it either on its own or on the transaction held by
 * a TransactionManager, and turn any exception into a DALException carrying the error text and the
 * SQL. The list overloads of Insert, Update and Delete run one statement per entity in list order.
 * Find opens a reader and FillEntity maps its columns by position into entities. The class holds
 * no fields, so calls share no state beyond the caller's transaction.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// OrderLog数据层
    /// </summary>
    public class OrderLogDAL : IOrderLog
    {
        #region  基本方法实现

        /// <summary>
        /// 新增方法,返回（0或1）
        /// </summary>
        public int Insert(OrderLog entity)
        {
            // Holds the value SqlHelper.ExecuteNonQuery returns; the initial 0 is only a
            // placeholder, because any failure leaves through the throw below rather than through
            // this value.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_orderLog(");
            // GUIDCode is left out of the column list, so this statement never sets it; Update and
            // Delete use it as the row key.
            strSql.Append("orderID,logDate,logContent,handler");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@orderID,@logDate,@logContent,@handler)");
            // Parameter names must match the @ placeholders in the SQL text; binding is by name,
            // so array order only matters for the index assignments below.
            SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
            // Indexes 0 to 3 line up with the array above: orderID, logDate, logContent, handler.
            parameters[0].Value = entity.OrderID;
            parameters[1].Value = entity.LogDate;
            parameters[2].Value = entity.LogContent;
            parameters[3].Value = entity.Handler;
  
           
            // ADO.NET treats a parameter whose Value is null as not supplied and the command
            // fails, while DBNull.Value sends SQL NULL; this loop turns each null property into a
            // NULL column, e.g. a null Handler is stored as NULL instead of raising an error.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // No transaction object is passed here, so the insert runs as a statement of its
                // own.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The wrapped message joins the original error text with the full SQL so a logged
                // DALException shows which statement failed; parameter values are not included.
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 新增方法,返回成功条数
        /// </summary>		
        public int Insert(List<OrderLog> entityList)
        {
            // Counts statements that finished without throwing, not rows reported by the database;
            // three entities that all run give 3.
            int iResult = 0;
            // Entities are inserted one by one in list order, each as its own statement; an empty
            // list sends nothing and returns 0.
            foreach (OrderLog entity in entityList)
            {
                // SQL and parameters are rebuilt for every entity, so no SqlParameter object is
                // reused across commands; ADO.NET refuses a parameter that already belongs to
                // another command's collection.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_orderLog(");
                strSql.Append("orderID,logDate,logContent,handler");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@orderID,@logDate,@logContent,@handler)");
                SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
                parameters[0].Value = entity.OrderID;
                parameters[1].Value = entity.LogDate;
                parameters[2].Value = entity.LogContent;
                parameters[3].Value = entity.Handler;
 
               
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count is ignored here; the counter below rises whether the
                    // statement reports one row or none.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    // An exception stops the loop at the failing entity and the count is lost;
                    // entities before it were already sent as separate statements with no
                    // transaction, so this method does not undo them.
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 新增方法，支持事务处理，返回（0或1）
        /// </summary>
        public int Insert(TransactionManager p_trans, OrderLog entity)
        {
            // Same statement as the plain Insert, but it runs on p_trans.Trans, so whether the row
            // stays depends on the caller committing or rolling back that transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_orderLog(");
            strSql.Append("orderID,logDate,logContent,handler");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@orderID,@logDate,@logContent,@handler)");
            SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
            parameters[0].Value = entity.OrderID;
            parameters[1].Value = entity.LogDate;
            parameters[2].Value = entity.LogContent;
            parameters[3].Value = entity.Handler;
  
           
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // The transaction passed in must still be active; the statement joins it on the
                // same connection.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 新增方法，支持事务处理，返回成功条数
        /// </summary>		
        public int Insert(TransactionManager p_trans, List<OrderLog> entityList)
        {
            int iResult = 0;
            // All entities run on the same transaction; if one fails, the earlier inserts remain
            // pending in that transaction and the caller's rollback removes them together.
            foreach (OrderLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_orderLog(");
                strSql.Append("orderID,logDate,logContent,handler");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@orderID,@logDate,@logContent,@handler)");
                SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
                parameters[0].Value = entity.OrderID;
                parameters[1].Value = entity.LogDate;
                parameters[2].Value = entity.LogContent;
                parameters[3].Value = entity.Handler;
 
               
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counts executed statements, not affected rows.
                    iResult++;
                }
                catch (Exception ex)
                {
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 修改方法,返回（0或1）
        /// </summary>
        public int Update(OrderLog entity)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // Every column except GUIDCode is overwritten from the entity, so a null property sets
            // that column to NULL rather than keeping its old value.
            strSql.Append("update  shop_orderLog set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("logDate=@logDate,");
            strSql.Append("logContent=@logContent,");
            strSql.Append("handler=@handler");
            // The row is matched only by GUIDCode; if no row has that key, nothing is updated.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // @GUIDCode comes first in the array although it is last in the SQL; binding is by
            // name, so only the index assignments below have to follow this order.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
            // Index 0 is the key; indexes 1 to 4 are the columns being set.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.LogDate;
            parameters[3].Value = entity.LogContent;
            parameters[4].Value = entity.Handler;
 
          
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 修改方法,返回成功条数
        /// </summary>
        public int Update(List<OrderLog> entityList)
        {
            int iResult = 0;
            // One UPDATE per entity in list order; an entity whose GUIDCode matches no row still
            // adds 1, so two entities where one key is unknown return 2.
            foreach (OrderLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_orderLog set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("logDate=@logDate,");
                strSql.Append("logContent=@logContent,");
                strSql.Append("handler=@handler");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.LogDate;
                parameters[3].Value = entity.LogContent;
                parameters[4].Value = entity.Handler;
 
              
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    // A failure aborts the remaining entities, while updates already run outside a
                    // transaction remain in place.
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 修改方法，支持事务处理，返回（0或1）
        /// </summary>
        public int Update(TransactionManager p_trans, OrderLog entity)
        {
            // Same statement as Update(OrderLog), run on p_trans.Trans, so it becomes permanent
            // only when that transaction commits.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_orderLog set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("logDate=@logDate,");
            strSql.Append("logContent=@logContent,");
            strSql.Append("handler=@handler");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.LogDate;
            parameters[3].Value = entity.LogContent;
            parameters[4].Value = entity.Handler;
 
          
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 修改方法，支持事务处理，返回成功条数
        /// </summary>
        public int Update(TransactionManager p_trans, List<OrderLog> entityList)
        {
            int iResult = 0;
            // Every update shares p_trans.Trans; when a DALException is thrown, earlier updates
            // stay inside the uncommitted transaction for the caller to roll back or commit.
            foreach (OrderLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_orderLog set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("logDate=@logDate,");
                strSql.Append("logContent=@logContent,");
                strSql.Append("handler=@handler");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@logDate", SqlDbType.DateTime),
					new SqlParameter("@logContent", SqlDbType.NText),
					new SqlParameter("@handler", SqlDbType.VarChar)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.LogDate;
                parameters[3].Value = entity.LogContent;
                parameters[4].Value = entity.Handler;
 
               
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，返回（0或1）
        /// </summary>
        public int Delete(OrderLog entity)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The value constructor is used, so the SQL type is inferred from the runtime type of
            // GUIDCode instead of being fixed to Decimal as in Update.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Returns what SqlHelper reports for the delete.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，返回（0或1）
        /// </summary>
        public int Delete(string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The key arrives as a string and the parameter type is inferred from it, so SQL
            // Server converts it when comparing with GUIDCode; a string that cannot be converted
            // makes the command fail and surfaces as a DALException.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，返回删除条数
        /// </summary>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            // p_strWhere is appended as raw SQL after " where ", so it must be a complete
            // condition, with values supplied through the parameters array, e.g.
            // "orderID=@orderID" with a matching SqlParameter.
            strSql.Append(" where " + p_strWhere);
            
            // The params array is null only when the caller passes null explicitly; with no extra
            // arguments it is empty and the loop does nothing.
            if (parameters!=null)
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
                // The returned count can exceed 1 when the condition matches several rows.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，支持事务处理，返回（0或1）
        /// </summary>
        public int Delete(TransactionManager p_trans,OrderLog entity)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Same key-based delete as Delete(OrderLog), run inside p_trans.Trans.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，支持事务处理，返回（0或1）
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Same string-key delete as Delete(string), run inside p_trans.Trans.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，支持事务处理，返回删除条数
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderLog ");
            // The same raw-condition rule applies as in the non-transactional overload; the
            // removal becomes permanent only when the caller's transaction commits.
            strSql.Append(" where " + p_strWhere);
            
            if (parameters!=null)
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
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，返回成功条数
        /// </summary>
        public int Delete(List<OrderLog> entityList)
        {
            int iResult = 0;
            // One DELETE per entity; the count rises once per statement run, even when that key
            // was already gone.
            foreach (OrderLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_orderLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 删除方法，支持事务处理，返回成功条数
        /// </summary>
        public int Delete(TransactionManager p_trans, List<OrderLog> entityList)
        {
            int iResult = 0;
            // All deletes share p_trans.Trans, so a failure partway leaves the earlier ones for
            // the caller's rollback.
            foreach (OrderLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_orderLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string err = string.Empty;
                    err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err);
                }
            }
            return iResult;
        }

        #endregion

        #region 扩展方法

        /// <summary>
        /// 清除数据表
        /// </summary>
        public int Clear()
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // There is no WHERE clause, so every row of shop_orderLog is removed.
            strSql.Append("delete shop_orderLog ");
            try
            {
                // Null is passed as the parameter array because the statement has no placeholders.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 清除数据表,支持事务处理
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_orderLog ");
            try
            {
                // Inside p_trans.Trans the table is emptied only if the caller commits.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return iResult;
        }

        /// <summary>
        /// 赋值实体方法
        /// </summary>
        public void FillEntity(OrderLog entity, SqlDataReader rd)
        {
            // Advances to the first row without checking the result, so the caller must already
            // know that a row exists; Find checks HasRows before calling. Only this first row is
            // mapped, even if more came back.
            rd.Read();
            // Columns are read by position, so the select list must keep the order GUIDCode,
            // orderID, logDate, logContent, handler; a reordered query would fill the wrong
            // properties or throw on a type mismatch.
            entity.GUIDCode = rd[0]==DBNull.Value?0:rd.GetDecimal(0);
            // NULL columns map to defaults instead of DBNull: key 0, strings empty. Non-null
            // strings are trimmed, so "A1   " is stored as "A1".
            entity.OrderID = rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
            // A NULL logDate becomes 1901-01-01, so readers of LogDate see that date where the
            // column was empty.
            entity.LogDate = rd[2]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(2);
            entity.LogContent = rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
            entity.Handler = rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
        }

        /// <summary>
        /// 赋值实体集合方法
        /// </summary>
        public void FillEntity(List<OrderLog> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted and creates a new OrderLog per row, using the
            // same defaults and trimming as the single-entity overload; zero rows leave the list
            // unchanged.
            while (rd.Read())
            {
                OrderLog entity = new OrderLog();
                entity.GUIDCode = rd[0]==DBNull.Value?0:rd.GetDecimal(0);
                entity.OrderID = rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
                entity.LogDate = rd[2]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(2);
                entity.LogContent = rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
                entity.Handler = rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
                // Rows are appended to the caller's list without clearing it, so existing entries
                // stay in front of the new ones.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查找（单条数据、无事务处理）
        /// </summary>
        public void Find(OrderLog entity, string p_strWhere,params SqlParameter[] parameters)
        {
            // Declared outside the try block so that finally can close whatever reader was opened.
            SqlDataReader myReader = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,logDate,logContent,handler");
            strSql.Append(" from shop_orderLog");
            // An empty p_strWhere selects the whole table; FillEntity then keeps only the first
            // row returned.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters!=null)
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
                myReader = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows is checked first because FillEntity calls Read without testing it; with
                // no rows the method returns before any property is set.
                if (myReader == null || myReader.HasRows == false)
                {
                    entity = null;
                    return;
                }
                // Fills the caller's object in place; results reach the caller through that
                // object, since the method returns nothing.
                FillEntity(entity, myReader);
            }
            catch (Exception ex)
            {
                entity = null;
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            finally
            {
                // Runs on success, on the early return and on error, so an opened reader is closed
                // on every path.
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }

        /// <summary>
        /// 查找（集合数据、无事务处理）
        /// </summary>
        public void Find(List<OrderLog> entityList, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader myReader = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,logDate,logContent,handler");
            strSql.Append(" from shop_orderLog");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended as raw text after " order by "; an empty string leaves the
            // row order unspecified.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters!=null)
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
                myReader = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (myReader == null || myReader.HasRows == false)
                {
                    entityList = null;
                    return;
                }
                // Appends every returned row to entityList.
                FillEntity(entityList, myReader);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }

        /// <summary>
        /// 查找（单条数据、支持事务处理）
        /// </summary>
        public void Find(TransactionManager p_trans, OrderLog entity, string p_strWhere,params SqlParameter[] parameters)
        {
            SqlDataReader myReader = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,logDate,logContent,handler");
            strSql.Append(" from shop_orderLog");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters!=null)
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
                // The reader runs on p_trans.Trans; without MARS a SqlClient connection allows one
                // open reader at a time, so closing it in finally frees the connection for the
                // transaction's next command.
                myReader = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (myReader == null || myReader.HasRows == false)
                {
                    entity = null;
                    return;
                }
                FillEntity(entity, myReader);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }

        /// <summary>
        /// 查找（集合数据、支持事务处理）
        /// </summary>
        public void Find(TransactionManager p_trans, List<OrderLog> entityList, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader myReader = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,logDate,logContent,handler");
            strSql.Append(" from shop_orderLog");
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
                // Same reader-on-transaction path as the single-entity transactional Find, then
                // every row is appended.
                myReader = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (myReader == null || myReader.HasRows == false)
                {
                    entityList = null;
                    return;
                }
                FillEntity(entityList, myReader);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                }
            }
        }

        /// <summary>
        /// 填充数据集（无事务处理）
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,orderID,logDate,logContent,handler from shop_orderLog";
            // Unlike Find, this method treats both null and empty strings as "no clause".
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }
            if (parameters!=null)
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
                // Rows are loaded into the DataTable p_dt, which the caller creates and owns.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
        }

        /// <summary>
        /// 填充数据集（无事务处理，分页，多表）
        /// </summary>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
        {
            try
            {
                // All paging work, including the total written to p_iTotalRows, is delegated to
                // SqlHelper, with table, field list, key and condition passed as given.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // On failure the total is set to 0 before the DALException is thrown; the message
                // carries no SQL because none is built here.
                p_iTotalRows = 0;
                string err = string.Empty;
                err = "异常信息：" + ex.Message;
                throw new DALException(err);
            }
        }

        /// <summary>
        /// 分页方法，外部传SQL语句值
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iStartIndex = 0;
            DataTable dt = new DataTable();
            // Rows to skip before the page starts: page 1 with size 20 gives 0, and page 3 with
            // size 20 gives 40, so that page covers rows 41 to 60. A page number below 1 yields a
            // negative start.
            iStartIndex = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,orderID,logDate,logContent,handler";
            strSql += " from shop_orderLog";
            // The count query counts every row matching the filter, giving the total across all
            // pages rather than the size of one page.
            strCount = "select count(1) ";
            strCount += " from shop_orderLog ";
            // Null and empty both mean no filter; the same text goes into both queries so the
            // total and the page agree.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            // Ordering is added only to the row query, since it has no effect on a count.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are passed, so p_strWhere must carry any values as literal text.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the full ordered query plus the start index and page size,
                // and returns the page as a DataTable.
                dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            // Runs only after the page was fetched; ?? turns a null scalar into a boxed 0 so the
            // int cast has a value. For example, 57 matching rows with page size 20 give
            // p_iTotalRows 57, which is three pages.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;
        }

        /// <summary>
        /// 填充数据集（无事务处理）
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // A new table is created and returned on each call; p_strSql runs as given and may
            // query any table, not only shop_orderLog.
            DataTable p_dt = new DataTable();
            if (parameters!=null)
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
                // Any failure is wrapped together with the caller's SQL text.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(err);
            }
            return p_dt;
        }

        /// <summary>
        /// 填充数据集（支持事务处理）
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable p_dt = new DataTable();
            if (parameters!=null)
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
                // Runs p_strSql as text inside p_trans.Trans, so it sees rows written earlier in
                // that transaction even before commit.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(err);
            }
            return p_dt;
        }









        /// <summary>
        /// 直接执行SQL语句方法，不带事务处理（存储过程，以存储过程的参数传过来）
        /// </summary>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
            // Sends the caller's command and parameters to SqlHelper unchanged apart from the null
            // guard, and returns its result as is.
            int iReturnValue = 0;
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
                // No CommandType is passed, so how cmdText is interpreted is left to SqlHelper.
                iReturnValue = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(err);
            }
            return iReturnValue;
        }

        /// <summary>
        /// 直接执行SQL语句方法，带事务处理（存储过程，以存储过程的参数传过来）
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iReturnValue = 0;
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
                // This overload fixes CommandType.Text, so cmdText is always sent as SQL text.
                iReturnValue = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(err);
            }
            return iReturnValue;
        }

      

        /// <summary>
        /// 直接执行SQL语句方法，不带事务处理（存储过程，以存储过程的参数传过来）
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Holds whatever SqlHelper.ExecuteScalar returns, normally the first column of the
            // first row; callers cast the object themselves.
            object iReturnValue = null;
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
                iReturnValue =SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(err);
            }
            return iReturnValue;
        }

        /// <summary>
        /// 直接执行SQL语句方法，带事务处理（存储过程，以存储过程的参数传过来）
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            object iReturnValue = null;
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
                // Same scalar call inside p_trans.Trans, with the command type fixed to text.
                iReturnValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(err);
            }
            return iReturnValue;
        }

     

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bReturnValue = false;
            int iReturnValue = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows; the method only checks whether that count is above
            // zero.
            strSql.Append("select count(1) from shop_orderLog");
            // A null or empty condition asks whether the table has any row at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
                // A count comes back as a boxed int, so the cast reads it directly: a count of 2
                // returns true, 0 returns false.
                iReturnValue = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iReturnValue > 0)
                {
                    bReturnValue = true;
                }
                else
                {
                    bReturnValue = false;
                }
            }
            catch (Exception ex)
            {
                // Any error, including one raised by the cast, is reported together with the count
                // SQL.
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return bReturnValue;
        }

        /// <summary>
        /// 判断记录是否存在,支持事务处理
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bReturnValue = false;
            int iReturnValue = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and exclusive locks are kept
            // until the transaction ends, so other sessions cannot add a matching row between this
            // check and the caller's next write in that transaction.
            strSql.Append("select count(1) from shop_orderLog WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
                // Runs on p_trans.Trans, so the lock belongs to the caller's transaction and the
                // count includes that transaction's own uncommitted rows.
                iReturnValue = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iReturnValue > 0)
                {
                    bReturnValue = true;
                }
                else
                {
                    bReturnValue = false;
                }
            }
            catch (Exception ex)
            {
                string err = string.Empty;
                err = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err);
            }
            return bReturnValue;
        }
        #endregion
    }
}
