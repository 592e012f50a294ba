/*
 * Reads and writes order-tag rows by forwarding every call to an IOrderTag data-access object
 * obtained from DataAccess.CreateOrderTagDAL, adding no checks or logic of its own. Each overload
 * either passes its arguments straight through or fills in what the caller left out: an empty
 * string for a missing filter or sort, and null for a missing SqlParameter array. Overloads that
 * take a TransactionManager hand it on so the work joins that caller's transaction. This class
 * never commits or rolls one back. Query results land either in lists or entities the caller
 * supplies or in DataTables handed back to the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;

using Common.Utility;

namespace Shop.BLL
{
    public class OrderTagBLL
    {
        /// <summary>
        /// Created once per OrderTagBLL instance during construction and never reassigned, since it
        /// is readonly, so every call made on one instance goes through the same data-access
        /// object.
        /// </summary>
        private readonly IOrderTag dal = DataAccess.CreateOrderTagDAL();


        #region Insert

        /// <summary>
        /// Returns the integer that dal.Insert reports, unchanged. Nothing is validated here, so a
        /// null entity reaches the data layer as is.
        /// </summary>
        public int Insert(OrderTag entity)
        {
            int ret = 0;
            ret = dal.Insert(entity);
            return ret;
        }

        /// <summary>
        /// The whole list goes to the data layer in one call rather than being looped over here, so
        /// the returned count and any partial failure are decided by dal.
        /// </summary>
        public int Insert(List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Insert(entityList);
            return ret;
        }

        /// <summary>
        /// Passing trans lets this insert commit or roll back together with other work on the same
        /// TransactionManager. Finishing that transaction is left to whoever created trans.
        /// </summary>
        public int Insert(TransactionManager trans, OrderTag entity)
        {
            int ret = 0;
            ret = dal.Insert(trans, entity);
            return ret;
        }

        public int Insert(TransactionManager trans, List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Insert(trans, entityList);
            return ret;
        }
        #endregion 

        #region Update

        /// <summary>
        /// Same pass-through as Insert: the int returned is dal's result, with no mapping in
        /// between.
        /// </summary>
        public int Update(OrderTag entity)
        {
            int ret = 0;
            ret = dal.Update(entity);
            return ret;
        }

        public int Update(List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Update(entityList);
            return ret;
        }

        /// <summary>
        /// Transaction overloads mirror the plain ones argument for argument, with trans added
        /// first.
        /// </summary>
        public int Update(TransactionManager trans, OrderTag entity)
        {
            int ret = 0;
            ret = dal.Update(trans, entity);
            return ret;
        }

        public int Update(TransactionManager trans, List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Update(trans, entityList);
            return ret;
        }
        #endregion 

        #region Delete	

        /// <summary>
        /// Which columns identify the row to delete is decided inside the data layer, not here.
        /// </summary>
        public int Delete(OrderTag entity)
        {
            int ret = 0;
            ret = dal.Delete(entity);
            return ret;
        }

        /// <summary>
        /// A call with one string argument binds here, not to the where-clause overload below,
        /// because C# prefers a method whose params array is not expanded. So Delete("x") treats
        /// "x" as a key value.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int ret = 0;
            ret = dal.Delete(p_strKey);
            return ret;
        }

        /// <summary>
        /// To delete by a where clause that has no parameters, pass an empty SqlParameter array
        /// explicitly. Otherwise the lone-string call resolves to the key overload above.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.Delete(p_strWhere, paras);
            return ret;
        }

        public int Delete(TransactionManager trans, OrderTag entity)
        {
            int ret = 0;
            ret = dal.Delete(trans, entity);
            return ret;
        }

        public int Delete(TransactionManager trans, string p_strKey)
        {
            int ret = 0;
            ret = dal.Delete(trans, p_strKey);
            return ret;
        }

        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.Delete(trans, p_strWhere, paras);
            return ret;
        }

        /// <summary>
        /// The entity list is handed to dal in a single call, and its int result is returned as is.
        /// </summary>
        public int Delete(List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Delete(entityList);
            return ret;
        }

        public int Delete(TransactionManager trans, List<OrderTag> entityList)
        {
            int ret = 0;
            ret = dal.Delete(trans, entityList);
            return ret;
        }

        /// <summary>
        /// Takes no filter at all. The int returned is whatever dal.Clear reports.
        /// </summary>
        public int Clear()
        {
            int ret = 0;
            ret = dal.Clear();
            return ret;
        }

        public int Clear(TransactionManager trans)
        {
            int ret = 0;
            ret = dal.Clear(trans);
            return ret;
        }
        #endregion 

        #region Find

        /// <summary>
        /// GetAll is Find with an empty where text, an empty sort and null parameters, so which
        /// rows come back depends on how dal treats an empty filter. Results are written into the
        /// caller's list.
        /// </summary>
        public void GetAll(List<OrderTag> entityList)
        {
            dal.Find(entityList, "", "", null);
        }

        public void GetAll(List<OrderTag> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        public void GetAll(TransactionManager trans, List<OrderTag> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        public void GetAll(TransactionManager trans, List<OrderTag> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// The where-only overloads send null as the parameter array. The params overloads send an
        /// empty array when given no extra arguments, so dal can see either form for an
        /// unparameterised query.
        /// </summary>
        public void Find(OrderTag entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }

        public void Find(OrderTag entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// The method returns nothing, so callers read the results from the entityList they passed
        /// in.
        /// </summary>
        public void Find(List<OrderTag> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        public void Find(List<OrderTag> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// A string third argument selects the orderBy overload above, since a string does not
        /// convert to SqlParameter. This overload is reached only with SqlParameter arguments or an
        /// explicit array.
        /// </summary>
        public void Find(List<OrderTag> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<OrderTag> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, OrderTag entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, OrderTag entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<OrderTag> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<OrderTag> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<OrderTag> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<OrderTag> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Each of these builds a fresh DataTable and lets dal fill it, so every call yields a new
        /// table. A missing sort becomes an empty string.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// GetDataTable(where, null) does not compile, because null fits both this string parameter
        /// and the SqlParameter[] of the next overload. Cast the null to choose one.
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
        /// The table returned here is p_dt, or one created in this method when p_dt is null.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        #endregion 

        #region GetDataTable

        /// <summary>
        /// Uses the same inputs as GetAll (empty where, empty sort, null parameters) but returns
        /// the rows as a table.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// Fills the caller's p_dt instead of returning a table, and sets p_iTotalRows from dal's
        /// out value. The table name, field list and key are passed through for dal to build the
        /// page query.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// The argument order differs from the overload above: page size comes before current page,
        /// and the order text comes last. The table handed back is the one dal.GetPageDataTable
        /// returns.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        #endregion

        #region FillDataTable

        /// <summary>
        /// p_strSql is passed to dal as given, and the table dal returns is handed back. Null is
        /// sent for the parameters.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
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

        /// <summary>
        /// Combines a transaction with parameters. The returned table is whatever dal.FillDataTable
        /// yields.
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// Returns dal's int for the command. The overloads without paras send null in their place.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(cmdText, null);
            return ret;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(cmdText, paras);
            return ret;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(trans, cmdText, null);
            return ret;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(trans, cmdText, paras);
            return ret;
        }

        #endregion 

        #region ExecuteScalar
        /// <summary>
        /// The object is returned exactly as dal gives it, with no conversion here, so callers cast
        /// or check it themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object ret = null;
            ret = dal.ExecuteScalar(cmdText, null);
            return ret;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object ret = null;
            ret = dal.ExecuteScalar(cmdText, paras);
            return ret;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object ret = null;
            ret = dal.ExecuteScalar(trans, cmdText, null);
            return ret;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object ret = null;
            ret = dal.ExecuteScalar(trans, cmdText, paras);
            return ret;
        }
        #endregion 

        #region IsExist
        /// <summary>
        /// The bool comes straight from dal.IsExist. Null is sent as the parameter array.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool ret = false;
            ret = dal.IsExist(strWhere, null);
            return ret;
        }

        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool ret = false;
            ret = dal.IsExist(strWhere, paras);
            return ret;
        }

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool ret = false;
            ret = dal.IsExist(trans, strWhere, null);
            return ret;
        }

        /// <summary>
        /// Same check with both a transaction and parameters forwarded unchanged.
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool ret = false;
            ret = dal.IsExist(trans, strWhere, paras);
            return ret;
        }
        #endregion 
    }
}
