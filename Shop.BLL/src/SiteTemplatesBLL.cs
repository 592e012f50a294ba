using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Common.Utility;

using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;

namespace Shop.BLL
{
    /// <summary>
    /// Business-logic wrapper for site templates. Each public method hands its arguments unchanged
    /// to the data-access object and returns what that object returns. No validation, caching or
    /// retry is added at this layer.
    /// </summary>
    public class SiteTemplatesBLL
    {
        /// <summary>
        /// The data-access object comes from the factory once per instance of this class. All
        /// methods on the same instance share it, so the factory decides which implementation and
        /// storage the calls reach.
        /// </summary>
        private readonly ISiteTemplates dal = DataAccess.CreateSiteTemplatesDAL();

        #region Insert
        /// <summary>
        /// 插入实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(SiteTemplates entity)
        {
            // The zero is always overwritten by the data-layer result on the next line, so this
            // method returns exactly what the data layer reports for the insert.
            int result = 0;
            result = dal.Insert(entity);
            return result;
        }
        /// <summary>
        /// 插入实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Insert(List<SiteTemplates> entityList)
        {
            // The whole list goes to the data layer in one call. How it handles an empty list, and
            // how the count is summed, is decided there.
            int result = 0;
            result = dal.Insert(entityList);
            return result;
        }
        /// <summary>
        /// 插入实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(TransactionManager trans, SiteTemplates entity)
        {
            // The transaction-manager overload passes trans first, so the insert runs in the
            // caller's transaction. The caller owns committing or rolling it back.
            int result = 0;
            result = dal.Insert(trans, entity);
            return result;
        }
        /// <summary>
        /// 插入实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Insert(TransactionManager trans, List<SiteTemplates> entityList)
        {
            // The list insert joins the caller's transaction. If one entity fails, whether the
            // earlier ones remain depends on how the caller ends that transaction.
            int result = 0;
            result = dal.Insert(trans, entityList);
            return result;
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(SiteTemplates entity)
        {
            // Returns the data-layer result unchanged. The zero set here is never returned on its
            // own.
            int result = 0;
            result = dal.Update(entity);
            return result;
        }
        /// <summary>
        /// 更新实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Update(List<SiteTemplates> entityList)
        {
            // The list goes to the data layer as a single call. This layer does not split or
            // filter it.
            int result = 0;
            result = dal.Update(entityList);
            return result;
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(TransactionManager trans, SiteTemplates entity)
        {
            // Runs inside the caller's transaction. Do not commit or dispose trans here; the
            // caller still owns it.
            int result = 0;
            result = dal.Update(trans, entity);
            return result;
        }
        /// <summary>
        /// 更新实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Update(TransactionManager trans, List<SiteTemplates> entityList)
        {
            // A list update inside the caller's transaction. Every row is committed or rolled back
            // together with the rest of that transaction, at the caller's choice.
            int result = 0;
            result = dal.Update(trans, entityList);
            return result;
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(SiteTemplates entity)
        {
            // Deletes the row the entity maps to. The result is whatever the data layer returns.
            int result = 0;
            result = dal.Delete(entity);
            return result;
        }
        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
            // p_strKey is passed as a string whatever the key's column type is. The data layer is
            // left to match it against the primary key.
            int result = 0;
            result = dal.Delete(p_strKey);
            return result;
        }
        /// <summary>
        /// 根据 SqlParameter 及 where 条件删除
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // p_strWhere goes to the data layer as condition text, and paras carries the values it
            // refers to. Put values in paras so the condition text itself stays fixed.
            int result = 0;
            result = dal.Delete(p_strWhere, paras);
            return result;
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, SiteTemplates entity)
        {
            // The entity delete inside the caller's transaction. The row stays visible to other
            // connections until that transaction ends, subject to the database's isolation rules.
            int result = 0;
            result = dal.Delete(trans, entity);
            return result;
        }
        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // Key delete inside the caller's transaction. The caller commits or rolls back.
            int result = 0;
            result = dal.Delete(trans, p_strKey);
            return result;
        }
        /// <summary>
        /// 根据 SqlParameter 及 where 条件删除
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // Condition delete inside the caller's transaction. paras may be empty when the
            // condition has no placeholders.
            int result = 0;
            result = dal.Delete(trans, p_strWhere, paras);
            return result;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(List<SiteTemplates> entityList)
        {
            // A batch delete handed over as one list. Its return value is whatever the data layer
            // reports.
            int result = 0;
            result = dal.Delete(entityList);
            return result;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, List<SiteTemplates> entityList)
        {
            // The batch delete joins the caller's transaction, so the whole batch can be rolled
            // back together.
            int result = 0;
            result = dal.Delete(trans, entityList);
            return result;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // Clears the whole table through the data layer. No condition is passed, so no row is
            // spared.
            int result = 0;
            result = dal.Clear();
            return result;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <returns></returns>
        public int Clear(TransactionManager trans)
        {
            // Clears the table inside the caller's transaction. A rollback by the caller is the
            // only way back from this call.
            int result = 0;
            result = dal.Clear(trans);
            return result;
        }
        #endregion

        #region Find
        #region Find(List<SiteTemplates> entityList)
        /// <summary>
        /// 加载全部
        /// </summary>
        /// <param name="entityList"></param>
        public void GetAll(List<SiteTemplates> entityList)
        {
            // The empty where and order strings plus null parameters ask the data layer for every
            // row, unfiltered and in default order. Results are added to the caller's list rather
            // than returned.
            dal.Find(entityList, "", "", null);
        }
        /// <summary>
        /// 全部查询
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="orderBy"></param>
        public void GetAll(List<SiteTemplates> entityList, string orderBy)
        {
            // Same as loading everything, but orderBy is passed through as given.
            dal.Find(entityList, "", orderBy, null);
        }
        /// <summary>
        /// 加载全部
        /// </summary>
        /// <param name="entityList"></param>
        public void GetAll(TransactionManager trans, List<SiteTemplates> entityList)
        {
            // Loads every row inside the caller's transaction. This lets the read see that
            // transaction's uncommitted changes.
            dal.Find(trans, entityList, "", "", null);
        }
        /// <summary>
        /// 全部查询
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="orderBy"></param>
        public void GetAll(TransactionManager trans, List<SiteTemplates> entityList, string orderBy)
        {
            // Ordered full load inside the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        #region　Find(SiteTemplates entity, string p_strWhere)
        /// <summary>
        /// 查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        public void Find(SiteTemplates entity, string p_strWhere)
        {
            // Fills the passed entity in place. Null is sent for the parameters, so p_strWhere has
            // to be complete without placeholders.
            dal.Find(entity, p_strWhere, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(SiteTemplates entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Fills the passed entity in place. paras supplies the values for placeholders in
            // p_strWhere.
            dal.Find(entity, p_strWhere, paras);
        }
        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        public void Find(List<SiteTemplates> entityList, string p_strWhere)
        {
            // The empty order string leaves the ordering to the data layer. Matching rows are
            // added to entityList.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        public void Find(List<SiteTemplates> entityList, string p_strWhere, string orderBy)
        {
            // Filtered and ordered. Rows are appended to the caller's list.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(List<SiteTemplates> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The params overload with no order string. Only p_strWhere and paras shape the query.
            dal.Find(entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// SqlParameter 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        /// <param name="paras"></param>
        public void Find(List<SiteTemplates> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full form: every other list overload in this class funnels into this same
            // data-layer call, with defaults filled in.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        public void Find(TransactionManager trans, SiteTemplates entity, string p_strWhere)
        {
            // Single-entity lookup inside the caller's transaction, with no parameters.
            dal.Find(trans, entity, p_strWhere, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, SiteTemplates entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }
        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        public void Find(TransactionManager trans, List<SiteTemplates> entityList, string p_strWhere)
        {
            // Filtered list lookup inside the caller's transaction, in default order.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        public void Find(TransactionManager trans, List<SiteTemplates> entityList, string p_strWhere, string orderBy)
        {
            // Filtered and ordered list lookup inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, List<SiteTemplates> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised list lookup inside the caller's transaction, in default order.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// SqlParameter 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, List<SiteTemplates> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full transactional form, which the shorter transactional list overloads mirror.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        #endregion

        #region 返回DataTable表
        #region　Find(string p_strWhere)
        /// <summary>
        /// 查询 DataTable
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is created for every call and filled by the data layer, so callers never
            // share one table instance.
            DataTable p_Dt = new DataTable();
            dal.GetDataTable(p_Dt, p_strWhere, "", null);
            return p_Dt;
        }

        /// <summary>
        /// 查询 DataTable 带排序
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            // Like the filter-only form, but passes the order text through.
            DataTable p_Dt = new DataTable();
            dal.GetDataTable(p_Dt, p_strWhere, p_strOrderBy, null);
            return p_Dt;
        }

        /// <summary>
        /// 传 SqlParameter 查询 DataTable
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised filter with no ordering. The returned table is new for each call.
            DataTable p_Dt = new DataTable();
            dal.GetDataTable(p_Dt, p_strWhere, "", paras);
            return p_Dt;
        }

        /// <summary>
        /// 查询DataTable 传 SqlParameter 查询 DataTable
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The caller's table is handed to the data layer and returned; a new table is used
            // only when none is passed.
            DataTable p_Dt = p_dt ?? new DataTable();
            dal.GetDataTable(p_Dt, p_strWhere, p_strOrderBy, paras);
            return p_Dt;
        }


        /// <summary>
        /// 查询全部返回表
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataTable()
        {
            // Empty filter and order with null parameters, so the data layer gets no condition and
            // no sort.
            DataTable p_Dt = new DataTable();
            dal.GetDataTable(p_Dt, "", "", null);
            return p_Dt;
        }


        /// <summary>
        /// 获取分页数据表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">关键字(必须是第一列)</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页数</param>
        /// <param name="p_iPageSize">每页容量</param>
        /// <param name="p_dt">当前页DataTable</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Unlike the other table readers, this one fills the caller's p_dt instead of
            // returning a new table. p_iTotalRows is set by the data layer, and the documented
            // rule is that p_strKey must be the first column.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_iCurPage"></param>
        /// <param name="p_iTotalRows"></param>
        /// <param name="p_strOrder"></param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // The new table is replaced by the table the data layer returns, so the caller gets
            // that object. Note that page size comes before the current page here, which is the
            // reverse of the other paging overload.
            DataTable p_Dt = new DataTable();
            p_Dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return p_Dt;
        }

        /// <summary>
        /// 利用 SQL 语言返回表
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql)
        {
            // p_strSql is a complete statement run as written, with no parameters. The returned
            // table is the data layer's object, and the one created here is discarded.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql, null);
            return p_dt;
        }

        /// <summary>
        /// 事务方式利用 SQL 语言返回表
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            // Runs the raw statement inside the caller's transaction. This lets it read
            // uncommitted changes made earlier in that transaction.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql, null);
            return p_dt;
        }

        /// <summary>
        /// 利用 SQL 语言返回表 可以传 SqlParameter
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // A raw statement with parameters. The values in paras bind to placeholders in
            // p_strSql.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql, paras);
            return p_dt;
        }

        /// <summary>
        /// 事务方式利用 SQL 语言返回表 可以传 SqlParameter
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            // A raw parameterised statement inside the caller's transaction.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql, paras);
            return p_dt;
        }
        #endregion
        #endregion
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// 执行 SQL 带返回值
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        public int ExecuteNonQuery(string cmdText)
        {
            // Runs any statement text. The returned count comes straight from the data layer.
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(cmdText, null);
            return intReturn;
        }
        /// <summary>
        /// 执行 SQL 带返回值 可以传 SqlParameter
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="paras">cmdText语句参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            // A parameterised command. Put values in paras instead of the command text.
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(cmdText, paras);
            return intReturn;
        }
        /// <summary>
        /// 执行 SQL 带返回值
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            // A command inside the caller's transaction. Its effects stay pending until the caller
            // commits.
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(trans, cmdText, null);
            return intReturn;
        }
        /// <summary>
        /// 执行 SQL 带返回值 可以传 SqlParameter
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        /// <param name="paras">cmdText语句参数</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // A parameterised command inside the caller's transaction.
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(trans, cmdText, paras);
            return intReturn;
        }
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// 返回SQL语句第一行第一列 
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText)
        {
            // The result is untyped, and the caller must cast it. Check for null and DBNull before
            // casting, since a query can return no row or a SQL NULL.
            object objResult = null;
            objResult = dal.ExecuteScalar(cmdText, null);
            return objResult;
        }
        /// <summary>
        /// 返回SQL语句第一行第一列 可以传 SqlParameter
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            // A parameterised scalar read that returns the data layer's object unchanged.
            object objResult = null;
            objResult = dal.ExecuteScalar(cmdText, paras);
            return objResult;
        }
        /// <summary>
        /// 返回SQL语句第一行第一列 
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            // A scalar read inside the caller's transaction.
            object objResult = null;
            objResult = dal.ExecuteScalar(trans, cmdText, null);
            return objResult;
        }
        /// <summary>
        /// 返回SQL语句第一行第一列 可以传 SqlParameter
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // A parameterised scalar read inside the caller's transaction.
            object objResult = null;
            objResult = dal.ExecuteScalar(trans, cmdText, paras);
            return objResult;
        }
        #endregion

        #region IsExist
        /// <summary>
        /// 根据条件表达式 strWhere 检测记录是否存在
        /// </summary>
        /// <param name="strWhere">条件表达式</param>
        /// <returns>存在返回true 不存在返回 false</returns>
        public bool IsExist(string strWhere)
        {
            // Null is sent for the parameters, so strWhere must carry literal values.
            bool isExist = false;
            isExist = dal.IsExist(strWhere, null);
            return isExist;
        }
        /// <summary>
        /// 根据条件表达式 strWhere, SqlParameter 检测记录是否存在
        /// </summary>
        /// <param name="strWhere">条件表达式</param>
        /// <returns>存在返回true 不存在返回 false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            // An existence check where paras binds the placeholders in strWhere.
            bool isExist = false;
            isExist = dal.IsExist(strWhere, paras);
            return isExist;
        }
        /// <summary>
        /// 根据条件表达式 strWhere 检测记录是否存在
        /// </summary>
        /// <param name="strWhere">条件表达式</param>
        /// <returns>存在返回true 不存在返回 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            // An existence check inside the caller's transaction, so rows inserted earlier in that
            // transaction can count.
            bool isExist = false;
            isExist = dal.IsExist(trans, strWhere, null);
            return isExist;
        }
        /// <summary>
        /// 根据条件表达式 strWhere, SqlParameter 检测记录是否存在
        /// </summary>
        /// <param name="strWhere">条件表达式</param>
        /// <returns>存在返回true 不存在返回 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            // A parameterised existence check inside the caller's transaction.
            bool isExist = false;
            isExist = dal.IsExist(trans, strWhere, paras);
            return isExist;
        }
        #endregion
    }
}
