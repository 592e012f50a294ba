/*
 * Business-layer entry point for ExpressBillPosition records in which every method forwards to a
 * single data-access object, which the factory creates and a readonly field holds. Each insert,
 * update, delete, clear, query, paging, raw-SQL and existence operation has a form that takes a
 * Common.Utility.TransactionManager first, so callers can group several calls under one
 * transaction they commit or roll back themselves. The query overloads fill in whatever the caller
 * leaves out, using empty strings for the filter or ordering and null for the parameters. Nothing
 * is checked or converted on the way, so results and exceptions are exactly those of the data
 * layer.
 */
namespace Shop.BLL
{
	/// <summary>
	/// 快递单式元据业务逻辑类
	/// </summary>
	public class ExpressBillPositionBLL
	{
		/// <summary>
		/// The factory supplies this object once per ExpressBillPositionBLL instance, and every
		/// method below calls through it.
		/// </summary>
		private readonly Shop.IDAL.IExpressBillPosition dal=Shop.DALFactory.DataAccess.CreateExpressBillPositionDAL();
		/// <summary>
		/// Field initializers run before this empty constructor body, so a failure while creating
		/// the data-access object comes out of the constructor call.
		/// </summary>
		public ExpressBillPositionBLL()
		{}
		#region	成员方法
		#region ICRUDable 成员


		/// <summary>
		/// Passes the entity to the data layer and hands back its integer result. The initial 0 is
		/// never returned on its own.
		/// </summary>
		public int Insert(Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Insert( entity );
			return result;
		}

		/// <summary>
		/// Sends the entire list in one data-layer call, so the data layer defines how the list is
		/// written and what the count means.
		/// </summary>
		public int Insert(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Insert( entityList );
			return result;
		}

		/// <summary>
		/// The transaction object travels unchanged into the data layer, and ending the transaction
		/// stays with the caller.
		/// </summary>
		public int Insert(Common.Utility.TransactionManager trans, Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Insert( trans, entity );
			return result;
		}

		/// <summary>
		/// List insert inside the caller's transaction. If the caller rolls back, this batch is
		/// undone along with the rest of that transaction's work.
		/// </summary>
		public int Insert(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Insert( trans, entityList );
			return result;
		}

 		/// <summary>
 		/// The Update forms mirror Insert: a single entity or a list, each with or without a
 		/// transaction, each returning the data layer's integer.
 		/// </summary>
 		public int Update(Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Update( entity );
			return result;
		}

		/// <summary>
		/// Updates the whole list through one data-layer call.
		/// </summary>
		public int Update(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Update( entityList );
			return result;
		}

		public int Update(Common.Utility.TransactionManager trans, Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Update( trans, entity );
			return result;
		}

		public int Update(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Update( trans, entityList );
			return result;
		}

		/// <summary>
		/// Deletes the given entity. Which columns identify the row is decided by the data layer.
		/// </summary>
		public int Delete(Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Delete( entity );
			return result;
		}

		/// <summary>
		/// C# picks this overload for Delete("text") because a normal-form match beats the expanded
		/// params form of the filter overload below. A lone string is therefore forwarded as a key.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int result = 0;
			result = this.dal.Delete( p_strKey );
			return result;
		}

		/// <summary>
		/// Selected only when a SqlParameter array or at least one SqlParameter follows the string.
		/// The filter and paras are forwarded together as received.
		/// </summary>
		public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			int result = 0;
			result = this.dal.Delete( p_strWhere, paras );
			return result;
		}

		public int Delete(Common.Utility.TransactionManager trans, Shop.Model.ExpressBillPosition entity)
		{
			int result = 0;
			result = this.dal.Delete( trans, entity );
			return result;
		}

		/// <summary>
		/// (trans, "text") resolves here rather than to the filter overload after it, for the same
		/// normal-versus-params reason.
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

		/// <summary>
		/// The list form of Delete leaves it to the data layer how each element is matched to a
		/// row.
		/// </summary>
		public int Delete(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Delete( entityList );
			return result;
		}

		public int Delete(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			int result = 0;
			result = this.dal.Delete( trans, entityList );
			return result;
		}

		/// <summary>
		/// No filter or key is given, and the data layer's count is returned. The overload below
		/// runs the same clear under a caller transaction.
		/// </summary>
		public int Clear()
		{
			int result = 0;
			result = this.dal.Clear();
			return result;
		}

		/// <summary>
		/// Clearing inside a transaction means the clear can be rolled back with the caller's other
		/// changes.
		/// </summary>
		public int Clear(Common.Utility.TransactionManager trans)
		{
			int result = 0;
			result = this.dal.Clear( trans );
			return result;
		}

		/// <summary>
		/// Fills the caller's list through the data layer's Find with an empty filter, an empty
		/// ordering and null parameters. Results come back only in entityList.
		/// </summary>
		public void GetAll(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			this.dal.Find( entityList, "", "", null );
		}

		/// <summary>
		/// Equivalent to Find(list, "", orderBy), with orderBy passed through unchanged.
		/// </summary>
		public void GetAll(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string orderBy)
		{
			this.dal.Find( entityList, "", orderBy, null );
		}

		/// <summary>
		/// The transaction forms of GetAll put trans first and otherwise send the same empty filter
		/// and null parameters.
		/// </summary>
		public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList)
		{
			this.dal.Find( trans, entityList, "", "", null );
		}

		public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string orderBy)
		{
			this.dal.Find( trans, entityList, "", orderBy, null );
		}

		/// <summary>
		/// Loads into the caller's single entity. A two-argument call lands here and forwards null
		/// parameters.
		/// </summary>
		public void Find(Shop.Model.ExpressBillPosition entity, string p_strWhere)
		{
			this.dal.Find( entity, p_strWhere, null );
		}

		/// <summary>
		/// Reached only when parameters are supplied after the filter, since a bare two-argument
		/// call binds to the overload above.
		/// </summary>
		public void Find(Shop.Model.ExpressBillPosition entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entity, p_strWhere, paras );
		}

		public void Find(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere)
		{
			this.dal.Find( entityList, p_strWhere, "", null );
		}

		/// <summary>
		/// A string third argument can bind only here, so it is treated as the ordering, never as a
		/// parameter.
		/// </summary>
		public void Find(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find( entityList, p_strWhere, orderBy, null );
		}

		/// <summary>
		/// Forwards the parameters with an empty orderBy string when no ordering is given.
		/// </summary>
		public void Find(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entityList, p_strWhere, "", paras );
		}

		public void Find(System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// From here on, each Find form mirrors one above with trans added as the first argument.
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, Shop.Model.ExpressBillPosition entity, string p_strWhere)
		{
			this.dal.Find( trans, entity, p_strWhere, null );
		}

		public void Find(Common.Utility.TransactionManager trans, Shop.Model.ExpressBillPosition entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entity, p_strWhere, paras);
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere)
		{
			this.dal.Find( trans, entityList, p_strWhere, "", null );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find( trans, entityList, p_strWhere, orderBy, null );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			this.dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// The table is created here and filled in place by the data layer, and the same object is
		/// returned. Rows are delivered by side effect, not as the data layer's return value.
		/// </summary>
		public System.Data.DataTable GetDataTable(string p_strWhere)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, "", null );
			return result;
		}

		/// <summary>
		/// (where, "text") resolves to this ordering form rather than the params form below.
		/// </summary>
		public System.Data.DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, p_strOrderBy, null );
			return result;
		}

		/// <summary>
		/// Used when SqlParameter values follow the filter. orderBy is forwarded as an empty
		/// string.
		/// </summary>
		public System.Data.DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, "", paras );
			return result;
		}

		public System.Data.DataTable GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
		{
			// The caller's table, or a new one when none is given, is handed to the data layer to
			// fill and is returned.
			System.Data.DataTable result = p_dt ?? new System.Data.DataTable();
			this.dal.GetDataTable( result, p_strWhere, p_strOrderBy, paras );
			return result;
		}

		/// <summary>
		/// The no-argument form sends an empty filter, an empty ordering and null parameters.
		/// </summary>
		public System.Data.DataTable GetDataTable()
		{
			System.Data.DataTable result = new System.Data.DataTable();
			this.dal.GetDataTable( result, "", "", null );
			return result;
		}

		/// <summary>
		/// Fills the caller-supplied p_dt and sets p_iTotalRows. The current page comes before the
		/// page size, opposite to the overload below.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
		{
			this.dal.GetPageDataTable( p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows );
		}

		/// <summary>
		/// Here the page size precedes the current page: 20 rows per page, page 3, is (where, 20,
		/// 3, out total, order), while the form above takes (…, where, 3, 20, p_dt, out total). The
		/// returned table is the data layer's, not the one first allocated.
		/// </summary>
		public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder );
			return result;
		}

		/// <summary>
		/// Runs caller-written SQL with null parameters and returns the table the data layer
		/// produces. That table replaces the freshly created one.
		/// </summary>
		public System.Data.DataTable FillDataTable(string p_strSql)
		{
			System.Data.DataTable result = new System.Data.DataTable();
			result = this.dal.FillDataTable( p_strSql, null );
			return result;
		}

		/// <summary>
		/// Same raw-SQL query, but with trans forwarded ahead of the SQL text.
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
		/// A call with only cmdText binds here, and null is sent as the parameter set.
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
			// Returns whatever count the data layer reports, without interpreting zero or any
			// other value.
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
			// The scalar comes back as an object with no cast, and any conversion is left to the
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
			// Parameters are forwarded as received, alongside the command text.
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
			// No parameters are sent, so strWhere must carry every value the condition compares
			// against.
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
			// The boolean is the data layer's answer for this condition and these parameters,
			// returned unchanged.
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
			// Checks existence through the caller's transaction, with null parameters forwarded
			// after the condition.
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
