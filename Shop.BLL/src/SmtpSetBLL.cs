/*
 * SMTP setting records are written, read, paged and queried by routing every call to one
 * data-access object that the factory creates per instance. The class covers the full set: insert,
 * update, delete and clear, plus the same read, paging, raw-command and existence overloads found
 * in the other business classes. No method adds validation, caching or transaction handling of its
 * own. The caller picks the overload: a TransactionManager argument places the work inside that
 * transaction, and SqlParameter arrays accompany filter or command text that refers to them.
 * Results, counts and out values come from the data-access layer as they are.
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
    public class SmtpSetBLL
    {
        /// <summary>
        /// Single shared data-access object for all members below. It is created by the DataAccess
        /// factory when the class is constructed and is never replaced afterwards.
        /// </summary>
        private readonly ISmtpSet dal = DataAccess.CreateSmtpSetDAL();

        #region BaseMethod
        #region Insert
        /// <summary>
        /// Writes one entity. The int returned is the data-access layer's result; the local 0 is
        /// always overwritten by it.
        /// </summary>
        public int Insert(SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Insert(entity);
            return intReturn;
        }

        /// <summary>
        /// List form of Insert. The whole list goes to the data-access layer in one call, so any
        /// per-item handling happens there.
        /// </summary>
        public int Insert(List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Insert(entityList);
            return intReturn;
        }

        /// <summary>
        /// Same insert, carried out through the caller's TransactionManager so that it commits or
        /// rolls back along with the caller's other work.
        /// </summary>
        public int Insert(TransactionManager trans, SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Insert(trans, entity);
            return intReturn;
        }

        /// <summary>
        /// Batch insert inside the caller's transaction. Pair it with the other transactional
        /// overloads when several writes must succeed or fail together.
        /// </summary>
        public int Insert(TransactionManager trans, List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Insert(trans, entityList);
            return intReturn;
        }
        #endregion

        #region Update
        /// <summary>
        /// Updates from the entity's values. Which row is matched is decided by the data-access
        /// layer, not here.
        /// </summary>
        public int Update(SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Update(entity);
            return intReturn;
        }

        /// <summary>
        /// Batch update passed through in one call; the int result is returned without change.
        /// </summary>
        public int Update(List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Update(entityList);
            return intReturn;
        }

        /// <summary>
        /// Transactional single-entity update.
        /// </summary>
        public int Update(TransactionManager trans, SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Update(trans, entity);
            return intReturn;
        }

        public int Update(TransactionManager trans, List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Update(trans, entityList);
            return intReturn;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Delete comes in three forms: by entity, by key string, or by filter with parameters.
        /// Each has a transactional twin further down.
        /// </summary>
        public int Delete(SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Delete(entity);
            return intReturn;
        }

        /// <summary>
        /// Deletes by key. The key travels as a string, so any conversion to the column's type is
        /// done by the data-access layer.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int intReturn = 0;
            intReturn = dal.Delete(p_strKey);
            return intReturn;
        }

        /// <summary>
        /// Filter-based delete. The p_strWhere text and its SqlParameter values go through
        /// untouched, so the filter decides how many rows are removed.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int intReturn = 0;
            intReturn = dal.Delete(p_strWhere, paras);
            return intReturn;
        }

        /// <summary>
        /// Entity delete through the caller's transaction.
        /// </summary>
        public int Delete(TransactionManager trans, SmtpSet entity)
        {
            int intReturn = 0;
            intReturn = dal.Delete(trans, entity);
            return intReturn;
        }

        /// <summary>
        /// Key delete through the caller's transaction.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int intReturn = 0;
            intReturn = dal.Delete(trans, p_strKey);
            return intReturn;
        }

        /// <summary>
        /// Filter delete through the caller's transaction; the parameters travel with the filter
        /// text.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int intReturn = 0;
            intReturn = dal.Delete(trans, p_strWhere, paras);
            return intReturn;
        }

        /// <summary>
        /// Deletes every entity in the list in one data-access call.
        /// </summary>
        public int Delete(List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Delete(entityList);
            return intReturn;
        }

        /// <summary>
        /// Batch delete inside the caller's transaction.
        /// </summary>
        public int Delete(TransactionManager trans, List<SmtpSet> entityList)
        {
            int intReturn = 0;
            intReturn = dal.Delete(trans, entityList);
            return intReturn;
        }
        #endregion

        #region Clear
        /// <summary>
        /// Has no filter argument, so it acts on the whole set of records as the data-access
        /// layer's Clear defines it.
        /// </summary>
        public int Clear()
        {
            int intReturn = 0;
            intReturn = dal.Clear();
            return intReturn;
        }

        /// <summary>
        /// Transactional Clear, which lets a clear and a reinsert be grouped in a single
        /// transaction.
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int intReturn = 0;
            intReturn = dal.Clear(trans);
            return intReturn;
        }
        #endregion

        #region Select
        /// <summary>
        /// Loads all records into the caller's list by passing empty filter and order strings; the
        /// list must already exist.
        /// </summary>
        public void GetAll(List<SmtpSet> entityList)
        {
            dal.Find(entityList, "", "");
        }

        public void GetAll(List<SmtpSet> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }

        public void GetAll(TransactionManager trans, List<SmtpSet> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }

        public void GetAll(TransactionManager trans, List<SmtpSet> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// Fills one caller-owned entity from the rows matching p_strWhere.
        /// </summary>
        public void Find(SmtpSet entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere);
        }

        public void Find(SmtpSet entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<SmtpSet> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "");
        }

        /// <summary>
        /// List load with both filter and order passed through as given.
        /// </summary>
        public void Find(List<SmtpSet> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }

        public void Find(List<SmtpSet> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<SmtpSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, SmtpSet entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere);
        }

        public void Find(TransactionManager trans, SmtpSet entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<SmtpSet> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }

        public void Find(TransactionManager trans, List<SmtpSet> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// The empty order string sits before the params array so the call matches the
        /// five-argument data-access overload.
        /// </summary>
        public void Find(TransactionManager trans, List<SmtpSet> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<SmtpSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Each call allocates a new DataTable and has the data-access layer fill it, so the
        /// returned table belongs to the caller.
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
        /// Parameterised filter with no order; an empty order string is inserted before the
        /// parameters.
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
        /// Unfiltered, unordered table of all records.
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
        /// Paging in which the caller supplies the table name, field list, key column and a table
        /// to fill. The total row count is written to p_iTotalRows.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// Argument order here is page size, then current page, unlike the other paging overload.
        /// The returned table and the out total both come from the data-access layer.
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
        /// Runs caller-written SQL and returns the data-access layer's table; the table allocated
        /// first is replaced by that result.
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
        /// Command text is executed as written. The int result comes from the data-access layer,
        /// and the initial 0 never survives.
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

        /// <summary>
        /// Runs the command with the caller's TransactionManager so it joins that transaction.
        /// </summary>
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
        /// Returns a single value typed as object; the caller converts it.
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

        /// <summary>
        /// Scalar query run through the caller's transaction.
        /// </summary>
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
        /// True or false straight from the data-access layer's match on strWhere.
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

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool b = false;
            b = dal.IsExist(trans, strWhere);
            return b;
        }

        /// <summary>
        /// Parameterised existence check inside the caller's transaction.
        /// </summary>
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
