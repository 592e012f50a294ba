/*
 * Reads and writes rows of the oosProduct_view view through SqlHelper, implementing
 * IOosProduct_view. The Find, GetDataTable and paged methods build their SQL by appending
 * caller-supplied where and order-by fragments to a fixed twelve-column select list. Most methods
 * first replace null parameter values with DBNull.Value, then run the command either on its own or
 * inside the transaction held by a TransactionManager. The reader-based Find overloads hand the
 * open SqlDataReader to a FillEntity overload, which maps columns by position, so the select lists
 * and the FillEntity ordinals must change together. Errors raised inside each try block are
 * rethrown as DALException, carrying the database message and usually the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// OosProduct_view數據訪問類
    /// </summary>
    public class OosProduct_viewDAL : IOosProduct_view
    {
        #region IOosProduct_view 成員


        /// <summary>
        /// 把SqlDataReader內容填充到實體的通用方法,內部使用
        /// </summary>
        /// <param name="entity">OosProduct_view實體</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(Shop.Model.OosProduct_view entity, SqlDataReader rd)
        {
            // Advances to the first row only, and any further rows in the reader are ignored. The
            // Find overloads check HasRows before calling, so this Read is expected to land on a
            // row.
            rd.Read();
            // Columns are read by ordinal 0 to 11, in the order of the select list used by Find. A
            // null GUIDCode becomes 0.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Null text columns map to an empty string and non-null ones are trimmed, so padded
            // char values come back without trailing spaces.
            entity.MemberID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.ProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.EMail = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            // A null bookDate is replaced by the fixed date 1901-01-01 rather than left unset, so
            // callers can test for that value instead of null.
            entity.BookDate = rd[4] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(4);
            // Null bit columns map to false, so a null isSent reads the same as an explicit false.
            entity.IsSent = ((rd[5] == DBNull.Value) ? false : (rd.GetBoolean(5)));
            entity.IsTrash = ((rd[6] == DBNull.Value) ? false : (rd.GetBoolean(6)));
            entity.ProductName = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
            entity.IsOnSale = ((rd[8] == DBNull.Value) ? false : (rd.GetBoolean(8)));
            // noticeDate is read with GetString, so the view must expose it as a character column.
            // Any other column type would make GetString throw InvalidCastException.
            entity.NoticeDate = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
            entity.HtmlID = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
            entity.OutProductID = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
        }

        /// <summary>
        /// 把SqlDataReader內容填充到實體容器的通用方法,內部使用
        /// </summary>
        /// <param name="entityList">實體容器</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<Shop.Model.OosProduct_view> entityList, SqlDataReader rd)
        {
            // Each Read moves to the next row. The loop ends when the reader is exhausted and adds
            // one new entity per row to the caller's list without clearing it first. An empty
            // reader adds nothing.
            while (rd.Read())
            {
                Shop.Model.OosProduct_view entity = new Shop.Model.OosProduct_view();
                // Same ordinals and null defaults as the single-row FillEntity, so a change to one
                // mapping has to be repeated in the other.
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.MemberID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.ProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.EMail = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.BookDate = rd[4] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(4);
                entity.IsSent = ((rd[5] == DBNull.Value) ? false : (rd.GetBoolean(5)));
                entity.IsTrash = ((rd[6] == DBNull.Value) ? false : (rd.GetBoolean(6)));
                entity.ProductName = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.IsOnSale = ((rd[8] == DBNull.Value) ? false : (rd.GetBoolean(8)));
                entity.NoticeDate = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.HtmlID = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.OutProductID = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 根據條件查詢實體
        /// </summary>
        /// <param name="entity">實體OosProduct_view</param>
        /// <param name="p_strWhere">查詢條件</param>
        /// <param name="parameters">Where中使用的變量化參數</param>
        public void Find(Shop.Model.OosProduct_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // The order of these columns fixes the ordinals FillEntity reads. Adding or reordering
            // a column here shifts every index after it.
            strSql.Append("select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID");
            strSql.Append(" from oosProduct_view");
            // The where fragment is appended verbatim, so any @names it contains are bound from
            // parameters. An empty string leaves the select unfiltered.
            if (p_strWhere != "")
            {
                // Inserting at the current length is the same as appending.
                strSql = strSql.Insert(strSql.Length, " where " + p_strWhere);
            }
            // ADO.NET treats a SqlParameter whose Value is null as not supplied, so such values
            // are swapped for DBNull.Value to send SQL NULL. This changes the caller's parameter
            // objects in place.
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
                // A null reader or one with no rows skips FillEntity, so Read is never called on
                // an empty result.
                if (rd == null || (!rd.HasRows))
                {
                    entity = null;
                }
                else
                {
                    // FillEntity reads only the first row. This overload has no order by, so with
                    // several matches the row used is whichever the server returns first.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                entity = null;
                // The message joins the database error text with the full SQL, which shows the
                // exact where fragment that was sent.
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // Closing in finally releases the reader whether filling succeeded or threw.
                if (rd != null)
                    rd.Close();
            }

        }

        /// <summary>
        /// 根據條件查詢實體容器
        /// </summary>
        /// <param name="entityList">一組包含OosProduct_view實體的List容器</param>
        /// <param name="p_strWhere">Where條件</param>
        /// <param name="p_strOrderBy">OrderBy條件</param>
        /// <param name="parameters">where條件中的變量化參數</param>
        public void Find(List<Shop.Model.OosProduct_view> entityList, string p_strWhere, string p_strOrderBy
            , params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID");
            strSql.Append(" from oosProduct_view");
            if (p_strWhere != "")
            {
                strSql = strSql.Insert(strSql.Length, " where " + p_strWhere);
            }
            // Order by is appended after where, as SQL grammar requires. For example, where
            // "isSent=0" and order "bookDate desc" give "... from oosProduct_view where isSent=0
            // order by bookDate desc".
            if (p_strOrderBy != "")
            {
                strSql = strSql.Insert(strSql.Length, " order by " + p_strOrderBy);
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
                // Runs on its own, outside any TransactionManager.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the list the caller passed in, which is how results
                    // reach the caller of this void method.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                // Only ex.Message is carried into the DALException text, together with the SQL
                // that failed.
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 根據條件查詢實體
        /// </summary>
        /// <param name="p_trans">數據庫連接事務實例</param>
        /// <param name="entity">實體OosProduct_view</param>
        /// <param name="p_strWhere">查詢條件</param>
        /// <param name="parameters">Where中使用的變量化參數</param>
        public void Find(TransactionManager p_trans, Shop.Model.OosProduct_view entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID");
            strSql.Append(" from oosProduct_view");
            if (p_strWhere != "")
            {
                strSql = strSql.Insert(strSql.Length, " where " + p_strWhere);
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
                // Runs on the connection and transaction held by p_trans.Trans, so the read takes
                // part in that transaction. p_trans must already hold one.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || (!rd.HasRows))
                {
                    entity = null;
                }
                else
                {
                    // Same single-row mapping as the non-transactional Find.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }

        }

        /// <summary>
        /// 根據條件查詢實體容器
        /// </summary>
        /// <param name="p_trans">數據庫連接事務實例</param>
        /// <param name="entityList">一組包含OosProduct_view實體的List容器</param>
        /// <param name="p_strWhere">Where條件</param>
        /// <param name="p_strOrderBy">OrderBy條件</param>
        /// <param name="parameters">where條件中的變量化參數</param>
        public void Find(TransactionManager p_trans, List<Shop.Model.OosProduct_view> entityList, string p_strWhere, string p_strOrderBy
            , params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID");
            strSql.Append(" from oosProduct_view");
            if (p_strWhere != "")
            {
                strSql = strSql.Insert(strSql.Length, " where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql = strSql.Insert(strSql.Length, " order by " + p_strOrderBy);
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
                // Transactional twin of the list Find above. Results are appended to entityList.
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
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 根據條件查詢實體容器,并將查詢結果放置到DataTable對象中
        /// </summary>
        /// <param name="p_dt">數據表對象</param>
        /// <param name="p_strWhere">Where條件</param>
        /// <param name="p_strOrderBy">OrderBy條件</param>
        /// <param name="parameters">where條件中的變量化參數</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strErr = string.Empty;
            string sbSql = string.Empty;
            sbSql = "select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID from oosProduct_view";
            // Unlike Find, both null and empty where and order-by fragments are skipped here.
            if (p_strWhere != null && p_strWhere != "")
            {
                sbSql = sbSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                sbSql = sbSql + " order by " + p_strOrderBy;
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
                // Rows are filled into the caller's DataTable p_dt, so the caller decides whether
                // it starts empty.
                SqlHelper.FillDataTable(sbSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 根據條件進行分頁查詢
        /// </summary>
        /// <param name="p_strTableName">要查詢的表名</param>
        /// <param name="p_strFields">要查詢的字段名稱,不含Select</param>
        /// <param name="p_strKey">主鍵名稱</param>
        /// <param name="p_strWhere">查詢條件,不含Where</param>
        /// <param name="p_iCurrentPage">當前分頁數</param>
        /// <param name="p_iPageSize">頁容量</param>
        /// <param name="p_dt">查詢結果要存放的數據表對象</param>
        /// <param name="p_iTotalRows">(輸出)符合條件的記錄的總數目</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey
            , string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Paging is handed entirely to SqlHelper.FillPageDataTable. The table, field list,
                // key and where text all come from the caller and are not fixed to this view, and
                // that call sets p_iTotalRows.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage,
                  p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The total is reset to 0 before the exception is rethrown. The message holds only
                // the database error, because no SQL text is built here.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);

            }
        }

        /// <summary>
        /// 獲得按分頁查詢的數據表
        /// </summary>
        /// <param name="p_strWhere">查詢條件</param>
        /// <param name="p_iPageSize">每頁大小</param>
        /// <param name="p_iCurPage">當前頁數</param>
        /// <param name="p_iTotalRows">輸出符合條件的總數目</param>
        /// <param name="p_strOrder">排序條件</param>
        /// <returns>存放查詢結果的DataTable實例</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage
            , out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlTotalRows = string.Empty;
            int iStart = 0;
            DataTable dt = new DataTable();

            // Pages are 1-based. For page 3 with size 20, iStart = (3 - 1) * 20 = 40, so the page
            // starts after the first 40 rows.
            iStart = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,memberID,productID,EMail,bookDate,isSent,isTrash,productName,isOnSale,noticeDate,htmlID,outProductID";
            strSql = strSql + " from oosProduct_view";
            // The count query reuses the same where clause but takes no order by, because ordering
            // does not change a count.
            strSqlTotalRows = "select count(1) ";
            strSqlTotalRows = strSqlTotalRows + " from oosProduct_view ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlTotalRows = strSqlTotalRows + " where " + p_strWhere;
            }
            // With no order given, the split of rows across pages depends on the order the server
            // happens to return them in.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are passed, so the where fragment must be literal SQL with no @
            // placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // The page is fetched first, before the total is counted.
                dt = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            // The count runs after the page query and outside the try, so its errors are not
            // wrapped in DALException. A null scalar becomes 0 before the cast to int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlTotalRows) ?? 0);
            return dt;
        }

        /// <summary>
        ///  根據sql返回DataTable數據表,允許參數化
        /// </summary>
        /// <param name="p_strSql">SQL語句</param>
        /// <returns>數據表DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Each call builds a new table, so results never mix with those of an earlier call.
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
                // p_strSql runs exactly as given. The only change this method makes is the
                // null-parameter replacement above.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }


        /// <summary>
        ///  根據sql返回DataTable數據表,允許參數化
        /// </summary>
        /// <param name="p_trans">事務連接對象</param>
        /// <param name="p_strSql">SQL語句</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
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
                // Runs as CommandType.Text on the connection and transaction inside p_trans.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }

        /// <summary>
        /// 執行sql語句,返回影響的行數,執行增加、刪除、修改語句
        /// </summary>
        /// <param name="cmdText">SQL語句或存儲過程名稱</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>影響的行數</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iReturn = 0;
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
                // The affected-row count comes straight from SqlHelper.ExecuteNonQuery.
                iReturn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iReturn;
        }

        /// <summary>
        /// 執行sql語句,返回影響的行數,執行增加、刪除、修改語句
        /// </summary>
        /// <param name="p_trans">事務連接對象</param>
        /// <param name="cmdText">SQL語句或存儲過程名稱</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>影響的行數</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iReturn = 0;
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
                // Runs as CommandType.Text within p_trans, so its changes are committed or rolled
                // back with that transaction.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iReturn;
        }

        /// <summary>
        /// 執行SQL語句,返回結果的第一行的第一列
        /// </summary>
        /// <param name="cmdText">SQL語句或存儲過程名稱</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>結果的第一行的第一列</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object o = null;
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
                // The scalar comes back as a plain object, so callers convert it themselves.
                o = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return o;
        }

        /// <summary>
        /// 執行SQL語句,返回結果的第一行的第一列
        /// </summary>
        /// <param name="p_trans">事務連接對象</param>
        /// <param name="cmdText">SQL語句或存儲過程名稱</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>結果的第一行的第一列</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object o = null;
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
                // Transactional form of ExecuteScalar, run as CommandType.Text on p_trans.Trans.
                o = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return o;
        }

        /// <summary>
        /// 判斷滿足給定條件的記錄是否存在
        /// </summary>
        /// <param name="strWhere">SQL語句的Where條件, 不包含Where</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>如果滿足條件的記錄存在返回true,否則返回false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool blnRet = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) counts the matching rows. Only whether the count is above zero is used.
            strSql.Append("select count(1) from oosProduct_view");

            // A null or empty condition counts the whole view, so the result is true whenever the
            // view has any row.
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
                // The scalar is unboxed directly to int, which matches the int type that count
                // returns.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                    blnRet = true;
                else
                    blnRet = false;
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return blnRet;
        }

        /// <summary>
        /// 判斷滿足給定條件的記錄是否存在
        /// </summary>
        /// <param name="p_trans">事務連接對象</param>
        /// <param name="strWhere">SQL語句的Where條件, 不包含Where</param>
        /// <param name="parameters">變量化參數</param>
        /// <returns>如果滿足條件的記錄存在返回true,否則返回false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool blnRet = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX asks SQL Server for an exclusive table lock. Taken inside p_trans, it
            // blocks other sessions from reading or writing the locked data until that transaction
            // commits or rolls back, so the answer holds for the rest of the transaction.
            strSql.Append("select count(1) from oosProduct_view WITH (TABLOCKX)");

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
                // Runs on p_trans's connection and transaction, which the lock hint above depends
                // on.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                    blnRet = true;
                else
                    blnRet = false;
            }
            catch (Exception ex)
            {
                // Same wrapping as the other overloads, with the lock hint visible in the logged
                // SQL.
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return blnRet;
        }
        #endregion
    }
}
