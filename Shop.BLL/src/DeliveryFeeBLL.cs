/*
 * Business-layer access to DeliveryFee records: each public method hands its arguments to one
 * data-access object built by DataAccess.CreateDeliveryFeeDAL and passes back the data layer's
 * answer or filled container. Most operations come in two forms. One runs on its own. The other
 * takes a TransactionManager, so that several calls can share a transaction the caller controls;
 * nothing here commits or rolls back. Queries either fill a list or DataTable the caller supplies,
 * or create a DataTable and return it. Filters and orderings travel as SQL text, with optional
 * SqlParameter arrays for the values.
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
	/// DeliveryFee
	/// </summary>	
	public class DeliveryFeeBLL
	{
		/// <summary>
		/// Created once per DeliveryFeeBLL instance and shared by every method below. Which
		/// concrete data-access class runs is decided by the factory, not here.
		/// </summary>
		private readonly Shop.IDAL.IDeliveryFee dal = Shop.DALFactory.DataAccess.CreateDeliveryFeeDAL();

		#region Methods
		#region Insert
		/// <summary>
		/// No check of the entity is made at this layer. The int returned is the data layer's own
		/// figure.
		/// </summary>
		public int Insert(DeliveryFee entity)
		{
			int result = 0;
			result = dal.Insert(entity);
			return result;
		}

		/// <summary>
		/// The whole list goes to the data layer in a single call, and the count it reports comes
		/// back unchanged.
		/// </summary>
		public int Insert(List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Insert(entityList);
			return result;
		}

		/// <summary>
		/// Runs inside the caller's transaction. Because this method neither commits nor rolls
		/// back, the insert's fate depends on what the caller later does with trans.
		/// </summary>
		public int Insert(TransactionManager trans, DeliveryFee entity)
		{
			int result = 0;
			result = dal.Insert(trans, entity);
			return result;
		}

		/// <summary>
		/// Transactional list insert. As with the single-entity form, the outcome is settled only
		/// by the caller's use of trans.
		/// </summary>
		public int Insert(TransactionManager trans, List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Insert(trans, entityList);
			return result;
		}	
		#endregion

		#region Update
		/// <summary>
		/// Returns the data layer's result for the update without interpreting it.
		/// </summary>
		public int Update(DeliveryFee entity)
		{
			int result = 0;
			result = dal.Update(entity);
			return result;
		}

		public int Update(List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Update(entityList);
			return result;
		}

		/// <summary>
		/// Same update, enlisted in the caller's transaction.
		/// </summary>
		public int Update(TransactionManager trans, DeliveryFee entity)
		{
			int result = 0;
			result = dal.Update(trans, entity);
			return result;
		}

		public int Update(TransactionManager trans, List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Update(trans, entityList);
			return result;
		}	
		#endregion

		#region Delete
		/// <summary>
		/// Deletes by entity. Which fields identify the row is left to the data layer.
		/// </summary>
		public int Delete(DeliveryFee entity)
		{
			int result = 0;
			result = dal.Delete(entity);
			return result;
		}

		/// <summary>
		/// The key arrives as a string. Any conversion to the column's type happens in the data
		/// layer.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int result = 0;
			result = dal.Delete(p_strKey);
			return result;
		}

		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int result = 0;
			result = dal.Delete(p_strWhere, paras);
			return result;
			
		}

		public int Delete(TransactionManager trans, DeliveryFee entity)
		{
			int result = 0;
			result = dal.Delete(trans, entity);
			return result;
		}

		public int Delete(TransactionManager trans, string p_strKey)
		{
			int result = 0;
			result = dal.Delete(trans, p_strKey);
			return result;
		}
		/// <summary>
		/// Transactional form of the where-clause delete. The same rule applies: parameter names in
		/// the text must match the array.
		/// </summary>
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			int result = 0;
			result = dal.Delete(trans, p_strWhere, paras);
			return result;
		}

		/// <summary>
		/// List delete in one data-layer call. The result is the data layer's count.
		/// </summary>
		public int Delete(List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Delete(entityList);
			return result;
		}

		public int Delete(TransactionManager trans, List<DeliveryFee> entityList)
		{
			int result = 0;
			result = dal.Delete(trans, entityList);
			return result;
		}
		
			/// <summary>
			/// Takes no filter at all. What Clear removes is decided entirely by the data layer's
			/// Clear.
			/// </summary>
			public int Clear()
		{
			int result;
			result = dal.Clear();
			return result;
		}
		/// <summary>
		/// Clear within the caller's transaction.
		/// </summary>
		public int Clear(TransactionManager trans)
		{
			int result;
			result = dal.Clear(trans);
			return result;
		}		
		#endregion

		#region GetAll
		/// <summary>
		/// Results land in the caller's entityList rather than being returned. The filter and
		/// ordering are both passed as empty strings, and the parameter array as null.
		/// </summary>
		public void GetAll(List<DeliveryFee> entityList)
		{
			dal.Find(entityList, "", "", null);
		}

		/// <summary>
		/// Like the overload above, but the caller's ordering text is forwarded.
		/// </summary>
		public void GetAll(List<DeliveryFee> entityList, string orderBy)
		{
			dal.Find(entityList, "", orderBy, null);
		}

		/// <summary>
		/// Transactional GetAll, with empty filter and ordering.
		/// </summary>
		public void GetAll(TransactionManager trans, List<DeliveryFee> entityList)
		{
			dal.Find(trans, entityList, "", "", null);
		}

		public void GetAll(TransactionManager trans, List<DeliveryFee> entityList, string orderBy)
		{
			dal.Find(trans, entityList, "", orderBy, null);
		}
		#endregion

		#region Find
		/// <summary>
		/// Returns nothing, so any row found is written into the entity passed in. A null parameter
		/// array is sent when no values are given.
		/// </summary>
		public void Find(DeliveryFee entity, string p_strWhere)
		{
			dal.Find(entity, p_strWhere, null);
		}
		public void Find(DeliveryFee entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entity, p_strWhere, paras);
		}
		/// <summary>
		/// List search with no ordering: "" goes to the data layer as orderBy.
		/// </summary>
		public void Find(List<DeliveryFee> entityList, string p_strWhere)
		{
			dal.Find(entityList, p_strWhere, "", null);
		}
		public void Find(List<DeliveryFee> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy, null);
		}
		/// <summary>
		/// Overload choice example: Find(list, "a", "b") binds to the (where, orderBy) overload,
		/// because a non-params match beats an expanded params form. Find(list, "a") binds to the
		/// two-argument overload for the same reason.
		/// </summary>
		public void Find(List<DeliveryFee> entityList, string p_strWhere,
						 params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere, "", paras);
		}
		public void Find(List<DeliveryFee> entityList, string p_strWhere,
						 string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere, orderBy, paras);
		}

		/// <summary>
		/// Transactional single-entity search, sending a null parameter array.
		/// </summary>
		public void Find(TransactionManager trans, DeliveryFee entity, string p_strWhere)
		{
			dal.Find(trans, entity, p_strWhere, null);
		}
		public void Find(TransactionManager trans, DeliveryFee entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entity, p_strWhere, paras);
		}
		public void Find(TransactionManager trans, List<DeliveryFee> entityList, string p_strWhere)
		{
			dal.Find(trans, entityList, p_strWhere, "", null);
		}
		public void Find(TransactionManager trans, List<DeliveryFee> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		public void Find(TransactionManager trans, List<DeliveryFee> entityList, string p_strWhere,
						 params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, "", paras);
		}
		public void Find(TransactionManager trans, List<DeliveryFee> entityList, string p_strWhere,
						 string orderBy, params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		#endregion

		#region GetDataTable
		/// <summary>
		/// Each overload without a DataTable parameter fills and returns a freshly created DataTable.
		/// Callers never share one between calls.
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

		/// <summary>
		/// GetDataTable("x") binds to the one-string overload rather than this params form. Passing
		/// at least one SqlParameter selects this one.
		/// </summary>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, "", paras);
			return dt;
		}

		/// <summary>
		/// The table filled and returned is the caller's p_dt, or a new one when p_dt is null.
		/// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy,
						params SqlParameter[] paras)
		{
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			return dt;
		}

		/// <summary>
		/// Requests the table with empty filter and ordering, into a DataTable created here.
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
		/// Table name, field list, key column and filter are all passed as text. Page numbers are
		/// not checked here. The total row count is set through the out parameter by the data
		/// layer, and rows go into the caller's p_dt.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
									 string p_strWhere, int p_iCurrentPage, int p_iPageSize,
									 DataTable p_dt, out int p_iTotalRows)
		{
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere,
								 p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		/// <summary>
		/// Page size comes before current page, the reverse of the overload above. For example,
		/// ("", 20, 3, out n, "Id") asks for page 3 at 20 rows per page. The table returned is the
		/// one dal returns.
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
        /// The caller supplies the whole SQL statement, not just a where clause. The data layer's
        /// table is returned.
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
        /// Runs arbitrary command text and returns the data layer's int, with no parameters.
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
        /// Returns the data layer's object as is. Callers cast it themselves.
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
        /// The answer comes straight from the data layer's IsExist for the given where text.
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

		#region ExtendMethods



		#endregion
	} 
}
