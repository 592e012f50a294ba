/*
 * Reads and writes pay-notify rows by passing every call through to an IPayNotify data-access
 * object obtained from DataAccess.CreatePayNotifyDAL, with no logic of its own in between.
 * Overloads differ only in which arguments the caller supplies. Missing filter or sort text
 * becomes an empty string, and a missing SqlParameter array becomes null. When a
 * TransactionManager is given, it is handed on unchanged and never committed or rolled back here.
 * Results come back as ints, bools or objects from dal, inside caller-supplied lists and entities,
 * or in DataTables returned to the caller.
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
    public class PayNotifyBLL
    {
        /// <summary>
        /// Built once for each PayNotifyBLL instance at construction and never reassigned, since it
        /// is readonly, so all methods of that instance share this one data-access object.
        /// </summary>
        private readonly IPayNotify dal = DataAccess.CreatePayNotifyDAL();


        #region Insert

        /// <summary>
        /// The int from dal.Insert is returned without change. No validation happens here, so a
        /// null entity reaches dal as is.
        /// </summary>
        public int Insert(PayNotify entity)
        {
            int ret = 0;
            ret = dal.Insert(entity);
            return ret;
        }

        /// <summary>
        /// Hands the whole list to dal in one call. The count returned and how a partial failure
        /// behaves are decided there.
        /// </summary>
        public int Insert(List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Insert(entityList);
            return ret;
        }

        /// <summary>
        /// trans ties this insert to other work on the same TransactionManager. This class leaves
        /// finishing that transaction to whoever created trans.
        /// </summary>
        public int Insert(TransactionManager trans, PayNotify entity)
        {
            int ret = 0;
            ret = dal.Insert(trans, entity);
            return ret;
        }

        public int Insert(TransactionManager trans, List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Insert(trans, entityList);
            return ret;
        }
        #endregion 

        #region Update

        /// <summary>
        /// Mirrors Insert: dal's int result is returned directly, with nothing mapped or checked.
        /// </summary>
        public int Update(PayNotify entity)
        {
            int ret = 0;
            ret = dal.Update(entity);
            return ret;
        }

        public int Update(List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Update(entityList);
            return ret;
        }

        /// <summary>
        /// The transaction overloads take the same arguments as the plain ones, with trans placed
        /// first.
        /// </summary>
        public int Update(TransactionManager trans, PayNotify entity)
        {
            int ret = 0;
            ret = dal.Update(trans, entity);
            return ret;
        }

        public int Update(TransactionManager trans, List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Update(trans, entityList);
            return ret;
        }
        #endregion 

        #region Delete	

        /// <summary>
        /// The data layer decides which columns identify the row to delete.
        /// </summary>
        public int Delete(PayNotify entity)
        {
            int ret = 0;
            ret = dal.Delete(entity);
            return ret;
        }

        /// <summary>
        /// A single string argument resolves to this key overload rather than to the where-clause
        /// one below, since C# prefers the unexpanded form over a params expansion. So Delete("x")
        /// deletes by key "x".
        /// </summary>
        public int Delete(string p_strKey)
        {
            int ret = 0;
            ret = dal.Delete(p_strKey);
            return ret;
        }

        /// <summary>
        /// For a where clause with no parameters, pass an empty SqlParameter array explicitly.
        /// Otherwise the one-string call picks the key overload above.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.Delete(p_strWhere, paras);
            return ret;
        }

        public int Delete(TransactionManager trans, PayNotify entity)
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
        /// The whole list goes to dal in one call, and its int is returned unchanged.
        /// </summary>
        public int Delete(List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Delete(entityList);
            return ret;
        }

        public int Delete(TransactionManager trans, List<PayNotify> entityList)
        {
            int ret = 0;
            ret = dal.Delete(trans, entityList);
            return ret;
        }

        /// <summary>
        /// No filter is given. The int returned is dal.Clear's own result.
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
        /// GetAll calls Find with an empty where, an empty sort and null parameters, so the rows
        /// returned depend on dal's handling of an empty filter. They are written into the caller's
        /// list.
        /// </summary>
        public void GetAll(List<PayNotify> entityList)
        {
            dal.Find(entityList, "", "", null);
        }

        public void GetAll(List<PayNotify> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        public void GetAll(TransactionManager trans, List<PayNotify> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        public void GetAll(TransactionManager trans, List<PayNotify> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// The overloads without paras send null, while a params overload called with no extra
        /// arguments sends an empty array, so dal may receive either form.
        /// </summary>
        public void Find(PayNotify entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }

        public void Find(PayNotify entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// Nothing is returned. Callers read the results from the entityList they passed.
        /// </summary>
        public void Find(List<PayNotify> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        public void Find(List<PayNotify> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// A string third argument selects the orderBy overload above, because a string cannot
        /// convert to SqlParameter. This one is used only with SqlParameter arguments or an
        /// explicit array.
        /// </summary>
        public void Find(List<PayNotify> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<PayNotify> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, PayNotify entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, PayNotify entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<PayNotify> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<PayNotify> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<PayNotify> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<PayNotify> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Every GetDataTable overload here creates a new DataTable for dal to fill, so each call
        /// hands back its own table. A missing sort is sent as an empty string.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// GetDataTable(where, null) is ambiguous and will not compile, since null matches both
        /// this string parameter and the SqlParameter[] overload below. Cast the null to pick one.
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
        /// The returned table is p_dt, or one created in this method when p_dt is null.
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
        /// Sends the same inputs as GetAll (empty where, empty sort, null parameters) but returns
        /// the rows as a DataTable.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// Fills the caller's p_dt rather than returning one, and sets p_iTotalRows from dal's out
        /// argument. The table name, field list and key pass through so dal can build the page
        /// query.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// The parameter order differs from the overload above: page size precedes current page,
        /// and the order text is last. The table handed back is the one dal.GetPageDataTable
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
        /// p_strSql goes to dal as given, with null for the parameters. The table dal returns is
        /// passed back.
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
        /// Forwards both the transaction and the parameters. The returned table is whatever
        /// dal.FillDataTable yields.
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
        /// dal's int for the command is returned as is. Overloads without paras pass null instead.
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
        /// The object from dal is returned without conversion, so callers must cast or check it
        /// themselves.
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
        /// The bool is dal.IsExist's result, with null sent as the parameter array.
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
        /// The transaction and the parameters are both forwarded unchanged to dal.IsExist.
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
