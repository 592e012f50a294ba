/*
 * Maps the shop_payLog table to PayLog objects through SqlHelper, covering insert, update, delete,
 * clear, query, paging and existence checks, with free SQL pass-through. Most operations come in
 * pairs: one lets SqlHelper run the statement on its own, and one takes a TransactionManager and
 * runs on its Trans, so several calls can share one transaction the caller commits or rolls back.
 * Writes build fixed parameterised statements, turn null parameter values into DBNull, and execute
 * them. Reads select the five columns in the order FillEntity reads them by ordinal. The class
 * keeps no fields, so calls share no state beyond the database and the TransactionManager passed
 * in. Errors raised while executing are mostly rethrown as DALException carrying the original
 * message and the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;


namespace Shop.DAL
{
    //数据访问PayLogDAL
    public class PayLogDAL : IPayLog
    {
        #region 表数据集插入方法

        /// <summary>
        /// 数据集插入方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns></returns>
        public int Insert(PayLog entity)
        {
            // Holds the value SqlHelper.ExecuteNonQuery returns. It stays 0 only if the call
            // reports no affected rows, since any failure leaves through the throw below instead
            // of returning.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_payLog(");
            strSql.Append("receiptSum,refundSum,remark,payDate");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@receiptSum,@refundSum,@remark,@payDate)");

            // GUIDCode is not in the column list, so the database must supply it when the row is
            // inserted. Money keeps four decimal places, and NText holds remark text of any
            // length.
            SqlParameter[] parameters =
            {
                new SqlParameter("@receiptSum", SqlDbType.Money),
                new SqlParameter("@refundSum", SqlDbType.Money),
                new SqlParameter("@remark", SqlDbType.NText),
                new SqlParameter("@payDate", SqlDbType.DateTime)};
            // The array index must match the constructor order above. SqlClient binds by parameter
            // name, but these assignments address the parameters by position. A null entity throws
            // here, outside the try, so the NullReferenceException reaches the caller unwrapped.
            parameters[0].Value = entity.ReceiptSum;
            parameters[1].Value = entity.RefundSum;
            parameters[2].Value = entity.Remark;
            parameters[3].Value = entity.PayDate;

            // SqlClient treats a parameter whose Value is null as not supplied and fails the
            // command. DBNull.Value sends a real SQL NULL instead, so a null Remark is stored as
            // NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // This overload passes no transaction, so the insert runs on whatever connection
                // SqlHelper opens for it, outside any TransactionManager the caller may hold.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                // Only the exception message and the statement text go into the new message.
                // Parameter values are not included, so the money amounts and remark of the
                // failing row must be found elsewhere.
                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            // Returns the affected-row count reported by SqlHelper.
            return ret;
        }

        /// <summary>
        /// 数据集插入方法
        /// </summary>
        /// <param name="entityList">实体对象数组</param>
        /// <returns></returns>
        public int Insert(List<PayLog> entityList)
        {
            // Counts the statements that ran without throwing, not the rows the database reports.
            // An empty list runs nothing and returns 0.
            int ret = 0;

            // Each entity gets its own statement and parameter array. The SqlParameter objects are
            // rebuilt on every pass because a parameter instance cannot belong to two commands at
            // once.
            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_payLog(");
                strSql.Append("receiptSum,refundSum,remark,payDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@receiptSum,@refundSum,@remark,@payDate)");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@receiptSum", SqlDbType.Money),
                    new SqlParameter("@refundSum", SqlDbType.Money),
                    new SqlParameter("@remark", SqlDbType.NText),
                    new SqlParameter("@payDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.ReceiptSum;
                parameters[1].Value = entity.RefundSum;
                parameters[2].Value = entity.Remark;
                parameters[3].Value = entity.PayDate;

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
                    // The increment runs only after the insert returns. For three entities where
                    // the second fails, one insert has run and then a DALException is thrown, so
                    // the caller never sees a count. This method does not undo the first insert.
                    ret++;
                }
                catch (System.Exception ex)
                {
                    // Stops the whole loop. Entities after the failing one are not attempted.
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            // On success this equals entityList.Count, because every loop pass either increments
            // ret or throws.
            return ret;
        }

        /// <summary>
        /// 数据集插入方法
        /// </summary>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, PayLog entity)
        {
            // Same statement and parameters as the connection-owning insert, but bound to the
            // caller's transaction. The row becomes permanent only when that transaction commits.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_payLog(");
            strSql.Append("receiptSum,refundSum,remark,payDate");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@receiptSum,@refundSum,@remark,@payDate)");

            SqlParameter[] parameters =
            {
                new SqlParameter("@receiptSum", SqlDbType.Money),
                new SqlParameter("@refundSum", SqlDbType.Money),
                new SqlParameter("@remark", SqlDbType.NText),
                new SqlParameter("@payDate", SqlDbType.DateTime)};
            parameters[0].Value = entity.ReceiptSum;
            parameters[1].Value = entity.RefundSum;
            parameters[2].Value = entity.Remark;
            parameters[3].Value = entity.PayDate;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // p_trans.Trans is read inside the try. A null p_trans therefore surfaces as a
                // DALException, not a bare NullReferenceException.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集插入方法
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entityList">实体对象数组</param>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, List<PayLog> entityList)
        {
            // All inserts share p_trans. If one fails mid-list, the earlier ones stay pending in
            // that transaction, and the caller decides by rollback or commit whether they persist.
            int ret = 0;

            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_payLog(");
                strSql.Append("receiptSum,refundSum,remark,payDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@receiptSum,@refundSum,@remark,@payDate)");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@receiptSum", SqlDbType.Money),
                    new SqlParameter("@refundSum", SqlDbType.Money),
                    new SqlParameter("@remark", SqlDbType.NText),
                    new SqlParameter("@payDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.ReceiptSum;
                parameters[1].Value = entity.RefundSum;
                parameters[2].Value = entity.Remark;
                parameters[3].Value = entity.PayDate;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row result is discarded here. ret counts completed statements,
                    // as in the non-transactional list insert.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ret++;
                }
                catch (System.Exception ex)
                {
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            return ret;
        }
        #endregion

        #region 表数据集更新方法

        /// <summary>
        /// 数据集更新方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns></returns>
        public int Update(PayLog entity)
        {
            // Overwrites all four data columns of the row whose GUIDCode matches. There is no
            // partial update, so a caller changing one field must pass an entity whose other
            // fields hold the current values.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_payLog set ");
            strSql.Append("receiptSum=@receiptSum,");
            strSql.Append("refundSum=@refundSum,");
            strSql.Append("remark=@remark,");
            strSql.Append("payDate=@payDate");
            // If no row has this GUIDCode, the statement succeeds and touches nothing, so the
            // return value is 0 rather than an error.
            strSql.Append(" where GUIDCode=@GUIDCode ");

            // @GUIDCode is placed first in the array although it comes last in the SQL text. The
            // values below follow this array order, index 0 being the key.
            SqlParameter[] parameters =
            {
                new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                new SqlParameter("@receiptSum", SqlDbType.Money),
                new SqlParameter("@refundSum", SqlDbType.Money),
                new SqlParameter("@remark", SqlDbType.NText),
                new SqlParameter("@payDate", SqlDbType.DateTime)};
            // A shift in these indexes would write, for example, RefundSum into the Money slot for
            // receiptSum. The names in the SQL would still bind, but to the wrong values.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ReceiptSum;
            parameters[2].Value = entity.RefundSum;
            parameters[3].Value = entity.Remark;
            parameters[4].Value = entity.PayDate;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns the row count SqlHelper reports: 0 when the key matched nothing.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集更新方法
        /// </summary>
        /// <param name="entityList">实体对象数组</param>
        /// <returns></returns>
        public int Update(List<PayLog> entityList)
        {
            // Returns how many update statements ran, not how many rows changed. An entity whose
            // GUIDCode matches no row still adds 1.
            int ret = 0;

            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_payLog set ");
                strSql.Append("receiptSum=@receiptSum,");
                strSql.Append("refundSum=@refundSum,");
                strSql.Append("remark=@remark,");
                strSql.Append("payDate=@payDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                    new SqlParameter("@receiptSum", SqlDbType.Money),
                    new SqlParameter("@refundSum", SqlDbType.Money),
                    new SqlParameter("@remark", SqlDbType.NText),
                    new SqlParameter("@payDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ReceiptSum;
                parameters[2].Value = entity.RefundSum;
                parameters[3].Value = entity.Remark;
                parameters[4].Value = entity.PayDate;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // A failure stops the loop with a DALException. Updates already run for
                    // earlier entities are not reverted by this method.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (System.Exception ex)
                {
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            return ret;
        }

        /// <summary>
        /// 数据集更新方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, PayLog entity)
        {
            // Transactional form of the single update. A null entity throws at the parameter
            // assignments before the try is reached.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_payLog set ");
            strSql.Append("receiptSum=@receiptSum,");
            strSql.Append("refundSum=@refundSum,");
            strSql.Append("remark=@remark,");
            strSql.Append("payDate=@payDate");
            strSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parameters =
            {
                new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                new SqlParameter("@receiptSum", SqlDbType.Money),
                new SqlParameter("@refundSum", SqlDbType.Money),
                new SqlParameter("@remark", SqlDbType.NText),
                new SqlParameter("@payDate", SqlDbType.DateTime)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ReceiptSum;
            parameters[2].Value = entity.RefundSum;
            parameters[3].Value = entity.Remark;
            parameters[4].Value = entity.PayDate;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs as CommandType.Text on the transaction's connection. The change is visible
                // to other sessions only after p_trans commits, subject to their isolation level.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集更新方法
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entityList">实体对象数组</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, List<PayLog> entityList)
        {
            // Every update shares p_trans. A caller that rolls back after a DALException discards
            // the updates made for earlier entities too.
            int ret = 0;

            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_payLog set ");
                strSql.Append("receiptSum=@receiptSum,");
                strSql.Append("refundSum=@refundSum,");
                strSql.Append("remark=@remark,");
                strSql.Append("payDate=@payDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                    new SqlParameter("@receiptSum", SqlDbType.Money),
                    new SqlParameter("@refundSum", SqlDbType.Money),
                    new SqlParameter("@remark", SqlDbType.NText),
                    new SqlParameter("@payDate", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ReceiptSum;
                parameters[2].Value = entity.RefundSum;
                parameters[3].Value = entity.Remark;
                parameters[4].Value = entity.PayDate;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // As with the other list forms, ret counts statements that returned, whatever
                    // row count each one reported.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ret++;
                }
                catch (System.Exception ex)
                {
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            return ret;
        }
        #endregion

        #region 表数据集删除方法

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns></returns>
        public int Delete(PayLog entity)
        {
            // Deletes by the entity's GUIDCode only. The other fields of the entity play no part,
            // so a stale entity still removes the current row with that key.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            // The two-argument SqlParameter constructor infers the SQL type from the value's
            // runtime type, unlike the explicit Decimal typing used by Update.
            SqlParameter[] parameters =
            {
                    new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
            // Takes the key as a string, so the parameter is inferred as a string type. SQL Server
            // then converts it when comparing with GUIDCode, and a string that cannot convert
            // makes the statement fail with a DALException.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            // A null p_strKey gives a null Value, which the loop below turns into DBNull. GUIDCode
            // = NULL matches no row under standard comparison, so nothing is deleted.
            SqlParameter[] parameters =
            {
                    new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching a caller-written condition. The method supplies "where",
            // so p_strWhere must be the bare condition, with its @names matching the passed
            // parameters.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
            // The text is inserted as is. An empty p_strWhere leaves "where" with nothing after it
            // and the statement fails to parse.
            strSql.Append(" where " + p_strWhere);

            // Calling with no trailing arguments gives an empty array, not null. The null check
            // only matters when null is passed explicitly.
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
                // Returns how many rows the condition removed: 0 when none matched.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, PayLog entity)
        {
            // Transactional delete by the entity's key. The deleted row stays locked by p_trans
            // until it ends.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters =
            {
                    new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Reading entity.GUIDCode happens before the try, but p_trans.Trans is read inside
                // it, so only transaction problems are wrapped.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key string, with the same inferred string parameter type and
            // NULL behaviour as the non-transactional Delete(string).
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters =
            {
                    new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional delete by free condition. The caller's parameters are executed on
            // p_trans, and any null Value among them is first replaced with DBNull.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_payLog ");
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
                // Returns the row count the condition matched inside the transaction.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="entityList">实体集</param>
        /// <returns></returns>
        public int Delete(List<PayLog> entityList)
        {
            // Deletes entity by entity, one statement each. The result counts statements run, so
            // deleting an already missing key still adds 1.
            int ret = 0;

            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_payLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@GUIDCode", entity.GUIDCode)};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count of each delete is not checked. A failure ends the
                    // loop with a DALException and keeps earlier deletions.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (System.Exception ex)
                {
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            return ret;
        }

        /// <summary>
        /// 数据集删除方法
        /// </summary>
        /// <param name="entityList">实体集</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, List<PayLog> entityList)
        {
            // Same per-entity delete loop, run on p_trans. The caller's rollback can undo every
            // deletion made before a failure.
            int ret = 0;

            foreach (PayLog entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_payLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters =
                {
                    new SqlParameter("@GUIDCode", entity.GUIDCode)};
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
                    ret++;
                }
                catch (System.Exception ex)
                {
                    string strErrMsg = string.Empty;

                    strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErrMsg);
                }
            }

            return ret;
        }
        #endregion

        #region 表数据集清空方法

        /// <summary>
        /// 数据集清空方法
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // Removes every row of shop_payLog, with no condition, and returns how many were
            // removed: 0 for an already empty table.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_payLog ");

            try
            {
                // Passes null in place of a parameter array, since the statement names no
                // parameters.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 数据集清空方法
        /// </summary>
        /// <returns></returns>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction. Until p_trans ends, the removed
            // rows stay locked, and a rollback restores them.
            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_payLog ");

            try
            {
                // Any error, including a null p_trans, comes back as a DALException with the plain
                // delete text in its message.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return ret;
        }
        #endregion

        #region 表数据集查询方法

        /// <summary>
        /// 实体对象赋值
        /// </summary>
        /// <param name="entity">对象</param>
        /// <param name="rd"></param>
        public void FillEntity(PayLog entity, SqlDataReader rd)
        {
            // Advances to the first row without checking the return value. Callers must ensure the
            // reader has a row, as Find does with HasRows. Any further rows are ignored.
            rd.Read();

            // Ordinals 0 to 4 follow the select list
            // "GUIDCode,receiptSum,refundSum,remark,payDate". Changing that column order in any
            // select here would put values in the wrong properties. A NULL GUIDCode or amount
            // becomes 0.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            entity.ReceiptSum = rd[1] == DBNull.Value ? 0 : rd.GetDecimal(1);
            entity.RefundSum = rd[2] == DBNull.Value ? 0 : rd.GetDecimal(2);
            // A NULL remark becomes an empty string, and stored text loses leading and trailing
            // whitespace. "  paid " reads back as "paid", so the two cases cannot be told apart
            // after a read.
            entity.Remark = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            // A NULL payDate becomes a fixed sentinel date parsed from a literal string. Code
            // checking for a missing date has to compare against that same value.
            entity.PayDate = rd[4] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(4);

        }

        /// <summary>
        /// 实体对象赋值
        /// </summary>
        /// <param name="entity">对象</param>
        /// <param name="rd"></param>
        public void FillEntity(List<PayLog> entityList, SqlDataReader rd)
        {
            // Reads every remaining row. An exhausted or empty reader adds nothing, so the list
            // keeps only what it held before.
            while (rd.Read())
            {
                // A new PayLog per row, so each list element is independent, unlike the
                // single-entity form, which fills the instance it is given.
                PayLog entity = new PayLog();

                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ReceiptSum = rd[1] == DBNull.Value ? 0 : rd.GetDecimal(1);
                entity.RefundSum = rd[2] == DBNull.Value ? 0 : rd.GetDecimal(2);
                entity.Remark = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.PayDate = rd[4] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(4);

                // Rows are appended to the caller's list in reader order. Entries already in the
                // list stay in front of them.
                entityList.Add(entity);
            }

        }

        /// <summary>
        /// 数据集查询方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters"></param>
        public void Find(PayLog entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the given PayLog from the first row that matches p_strWhere. The entity is
            // written in place, so the caller must pass a non-null instance and read its
            // properties afterwards.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            // Same five columns in the same order as FillEntity's ordinals.
            strSql.Append("select GUIDCode,receiptSum,refundSum,remark,payDate");
            strSql.Append(" from shop_payLog");

            // An empty string leaves the query unfiltered, so every row is read and FillEntity
            // keeps the first one the server returns. The condition is inserted as written, with
            // its @names bound to the parameters.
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
                // The reader holds a connection until it is closed, which the finally block below
                // does on every path.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // With no rows, FillEntity is skipped and the caller's instance keeps whatever
                // values it held before the call.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (System.Exception ex)
            {
                entity = null;
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }
            finally
            {
                // Closing here runs after both success and the DALException throw, so the reader
                // is released even when filling fails midway.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 数据集查询方法
        /// </summary>
        /// <param name="entityList">实体集</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters"></param>
        public void Find(List<PayLog> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to entityList as new PayLog objects. The caller keeps its
            // reference to the list and sees the added items there.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,receiptSum,refundSum,remark,payDate");
            strSql.Append(" from shop_payLog");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // p_strOrderBy is appended after "order by" as is, such as "payDate desc". An empty
            // string leaves the order up to the server.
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
                // When no row matches, FillEntity is skipped and the caller's list is left as it
                // was, so an unchanged count means no result.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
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
        /// 数据集查询方法
        /// </summary>
        /// <param name="entity">对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, PayLog entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional single-row read. Its select runs on p_trans, so it sees that
            // transaction's uncommitted inserts and updates.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,receiptSum,refundSum,remark,payDate");
            strSql.Append(" from shop_payLog");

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
                // The reader shares the transaction's connection. It is closed in the finally
                // block so later commands on p_trans can run.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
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
        /// 数据集查询方法
        /// </summary>
        /// <param name="entityList">实体集</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, List<PayLog> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list read. Filtering, ordering, null handling and the append behaviour
            // match the non-transactional Find for lists.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,receiptSum,refundSum,remark,payDate");
            strSql.Append(" from shop_payLog");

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
                    FillEntity(entityList, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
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
        /// 数据集查询方法
        /// </summary>
        /// <param name="p_dt">返回结果集</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters"></param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Loads matching rows into the caller's DataTable. Unlike Find, an empty string and
            // null both mean no filter or no ordering here.
            string strSql = string.Empty;

            strSql = "select GUIDCode,receiptSum,refundSum,remark,payDate";
            strSql += " from shop_payLog";

            // The condition goes in as written after "where", for example "payDate > @from" with a
            // matching parameter.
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
                // SqlHelper fills the supplied table, so columns and rows end up in p_dt and
                // nothing is returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }
        }

        /// <summary>
        /// 获取满足条件的记录集
        /// </summary>
        /// <param name="p_strFields">返回字段</param>
        /// <param name="p_strKey">主键 </param>
        /// <param name="p_strWhere">查询条件(注意: 不要加where)</param>
        /// <param name="p_iCurrentPage">当前页 </param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_dt">返回结果集</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        /// <returns></returns>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands paging entirely to SqlHelper.FillPageDataTable with the table name, field
            // list, key and condition. No SQL is built here, so the error message below has no SQL
            // text.
            try
            {
                int total = 0;

                // p_strWhere is passed on without "where" being added, so callers give only the
                // condition. total receives the full matching row count, not the page size.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out total);

                p_iTotalRows = total;
            }
            catch (System.Exception ex)
            {
                // The out value is set before rethrowing, so it already holds 0 on the exception
                // path.
                p_iTotalRows = 0;

                string strErrMsg = string.Empty;

                // string.Concat joins only the label and the message. This overload has no SQL
                // text of its own to report.
                strErrMsg = string.Concat("异常信息：", ex.Message);

                throw new DALException(strErrMsg);
            }
        }

        /// <summary>
        /// 获取满足条件的记录集
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_payLog rows and, through p_iTotalRows, the count of all
            // rows matching p_strWhere, using two separate queries.
            string strsql = string.Empty;
            string strsqlCount = string.Empty;
            int strNum = 0;
            DataTable dt = new DataTable();

            // Rows to skip before the page starts. Page 3 with a page size of 20 gives (3 - 1) *
            // 20 = 40, so rows 41 to 60 are returned. Page 1 gives 0.
            strNum = (p_iCurPage - 1) * p_iPageSize;

            strsql = "select GUIDCode,receiptSum,refundSum,remark,payDate";
            strsql += " from shop_payLog";

            // The count query shares the row query's condition but not its ordering, because
            // ordering has no effect on a count.
            strsqlCount = "select count(1) ";
            strsqlCount += " from shop_payLog ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strsql = strsql + " where " + p_strWhere;
                // The same condition text goes into both queries, so the total and the paged rows
                // describe the same set.
                strsqlCount = strsqlCount + " where " + p_strWhere;
            }

            // Without ordering, which rows fall on a given page depends on how the server happens
            // to return them, and may differ between calls.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strsql = strsql + " order by " + p_strOrder;
            }

            // No parameters are sent, so p_strWhere must be complete literal SQL with no @names.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper receives the skip count and page size rather than the page number.
                dt = SqlHelper.FillPageDataTable(strsql, strNum, p_iPageSize, parameters);
            }
            catch (System.Exception ex)
            {
                dt = null;

                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strsql.ToString();

                throw new DALException(strErrMsg);
            }

            // Runs after the page has been fetched and outside the try, so a failure here reaches
            // the caller as the original exception, not a DALException. A null result counts as 0.
            // The cast needs the boxed int that count(1) returns.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strsqlCount) ?? 0);

            // A page past the end yields whatever SqlHelper returns for it, while p_iTotalRows
            // still reports the full count.
            return dt;
        }

        /// <summary>
        /// 用sql语句获取table
        /// </summary>
        /// <param name="p_strSql">sql字符</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs arbitrary caller SQL and returns the result in a new DataTable. The statement
            // is not tied to shop_payLog.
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
                // The SQL text is used as is, with only the null-to-DBNull change applied to the
                // parameters.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return dt;
        }

        /// <summary>
        /// 用sql语句获取table
        /// </summary>
        /// <param name="p_strSql">sql字符</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as FillDataTable but executed on p_trans with CommandType.Text, so it reads the
            // transaction's uncommitted changes.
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
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return dt;
        }
        #endregion

        #region SQL语句操作

        /// <summary>
        /// 用SQL语句执行
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Executes caller SQL that returns no rows and passes back the affected-row count
            // SqlHelper reports.
            int ret = 0;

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
                // The error message below uses cmdText directly, so it shows the exact statement
                // that failed.
                ret = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 用SQL语句执行
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form. The statement joins p_trans and is committed or rolled back with
            // it.
            int ret = 0;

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
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 用SQL语句执行
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as an object, or null when SqlHelper
            // yields none. The caller must cast it to the column's type.
            object ret = null;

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
                ret = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErrMsg);
            }

            return ret;
        }

        /// <summary>
        /// 用SQL语句执行
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar. The value reflects changes made earlier in p_trans.
            object ret = null;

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
                ret = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErrMsg);
            }

            return ret;
        }
        #endregion

        #region 条件判断

        /// <summary>
        /// 获取满足条件的记录是否存在
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Answers whether any row matches the condition by counting them. Null or empty
            // strWhere checks the whole table, so the result is true whenever shop_payLog has any
            // row.
            bool result = false;

            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            // count(1) always returns exactly one row, even when nothing matches, which is what
            // makes the int cast below valid.
            strSql.Append("select count(1) from shop_payLog");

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
                // Any count above 0 gives true. For example, 3 matching rows make ret 3 and the
                // result true.
                ret = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

                if (ret > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return result;
        }

        /// <summary>
        /// 获取满足条件的记录是否存在
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check. It takes an exclusive table lock, so a following
            // insert in the same transaction acts on what the check saw.
            bool result = false;

            int ret = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX holds an exclusive lock on all of shop_payLog until p_trans ends. Other
            // sessions cannot read or write the table meanwhile, so the caller should keep that
            // transaction short.
            strSql.Append("select count(1) from shop_payLog WITH (TABLOCKX)");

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
                // Runs on p_trans, so the count includes rows this transaction has inserted but
                // not yet committed.
                ret = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (ret > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                string strErrMsg = string.Empty;

                strErrMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErrMsg);
            }

            return result;
        }
        #endregion
    }
}
