/*
 * Business-layer access to OnlineTemplate records: every public method hands its arguments
 * unchanged to one IOnlineTemplate object from the DALFactory and returns that object's result,
 * with no checks, caching or mapping of its own. The overloads come in pairs, with and without a
 * TransactionManager and with and without SqlParameter arrays, so filters, ordering, paging, raw
 * SQL and existence checks all reach the data layer as strings plus optional parameters. The only
 * state is the data-access field, set when an instance is constructed, so no method needs another
 * to be called first. Nothing here catches exceptions, so data-layer errors reach the caller
 * unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;
using System.Data.SqlClient;

namespace Shop.BLL
{
    /// <summary>
    ///在线客服模板业务处理类
    ///</summary>
    public class OnlineTemplateBLL 
    {
		 /// <summary>
		 /// Set by the field initializer once per instance, before the empty constructor body runs;
		 /// it is readonly, and every method reads this one reference. Whether separate instances
		 /// share a data-access object is decided by the factory.
		 /// </summary>
		 private readonly IOnlineTemplate dal=Shop.DALFactory.DataAccess.CreateOnlineTemplateDAL();

        #region Constructors
        public OnlineTemplateBLL() { }
        #endregion
        #region Insert
        /// <summary>
        /// The starting zero is always overwritten, so the value returned is exactly what
        /// dal.Insert gives back; if that call throws, no value is returned and the exception
        /// propagates.
        /// </summary>
        public int Insert(OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Insert(entity);
            return iCount;
        }
        /// <summary>
        /// The whole list goes to the data layer in a single call; how an empty or null list is
        /// treated, and what the returned integer counts, is decided there.
        /// </summary>
        public int Insert(List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Insert(entityList);
            return iCount;
        }
        /// <summary>
        /// Transactional overloads pass the caller's TransactionManager through untouched; nothing
        /// in this class commits or rolls back, so the caller owns the outcome.
        /// </summary>
        public int Insert(TransactionManager trans, OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Insert( trans, entity);
            return iCount;
        }
        public int Insert(TransactionManager trans, List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Insert(trans, entityList);
            return iCount;
        }
        #endregion
        #region Update
        /// <summary>
        /// Update follows the Insert pattern: a single entity or a list, with or without the
        /// caller's transaction, returning the data layer's integer as is.
        /// </summary>
        public int Update(OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Update(entity);
            return iCount;
        }
        public int Update(List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Update(entityList);
            return iCount;
        }
        public int Update(TransactionManager trans, OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Update(trans, entity);
            return iCount;
        }
        public int Update(TransactionManager trans, List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Update(trans, entityList);
            return iCount;
        }
        #endregion
        #region Delete
        public int Delete(OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Delete(entity);
            return iCount;
        }
        /// <summary>
        /// A call with a single string binds here rather than to the filter overload below, because
        /// C# prefers a normal-form match over a params expansion with no arguments; to delete by a
        /// filter without parameters, pass an empty SqlParameter array explicitly.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int iCount = 0;
            iCount = dal.Delete(p_strKey);
            return iCount;
        }
        /// <summary>
        /// The filter text and its parameters are forwarded together and unchanged; this class does
        /// not inspect or build the filter.
        /// </summary>
        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iCount = 0;
            iCount = dal.Delete(p_strWhere, paras);
            return iCount;
        }
        public int Delete(TransactionManager trans, OnlineTemplate entity)
        {
            int iCount = 0;
            iCount = dal.Delete(trans, entity);
            return iCount;
        }
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int iCount = 0;
            iCount = dal.Delete(trans, p_strKey);
            return iCount;
        }
        public int Delete(TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iCount = 0;
            iCount = dal.Delete(trans, p_strWhere, paras);
            return iCount;
        }
        public int Delete(List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Delete(entityList);
            return iCount;
        }
        public int Delete(TransactionManager trans, List<OnlineTemplate> entityList)
        {
            int iCount = 0;
            iCount = dal.Delete(trans, entityList);
            return iCount;
        }
        /// <summary>
        /// Takes no filter and forwards only to dal.Clear, so how much it removes is whatever the
        /// data layer's Clear covers.
        /// </summary>
        public int Clear()
        {
            int iCount = 0;
            iCount = dal.Clear();
            return iCount;
        }
        public int Clear(TransactionManager trans)
        {
            int iCount = 0;
            iCount = dal.Clear(trans);
            return iCount;
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Returns nothing, so results reach the caller only through entityList; it is Find with
        /// both the filter and the ordering given as empty strings.
        /// </summary>
        public void GetAll(List<OnlineTemplate> entityList)
        {
            dal.Find(entityList, "", "");
        }
        public void GetAll(List<OnlineTemplate> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }
        public void GetAll(TransactionManager trans, List<OnlineTemplate> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, List<OnlineTemplate> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }
        #endregion
        #region Find
        /// <summary>
        /// Fills the passed entity rather than returning one; with exactly two arguments this
        /// overload wins over the params overload that follows.
        /// </summary>
        public void Find(OnlineTemplate entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere);
        }
        public void Find(OnlineTemplate entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(List<OnlineTemplate> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "");
        }
        public void Find(List<OnlineTemplate> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// Supplies an empty ordering so it can use the data layer's four-argument Find; a string
        /// as third argument selects the orderBy overload above instead, since a string is not a
        /// SqlParameter.
        /// </summary>
        public void Find(List<OnlineTemplate> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
             
			dal.Find(entityList, p_strWhere, "",paras);
        }
        public void Find(List<OnlineTemplate> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// Same lookups as above, but inside the caller's TransactionManager, which is passed
        /// through without change.
        /// </summary>
        public void Find(TransactionManager trans, OnlineTemplate entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, OnlineTemplate entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<OnlineTemplate> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, List<OnlineTemplate> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        public void Find(TransactionManager trans, List<OnlineTemplate> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, List<OnlineTemplate> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        #endregion
        #region DataTable
        /// <summary>
        /// Each call builds a fresh DataTable, lets the data layer fill it with an empty ordering,
        /// and returns it, so separate calls never share a table.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "");
            return dt;
        }
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy);
            return dt;
        }
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere,"", paras);
            return dt;
        }
        /// <summary>
        /// Lets the caller supply the table: a non-null p_dt is handed to the data layer and that
        /// same instance is returned, while null falls back to a new table.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        /// <summary>
        /// Without arguments the data layer gets empty strings for both filter and ordering.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "");
            return dt;
        }
        #endregion
        #region GetPageDataTable
        /// <summary>
        /// Argument order differs from the overload below: current page comes before page size
        /// here. Swapping them still compiles, so asking for page 2 of size 20 in the wrong order
        /// asks for page 20 of size 2. Rows go into the caller's p_dt and the total row count comes
        /// back through the out parameter.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
                                        string p_strWhere, int p_iCurrentPage, int p_iPageSize,DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// The table created first is replaced by the one the data layer returns, so the caller
        /// gets exactly that object, null included if the data layer returns null.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere,
                                int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt=dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);

            return dt;
        }
        #endregion
        #region 方法
        /// <summary>
        /// Caller-written SQL text is forwarded as is; like the paged overload, the new DataTable
        /// is discarded in favour of the one the data layer returns.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql);
            return dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql);
            return dt;
        }
        public DataTable FillDataTable(string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
        
        /// <summary>
        /// A call with one string binds here rather than to the params overload; the integer
        /// returned is whatever the data layer reports.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int iCount = 0;
            iCount = dal.ExecuteNonQuery(cmdText);
            return iCount;
        }
        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iCount = 0;
            iCount = dal.ExecuteNonQuery(cmdText,paras);
            return iCount;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iCount = 0;
            iCount = dal.ExecuteNonQuery(trans, cmdText);
            return iCount;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iCount = 0;
            iCount = dal.ExecuteNonQuery(trans, cmdText, paras);
            return iCount;
        }
        
        /// <summary>
        /// The null start is only a placeholder; the data layer's result is returned as plain
        /// object with no conversion, so callers cast it themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object obj = null;
             obj = dal.ExecuteScalar(cmdText);
            return obj;
        }
        public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(cmdText, paras);
            return obj;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText);
            return obj;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText, paras);
            return obj;
        }
        
        /// <summary>
        /// Returns the data layer's answer directly with no local default, so a failure surfaces as
        /// an exception rather than as false.
        /// </summary>
        public bool IsExist(string strWhere)
        {
           
            return  dal.IsExist(strWhere);
        }

        public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {

            return dal.IsExist(strWhere,paras);
        }
        public bool IsExist(TransactionManager trans, string strWhere)
        {

            return dal.IsExist(trans, strWhere);
        }
        public bool IsExist(TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {

            return dal.IsExist(trans, strWhere, paras);
        }
        #endregion
    }
}
