/*
 * Reads rows of the roleAndPowerView view (roleID, powerID, powerName, menuID) and runs
 * caller-written SQL through SqlHelper. Most operations come in two forms: a plain one and one
 * that runs on the transaction held by a TransactionManager. Query methods build a select from a
 * fixed column list plus caller-supplied where and order by fragments, appended as raw text, so
 * callers put parameter placeholders in those fragments and bind values through the SqlParameter
 * array. Before each call, any parameter whose Value is null is set to DBNull.Value. The Find
 * methods open a reader, pass it to a FillEntity overload that maps columns by position into
 * RoleAndPowerView objects, and close it in finally; failures caught in the try blocks are
 * rethrown as DALException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;
namespace Shop.DAL
{
    /// <summary>
    /// 角色及权限视图
    /// </summary>	
    public class RoleAndPowerViewDAL : IRoleAndPowerView
    {
        #region common method
        /// <summary>
        /// 填充对象实体
        /// </summary>
        public void FillEntity(RoleAndPowerView entity, SqlDataReader rd)
        {
            // Advances to the first row only, and any later rows in the reader are ignored.
            // Columns are read by ordinal, so the select must list roleID, powerID, powerName and
            // menuID in that order, as every query below does.
            rd.Read();
            // A NULL column becomes an empty string rather than null, and other values are
            // trimmed, so a padded value such as 'A01   ' is stored as 'A01'.
            entity.RoleID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.PowerID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.PowerName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.MenuID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
        }

        /// <summary>
        /// Appends one new RoleAndPowerView per remaining row to the caller's list, using the same
        /// positional mapping and NULL-to-empty rule as the single-entity overload. Items already
        /// in the list are kept, and a reader positioned past its last row adds nothing.
        /// </summary>
        public void FillEntity(List<RoleAndPowerView> entityList, SqlDataReader rd)
        {
            RoleAndPowerView entity;
            while (rd.Read())
            {
                // A fresh object per row is needed, because reusing one instance would leave every
                // list entry referring to the same object holding the last row's values.
                entity = new RoleAndPowerView();
                entity.RoleID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.PowerID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.PowerName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.MenuID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entityList.Add(entity);
            }
        }
        #endregion

        #region  成员方法
        /// <summary>
        /// 查询对象
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(RoleAndPowerView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // This column order is what FillEntity relies on when it reads by ordinal, so adding
            // or reordering columns here means changing both FillEntity overloads.
            strSql.Append("select roleID,powerID,powerName,menuID");
            strSql.Append(" from roleAndPowerView");
            // Only an exact empty string skips the clause. The fragment is appended verbatim, so
            // "roleID=@roleID" gives "select ... from roleAndPowerView where roleID=@roleID".
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // Replaces a null Value with DBNull.Value on the caller's own SqlParameter objects, so
            // the change is still visible to the caller afterwards. This lets a C# null be sent as
            // SQL NULL.
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // The reader stays open while FillEntity consumes it and is closed in the finally
                // block, including when the mapping throws.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When the query matches nothing, FillEntity is never called, so the object the
                // caller passed in keeps whatever values it already had.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Only the original message and the SQL text reach the DALException message. The
                // original exception object is not passed to the constructor.
                throw new DALException(errorMsg);
            }
            finally
            {
                // Closing here runs whether the read succeeded or threw, and the null check covers
                // a failure before the reader was assigned.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"> 排序语句，如：goodsID DESC 非空时不需要ORDER BY 关键字</param>
        /// <param name="parameters"></param>
        public void Find(List<RoleAndPowerView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select roleID,powerID,powerName,menuID");
            strSql.Append(" from roleAndPowerView");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended after " order by ", so pass only the sort list, such as
            // "powerID DESC". An empty string leaves the row order to the database.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            // Same null-to-DBNull conversion as the single-object Find, applied before the reader
            // is opened.
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, the caller's list is left exactly as it was; otherwise rows are
                // appended after whatever it already holds.
                if (rd == null || rd.HasRows == false)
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
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
                // The reader is closed even if FillEntity throws partway through, in which case
                // the list keeps the rows added before the failure.
                if (rd != null)
                    rd.Close();
            }
        }
        /// <summary>
        /// 查询对象
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, RoleAndPowerView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select roleID,powerID,powerName,menuID");
            strSql.Append(" from roleAndPowerView");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Passes p_trans.Trans with CommandType.Text, so the select takes part in the
                // caller's transaction. A null p_trans fails inside the try and therefore surfaces
                // as a DALException.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, rd);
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

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"> 排序语句，如：goodsID DESC 非空时不需要ORDER BY 关键字</param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, List<RoleAndPowerView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select roleID,powerID,powerName,menuID");
            strSql.Append(" from roleAndPowerView");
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
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Transactional counterpart of the list Find. The statement is built the same way
                // and is passed p_trans.Trans so it runs inside the caller's transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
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
        /// <summary>
        /// 按条件查询并填充数据集
        /// </summary>
        /// <param name="p_strWhere"></param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, both fragments here are checked for null as well as empty, so passing
            // null simply skips the where or order by clause.
            string strSql = string.Empty;
            strSql = "select roleID,powerID,powerName,menuID from roleAndPowerView";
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
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Rows go into the DataTable the caller supplies rather than a new one, so the
                // caller owns p_dt and must create it before the call.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
        }

        /// <summary>
        /// 按分页存储过程填充数据集
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_iCurrentPage">当前页面</param>
        /// <param name="p_iPageSize">页面尺寸</param>
        /// <param name="p_dt">数据集</param>
        /// <param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
                                int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // p_iTotalRows is an out parameter and must be assigned on every path, so it starts at
            // 0 before SqlHelper sets it.
            p_iTotalRows = 0;
            try
            {
                // Every argument goes to SqlHelper.FillPageDataTable unchanged: table name, field
                // list, key, where text, page number and size all come from the caller. No SQL is
                // built here, which is why the error message below carries none.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey,
                                                p_strWhere, p_iCurrentPage, p_iPageSize, p_dt,
                                                out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string errorMsg = string.Empty;
                errorMsg = "异常信息：" + ex.Message;
                throw new DALException(errorMsg);
            }
        }

        /// <summary>
        /// 获取分页后数据的集合
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSql1 = string.Empty;
            int startRecNum = 0;
            DataTable dt = new DataTable();
            // Number of rows before the requested page, given to SqlHelper as the start position.
            // For example, page 3 with a page size of 20 gives (3 - 1) * 20 = 40, so the page
            // covers rows 41 to 60, and page 1 gives 0.
            startRecNum = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select roleID,powerID,powerName,menuID";
            strSql = strSql + " from roleAndPowerView";
            // A second statement counts matching rows for the total. It shares the where fragment
            // but gets no order by, since ordering does not change a count.
            strSql1 = "select count(1) ";
            strSql1 = strSql1 + " from roleAndPowerView ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSql1 = strSql1 + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are bound for either statement, so the where fragment must be complete
            // SQL with literal values here.
            SqlParameter[] parms = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(strSql, startRecNum, p_iPageSize, parms);
            }
            catch (Exception ex)
            {
                dt = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            // The count runs after the page is fetched and outside the try, so an error here
            // reaches the caller as the original exception rather than a DALException. A null
            // scalar is treated as 0, and the (int) unboxing matches the int that count(1)
            // returns.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql1) ?? 0);
            return dt;
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="p_strSql">查询的SQL语句</param>
        /// <returns>数据集</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs p_strSql exactly as the caller wrote it and returns a newly created table. It
            // is not limited to roleAndPowerView.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Any failure is reported with the caller's SQL text attached, so the message
                // shows exactly which statement failed.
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
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="p_strSql">查询的SQL语句</param>
        /// <returns>数据集</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Same as the plain FillDataTable, but the statement runs on p_trans.Trans so it
                // sees the caller's transaction.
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
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">执行的SQL语句</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the value SqlHelper.ExecuteNonQuery produces for the statement. A failure
            // throws a DALException instead of returning, so the initial 0 is only a placeholder.
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">执行的SQL语句</param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs on p_trans.Trans, so whether the change is kept depends on the caller
                // committing or rolling back that transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }
        /// <summary>
        /// 执行SQL语句，返回受影响行数第一行第一列的值
        /// </summary>
        /// <param name="cmdText">查询的SQL语句</param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's scalar result unconverted, so callers cast it themselves and may
            // need to handle null or DBNull.
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句，返回受影响行数第一行第一列的值
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText">查询的SQL语句</param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // Transactional counterpart of ExecuteScalar. The statement runs on p_trans.Trans
                // and the result is returned as an object.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// 是否已存在
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int rcdCount = 0;
            StringBuilder strSql = new StringBuilder();
            // Counts rows in the view under the optional filter. With a null or empty strWhere it
            // counts every row, so the answer is true whenever the view holds any row at all.
            strSql.Append("select count(1) from roleAndPowerView");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // The scalar is unboxed directly to int, matching count(1)'s int result. Any count
                // above zero, such as 3, yields true, and 0 yields false.
                rcdCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (rcdCount > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// 是否已存在
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int rcdCount = 0;
            StringBuilder strSql = new StringBuilder();
            // WITH (TABLOCKX) asks SQL Server for an exclusive lock on the tables behind the view.
            // Inside the caller's transaction, exclusive locks are held until it ends, so other
            // sessions cannot change those rows between this check and a later write in the same
            // transaction.
            strSql.Append("select count(1) from roleAndPowerView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    if (p.Value == null)
                        p.Value = DBNull.Value;
                }
            }
            try
            {
                // The check runs on p_trans.Trans, so the table lock belongs to that transaction
                // and is released only when the caller commits or rolls it back.
                rcdCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rcdCount > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return result;
        }
        #endregion
    }
}
