/*
 * Wraps a member-level favorites-view data-access object in overloads that each make exactly one
 * call on it: filling caller-supplied lists or entities, building DataTables, paging, running raw
 * SQL commands and existence checks. Every method of an instance shares one IFavoriteView created
 * when the instance is built. Overloads with a TransactionManager pass it as the first dal
 * argument and otherwise match their plain twins. Where an overload has no ordering argument it
 * sends an empty string in its place, and GetAll also sends an empty string for the filter.
 */
using System.Data;

using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using Common.Utility;


namespace Shop.BLL
{
    /// <summary>
    /// 收藏 视图业务逻辑类FavoriteViewBLL 的摘要说明。
    /// </summary>
    public class FavoriteViewBLL
    {
        /// <summary>
        /// Set by a field initializer, so each FavoriteViewBLL gets its own dal before the
        /// constructor body runs; readonly means no method can replace it afterwards.
        /// </summary>
        private readonly IFavoriteView dal = DataAccess.CreateFavoriteViewDAL();

        public FavoriteViewBLL()
        { }

        #region 基本方法
        /// <summary>
        /// Results land in the list the caller passes in rather than a returned one, so the caller
        /// reads that list afterwards; empty strings go to the dal for both filter and ordering.
        /// </summary>
        public void GetAll(System.Collections.Generic.List<FavoriteView> entityList)
        {
            dal.Find(entityList, "", "");
        }
        /// <summary>
        /// Same as the one-argument GetAll except orderBy is forwarded; the filter is still an
        /// empty string.
        /// </summary>
        public void GetAll(System.Collections.Generic.List<FavoriteView> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }
        /// <summary>
        /// trans is handed straight to the dal; this class never commits, rolls back or disposes
        /// it, so that stays with the caller.
        /// </summary>
        public void GetAll(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// Fills the single entity object the caller supplies instead of returning one; p_strWhere
        /// reaches the dal unchanged.
        /// </summary>
        public void Find(FavoriteView entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere);
        }
        /// <summary>
        /// paras is a params array, so callers may list SqlParameter values inline and they are
        /// forwarded as one array.
        /// </summary>
        public void Find(FavoriteView entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "");
        }
        public void Find(System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// Overload choice depends on the third argument: Find(list, "x", "Name") binds to the
        /// string orderBy overload above, while Find(list, "x", p1, p2) binds here and sends an
        /// empty ordering.
        /// </summary>
        public void Find(System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// Forwards all four arguments unchanged, the fullest non-transactional list query.
        /// </summary>
        public void Find(System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }


        /// <summary>
        /// Entity-filling lookup run with the caller's transaction object passed first.
        /// </summary>
        public void Find(TransactionManager trans, FavoriteView entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, FavoriteView entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// Same overload rule as without trans: a string after p_strWhere selects the orderBy
        /// overload, SqlParameter values select this one with an empty ordering.
        /// </summary>
        public void Find(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, System.Collections.Generic.List<FavoriteView> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// A fresh DataTable is made on every call and filled by the dal, so separate calls never
        /// share a table.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dal.GetDataTable(dt, p_strWhere, "");
            return dt;
        }
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy);
            return dt;
        }
        /// <summary>
        /// GetDataTable("x", "Name") resolves to the ordering overload above; GetDataTable("x", p)
        /// resolves here with an empty ordering.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }
        /// <summary>
        /// The rows end up in p_dt, or in a new table when p_dt is null, and that table comes back.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Because ?? keeps a supplied table, repeated calls passing the same p_dt all write
            // into that one object.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        /// <summary>
        /// Sends empty strings for both filter and ordering into a newly made table.
        /// </summary>
        public DataTable GetDataTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dal.GetDataTable(dt, "", "");
            return dt;
        }

        /// <summary>
        /// The caller names the table, field list and key, supplies the table to fill and gets the
        /// total row count back through the out parameter; nothing is returned.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        /// <summary>
        /// Takes page size before current page, the reverse of the overload above (current page,
        /// then page size); the table and p_iTotalRows both come from the dal.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }


        /// <summary>
        /// 根据 SQL 语句返回 DataTable。
        /// </summary>
        /// <param name="p_strSql">SQL 查询语句。</param>
        /// <returns>查询结果 DataTable。</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql);
            return dt;
        }
        /// <summary>
        /// p_strSql is a whole SQL statement, not a filter; the returned table is the one the dal
        /// produces.
        /// </summary>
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
        /// The int the dal reports for cmdText is returned as is.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int rv = 0;
            rv = dal.ExecuteNonQuery(cmdText);
            return rv;
        }
        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int rv = 0;
            rv = dal.ExecuteNonQuery(cmdText, paras);
            return rv;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int rv = 0;
            rv = dal.ExecuteNonQuery(trans, cmdText);
            return rv;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int rv = 0;
            rv = dal.ExecuteNonQuery(trans, cmdText, paras);
            return rv;
        }

        /// <summary>
        /// The result is typed object and comes back exactly as the dal gives it, so callers cast
        /// it themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object rv = null;
            rv = dal.ExecuteScalar(cmdText);
            return rv;
        }
        public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object rv = null;
            rv = dal.ExecuteScalar(cmdText, paras);
            return rv;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object rv = null;
            rv = dal.ExecuteScalar(trans, cmdText);
            return rv;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object rv = null;
            rv = dal.ExecuteScalar(trans, cmdText, paras);
            return rv;
        }

        /// <summary>
        /// strWhere is forwarded unchanged and the dal's bool is returned directly.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool rv = false;
            rv = dal.IsExist(strWhere);
            return rv;
        }
        public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool rv = false;
            rv = dal.IsExist(strWhere, paras);
            return rv;
        }
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool rv = false;
            rv = dal.IsExist(trans, strWhere);
            return rv;
        }
        /// <summary>
        /// Fullest existence check: caller's transaction, filter and parameters all passed through
        /// in that order.
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool rv = false;
            rv = dal.IsExist(trans, strWhere, paras);
            return rv;
        }
        #endregion
    }
}
