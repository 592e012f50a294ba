/*
 * Business-layer access to OosProduct_view rows, following the same forwarding pattern as the
 * other BLL classes but with no Insert, Update, Delete or Clear methods. Each call goes to one
 * data-access object from DataAccess.CreateOosProduct_viewDAL, with or without a caller-supplied
 * TransactionManager. It offers list and single-entity searches, DataTable queries, paging, raw
 * SQL fills and ExecuteNonQuery, ExecuteScalar and IsExist. ExecuteNonQuery still accepts any
 * command text, so write statements can run through this class despite the missing entity methods.
 */
using System.Collections.Generic;
using Shop.Model;
using Shop.DALFactory;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
namespace Shop.BLL
{
	/// <summary>
	/// OosProduct_view
	/// </summary>	
	public class OosProduct_viewBLL
	{
		/// <summary>
		/// One data-access instance per OosProduct_viewBLL, created by the factory and used by
		/// every method.
		/// </summary>
		private readonly Shop.IDAL.IOosProduct_view dal = Shop.DALFactory.DataAccess.CreateOosProduct_viewDAL();

		#region Methods
		#region General






		#region GetAll
		/// <summary>
		/// Fills the caller's list with an empty filter, empty ordering and a null parameter array.
		/// Nothing is returned.
		/// </summary>
		public void GetAll(List<OosProduct_view> entityList)
		{
			dal.Find(entityList, "", "", null);
		}

		public void GetAll(List<OosProduct_view> entityList, string orderBy)
		{
			dal.Find(entityList, "", orderBy, null);
		}

		/// <summary>
		/// Transactional GetAll. The view is read through the caller's transaction.
		/// </summary>
		public void GetAll(TransactionManager trans, List<OosProduct_view> entityList)
		{
			dal.Find(trans, entityList, "", "", null);
		}

		public void GetAll(TransactionManager trans, List<OosProduct_view> entityList, string orderBy)
		{
			dal.Find(trans, entityList, "", orderBy, null);
		}
		#endregion

		#region Find
		/// <summary>
		/// The matching row, if any, is written into the entity argument, since the method returns
		/// nothing.
		/// </summary>
		public void Find(OosProduct_view entity, string p_strWhere)
		{
			dal.Find(entity, p_strWhere, null);
		}
		public void Find(OosProduct_view entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entity, p_strWhere, paras);
		}
		public void Find(List<OosProduct_view> entityList, string p_strWhere)
		{
			dal.Find(entityList, p_strWhere, "", null);
		}
		public void Find(List<OosProduct_view> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy, null);
		}
		/// <summary>
		/// Find(list, "w", "o") picks the (where, orderBy) overload instead of this one, because an
		/// exact non-params match wins over the expanded params form.
		/// </summary>
		public void Find(List<OosProduct_view> entityList, string p_strWhere,
						 params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere, "", paras);
		}
		public void Find(List<OosProduct_view> entityList, string p_strWhere,
						 string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere, orderBy, paras);
		}

		/// <summary>
		/// Single-entity search under the caller's transaction, with a null parameter array.
		/// </summary>
		public void Find(TransactionManager trans, OosProduct_view entity, string p_strWhere)
		{
			dal.Find(trans, entity, p_strWhere, null);
		}
		public void Find(TransactionManager trans, OosProduct_view entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entity, p_strWhere, paras);
		}
		public void Find(TransactionManager trans, List<OosProduct_view> entityList, string p_strWhere)
		{
			dal.Find(trans, entityList, p_strWhere, "", null);
		}
		public void Find(TransactionManager trans, List<OosProduct_view> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		public void Find(TransactionManager trans, List<OosProduct_view> entityList, string p_strWhere,
						 params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, "", paras);
		}
		public void Find(TransactionManager trans, List<OosProduct_view> entityList, string p_strWhere,
						 string orderBy, params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		#endregion

		#region GetDataTable
		/// <summary>
		/// Creates a fresh DataTable on each call and returns it after the data layer fills it.
		/// Callers never share one table between calls.
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, "", null);
			return dt;
		}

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
		/// The table the data layer fills is p_dt, or one created here when p_dt is null, and that
		/// is the table returned.
		/// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy,
						params SqlParameter[] paras)
		{
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			return dt;
		}

		/// <summary>
		/// Empty filter and ordering are sent, into a table created here.
		/// </summary>
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, "", "", null);
			return dt;
		}
		#endregion

		#region GetPageDataTable
		/// <summary>
		/// Table name, fields and key are passed as text, so this can page sources other than the
		/// view. The total row count comes back through the out parameter.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
									 string p_strWhere, int p_iCurrentPage, int p_iPageSize,
									 DataTable p_dt, out int p_iTotalRows)
		{
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere,
								 p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		/// <summary>
		/// Argument order is page size then current page. For example, ("", 50, 2, out n, "") asks
		/// for the second page of 50 rows. The returned table is the one the data layer returns.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,
										  out int p_iTotalRows, string p_strOrder)
		{
			DataTable dtResult = new DataTable();
			dtResult = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dtResult;
		}
		#endregion

        #region FillDataTable
        /// <summary>
        /// Runs caller-written SQL and returns the data layer's table.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dtResult = new DataTable();
            dtResult = dal.FillDataTable(p_strSql, null);
            return dtResult;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dtResult = new DataTable();
            dtResult = dal.FillDataTable(trans, p_strSql, null);
            return dtResult;
        }
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            dtResult = dal.FillDataTable(p_strSql, paras);
            return dtResult;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            dtResult = dal.FillDataTable(trans, p_strSql, paras);
            return dtResult;
        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// Returns the data layer's int for the command text.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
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
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// The raw object from the data layer is returned, for the caller to cast.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object result = null;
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
        #endregion

        #region IsExist
        /// <summary>
        /// True or false exactly as the data layer's IsExist reports for the where text.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool result = false;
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
        #endregion
        #endregion

		#endregion
	} 
}
