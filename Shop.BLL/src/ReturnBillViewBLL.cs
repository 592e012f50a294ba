/*
 * Serves read-only queries over ReturnBillView rows by forwarding every call to the one data-layer
 * object held in dal. The overloads differ only in which arguments the caller supplies. Missing
 * filter or order text is sent as an empty string, missing parameter arrays are sent as null, and
 * TransactionManager variants hand the caller's transaction to the data layer unchanged. Results
 * come back by filling a caller-supplied entity or list, or as a DataTable, count, scalar or flag
 * returned by the data layer. No state besides dal is kept between calls.
 */
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// Each instance builds its own data-layer object when constructed, so creating many instances
    /// creates as many data-layer objects.
    /// </summary>
    public class ReturnBillViewBLL
    {        
        public void GetAll(List<ReturnBillView> entityList)
        {
            // The null here is the params argument itself. Because the literal null converts to
            // SqlParameter[], C# binds it in normal form as a null array, not as an array holding
            // one null element.
            dal.Find(entityList, "", "", null);
        }

        public void GetAll(List<ReturnBillView> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        public void GetAll(TransactionManager trans, List<ReturnBillView> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        public void GetAll(TransactionManager trans, List<ReturnBillView> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        
        public void Find(ReturnBillView entity, string p_strWhere)
        {
            // The cast types the null as SqlParameter[], so the call binds to the data-layer Find
            // that takes a parameter array.
            dal.Find(entity, p_strWhere, (SqlParameter[])null);
        }

        public void Find(ReturnBillView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<ReturnBillView> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// This overload and the params one below both accept a third argument, so Find(list,
        /// where, null) is ambiguous and does not compile. Write (string)null or
        /// (SqlParameter[])null to choose one; Find(list, where, "BillDate") binds here as order
        /// text.
        /// </summary>
        public void Find(List<ReturnBillView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        public void Find(List<ReturnBillView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<ReturnBillView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, ReturnBillView entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, (SqlParameter[])null);
        }

        public void Find(TransactionManager trans, ReturnBillView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<ReturnBillView> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<ReturnBillView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<ReturnBillView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<ReturnBillView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// As with Find, GetDataTable(where, null) is ambiguous between this string overload and
        /// the params overload below and needs a cast to compile.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
             DataTable dt = new DataTable();
             dal.GetDataTable(dt, p_strWhere, "", paras); 
            return dt;
        }

        /// <summary>
        /// The method fills and returns p_dt, or a table it creates when p_dt is null.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            // When p_dt is passed, the data layer fills that same instance the caller holds.
            // Whether rows already in it are kept or cleared is up to the data layer.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        ///<summary>
        ///分页实现方法
        ///</summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Rows go into the caller's p_dt and the total arrives through the out parameter. Here
            // the current page comes before the page size.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        ///<summary>
        ///自定义排序分页
        ///</summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The size and page arguments are in the reverse order of the overload above:
            // GetPageDataTable(w, 20, 3, out n, o) sends 20 as the page size and 3 as the page.
            // The result is whatever table the data layer returns, not the one created on the line
            // before.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // p_strSql is full statement text run by the data layer as given. With no parameters,
            // any values must already be inside that text.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
            // The integer from the data layer is returned unchanged; the 0 it starts with is
            // always overwritten.
            result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result = 0;
            result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }

        public object ExecuteScalar(string cmdText)
        {
            object result = null;
            // Whatever object the data layer yields, including null if it returns null, goes
            // straight back to the caller.
            result = dal.ExecuteScalar(cmdText, null);
            return result;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = null;
            result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }

        public bool IsExist(string strWhere)
        {
            bool result = false;
            // Only a where clause is supplied; the data layer builds the existence check from it
            // and returns its flag as is.
            result = dal.IsExist(strWhere, null);
            return result;
        }

        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            result = dal.IsExist(trans, strWhere, null);
            return result;
        }

        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }

        /// <summary>
        /// The factory runs as part of construction, so if it throws, the BLL object cannot be
        /// created. Every method here depends on this field.
        /// </summary>
        private readonly IReturnBillView dal = DataAccess.CreateReturnBillViewDAL();
    }

}
