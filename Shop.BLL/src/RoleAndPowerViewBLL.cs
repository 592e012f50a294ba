/*
 * Role-and-power records are read, and raw commands run, by handing each call to one data-access
 * object that the factory builds when the class is created. Every public method is a thin
 * pass-through to that object with no checks or state of its own; the class offers no insert,
 * update or delete methods. Overloads come in matching sets: with or without a TransactionManager,
 * with or without SqlParameter values, and with or without an order clause. Where an overload
 * lacks a filter or order, an empty string is passed in its place.
 */
using System.Collections.Generic;
using System.Data;
using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.BLL
{
    public class RoleAndPowerViewBLL
    {
        /// <summary>
        /// The only state in the class. It is built once per instance by the DataAccess factory and
        /// shared by every method below, so two instances hold separate data-access objects.
        /// </summary>
        private readonly IRoleAndPowerView dal = DataAccess.CreateRoleAndPowerViewDAL();

        #region BaseMethod
        #region Select
        /// <summary>
        /// Loads every row into the caller's list by passing empty strings for both filter and
        /// order. The list is filled in place rather than returned, so the caller must supply a
        /// non-null list.
        /// </summary>
        public void GetAll(List<RoleAndPowerView> entityList)
        {
            dal.Find(entityList, "", "");
        }

        /// <summary>
        /// Same as the unfiltered load, but the caller's order clause is passed through as given.
        /// </summary>
        public void GetAll(List<RoleAndPowerView> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// The TransactionManager is handed on unchanged, so the read goes through whatever
        /// transaction the caller has already opened.
        /// </summary>
        public void GetAll(TransactionManager trans, List<RoleAndPowerView> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }

        public void GetAll(TransactionManager trans, List<RoleAndPowerView> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// Fills a single caller-supplied entity from the rows matching p_strWhere. The filter text
        /// reaches the data-access layer exactly as written.
        /// </summary>
        public void Find(RoleAndPowerView entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere);
        }

        /// <summary>
        /// The SqlParameter values go along with the filter, so p_strWhere can name parameters
        /// instead of holding literal values.
        /// </summary>
        public void Find(RoleAndPowerView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// List form of Find. An empty order clause is passed because this overload takes none.
        /// </summary>
        public void Find(List<RoleAndPowerView> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "");
        }

        public void Find(List<RoleAndPowerView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// Because params arrays must come last, the empty order string is supplied here so the
        /// call matches the five-argument data-access overload.
        /// </summary>
        public void Find(List<RoleAndPowerView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<RoleAndPowerView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, RoleAndPowerView entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere);
        }

        public void Find(TransactionManager trans, RoleAndPowerView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<RoleAndPowerView> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }

        public void Find(TransactionManager trans, List<RoleAndPowerView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        public void Find(TransactionManager trans, List<RoleAndPowerView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<RoleAndPowerView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Creates a fresh table and lets the data-access layer fill it, so each call returns a new
        /// DataTable that the caller owns.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dtReturn = new DataTable();
            dal.GetDataTable(dtReturn, p_strWhere, "");
            return dtReturn;
        }

        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dtReturn = new DataTable();
            dal.GetDataTable(dtReturn, p_strWhere, p_strOrderBy);
            return dtReturn;
        }

        /// <summary>
        /// Parameterised filter with no order: an empty order string is inserted between the filter
        /// and the parameters.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dtReturn = new DataTable();
            dal.GetDataTable(dtReturn, p_strWhere, "", paras);
            return dtReturn;
        }

        /// <summary>
        /// The table returned is p_dt, or a newly created one when p_dt is null, filled by the
        /// data-access layer.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dtReturn = p_dt ?? new DataTable();
            dal.GetDataTable(dtReturn, p_strWhere, p_strOrderBy, paras);
            return dtReturn;
        }

        /// <summary>
        /// Unfiltered and unordered: both clauses are passed as empty strings.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dtReturn = new DataTable();
            dal.GetDataTable(dtReturn, "", "");
            return dtReturn;
        }
        #endregion

        #region Total
        /// <summary>
        /// Paging form in which the caller names the table, fields and key column, and supplies the
        /// table to fill. The total row count comes back through p_iTotalRows.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// Shorter paging form: note the argument order is page size before current page. The
        /// returned table is whatever the data-access layer produces, and the total count is set
        /// through the out parameter.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dtReturn = new DataTable();
            dtReturn = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dtReturn;
        }
        #endregion

        #region ExecuteNonMethod
        /// <summary>
        /// Runs caller-written SQL text and returns the table produced by the data-access layer;
        /// the table created on the first line is replaced by that result.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dtReturn = new DataTable();
            dtReturn = dal.FillDataTable(p_strSql);
            return dtReturn;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dtReturn = new DataTable();
            dtReturn = dal.FillDataTable(trans, p_strSql);
            return dtReturn;
        }

        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtReturn = new DataTable();
            dtReturn = dal.FillDataTable(p_strSql, paras);
            return dtReturn;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtReturn = new DataTable();
            dtReturn = dal.FillDataTable(trans, p_strSql, paras);
            return dtReturn;
        }

        /// <summary>
        /// The command text goes through unchanged, and the int returned is the data-access layer's
        /// result; the starting value of 0 is always overwritten.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(cmdText);
            return intReturn;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(cmdText, paras);
            return intReturn;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(trans, cmdText);
            return intReturn;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(trans, cmdText, paras);
            return intReturn;
        }

        /// <summary>
        /// Returns the data-access layer's single value as an object, so callers must cast or
        /// convert it themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object objReturn = null;
            objReturn = dal.ExecuteScalar(cmdText);
            return objReturn;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object objReturn = null;
            objReturn = dal.ExecuteScalar(cmdText, paras);
            return objReturn;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object objReturn = null;
            objReturn = dal.ExecuteScalar(trans, cmdText);
            return objReturn;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object objReturn = null;
            objReturn = dal.ExecuteScalar(trans, cmdText, paras);
            return objReturn;
        }
        #endregion

        #region Exists
        /// <summary>
        /// Yes/no check on whether any row matches strWhere; the answer comes straight from the
        /// data-access layer.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool b = false;
            b = dal.IsExist(strWhere);
            return b;
        }

        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool b = false;
            b = dal.IsExist(strWhere, paras);
            return b;
        }

        /// <summary>
        /// Runs the existence check with the caller's TransactionManager, so it is made within that
        /// transaction.
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool b = false;
            b = dal.IsExist(trans, strWhere);
            return b;
        }

        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool b = false;
            b = dal.IsExist(trans, strWhere, paras);
            return b;
        }
        #endregion
        #endregion

        #region CustomMethod
        #endregion
    }
}
