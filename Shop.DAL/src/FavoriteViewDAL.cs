/*
 * Reads rows from favoriteView into Shop.Model.FavoriteView objects, DataTables, counts and
 * scalars through SqlHelper, as the IFavoriteView data layer. Queries are built by appending
 * caller-supplied where and order-by text to a fixed six-column select. The two FillEntity methods
 * map those columns by position, so the select list and the ordinals they read must stay in the
 * same order. Most methods first replace null parameter values with DBNull.Value, then run the
 * statement either alone or, in the overloads taking a TransactionManager, with p_trans.Trans.
 * Every catch rethrows as a DALException whose message holds the original message and, in most
 * methods, the SQL text; the class has no fields, so instances share nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Shop.IDAL;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类：favoriteView
    /// </summary>
    public class FavoriteViewDAL:IFavoriteView
    {
		#region 构造函数
        /// <summary>
		/// 构造函数
		/// </summary>
		public FavoriteViewDAL()
        {}
		#endregion

        /// <summary>
        /// 填充对象实体
        /// </summary>
        /// <param name="UserEntity"></param>
        /// <param name="rd"></param>
        public void FillEntity(Shop.Model.FavoriteView entity, SqlDataReader rd)
        {
            // Advances to the first row only, without checking the result of Read, so the caller
            // must already know a row exists; the Find overloads test HasRows before calling this.
            // Any further rows are ignored. Columns are read by ordinal 0 to 5 in select-list
            // order: GUIDCode as a decimal, which becomes 0 when NULL, and five strings, each
            // becoming an empty string when NULL and otherwise trimmed of leading and trailing
            // whitespace.
            rd.Read();


            ///GUIDCode
            entity.GUIDCode = ((rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0));


            ///memberID
            entity.MemberID = ((rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim());


            ///productID
            entity.ProductID = ((rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim());


            ///productName
            entity.ProductName = ((rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim());


            ///imageSmall
            entity.ImageSmall = ((rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim());


            ///htmlID
            entity.HtmlID = ((rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim());
        }

        /// <summary>
        /// 填充对象实体
        /// </summary>
        /// <param name="UserEntity"></param>
        /// <param name="rd"></param>
        public void FillEntity(List<Shop.Model.FavoriteView> entityList, SqlDataReader rd)
        {
            // Consumes every remaining row of the reader, building one new entity per row with the
            // same ordinal mapping and NULL defaults as the single-entity overload.
            while (rd.Read())
            {
                // A fresh object per row is required because each one is stored in the list;
                // reusing a single instance would leave every list entry pointing at the last row
                // read.
                Shop.Model.FavoriteView entity = new Shop.Model.FavoriteView();

                ///GUIDCode
                entity.GUIDCode = ((rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0));


                ///memberID
                entity.MemberID = ((rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim());


                ///productID
                entity.ProductID = ((rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim());


                ///productName
                entity.ProductName = ((rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim());


                ///imageSmall
                entity.ImageSmall = ((rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim());


                ///htmlID
                entity.HtmlID = ((rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim());


                // Appends to whatever the list already holds and never clears it, so a caller
                // reusing a list gets old and new rows together.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 取得一个实体类
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(Shop.Model.FavoriteView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close the reader whether the query
            // succeeds or throws.
            SqlDataReader rd = null;

            // The column order here is the contract with FillEntity, which reads GUIDCode at
            // ordinal 0 through htmlID at ordinal 5.
            StringBuilder sb = new StringBuilder();
            //生成SQL语句
            sb.Append("select GUIDCode,memberID,productID,productName,imageSmall,htmlID");

            sb.Append(" from favoriteView");

            // The where text is spliced into the SQL as given, so the caller supplies it without
            // the word "where" and binds any values through the matching parameters array.
            if (p_strWhere != "")
            {
                sb.Append(" where " + p_strWhere);
            }
            //给参数数组赋默认值DBNULL
            if (parameters != null)
            {
                // ADO.NET does not send a parameter whose Value is null, so each such value is
                // replaced with DBNull.Value, which is sent as SQL NULL. The change is made on the
                // caller's own SqlParameter objects.
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            //执行查询操作
            try
            {
                // Runs the statement through SqlHelper without a transaction argument; the
                // transactional overload below differs only in passing p_trans.Trans and
                // CommandType.Text.
                rd = SqlHelper.ExecuteReader(sb.ToString(), parameters);

                // HasRows is tested before FillEntity because the single-entity FillEntity calls
                // Read once and then reads columns without checking for a row.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // When several rows match, only the first is copied into the caller's object;
                    // the caller's where clause decides which rows qualify.
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception err)
            {
                // Builds one message from the underlying error text and the full SQL string, for
                // example "异常信息:Invalid column name;SQL语句:select ... from favoriteView where ...",
                // so the failing statement can be read from the DALException alone.
                entity = null;
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing here releases the reader in both the success and the exception path.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 取得一个实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
        /// <param name="parameters"></param>
        public void Find(List<Shop.Model.FavoriteView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            StringBuilder sb = new StringBuilder();
            //生成SQL语句
            sb.Append("select GUIDCode,memberID,productID,productName,imageSmall,htmlID");

            sb.Append(" from favoriteView");

            // Same where handling as the single-entity Find; the order-by clause below is appended
            // after it because SQL requires where before order by.
            if (p_strWhere != "")
            {
                sb.Append(" where " + p_strWhere);
            }

            // Order-by text is also spliced in as given, without the words "order by", for example
            // "productName desc".
            if (p_strOrderBy != "")
            {
                sb.Append(" order by " + p_strOrderBy);
            }
            //给参数数组赋默认值DBNULL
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
            //执行查询操作
            try
            {
                // Without an order-by clause the row order of the filled list is whatever the
                // server returns.
                rd = SqlHelper.ExecuteReader(sb.ToString(), parameters);

                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the caller's list object, which the caller creates
                    // before calling and reads afterwards.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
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
        /// 取得一个实体类
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, Shop.Model.FavoriteView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            StringBuilder sb = new StringBuilder();
            //生成SQL语句
            sb.Append("select GUIDCode,memberID,productID,productName,imageSmall,htmlID");

            sb.Append(" from favoriteView");

            if (p_strWhere != "")
            {
                sb.Append(" where " + p_strWhere);
            }
            //给参数数组赋默认值DBNULL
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
            //执行查询操作
            try
            {
                // Same query as the non-transactional single-entity Find, but executed through the
                // SqlHelper overload that takes p_trans.Trans and CommandType.Text; p_trans must
                // not be null, or reading Trans throws inside the try and surfaces as a
                // DALException.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sb.ToString(), parameters);

                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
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
        /// 取得一个实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, List<Shop.Model.FavoriteView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            StringBuilder sb = new StringBuilder();
            //生成SQL语句
            sb.Append("select GUIDCode,memberID,productID,productName,imageSmall,htmlID");

            sb.Append(" from favoriteView");

            if (p_strWhere != "")
            {
                sb.Append(" where " + p_strWhere);
            }

            if (p_strOrderBy != "")
            {
                sb.Append(" order by " + p_strOrderBy);
            }
            //给参数数组赋默认值DBNULL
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
            //执行查询操作
            try
            {
                // List version of the transactional query; the reader is still closed in the
                // finally block, whether the filling succeeds or fails.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sb.ToString(), parameters);

                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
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
        ///根据SQL语句填充DataTable
        /// </summary>
        /// <param name="p_dt"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
        /// <param name="parameters"></param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;

            strSql = "select GUIDCode,memberID,productID,productName,imageSmall,htmlID from favoriteView";

            // Here both null and empty clauses are skipped, so passing null for where or order by
            // yields the plain six-column select.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            //给参数数组赋默认值DBNULL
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
            //执行查询操作
            try
            {
                // Fills the DataTable that the caller passes in rather than creating one, so the
                // caller owns it and sees the rows added to it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrInfo);
            }
        }

        /// <summary>
        /// 功能:获取分页数据表
        /// </summary>
        /// <param name="p_strTableName"></param>
        /// <param name="p_strFields"></param>
        /// <param name="p_strKey"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iCurrentPage"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_dt"></param>
        /// <param name="p_iTotalRows"></param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Passes table name, field list, key column, where text, page number and page size
                // straight to SqlHelper, which fills p_dt and sets the total row count; none of
                // the text arguments are checked here.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out count is set to 0 before the exception is rethrown.
                p_iTotalRows = 0;
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息：" + ex.Message;
                throw new DALException(strErrInfo);
            }
        }

        /// <summary>
        /// 功能:获取分页数据表
        /// </summary>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_strWhere">where字句</param>
        /// <param name="p_strOrder">order字句</param>
        /// <param name="p_iTotalRows">总的记录info</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCount = string.Empty;

            //此次获取的起始记录数
            int iMinRec = 0;
            // This first table is replaced by the one SqlHelper returns below.
            DataTable dtData = new DataTable();

            //得到起始记录数
            iMinRec = (p_iCurPage - 1) * p_iPageSize;

            // 以下代码赋予了strSql以真正执行的SQL代码
            strSql = "select GUIDCode,memberID,productID,productName,imageSmall,htmlID";
            strSql = strSql + " from favoriteView";
            // The count query takes the same where clause as the data query but no order by, since
            // ordering does not change the number of rows and the page data needs the total across
            // all pages.
            strCount = "select count(1) ";
            strCount = strCount + " from favoriteView ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            // The ordering decides which rows fall on each page, so without it the split into
            // pages follows whatever order the server returns.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }


            // No parameters are bound for either query, so the where text must already hold its
            // values.
            SqlParameter[] parameters = null;
            try
            {
                // The zero-based starting offset computed above is passed with the page size; for
                // page 3 with 20 rows per page the offset is (3 - 1) * 20 = 40, and page 1 starts
                // at 0.
                dtData = SqlHelper.FillPageDataTable(strSql, iMinRec, p_iPageSize, parameters);
            }
            catch (Exception err)
            {
                dtData = null;
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErrInfo);
            }

            // The count runs after the page query succeeds and outside the try, so a failure here
            // propagates from SqlHelper directly rather than as a DALException. Convert.ToInt32
            // turns the boxed count into the out total, for example 95, from which a caller can
            // derive pages as ceiling(95 / 20) = 5.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strCount));

            return dtData;
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs caller-supplied SQL, not limited to favoriteView, into a new DataTable that is
            // returned to the caller.
            DataTable dtData = new DataTable();
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // The error message built below carries the caller's SQL, since no query is built
                // here.
                SqlHelper.FillDataTable(p_strSql, dtData, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrInfo);
            }
            return dtData;
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dtData = new DataTable();
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Transactional form of the fill above; p_trans.Trans and CommandType.Text are
                // passed so the text is run as a plain SQL statement.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dtData, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErrInfo);
            }
            return dtData;
        }

        /// <summary>
        /// 返回受影响的记录数
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iCnt = 0;
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Returns the affected-row count reported by SqlHelper for any caller-supplied
                // statement; iCnt keeps its initial 0 only if the call throws, in which case a
                // DALException is raised instead of returning.
                iCnt = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrInfo);
            }
            return iCnt;
        }

        /// <summary>
        /// 返回受影响的记录数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iCnt = 0;
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Same as above with p_trans.Trans and CommandType.Text passed through, so several
                // writes can share the caller's TransactionManager.
                iCnt = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrInfo);
            }
            return iCnt;
        }

        /// <summary>
        /// 返回Scalar值
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object oScalar = null;
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Whatever object SqlHelper returns is passed back unconverted, so the caller
                // casts it to the expected type.
                oScalar = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrInfo);
            }
            return oScalar;
        }

        /// <summary>
        /// 返回Scalar值
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object oScalar = null;
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Transactional scalar; the object is again returned as-is, leaving conversion to
                // the caller.
                oScalar = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErrInfo);
            }
            return oScalar;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="parameters"></param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool IsExist = false;
            int iCnt = 0;
            StringBuilder sb = new StringBuilder();
            // count(1) counts matching rows; the existence answer depends only on whether that
            // count is above zero.
            sb.Append("select count(1) from favoriteView");
            if (strWhere != null && strWhere != "")
            {
                sb.Append(" where " + strWhere);
            }
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // SQL Server returns count as an int, so the unboxing cast matches the scalar
                // type.
                iCnt = (int)SqlHelper.ExecuteScalar(sb.ToString(), parameters);

                // Any positive count means at least one row matches, for example a count of 3
                // yields true and 0 yields false.
                if (iCnt > 0)
                {
                    IsExist = true;
                }
                else
                {
                    IsExist = false;
                }
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
            }
            return IsExist;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="parameters"></param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool IsExist = false;
            int iCnt = 0;
            StringBuilder sb = new StringBuilder();
            // The TABLOCKX hint asks SQL Server for an exclusive lock on the whole view's
            // underlying table while the count runs, held for the life of the caller's
            // transaction, which blocks other readers and writers until that transaction ends.
            sb.Append("select count(1) from favoriteView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                sb.Append(" where " + strWhere);
            }
            //给参数数组赋默认值DBNULL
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
            //执行操作
            try
            {
                // Runs the locking count with p_trans.Trans and CommandType.Text; the same cast
                // and greater-than-zero rule as the non-transactional IsExist apply.
                iCnt = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sb.ToString(), parameters);

                if (iCnt > 0)
                {
                    IsExist = true;
                }
                else
                {
                    IsExist = false;
                }
            }
            catch (Exception err)
            {
                string strErrInfo = string.Empty;
                strErrInfo = "异常信息:" + err.Message + ";SQL语句:" + sb.ToString();
                throw new DALException(strErrInfo);
            }
            return IsExist;
        }
    }
}
