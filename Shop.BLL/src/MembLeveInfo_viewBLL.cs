/*
 * Exposes a per-product member-level discount view through overloads that each make exactly one
 * call on a shared data-access object: list and entity lookups, DataTable builds, paging, raw SQL
 * commands, scalar reads and existence checks. Each instance creates its own IMembLeveInfo_view at
 * construction, and every method uses that one object. Overloads taking a TransactionManager put
 * it first in the dal call and otherwise match the plain ones. A missing ordering argument becomes
 * an empty string, and GetAll sends an empty filter as well.
 */
using System.Data;

using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using Common.Utility;


namespace Shop.BLL
{
    /// <summary>
    /// 商品会员等级优惠表 视图业务逻辑类MembLeveInfo_viewBLL 的摘要说明。
    /// </summary>
    public class MembLeveInfo_viewBLL
    {
        /// <summary>
        /// Built by DataAccess.CreateMembLeveInfo_viewDAL in a field initializer, before the
        /// constructor body runs; being readonly, it stays the same object for the instance's
        /// lifetime.
        /// </summary>
        private readonly IMembLeveInfo_view dal = DataAccess.CreateMembLeveInfo_viewDAL();

        public MembLeveInfo_viewBLL()
        { }

        #region 基本方法
        /// <summary>
        /// The caller owns the list and reads results from it after the call; both filter and
        /// ordering are sent to the dal as empty strings.
        /// </summary>
        public void GetAll(System.Collections.Generic.List<MembLeveInfo_view> entityList)
        {
            dal.Find(entityList, "", "");
        }
        /// <summary>
        /// Adds only the ordering; the filter remains an empty string.
        /// </summary>
        public void GetAll(System.Collections.Generic.List<MembLeveInfo_view> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }
        /// <summary>
        /// trans is passed through untouched; this class does not commit, roll back or dispose it,
        /// so the caller must.
        /// </summary>
        public void GetAll(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// Writes into the entity the caller hands in instead of returning a new one.
        /// </summary>
        public void Find(MembLeveInfo_view entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere);
        }
        /// <summary>
        /// SqlParameter values given inline are gathered into paras and forwarded together with
        /// p_strWhere.
        /// </summary>
        public void Find(MembLeveInfo_view entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "");
        }
        public void Find(System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// Find(list, "x", "Level") picks the string orderBy overload, whereas Find(list, "x", p1)
        /// picks this one and sends an empty ordering.
        /// </summary>
        public void Find(System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// Passes list, filter, ordering and parameters through unchanged.
        /// </summary>
        public void Find(System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }


        /// <summary>
        /// Same entity lookup as without trans, with the transaction object passed first.
        /// </summary>
        public void Find(TransactionManager trans, MembLeveInfo_view entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, MembLeveInfo_view entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// Overload choice matches the non-transactional set: a string after p_strWhere goes to the
        /// orderBy overload, parameters come here with an empty ordering.
        /// </summary>
        public void Find(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// Fullest transactional list query, every argument forwarded in order.
        /// </summary>
        public void Find(TransactionManager trans, System.Collections.Generic.List<MembLeveInfo_view> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Each call creates its own DataTable for the dal to fill, so results from different calls
        /// are separate objects.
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
        /// GetDataTable("x", "Level") goes to the ordering overload; GetDataTable("x", p) comes
        /// here and uses an empty ordering.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }
        /// <summary>
        /// The result is built in p_dt, or in a fresh table when p_dt is null, and that table is
        /// returned.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // With a non-null p_dt, successive calls reuse and add to that same table object.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        /// <summary>
        /// Both filter and ordering go to the dal as empty strings.
        /// </summary>
        public DataTable GetDataTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dal.GetDataTable(dt, "", "");
            return dt;
        }

        /// <summary>
        /// Caller chooses table, fields and key, provides the table to fill and receives the total
        /// row count in p_iTotalRows; the method returns nothing.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        /// <summary>
        /// Argument order is page size then current page, unlike the overload above that takes
        /// current page first; the dal returns the table and sets p_iTotalRows.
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
        /// p_strSql is a complete statement run with the caller's transaction; the dal's table is
        /// what comes back.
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
        /// <summary>
        /// Statement, transaction and parameters all go to the dal, and its table is returned.
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// Whatever int the dal reports for cmdText is handed back directly.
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
        /// Returns the dal's object result without conversion, so callers cast it.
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
        /// Filter text goes to the dal unchanged and its bool is returned.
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
        /// Combines caller's transaction, filter and parameters, forwarded in that order.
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
