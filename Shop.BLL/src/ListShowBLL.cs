namespace Shop.BLL
{
	/// <summary>
	/// ListShowBLL
	/// </summary>
	public class ListShowBLL
	{   
		/// <summary>
		/// Each instance gets its own data-layer object from the factory when it is constructed,
		/// and every method below forwards to it. Which concrete data class runs is decided by the
		/// factory, not by this class.
		/// </summary>
		private readonly Shop.IDAL.IListShow dal=Shop.DALFactory.DataAccess.CreateListShowDAL();
		#region  Method

		/// <summary>
		///  插入数据实体
		/// </summary>
		/// <param name="entity">ListShow实体</param>
		/// <returns>成功返回值最小为 1</returns>
		public int Insert(Shop.Model.ListShow entity)
		{
            // The zero is always overwritten by the data-layer result, so any count or failure
            // value the caller sees comes from the data layer unchanged.
            int iResult = 0;
            iResult = dal.Insert(entity);
            return iResult;
		}

        /// <summary>
		///  插入数据实体集合
		/// </summary>
		/// <param name="entityList">ListShow实体集合</param>
        /// <returns>成功返回值最小为 1</returns>
        public int Insert(System.Collections.Generic.List<Shop.Model.ListShow> entityList)
		{
            // The whole list goes to the data layer in one call. Whether an empty list, a null
            // list or a failing element stops the batch is decided there.
            int iResult = 0;
            iResult = dal.Insert(entityList);
            return iResult;
        }

        /// <summary>
        ///  插入数据实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">ListShow实体</param>
        public int Insert(Common.Utility.TransactionManager trans, Shop.Model.ListShow entity)
        {
            // Passing the caller's transaction manager lets this insert commit or roll back with
            // the caller's other work. Nothing in this class commits, rolls back or disposes it,
            // so the caller owns the transaction.
            int iResult = 0;
            iResult = dal.Insert(trans, entity);
            return iResult;
        }

        /// <summary>
        ///  插入数据实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        public int Insert(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList)
        {
            // The batch joins the caller's transaction, so if the caller rolls back, every row
            // inserted here is undone together.
            int iResult = 0;
            iResult = dal.Insert(trans, entityList);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体
        /// </summary>
        /// <param name="entity">ListShow实体</param>
        public int Update(Shop.Model.ListShow entity)
		{
            // The returned count comes straight from the data layer. Zero is passed through, not
            // treated as an error.
            int iResult = 0;
            iResult = dal.Update(entity);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体集合
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        public int Update(System.Collections.Generic.List<Shop.Model.ListShow> entityList)
		{
            // The list is handed over as is and is not copied first, so changing it while this
            // call runs affects what gets written.
            int iResult = 0;
            iResult = dal.Update(entityList);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">ListShow实体</param>
        public int Update(Common.Utility.TransactionManager trans, Shop.Model.ListShow entity)
        {
            // This update runs under the caller's transaction. It is only durable once the caller
            // commits.
            int iResult = 0;
            iResult = dal.Update(trans, entity);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        public int Update(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList)
        {
            // The batch update shares the caller's transaction. Committing or rolling back is the
            // caller's job.
            int iResult = 0;
            iResult = dal.Update(trans, entityList);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体（数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除）
        /// </summary>
        /// <param name="entity">ListShow实体</param>
        public int Delete(Shop.Model.ListShow entity)
        {
            // The choice between deleting by primary key and deleting by the entity's other
            // values, as the summary describes, is made by the data layer.
            int iResult = 0;
            iResult = dal.Delete(entity);
            return iResult;
        }

        /// <summary>
        ///  使用主键删除数据
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        public int Delete(string p_strKey)
        {
            // A call with a single string and no parameters binds to this overload, because C#
            // prefers it to the params form. The string is therefore taken as a key value, not as
            // a condition.
            int iResult = 0;
            iResult = dal.Delete(p_strKey);
            return iResult;
        }

        /// <summary>
        ///  使用条件删除数据
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // The condition text goes to the data layer as written. Values passed through paras
            // are kept apart from that text, while anything concatenated into the condition is
            // not.
            iResult = dal.Delete(p_strWhere, paras);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体（数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除）
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">ListShow实体</param>
        public int Delete(Common.Utility.TransactionManager trans, Shop.Model.ListShow entity)
        {
            int iResult = 0;
            // The entity delete runs inside the caller's transaction.
            iResult = dal.Delete(trans, entity);
            return iResult;
        }

        /// <summary>
        ///  使用主键删除数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strKey">主键值</param>
        public int Delete(Common.Utility.TransactionManager trans, string p_strKey)
        {
            int iResult = 0;
            // With a transaction and one string, this key overload is chosen over the condition
            // overload, just as it is without a transaction.
            iResult = dal.Delete(trans, p_strKey);
            return iResult;
        }

        /// <summary>
        ///  使用条件删除数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public int Delete(Common.Utility.TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // A conditional delete in the caller's transaction. Any rows it removes come back if
            // the caller rolls back.
            iResult = dal.Delete(trans, p_strWhere, paras);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体集合(数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除)
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        public int Delete(System.Collections.Generic.List<Shop.Model.ListShow> entityList)
        {
            int iResult = 0;
            // The whole list is deleted in one data-layer call, and the returned count is passed
            // back unchanged.
            iResult = dal.Delete(entityList);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体集合(数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除)
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        public int Delete(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList)
        {
            int iResult = 0;
            // The batch delete is bound to the caller's transaction.
            iResult = dal.Delete(trans, entityList);
            return iResult;
        }

        /// <summary>
        ///  用TRUNCATE TABLE 清空表数据
        /// </summary>
        public int Clear()
        {
            int iResult = 0;
            // The summary says the table is emptied with TRUNCATE TABLE. Everything in it goes,
            // whatever condition other methods use.
            iResult = dal.Clear();
            return iResult;
        }

        /// <summary>
        ///  用TRUNCATE TABLE 清空表数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        public int Clear(Common.Utility.TransactionManager trans)
        {
            int iResult = 0;
            // This clear runs on the caller's transaction, so it can be rolled back with the rest
            // of the caller's work.
            iResult = dal.Clear(trans);
            return iResult;
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        public void GetAll(System.Collections.Generic.List<Shop.Model.ListShow> entityList)
		{
			// An empty condition and an empty ordering are how this class asks for every row in no
			// particular order. The null stands for no parameters.
			dal.Find(entityList, "", "", null);
		}

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(System.Collections.Generic.List<Shop.Model.ListShow> entityList, string orderBy)
        {
            // Only the ordering is supplied. The empty condition still means every row.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList)
        {
            // Same as reading all rows, but on the caller's transaction, so rows written earlier
            // in that transaction are visible to the read.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList, string orderBy)
        {
            // Reads every row in the given order, on the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="entity">ListShow实体</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Shop.Model.ListShow entity, string p_strWhere)
        {
            // An explicit null for the parameters keeps this call from depending on overload
            // resolution.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="entity">ListShow实体</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(Shop.Model.ListShow entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The single entity is filled in place. What happens when no row, or more than one
            // row, matches is decided by the data layer.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere)
        {
            // Passing a string as the third argument of Find picks the orderBy overload below, not
            // this one. Condition values must go as SqlParameter objects to reach the params
            // forms.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        public void Find(System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, string orderBy)
        {
            // The condition and ordering strings are forwarded unchanged. This class does not
            // check their syntax.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The empty ordering means results come back unordered.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        /// <param name="paras">参数数组</param>
        public void Find(System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The list is filled in place. Whether rows already in it are kept depends on the data
            // layer.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">ListShow实体</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Common.Utility.TransactionManager trans, Shop.Model.ListShow entity, string p_strWhere)
        {
            // A single-entity lookup on the caller's transaction, with no parameters.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">ListShow实体</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, Shop.Model.ListShow entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // A parameterised single-entity lookup inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere)
        {
            // Reads matching rows on the caller's transaction, with no ordering.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, string orderBy)
        {
            // A string fourth argument after the transaction binds here as the ordering, not to
            // the params overload.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Parameterised filter on the caller's transaction, with no ordering.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">ListShow实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.ListShow> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Every option is supplied. The other transactional list lookups narrow down to this
            // call.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        ///  根据条件查询，将结果填充到DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        public System.Data.DataTable GetDataTable(string p_strWhere)
        {
            // A new table is created on each call and filled by the data layer, so callers never
            // share a table between calls.
            System.Data.DataTable entityTable = new System.Data.DataTable();
            dal.GetDataTable(entityTable, p_strWhere, "", null);
            return entityTable;
        }

        /// <summary>
        ///  根据条件查询，将结果填充到DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件</param>
        public System.Data.DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            System.Data.DataTable entityTable = new System.Data.DataTable();
            // A second string binds to this ordering overload, not to the params one.
            dal.GetDataTable(entityTable, p_strWhere, p_strOrderBy, null);
            return entityTable;
        }

        /// <summary>
        ///  根据条件查询，将结果填充到DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public System.Data.DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            System.Data.DataTable entityTable = new System.Data.DataTable();
            // No ordering is applied, so row order is up to the database.
            dal.GetDataTable(entityTable, p_strWhere, "", paras);
            return entityTable;
        }

        /// <summary>
        ///  根据条件查询，将结果填充到DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="paras">参数数组</param>
        public System.Data.DataTable GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            System.Data.DataTable entityTable = p_dt ?? new System.Data.DataTable();
            dal.GetDataTable(entityTable, p_strWhere, p_strOrderBy, paras);
            return entityTable;
        }

        /// <summary>
        ///  获取表的全部数据
        /// </summary>
        public System.Data.DataTable GetDataTable()
        {
            System.Data.DataTable entityTable = new System.Data.DataTable();
            // Empty condition and ordering: the whole table is loaded into memory in one call.
            dal.GetDataTable(entityTable, "", "", null);
            return entityTable;
        }

        /// <summary>
        ///  存储过程分页
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">返回字段序列，不需要包含WHERE。eg: "Field1,Field2,Field3"</param>
        /// <param name="p_strKey">主键;不支持多个列组合（eg: "ID"）</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页长</param>
        /// <param name="p_dt">将返回数据填充到的DataTable</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
        {
            // The caller's table is filled and the total row count comes back through the out
            // parameter. Per the summary, the key must be a single column, and page numbering and
            // range checks are left to the data layer.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        ///  查询语句分页
        /// </summary>
        /// <param name="p_strWhere">查询语句</param>
        /// <param name="p_iPageSize">页长</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        /// <param name="p_strOrder">排序语句。eg:"order by ID desc"</param>
        /// <returns>查询的数据</returns>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
        {
            // The empty table made here is replaced by the one the data layer returns, so the
            // caller receives the data layer's table object.
            System.Data.DataTable p_dt = new System.Data.DataTable();
            // Here p_strWhere holds a whole query, not just a condition, and p_strOrder must
            // include the ORDER BY keywords, as in "order by ID desc".
            p_dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return p_dt;
        }

        /// <summary>
        ///  填充DataTable
        /// </summary>              
        /// <param name="p_strSql">执行语句</param>
        public System.Data.DataTable FillDataTable(string p_strSql)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The statement text runs as given, with no parameters, so any value in it must
            // already be part of the SQL.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        /// <summary>
        ///  填充DataTable
        /// </summary>  
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">执行语句</param>
        public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Filled on the caller's transaction, so uncommitted changes from earlier in that
            // transaction are included.
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        /// <summary>
        ///  填充DataTable
        /// </summary>              
        /// <param name="p_strSql">执行语句</param>
        /// <param name="paras">参数数组</param>
        public System.Data.DataTable FillDataTable(string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The table returned is the data layer's, and replaces the empty one made above.
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        ///  填充DataTable
        /// </summary>  
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">执行语句</param>
        /// <param name="paras">参数数组</param>
        public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // A parameterised fill on the caller's transaction.
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        /// <summary>
        ///  运行Sql，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">执行语句</param>      
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int iResult = 0;
            // Arbitrary SQL goes to the database unchanged. The result is the affected-row count
            // as reported by the data layer.
            iResult = dal.ExecuteNonQuery(cmdText, null);
            return iResult;
        }

        /// <summary>
        ///  运行Sql，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // Values in paras are sent apart from the command text.
            iResult = dal.ExecuteNonQuery(cmdText, paras);
           return iResult;
        }

        /// <summary>
        ///  运行Sql，返回受影响的行数
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">执行语句</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            // Runs on the caller's transaction, so its effects are undone if the caller rolls
            // back.
            iResult = dal.ExecuteNonQuery(trans, cmdText, null);
            return iResult;
        }

        /// <summary>
        ///  运行Sql，返回受影响的行数
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">执行语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int iResult = 0;
            // A parameterised command inside the caller's transaction.
            iResult = dal.ExecuteNonQuery(trans, cmdText, paras);
            return iResult;
        }

        /// <summary>
        ///  执行语句返回第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <returns>第一行第一列的结果</returns>
        public object ExecuteScalar(string cmdText)
        {
            object iResult = null;
            // The result is returned untyped. Callers must check for null or DBNull before
            // casting, since an empty result set yields no value.
            iResult = dal.ExecuteScalar(cmdText, null);
            return iResult;
        }

        /// <summary>
        ///  执行语句返回第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>第一行第一列的结果</returns>
        public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object iResult = null;
            // The parameterised scalar result is passed through unchanged.
            iResult = dal.ExecuteScalar(cmdText, paras);
            return iResult;
        }
        
        /// <summary>
        ///  执行语句返回第一行第一列的结果
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">执行语句</param>
        /// <returns>第一行第一列的结果</returns>
        public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText)
        {
            object iResult = null;
            // This scalar read sees the caller's uncommitted changes within the transaction.
            iResult = dal.ExecuteScalar(trans, cmdText, null);
            return iResult;
        }

        /// <summary>
        ///  执行语句返回第一行第一列的结果
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">执行语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>第一行第一列的结果</returns>
        public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object iResult = null;
            // A parameterised scalar read on the caller's transaction.
            iResult = dal.ExecuteScalar(trans, cmdText, paras);
            return iResult;
        }

        /// <summary>
        ///  是否存在
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <returns>存在：true;不存在：false;</returns>
        public bool IsExist(string strWhere)
        {
            bool bResult = false;
            // Only the condition is supplied. How existence is tested is up to the data layer.
            bResult = dal.IsExist(strWhere, null);
            return bResult;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>存在：true;不存在：false;</returns>
        public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool bResult = false;
            // Parameterised existence check. False from the data layer passes through unchanged.
            bResult = dal.IsExist(strWhere, paras);
            return bResult;
        }

        /// <summary>
        ///  是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">条件语句</param>
        /// <returns>存在：true;不存在：false;</returns>
        public bool IsExist(Common.Utility.TransactionManager trans, string strWhere)
        {
            bool bResult = false;
            // Checked inside the caller's transaction, so rows inserted earlier in it count as
            // existing.
            bResult = dal.IsExist(trans, strWhere, null);
            return bResult;
        }

        /// <summary>
        ///  是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        /// <returns>存在：true;不存在：false;</returns>
        public bool IsExist(Common.Utility.TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool bResult = false;
            // A parameterised existence check in the caller's transaction.
            bResult = dal.IsExist(trans, strWhere, paras);
            return bResult;
        }
		#endregion

    }
}
