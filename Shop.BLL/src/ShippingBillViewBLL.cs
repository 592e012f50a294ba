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
    /// Read-only business-logic wrapper for the shipping-bill view. It exposes lookups, table
    /// reads, raw commands and existence checks, but no insert, update or delete of entities. Every
    /// method passes straight through to the data layer.
    /// </summary>
    public class ShippingBillViewBLL
    {
        /// <summary>
        /// The data-access object is created by the factory once per instance and shared by all
        /// methods of that instance.
        /// </summary>
        private readonly IShippingBillView dal = DataAccess.CreateShippingBillViewDAL();

        #region Find
        #region Find(List<ShippingBillView> entityList)
        /// <summary>
        /// 加载全部
        /// </summary>
        /// <param name="entityList"></param>
        public void GetAll(List<ShippingBillView> entityList)
        {
            // The empty where and order strings plus null parameters load every row of the view
            // into the caller's list.
            dal.Find(entityList, "", "", null);
        }
        /// <summary>
        /// 全部查询
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="orderBy"></param>
        public void GetAll(List<ShippingBillView> entityList, string orderBy)
        {
            // Loads every row, with orderBy passed through as given.
            dal.Find(entityList, "", orderBy, null);
        }
        /// <summary>
        /// 加载全部
        /// </summary>
        /// <param name="entityList"></param>
        public void GetAll(TransactionManager trans, List<ShippingBillView> entityList)
        {
            // Full load inside the caller's transaction.
            dal.Find(trans, entityList, "", "", null);
        }
        /// <summary>
        /// 全部查询
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="orderBy"></param>
        public void GetAll(TransactionManager trans, List<ShippingBillView> entityList, string orderBy)
        {
            // Ordered full load inside the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        #region　Find(ShippingBillView entity, string p_strWhere)
        /// <summary>
        /// 查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        public void Find(ShippingBillView entity, string p_strWhere)
        {
            // Fills the passed entity in place. With no parameters, p_strWhere must be
            // self-contained.
            dal.Find(entity, p_strWhere, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(ShippingBillView entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Fills the passed entity using paras for the placeholders in p_strWhere.
            dal.Find(entity, p_strWhere, paras);
        }
        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        public void Find(List<ShippingBillView> entityList, string p_strWhere)
        {
            // Filtered list in the data layer's default order. Rows are appended to entityList.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        public void Find(List<ShippingBillView> entityList, string p_strWhere, string orderBy)
        {
            // Filtered and ordered list lookup.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(List<ShippingBillView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised filter with no ordering.
            dal.Find(entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// SqlParameter 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        /// <param name="paras"></param>
        public void Find(List<ShippingBillView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full form that the shorter list overloads reach with their defaults filled in.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        public void Find(TransactionManager trans, ShippingBillView entity, string p_strWhere)
        {
            // Single-entity lookup inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回单实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, ShippingBillView entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }
        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        public void Find(TransactionManager trans, List<ShippingBillView> entityList, string p_strWhere)
        {
            // Filtered list inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        public void Find(TransactionManager trans, List<ShippingBillView> entityList, string p_strWhere, string orderBy)
        {
            // Filtered and ordered list inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// SqlParameter 传参数查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, List<ShippingBillView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised list inside the caller's transaction, in default order.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// SqlParameter 查询返回实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="orderBy"></param>
        /// <param name="paras"></param>
        public void Find(TransactionManager trans, List<ShippingBillView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full transactional list form.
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
            // A new table is created for every call and filled by the data layer, so results are
            // never shared between calls.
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
            // Filter plus order text, passed through as given.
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
            // Parameterised filter, returning a new table.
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
            // The data layer fills the caller's table (or a new one when none is passed), and
            // that table is the one returned.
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
            // No condition and no sort, so the whole view is returned.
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
            // Fills the caller's p_dt in place and sets p_iTotalRows. The documented rule is that
            // p_strKey must be the first column.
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
            DataTable p_Dt = new DataTable();
            // Returns the data layer's table. Note that page size comes before the current page,
            // the reverse of the other paging overload.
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
            DataTable p_dt = new DataTable();
            // Runs the statement as written. The table created above is replaced by the data
            // layer's result.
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
            DataTable p_dt = new DataTable();
            // Raw statement inside the caller's transaction.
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
            DataTable p_dt = new DataTable();
            // Raw statement with values bound from paras.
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
            DataTable p_dt = new DataTable();
            // Raw parameterised statement inside the caller's transaction.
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
            int intReturn = 0;
            // Runs any command text, even though this class offers no entity writes. The returned
            // count comes from the data layer.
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
            int intReturn = 0;
            // Parameterised command. Keep values in paras.
            intReturn = dal.ExecuteNonQuery(cmdText, paras);
            return intReturn;
        }
        /// <summary>
        /// 执行 SQL 带返回值
        /// </summary>
        /// <param name="cmdText">cmdText语句</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int intReturn = 0;
            // Command inside the caller's transaction, which the caller must commit.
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
            int intReturn = 0;
            // Parameterised command inside the caller's transaction.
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
            object objResult = null;
            // An untyped result that may be null or DBNull. Check for both before casting.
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
            object objResult = null;
            // Parameterised scalar read.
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
            object objResult = null;
            // Scalar read inside the caller's transaction.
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
            object objResult = null;
            // Parameterised scalar read inside the caller's transaction.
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
            bool isExist = false;
            // With null parameters, strWhere must contain literal values.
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
            bool isExist = false;
            // paras binds the placeholders in strWhere.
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
            bool isExist = false;
            // Existence check that sees the caller's uncommitted changes.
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
            bool isExist = false;
            // Parameterised existence check inside the caller's transaction.
            isExist = dal.IsExist(trans, strWhere, paras);
            return isExist;
        }
        #endregion
    }
}
