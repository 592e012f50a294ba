/*
 * Gives read-only access to Account_view data through a data-access object supplied by a factory,
 * and adds no logic of its own. Each public method forwards its arguments to the matching call on
 * that object. Overloads that leave out a where clause, an order clause or a parameter array fill
 * the gap with an empty string or a null array before forwarding, so the data layer always
 * receives one fixed argument shape per operation. Overloads that take a TransactionManager pass
 * it straight through. Results, counts and exceptions come back from the data layer unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.DALFactory;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// Keeps no state apart from the data-access field, so instances can be created freely. Unlike
    /// the Brand class it has no Insert, Update, Delete or Clear wrappers, only finds, table fills,
    /// raw commands and existence checks.
    /// </summary>
    public class Account_viewBLL
    {
        /// <summary>
        /// The factory creates this when the field initializer runs, once per instance. Every
        /// method below goes through it, so the concrete data class the factory returns decides how
        /// each call is carried out.
        /// </summary>
        private readonly IAccount_view dal = DataAccess.CreateAccount_viewDAL();

        #region  查询
        /// <summary>
        /// 得到全部记录
        /// </summary>
        public void GetAll(List<Shop.Model.Account_view> entityList)
        {
            // Passes empty strings for both the where and order arguments and a null parameter
            // array. The list is not returned: the caller passes in a list it already owns and
            // reads the rows the data layer places in it.
            dal.Find(entityList, "", "", null);            
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(List<Shop.Model.Account_view> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);            
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Account_view> entityList)
        {
            // Same argument shape as the non-transactional form, with the caller's
            // TransactionManager placed first so the data layer can run the read within it.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Account_view> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Shop.Model.Account_view entity, string p_strWhere)
        {
            // A literal null here binds to the params parameter in its normal form, so the data
            // layer receives a null array, not an array holding one null element.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Shop.Model.Account_view entity, string p_strWhere, params SqlParameter[] paras)
        {
            // If the caller passes no parameters, paras is an empty array. The two-argument
            // overload above sends null instead, so the data layer must accept both.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Account_view> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Account_view> entityList, string p_strWhere, string orderBy)
        {
            // Both this overload and the params overload below take a third argument after the
            // where clause. A call such as Find(list, where, null) therefore matches both (null
            // converts to string and to SqlParameter[]) and will not compile; pass a typed string
            // or array instead.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Account_view> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Account_view> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // A three-argument call whose third argument is a string binds to the orderBy overload
            // above, not here, because a normal-form match beats a params expansion with zero
            // arguments.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, Shop.Model.Account_view entity, string p_strWhere)
        {
            // Transaction form of the single-entity lookup; null is forwarded as the parameter
            // array.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, Shop.Model.Account_view entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Account_view> entityList, string p_strWhere)
        {
            // The order clause becomes an empty string and the parameter array null; only the
            // where clause and the transaction come from the caller.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Account_view> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Account_view> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Account_view> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Widest transactional list query: every argument the data layer's list Find accepts
            // is supplied by the caller.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is made on every call and filled by the data layer, so two callers never
            // share one table.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // If the caller supplies a table, that same instance is filled and returned; a new
            // table is created only when p_dt is null. For example, passing an existing table dtA
            // returns dtA itself after the data layer has worked on it.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
            return dt;
        }

        /// <summary>
        /// 得到全部数据集
        /// </summary>
        public DataTable GetDataTable()
        {
            // Sends empty where and order strings and a null parameter array, the least restricted
            // query shape this class offers.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// 分页存储过程
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Results come back only through the caller's p_dt and the out row count. The table
            // name, field list and key column are passed exactly as given, so nothing in this
            // overload ties it to Account_view.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">页面显示行数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <returns>数据表</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // Returns the table the data layer hands back, and p_iTotalRows is set by that call.
            // Note the argument order here is page size then current page, the reverse of the
            // other paging overload, which takes current page before page size.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }

        /// <summary>
        /// Runs the caller's SQL text through the data layer with a null parameter array and
        /// returns the table that call produces.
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
        /// <summary>
        /// Parameterised form: values travel in paras rather than inside the SQL text.
        /// </summary>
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
        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        public int ExecuteNonQuery(string cmdText)
        {
            int iResult = 0;
            // A one-argument call binds to this overload, which forwards null as the parameter
            // array, rather than to the params overload below, because a normal-form match wins.
            iResult = dal.ExecuteNonQuery(cmdText, null);
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        /// <param name="paras">ExecuteNonQuery parameter array</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int iResult = 0;           
            iResult = dal.ExecuteNonQuery(cmdText, paras);            
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            // The affected-row count comes from the data layer unchanged, here for a command run
            // under the caller's transaction.
            iResult = dal.ExecuteNonQuery(trans, cmdText, null);
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        /// <param name="paras">ExecuteNonQuery parameter array</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int iResult = 0;            
            iResult = dal.ExecuteNonQuery(trans, cmdText, paras);            
            return iResult;
        }

        public Object ExecuteScalar(string cmdText)
        {
            Object objResult = null;
            // The data layer's scalar comes back typed as object, so the caller casts it to
            // whatever type the query selects.
            objResult = dal.ExecuteScalar(cmdText, null);
            return objResult;
        }
        public Object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            Object objResult = null;
            objResult = dal.ExecuteScalar(cmdText, paras);            
            return objResult;
        }
        public Object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            Object objResult = null;
            objResult = dal.ExecuteScalar(trans, cmdText, null);
            return objResult;
        }
        public Object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            Object objResult = null;
            objResult = dal.ExecuteScalar(trans, cmdText, paras);            
            return objResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool blnResult = false;
            // The where clause is forwarded as given with a null parameter array; the true/false
            // answer is decided entirely by the data layer.
            blnResult = dal.IsExist(strWhere, null);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool blnResult = false;
            blnResult = dal.IsExist(strWhere, paras);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool blnResult = false;
            blnResult = dal.IsExist(trans, strWhere, null);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool blnResult = false;
            // Transactional existence check, so the answer can reflect rows written earlier
            // through the same TransactionManager.
            blnResult = dal.IsExist(trans, strWhere, paras);
            return blnResult;
        }
        #endregion
    }
}
