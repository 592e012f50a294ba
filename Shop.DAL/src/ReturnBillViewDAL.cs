/*
 * Reads rows of the returnBillView view into ReturnBillView entities or DataTables, and also runs
 * caller-supplied SQL for tables, row counts and scalars; most operations come in a plain form and
 * a form that runs on a TransactionManager's transaction. Most query methods append the caller's
 * where and order-by text to a fixed 22-column select, turn null parameter values into DBNull and
 * pass the SQL to SqlHelper. The reader-based Find overloads hand the open reader to the matching
 * FillEntity overload, which maps columns by ordinal, and close the reader afterwards. FillEntity
 * therefore relies on the select list keeping the order reshippingID (0) through expressWebsite
 * (21). Failures inside the try blocks are rethrown as DALException, whose message holds the
 * original message and, where one was built, the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Common.Utility;
using Shop.IDAL;
using Shop.Model;




namespace Shop.DAL
{
    #region ReturnBillViewDAL（数据层操作类：ReturnBillView数据表）
    /// <summary>
    /// 数据层操作类：ReturnBillView数据表
    /// </summary>
    public class ReturnBillViewDAL : IReturnBillView
    {
        #region 实体赋值

        #region FillEntity(实体赋值)
        /// <summary>
        /// 退回单邮寄运费视图实体赋值.
        /// </summary>
        /// <param name="entity">退回单邮寄运费视图实体</param>
        /// <param name="rd">数据流</param>
        public void FillEntity(ReturnBillView entity, SqlDataReader rd)
        {
            // Advances the reader once and ignores the result, so only the first row is mapped;
            // the caller calls this only after HasRows was true, and any further rows are left
            // unread.
            rd.Read();
            // Ordinal 0 is reshippingID in every select here. A NULL string column becomes "" and
            // a non-null one is trimmed, so a value stored as "  abc " ends up as "abc".
            entity.ReshippingID = (rd[0] == System.DBNull.Value) ? "" : rd.GetString(0).Trim();
            entity.OrderID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.DeliveryID = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.DeliveryBillID = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
            // A NULL money column maps to 0, so the entity cannot tell a missing fee from a zero
            // fee.
            entity.ShippingFee = (rd[4] == System.DBNull.Value) ? 0 : rd.GetDecimal(4);
            entity.InsuranceFee = (rd[5] == System.DBNull.Value) ? 0 : rd.GetDecimal(5);
            entity.Returner = (rd[6] == System.DBNull.Value) ? "" : rd.GetString(6).Trim();
            entity.ReturnAddress = (rd[7] == System.DBNull.Value) ? "" : rd.GetString(7).Trim();
            entity.ReturnTel = (rd[8] == System.DBNull.Value) ? "" : rd.GetString(8).Trim();
            entity.ReturnMobi = (rd[9] == System.DBNull.Value) ? "" : rd.GetString(9).Trim();
            entity.ReturnZip = (rd[10] == System.DBNull.Value) ? "" : rd.GetString(10).Trim();
            entity.ReturnReason = (rd[11] == System.DBNull.Value) ? "" : rd.GetString(11).Trim();
            // A NULL date maps to 1901-01-01, which stands in for "no date" in these entities;
            // code that reads ReturnDate or BookDate has to compare against that value instead of
            // null.
            entity.ReturnDate = (rd[12] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
            entity.BookDate = (rd[13] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(13);
            entity.Remark = (rd[14] == System.DBNull.Value) ? "" : rd.GetString(14).Trim();
            // The && short-circuits, so GetBoolean is only called on a non-null value; a NULL flag
            // reads as false.
            entity.IsTrash = (rd[15] != System.DBNull.Value && rd.GetBoolean(15));
            entity.IsComplete = (rd[16] != System.DBNull.Value && rd.GetBoolean(16));
            entity.MemberID = (rd[17] == System.DBNull.Value) ? "" : rd.GetString(17).Trim();
            entity.DeliveryName = (rd[18] == System.DBNull.Value) ? "" : rd.GetString(18).Trim();
            entity.ExpressID = (rd[19] == System.DBNull.Value) ? "" : rd.GetString(19).Trim();
            entity.ExpressName = (rd[20] == System.DBNull.Value) ? "" : rd.GetString(20).Trim();
            entity.ExpressWebsite = (rd[21] == System.DBNull.Value) ? "" : rd.GetString(21).Trim();
        }
        #endregion

        #region FillEntity(实体列表赋值)
        /// <summary>
        /// 退回单邮寄运费视图实体列表赋值
        /// </summary>
        /// <param name="entityList">退回单邮寄运费视图实体列表</param>
        /// <param name="rd">数据流</param>
        public void FillEntity(List<ReturnBillView> entityList, SqlDataReader rd)
        {
            // Each Read advances to the next row until the reader is exhausted; an empty result
            // adds nothing.
            while (rd.Read())
            {
                // A new entity for every row, so the list never holds two references to the same
                // object.
                ReturnBillView entity = new ReturnBillView();

                // The mapping rules match the single-entity overload: "" for NULL strings, 0 for
                // NULL decimals, 1901-01-01 for NULL dates and false for NULL flags, by the same
                // ordinals 0–21.
                entity.ReshippingID = (rd[0] == System.DBNull.Value) ? "" : rd.GetString(0).Trim();
                entity.OrderID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.DeliveryID = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.DeliveryBillID = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.ShippingFee = (rd[4] == System.DBNull.Value) ? 0 : rd.GetDecimal(4);
                entity.InsuranceFee = (rd[5] == System.DBNull.Value) ? 0 : rd.GetDecimal(5);
                entity.Returner = (rd[6] == System.DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.ReturnAddress = (rd[7] == System.DBNull.Value) ? "" : rd.GetString(7).Trim();
                entity.ReturnTel = (rd[8] == System.DBNull.Value) ? "" : rd.GetString(8).Trim();
                entity.ReturnMobi = (rd[9] == System.DBNull.Value) ? "" : rd.GetString(9).Trim();
                entity.ReturnZip = (rd[10] == System.DBNull.Value) ? "" : rd.GetString(10).Trim();
                entity.ReturnReason = (rd[11] == System.DBNull.Value) ? "" : rd.GetString(11).Trim();
                entity.ReturnDate = (rd[12] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(12);
                entity.BookDate = (rd[13] == System.DBNull.Value) ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(13);
                entity.Remark = (rd[14] == System.DBNull.Value) ? "" : rd.GetString(14).Trim();
                entity.IsTrash = (rd[15] != System.DBNull.Value && rd.GetBoolean(15));
                entity.IsComplete = (rd[16] != System.DBNull.Value && rd.GetBoolean(16));
                entity.MemberID = (rd[17] == System.DBNull.Value) ? "" : rd.GetString(17).Trim();
                entity.DeliveryName = (rd[18] == System.DBNull.Value) ? "" : rd.GetString(18).Trim();
                entity.ExpressID = (rd[19] == System.DBNull.Value) ? "" : rd.GetString(19).Trim();
                entity.ExpressName = (rd[20] == System.DBNull.Value) ? "" : rd.GetString(20).Trim();
                entity.ExpressWebsite = (rd[21] == System.DBNull.Value) ? "" : rd.GetString(21).Trim();
                // Rows are appended to whatever the list already holds; it is not cleared first,
                // so calling Find twice with the same list accumulates results.
                entityList.Add(entity);
            }
        }
        #endregion

        #endregion

        #region Find(获取实体)
        /// <summary>
        /// 根据条件获取实体.
        /// </summary>
        /// <param name="entity">退回单邮寄运费视图实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public void Find(ReturnBillView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The column order here fixes the ordinals FillEntity reads; adding, removing or
            // reordering a column means changing FillEntity in step.
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite");
            strSql.Append(" from returnBillView");
            // An empty string leaves out the where clause and selects the whole view. A non-empty
            // one is appended verbatim, so it must be valid SQL and may refer to @names supplied
            // in parameters.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // ADO.NET treats a parameter whose Value is C# null as not supplied and the command
            // fails, so null values are swapped for DBNull.Value to send SQL NULL. This changes
            // the caller's SqlParameter objects in place.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The reader is opened on a connection SqlHelper manages, outside any caller
                // transaction.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When no row matches, FillEntity is not called, so the caller's entity keeps
                // whatever field values it had before; callers cannot tell "not found" from the
                // entity alone.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string errorMsg = string.Empty;
                // The thrown message carries the database error text followed by the full SQL,
                // which helps trace a bad where clause.
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
                // Runs on success and on failure, so the reader is closed even when mapping throws
                // part-way through a row.
                if (rd != null)
                    rd.Close();
            }
        }
        #endregion

        #region Find(获取实体列表)
        /// <summary>
        /// 根据条件获取实体列表.
        /// </summary>
        /// <param name="entityList">退回单邮寄运费视图实体列表</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数列表</param>
        public void Find(List<ReturnBillView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Same column list as the single-entity Find, for the same ordinal reason.
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite");
            strSql.Append(" from returnBillView");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // An empty string leaves rows in whatever order the server returns them; otherwise the
            // text after "order by" is appended verbatim, e.g. "returnDate desc".
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows the caller's list is left as it was; with rows they are appended to
                // it.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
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
                    rd.Close();
            }
        }
        #endregion

        #region 事务

        #region Find(获取实体)
        /// <summary>
        /// 根据条件获取实体.
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entity">退回单邮寄运费视图实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public void Find(TransactionManager p_trans, ReturnBillView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite");
            strSql.Append(" from returnBillView");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Runs the select on the transaction held in p_trans, so it sees that
                // transaction's uncommitted changes; p_trans must already have an open
                // transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                // As in the non-transactional Find, an empty result leaves the caller's entity
                // untouched.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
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
                    rd.Close();
            }
        }
        #endregion

        #region Find(获取实体列表)
        /// <summary>
        /// 根据条件获取实体列表.
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entityList">退回单邮寄运费视图实体列表</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数列表</param>
        public void Find(TransactionManager p_trans, List<ReturnBillView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite");
            strSql.Append(" from returnBillView");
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
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Same query as the plain list Find, but executed on p_trans's transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the caller's list, which is not cleared first.
                    FillEntity(entityList, rd);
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
                    rd.Close();
            }
        }
        #endregion

        #endregion

        #region 分页

        #region GetDataTable(获取实体列表)
        /// <summary>
        /// 根据条件获取实体表.
        /// </summary>
        /// <param name="p_dt">返回的实体表</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数列表</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite";
            strSql += " from returnBillView";
            // Unlike the Find overloads, both null and empty strings leave out the where and
            // order-by clauses here.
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
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // SqlHelper fills the DataTable the caller passed in, so the results arrive
                // through p_dt and not through a return value.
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

        #region GetPageDataTable(获取分页数据表)
        /// <summary>
        /// 根据条件获取分页数据表.
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">选择的字段</param>
        /// <param name="p_strKey">主键或唯一标识（必须）</param>
        /// <param name="p_strWhere">查询过滤条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_dt">返回的数据表</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Gives the out parameter a value of 0 before the helper call and again on the error
            // path.
            p_iTotalRows = 0;
            try
            {
                // Table, field list, key and filter all come from the caller, so this overload can
                // page over any table, not just returnBillView. SqlHelper fills p_dt with one page
                // and reports the total matching row count through p_iTotalRows.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string errorMsg = string.Empty;
                // No SQL is built here, so the message carries only the original error text.
                errorMsg = "异常信息：" + ex.Message;
                throw new DALException(errorMsg);
            }
        }
        #endregion

        #region GetPageDataTable(获取分页数据表)
        /// <summary>
        /// 根据条件获取分页数据表.
        /// </summary>
        /// <param name="p_strWhere">条件格式为：字段1=值1 and 字段2='值2' and...</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">返回的总记录数</param>
        /// <param name="p_strOrder">排序</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int startRow = 0;
            DataTable dt = new DataTable();
            // Number of rows to skip before the requested page, counting pages from 1. For
            // example, page 3 with 20 rows per page gives (3 - 1) * 20 = 40, so the page holds
            // rows 41–60; page 1 starts at row 0.
            startRow = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select reshippingID,orderID,deliveryID,deliveryBillID,shippingFee,insuranceFee,returner,returnAddress,returnTel,returnMobi,returnZip,returnReason,returnDate,bookDate,remark,isTrash,isComplete,memberID,deliveryName,expressID,expressName,expressWebsite";
            strSql += " from returnBillView";

            // The count query gets the same where clause but no order by, because sorting does not
            // change how many rows match.
            strSqlCount = "select count(1) ";
            strSqlCount += " from returnBillView ";
            
            // Both queries get the same filter so the total row count matches the rows being paged
            // over.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are passed, so p_strWhere must hold literal values in the form its doc
            // comment shows, e.g. status='x', and not @names.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper returns its own table of up to p_iPageSize rows starting after
                // startRow, which replaces the empty DataTable created above.
                dt = SqlHelper.FillPageDataTable(strSql, startRow, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            // The count runs only after the page was fetched without error, and outside the try
            // block, so an error here reaches the caller as SqlHelper threw it and not as
            // DALException. A null scalar gives a total of 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return dt;
        }
        #endregion

        #endregion

        #region 执行sql语句

        #region FillDataTable(返回结果集)
        /// <summary>
        /// 根据sql语句返回数据集
        /// <param name="p_strSql">要查询的带参数化的sql语句 </param>
        /// <param name="parameters">和sql语句对应的参数 </param>
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller supplies; it is not tied to returnBillView or to the column
            // order FillEntity expects.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // A new DataTable is created for each call, so each caller gets its own table to
                // change.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            // If the query returns no rows, the result is an empty table, not null.
            return dt;
        }
        /// <summary>
        /// 根据sql语句返回数据集
        /// <param name="p_trans">事务类 </param>
        /// <param name="p_strSql">要查询的带参数化的sql语句 </param>
        /// <param name="parameters">和sql语句对应的参数 </param>
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Same as the overload above, but the query runs on p_trans's transaction, so it
                // sees that transaction's uncommitted work.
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

        #region ExecuteNonQuery(通过连接对象返回受影响的行数)
        /// <summary>
        /// 通过连接对象,执行SQL语句，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">要执行的SQL语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int rows = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The returned count is what SqlHelper reports as rows affected; 0 can mean
                // nothing matched.
                rows = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return rows;
        }
        /// <summary>
        /// 通过事务，执行SQL语句，返回受影响的行数
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="cmdText">要执行的SQL语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int rows = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Runs on p_trans's transaction, so the change is kept or undone when the caller
                // commits or rolls back.
                rows = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return rows;
        }
        #endregion

        #region ExecuteScalar(通过连接对象返回结果集中的第一行第一列)
        /// <summary>
        /// 通过连接对象,执行SQL语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="cmdText">要执行的SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object val = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The value is the first column of the first row, passed back as SqlHelper returns
                // it; callers must cast it to the expected type.
                val = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return val;
        }
        /// <summary>
        /// 通过事务，执行SQL语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="cmdText">要执行的SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object val = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Same as the overload above, run on p_trans's transaction.
                val = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return val;
        }
        #endregion

        #region IsExist(是否存在实体)
        /// <summary>
        /// 根据条件判断是否存在实体
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool isExist = false;
            int iCount = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // count(1) counts matching rows without reading any column values.
            strSql.Append("select count(1) from returnBillView");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The cast needs the scalar to be a boxed int, which SQL Server's count returns.
                // For example, a count of 0 gives false and a count of 3 gives true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return isExist;
        }
        /// <summary>
        /// 根据条件判断是否存在实体
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool isExist = false;
            int iCount = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The TABLOCKX hint asks SQL Server for an exclusive table lock. Because exclusive
            // locks last until the transaction ends, other sessions that touch these rows wait
            // until p_trans commits or rolls back.
            strSql.Append("select count(1) from returnBillView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Runs the locking count on p_trans's transaction; the same cast applies as in the
                // plain IsExist.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return isExist;
        }
        #endregion

        #endregion
    }
    #endregion
}
