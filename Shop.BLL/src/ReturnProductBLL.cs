/*
 * Provides insert, update, delete and query operations for ReturnProduct records by forwarding
 * each call to the one data-layer object held in dal, created when the instance is constructed.
 * Write methods return the integer the data layer reports, unchanged. Read methods either fill a
 * caller-supplied entity or list, or return a DataTable, scalar or flag. Most operations also have
 * a TransactionManager variant, which hands the caller's transaction to the data layer as is. The
 * remaining overloads only fill in defaults: empty strings for absent filter or order text and
 * null for absent parameter arrays.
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
    /// Each instance creates its own data-layer object, and no other fields are kept, so calls on
    /// one instance share nothing but that object.
    /// </summary>
    public class ReturnProductBLL
    {        
        public int Insert(ReturnProduct entity)
        {
            int i = 0;
            // The integer from the data layer is passed back without checks; the initial 0 never
            // reaches the caller.
            i = dal.Insert(entity);
            return i;
        }

        public int Insert(List<ReturnProduct> entityList)
        {
            int i = 0;
            // The whole list goes to the data layer in one call. How it handles an empty list or a
            // failure partway through is decided there, not here.
            i = dal.Insert(entityList);
            return i;
        }

        public int Insert(TransactionManager trans, ReturnProduct entity)
        {
            int i = 0;
            i = dal.Insert(trans, entity);
            return i;
        }

        public int Insert(TransactionManager trans, List<ReturnProduct> entityList)
        {
            int i = 0;
            i = dal.Insert(trans, entityList);
            return i;
        }
        
        public int Update(ReturnProduct entity)
        {
            int i = 0;
            // Which record is changed is left to the data layer to work out from the entity it
            // receives.
            i = dal.Update(entity);
            return i;
        }

        public int Update(List<ReturnProduct> entityList)
        {
            int i = 0;
            i = dal.Update(entityList);
            return i;
        }

        public int Update(TransactionManager trans, ReturnProduct entity)
        {
            int i = 0;
            i = dal.Update(trans, entity);
            return i;
        }

        public int Update(TransactionManager trans, List<ReturnProduct> entityList)
        {
            int i = 0;
            i = dal.Update(trans, entityList);
            return i;
        }
        
        public int Delete(ReturnProduct entity)
        {
            int i = 0;
            // Deletion by entity hands the whole object over; the data layer picks which of its
            // values select the row.
            i = dal.Delete(entity);
            return i;
        }

        /// <summary>
        /// A call with only one string binds here, not to the where overload below, because C#
        /// prefers an overload that applies without expanding params. So Delete("ProductId = 5")
        /// sends that text as a key. To delete by a where clause with no parameters, pass a second
        /// argument such as (SqlParameter[])null or new SqlParameter[0].
        /// </summary>
        public int Delete(string p_strKey)
        {
            int i = 0;
            i = dal.Delete(p_strKey);
            return i;
        }

        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int i = 0;
            // The where text and parameters are handed through together; parameter names used in
            // p_strWhere must match those in paras.
            i = dal.Delete(p_strWhere, paras);
            return i;
        }

        public int Delete(TransactionManager trans, ReturnProduct entity)
        {
            int i = 0;
            i = dal.Delete(trans, entity);
            return i;
        }

        /// <summary>
        /// The same binding rule applies with a transaction: Delete(trans, "text") reaches this key
        /// overload, not the where overload below.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int i = 0;
            i = dal.Delete(trans, p_strKey);
            return i;
        }

        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int i = 0;
            i = dal.Delete(trans, p_strWhere, paras);
            return i;
        }

        public int Delete(List<ReturnProduct> entityList)
        {
            int i = 0;
            // Several entities go to the data layer in one call under the shared connection it
            // chooses, unlike the trans overload below.
            i = dal.Delete(entityList);
            return i;
        }

        public int Delete(TransactionManager trans, List<ReturnProduct> entityList)
        {
            int i = 0;
            i = dal.Delete(trans, entityList);
            return i;
        }

        public int Clear()
        {
            int i = 0;
            // No filter is passed at all; the data layer decides which rows Clear affects.
            i = dal.Clear();
            return i;
        }

        public int Clear(TransactionManager trans)
        {
            int i = 0;
            i = dal.Clear(trans);
            return i;
        }

        public void GetAll(List<ReturnProduct> entityList)
        {
            // The literal null binds as a null SqlParameter[] in normal form, not as a one-element
            // array containing null.
            dal.Find(entityList, "", "", null);
        }

        public void GetAll(List<ReturnProduct> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        public void GetAll(TransactionManager trans, List<ReturnProduct> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        public void GetAll(TransactionManager trans, List<ReturnProduct> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        
        public void Find(ReturnProduct entity, string p_strWhere)
        {
            // The cast makes the null a SqlParameter[], so the call binds to the array-taking Find
            // on the data layer.
            dal.Find(entity, p_strWhere, (SqlParameter[])null);
        }

        public void Find(ReturnProduct entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<ReturnProduct> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// This overload and the params one below overlap on a third argument. Find(list, where,
        /// null) therefore does not compile without a cast, while a plain string such as
        /// "ProductId" binds here as order text.
        /// </summary>
        public void Find(List<ReturnProduct> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        public void Find(List<ReturnProduct> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<ReturnProduct> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        public void Find(TransactionManager trans, ReturnProduct entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, (SqlParameter[])null);
        }

        public void Find(TransactionManager trans, ReturnProduct entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<ReturnProduct> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<ReturnProduct> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<ReturnProduct> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<ReturnProduct> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
        /// GetDataTable(where, null) is ambiguous between this overload and the params overload
        /// below, so a typed null is needed.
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
        /// The returned table is p_dt, or one created here when p_dt is null, filled by the data
        /// layer.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            // When p_dt is given, the data layer fills the caller's own instance. Existing rows or
            // columns in it are left for the data layer to keep or clear.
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
            // Results are written into the caller's p_dt and the total row count comes back
            // through the out parameter. The current page precedes the page size in this
            // signature.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        ///<summary>
        ///自定义排序分页
        ///</summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The page size comes before the current page here, the reverse of the overload above:
            // (w, 10, 2, out n, o) sends 10 as the size and 2 as the page. The returned table is
            // the one the data layer gives back.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The SQL text is run as given, with no parameters, so any values have to be already
            // written into p_strSql.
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
            // The table created first is replaced by the data layer's result, so callers get
            // whatever instance that call returns.
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
            // The data layer's integer result comes back untouched, whatever it reports for the
            // statement.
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
            // The scalar comes back as the data layer's object with no conversion; callers cast it
            // themselves.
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
            // The where clause alone decides the check; the data layer's boolean is returned
            // unchanged.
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
            // This variant checks existence under the caller's TransactionManager with bound
            // parameters.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }

        /// <summary>
        /// The factory call runs during construction, so a failure there prevents the object from
        /// being created. Every method above goes through this one field.
        /// </summary>
        private readonly IReturnProduct dal = DataAccess.CreateReturnProductDAL();
    }

}
