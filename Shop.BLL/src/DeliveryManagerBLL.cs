/*
 * Business-layer entry point for delivery-company records that forwards every call to one
 * data-access object, which Shop.DALFactory.DataAccess creates and a readonly field holds. Most
 * operations come in pairs: one uses the data layer's own connection, and the other takes a
 * Common.Utility.TransactionManager so that several calls can share a transaction the caller
 * manages. Query overloads differ only in which of the filter, ordering and SqlParameter array
 * they supply, and the missing pieces are forwarded as empty strings or null. No method here
 * validates, caches or reshapes data, so counts, tables and exceptions come straight from the data
 * layer.
 */
namespace Shop.BLL
{
	/// <summary>
	/// 物流公司管理业务逻辑类
	/// </summary>
	public class DeliveryManagerBLL
	{
		/// <summary>
		/// The factory picks the data-access implementation when this object is constructed, and
		/// every method below goes through this single instance for the object's whole lifetime.
		/// </summary>
		private readonly Shop.IDAL.IDeliveryManager dal=Shop.DALFactory.DataAccess.CreateDeliveryManagerDAL();
		/// <summary>
		/// The body is empty, but the field initializer above runs first, so if the factory call
		/// throws, that exception comes out of new DeliveryManagerBLL().
		/// </summary>
		public DeliveryManagerBLL()
		{}
		#region	成员方法
		#region ICRUDable 成员


		/// <summary>
		/// Returns the data layer's integer unchanged. The local's starting value of 0 is
		/// overwritten before it is read.
		/// </summary>
		public int Insert(Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Insert( entity );
			return result;
		}

		/// <summary>
		/// The whole list goes to the data layer in one call, so the data layer decides how rows
		/// are written and what the returned count covers.
		/// </summary>
		public int Insert(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Insert( entityList );
			return result;
		}

		/// <summary>
		/// trans is passed through untouched, so committing or rolling back after this returns is
		/// left to whoever owns the TransactionManager.
		/// </summary>
		public int Insert(Common.Utility.TransactionManager trans, Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Insert( trans, entity );
			return result;
		}

		public int Insert(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Insert( trans, entityList );
			return result;
		}

 		/// <summary>
 		/// Update has the same four forms as Insert: a single entity or a list, each with or
 		/// without a caller transaction.
 		/// </summary>
 		public int Update(Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Update( entity );
			return result;
		}

		public int Update(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Update( entityList );
			return result;
		}

		public int Update(Common.Utility.TransactionManager trans, Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Update( trans, entity );
			return result;
		}

		public int Update(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Update( trans, entityList );
			return result;
		}

		/// <summary>
		/// The entity-based, key-based and filter-based Delete forms each map one-to-one onto a
		/// data-layer Delete with the same arguments.
		/// </summary>
		public int Delete(Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Delete( entity );
			return result;
		}

		/// <summary>
		/// A call with a single string binds to this key overload rather than the params filter
		/// overload below, because C# prefers a method's normal form to its expanded params form.
		/// Delete("text") is therefore sent to the data layer as a key.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int result = 0;
			result = this.dal.Delete( p_strKey );
			return result;
		}

		/// <summary>
		/// This overload is reached only when a parameter array or at least one SqlParameter
		/// follows the string. paras is forwarded exactly as received.
		/// </summary>
		public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			int result = 0;
			result = this.dal.Delete( p_strWhere, paras );
			return result;
		}

		public int Delete(Common.Utility.TransactionManager trans, Shop.Model.DeliveryManager entity)
		{
			int result = 0;
			result = this.dal.Delete( trans, entity );
			return result;
		}

		/// <summary>
		/// The same resolution rule applies with a transaction: (trans, "text") binds here as a
		/// key, not to the filter overload that follows.
		/// </summary>
		public int Delete(Common.Utility.TransactionManager trans, string p_strKey)
		{
			int result = 0;
			result = this.dal.Delete( trans, p_strKey );
			return result;
		}

		public int Delete(Common.Utility.TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			int result = 0;
			result = this.dal.Delete( trans, p_strWhere, paras );
			return result;
		}

		public int Delete(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Delete( entityList );
			return result;
		}

		public int Delete(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			int result = 0;
			result = this.dal.Delete( trans, entityList );
			return result;
		}

		/// <summary>
		/// Clear forwards no filter or key and returns the data layer's count. The transaction form
		/// below lets a clear be committed or rolled back together with other work.
		/// </summary>
		public int Clear()
		{
			int result = 0;
			result = this.dal.Clear();
			return result;
		}

		public int Clear(Common.Utility.TransactionManager trans)
		{
			int result = 0;
			result = this.dal.Clear( trans );
			return result;
		}

		/// <summary>
		/// Results arrive only through the caller's entityList, because the method returns nothing.
		/// The call is the data layer's Find with an empty filter, an empty ordering and null
		/// parameters.
		/// </summary>
		public void GetAll(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			this.dal.Find( entityList, "", "", null );
		}

		/// <summary>
		/// The caller's orderBy is passed on as given, so GetAll(list, orderBy) makes the same
		/// data-layer call as Find(list, "", orderBy).
		/// </summary>
		public void GetAll(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string orderBy)
		{
			this.dal.Find( entityList, "", orderBy, null );
		}

		public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList)
		{
			this.dal.Find( trans, entityList, "", "", null );
		}

		public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string orderBy)
		{
			this.dal.Find( trans, entityList, "", orderBy, null );
		}

		/// <summary>
		/// A two-argument call binds here and sends null parameters. The params overload below is
		/// chosen only when a parameter array or a SqlParameter is given.
		/// </summary>
		public void Find(Shop.Model.DeliveryManager entity, string p_strWhere)
		{
			this.dal.Find( entity, p_strWhere, null );
		}

		public void Find(Shop.Model.DeliveryManager entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entity, p_strWhere, paras );
		}

		public void Find(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere)
		{
			this.dal.Find( entityList, p_strWhere, "", null );
		}

		/// <summary>
		/// A string in the third position can only bind here, so Find(list, where, "x") orders the
		/// results instead of supplying parameters.
		/// </summary>
		public void Find(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find( entityList, p_strWhere, orderBy, null );
		}

		/// <summary>
		/// When parameters are given without an ordering, an empty orderBy string is forwarded.
		/// </summary>
		public void Find(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entityList, p_strWhere, "", paras );
		}

		public void Find(System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// The transaction forms of Find match the ones above one for one and add trans as the
		/// first argument.
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, Shop.Model.DeliveryManager entity, string p_strWhere)
		{
			this.dal.Find( trans, entity, p_strWhere, null );
		}

		public void Find(Common.Utility.TransactionManager trans, Shop.Model.DeliveryManager entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entity, p_strWhere, paras);
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere)
		{
			this.dal.Find( trans, entityList, p_strWhere, "", null );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find( trans, entityList, p_strWhere, orderBy, null );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.DeliveryManager> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// Each GetDataTable overload creates a table and has the data layer fill it in place, then
		/// returns that same object. The rows arrive by side effect on the table, not through a
		/// return value.
		/// </summary>
		public System.Data.DataTable GetDataTable(string p_strWhere)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, "", null );
			return result;
		}

		public System.Data.DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, p_strOrderBy, null );
			return result;
		}

		/// <summary>
		/// Because (where, "text") resolves to the ordering overload above, this one is used only
		/// when SqlParameter values follow the filter. It forwards an empty orderBy.
		/// </summary>
		public System.Data.DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, "", paras );
			return result;
		}

		public System.Data.DataTable GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			// The caller's table is handed to the data layer to fill. That table is what gets
			// returned.
			System.Data.DataTable result = p_dt ?? new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, p_strOrderBy, paras );
			return result;
		}

		/// <summary>
		/// The parameterless form forwards an empty filter, an empty ordering and null parameters.
		/// </summary>
		public System.Data.DataTable GetDataTable()
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, "", "", null );
			return result;
		}

		/// <summary>
		/// This form fills the caller's p_dt and reports the total row count through p_iTotalRows.
		/// It takes the current page before the page size, the reverse of the overload below.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
		{
			this.dal.GetPageDataTable( p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows );
		}

		/// <summary>
		/// Page size comes first here: page 3 of 20-row pages is (where, 20, 3, out total, order)
		/// here but (…, where, 3, 20, p_dt, out total) above. The table created on the next line is
		/// replaced by the one the data layer returns.
		/// </summary>
		public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder );
			return result;
		}

		/// <summary>
		/// Takes complete SQL text rather than a filter. The caller receives the table the data
		/// layer returns, not the one allocated just before.
		/// </summary>
		public System.Data.DataTable FillDataTable(string p_strSql)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.FillDataTable( p_strSql, null );
			return result;
		}

		/// <summary>
		/// trans goes first, then the SQL text, with null for the parameters.
		/// </summary>
		public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.FillDataTable( trans, p_strSql, null );
			return result;
		}

		public System.Data.DataTable FillDataTable(string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.FillDataTable( p_strSql, paras );
			return result;
		}

		public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.FillDataTable( trans, p_strSql, paras );
			return result;
		}


		#endregion

		#region ICRUDable (ExecuteNonQuery)

		/// <summary>
		/// A call with only cmdText binds here rather than to the params overload, and null is
		/// forwarded as the parameter set.
		/// </summary>
		public int ExecuteNonQuery(string cmdText)
		{
			int result = 0;
			result = this.dal.ExecuteNonQuery( cmdText, null );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>成功返回受影响行数</returns>
		public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
		{
			// The data layer's integer is returned as-is. Zero or any other value is not checked
			// here.
			int result = 0;
			result = this.dal.ExecuteNonQuery( cmdText, paras );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <returns>成功返回受影响行数</returns>
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText)
		{
			int result = 0;
			result = this.dal.ExecuteNonQuery( trans, cmdText, null );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>成功返回受影响行数</returns>
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
		{
			int result = 0;
			result = this.dal.ExecuteNonQuery( trans, cmdText, paras );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <returns>返回查询结果的第一行第一列</returns>
		public object ExecuteScalar(string cmdText)
		{
			// The object comes back uncast, so any conversion or null handling is up to the
			// caller.
			object result = null;
			result = this.dal.ExecuteScalar( cmdText, null );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>返回查询结果的第一行第一列</returns>
		public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
		{
			object result = null;
			result = this.dal.ExecuteScalar( cmdText, paras );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <returns>返回查询结果的第一行第一列</returns>
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText)
		{
			object result = null;
			result = this.dal.ExecuteScalar( trans, cmdText, null );
			return result;
		}

		/// <summary>
		/// 执行SQL语句(使用默认模板类)
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">要执行的SQL语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>返回查询结果的第一行第一列</returns>
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
		{
			object result = null;
			result = this.dal.ExecuteScalar( trans, cmdText, paras );
			return result;
		}

		#endregion

		/// <summary>
		/// 判断关键字段中的记录是否符合输入值
		/// </summary>
		/// <param name="strWhere">判断where语句</param>
		/// <returns>符合(true),不符合(false)</returns>
		public bool IsExist(string strWhere)
		{
			// Because this overload forwards null parameters, any values the condition needs must
			// already be written into strWhere.
			bool result = false;
			result = this.dal.IsExist( strWhere, null );
			return result;
		}

		/// <summary>
		/// 判断关键字段中的记录是否符合输入值
		/// </summary>
		/// <param name="strWhere">判断where语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>符合(true),不符合(false)</returns>
		public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			bool result = false;
			result = this.dal.IsExist( strWhere, paras );
			return result;
		}

		/// <summary>
		/// 判断关键字段中的记录是否符合输入值
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">判断where语句</param>
		/// <returns>符合(true),不符合(false)</returns>
		public bool IsExist(Common.Utility.TransactionManager trans,string strWhere)
		{
			bool result = false;
			result = this.dal.IsExist( trans, strWhere, null );
			return result;
		}

		/// <summary>
		/// 判断关键字段中的记录是否符合输入值
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="strWhere">判断where语句</param>
		/// <param name="paras">参数集合</param>
		/// <returns>符合(true),不符合(false)</returns>
		public bool IsExist(Common.Utility.TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			bool result = false;
			result = this.dal.IsExist( trans, strWhere, paras );
			return result;
		}
		#endregion	成员方法
	}
}
