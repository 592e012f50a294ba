namespace Shop.BLL
{
	/// <summary>
	/// EmailQueueBLL
	/// </summary>
	public class EmailQueueBLL
	{   
		/// <summary>
		/// Each instance gets its own e-mail queue data object from the factory when constructed,
		/// and every method below forwards to it.
		/// </summary>
		private readonly Shop.IDAL.IEmailQueue dal=Shop.DALFactory.DataAccess.CreateEmailQueueDAL();
		#region  Method

		/// <summary>
		///  插入数据实体
		/// </summary>
		/// <param name="entity">EmailQueue实体</param>
		/// <returns>成功返回值最小为 1</returns>
		public int Insert(Shop.Model.EmailQueue entity)
		{
            // The zero is always overwritten, so the queued-mail insert result comes straight from
            // the data layer.
            int iResult = 0;
            iResult = dal.Insert(entity);
            return iResult;
		}

        /// <summary>
		///  插入数据实体集合
		/// </summary>
		/// <param name="entityList">EmailQueue实体集合</param>
        /// <returns>成功返回值最小为 1</returns>
        public int Insert(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
		{
            int iResult = 0;
            // The whole list of queued mails is inserted in one data-layer call. Empty or null
            // lists are handled there.
            iResult = dal.Insert(entityList);
            return iResult;
        }

        /// <summary>
        ///  插入数据实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">EmailQueue实体</param>
        public int Insert(Common.Utility.TransactionManager trans, Shop.Model.EmailQueue entity)
        {
            int iResult = 0;
            // Queuing a mail under the caller's transaction means the mail only stays queued if
            // that transaction commits, so it can be tied to the order work it belongs to.
            iResult = dal.Insert(trans, entity);
            return iResult;
        }

        /// <summary>
        ///  插入数据实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        public int Insert(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
        {
            int iResult = 0;
            // The batch enqueue shares the caller's transaction. Nothing in this class commits or
            // rolls back.
            iResult = dal.Insert(trans, entityList);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体
        /// </summary>
        /// <param name="entity">EmailQueue实体</param>
        public int Update(Shop.Model.EmailQueue entity)
		{
            int iResult = 0;
            // The update count is passed back unchanged. Zero is not treated as an error here.
            iResult = dal.Update(entity);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体集合
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        public int Update(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
		{
            int iResult = 0;
            // The list is passed as is and is not copied.
            iResult = dal.Update(entityList);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">EmailQueue实体</param>
        public int Update(Common.Utility.TransactionManager trans, Shop.Model.EmailQueue entity)
        {
            int iResult = 0;
            // This queue update becomes durable only when the caller commits.
            iResult = dal.Update(trans, entity);
            return iResult;
        }

        /// <summary>
        ///  更新数据实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        public int Update(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
        {
            int iResult = 0;
            // The batch update is tied to the caller's transaction.
            iResult = dal.Update(trans, entityList);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体（数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除）
        /// </summary>
        /// <param name="entity">EmailQueue实体</param>
        public int Delete(Shop.Model.EmailQueue entity)
        {
            int iResult = 0;
            // The choice between deleting by key and deleting by the entity's values is made by
            // the data layer, as the summary says.
            iResult = dal.Delete(entity);
            return iResult;
        }

        /// <summary>
        ///  使用主键删除数据
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        public int Delete(string p_strKey)
        {
            int iResult = 0;
            // A single string with no parameters binds here, so it is read as a key value, not as
            // a condition.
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
            // The condition text is forwarded as written. Only values passed through paras are
            // kept apart from it.
            iResult = dal.Delete(p_strWhere, paras);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体（数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除）
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">EmailQueue实体</param>
        public int Delete(Common.Utility.TransactionManager trans, Shop.Model.EmailQueue entity)
        {
            int iResult = 0;
            // The entity delete runs in the caller's transaction.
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
            // overload.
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
            // Conditional delete in the caller's transaction. Rolling back restores the removed
            // queue rows.
            iResult = dal.Delete(trans, p_strWhere, paras);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体集合(数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除)
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        public int Delete(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
        {
            int iResult = 0;
            // One data-layer call for the whole list, and its count is returned unchanged.
            iResult = dal.Delete(entityList);
            return iResult;
        }

        /// <summary>
        ///  删除数据实体集合(数据中存在主键时，根据主键删除。否则根据传入的实体数据进行删除)
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        public int Delete(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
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
            // The summary says this uses TRUNCATE TABLE, so every queued mail is removed, not just
            // sent ones.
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
            // This clear runs on the caller's transaction.
            iResult = dal.Clear(trans);
            return iResult;
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        public void GetAll(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
		{
			// An empty condition and empty ordering request every queued mail, in no set order.
			// The null means no parameters.
			dal.Find(entityList, "", "", null);
		}

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string orderBy)
        {
            // Only the ordering is given. The empty condition still means every row.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList)
        {
            // Reads all rows on the caller's transaction, so mails queued earlier in it are
            // included.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        ///  获取全部数据，将返回类型填充到实体集合
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string orderBy)
        {
            // Reads every row in the given order, on the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="entity">EmailQueue实体</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Shop.Model.EmailQueue entity, string p_strWhere)
        {
            // An explicit null for the parameters avoids relying on overload resolution.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="entity">EmailQueue实体</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(Shop.Model.EmailQueue entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Fills one entity in place. What happens with zero or several matches is up to the
            // data layer.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere)
        {
            // A string third argument picks the orderBy overload. Condition values must be
            // SqlParameter objects to reach the params forms.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        public void Find(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, string orderBy)
        {
            // Condition and ordering are forwarded unchecked.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // The empty ordering leaves row order to the database.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        /// <param name="paras">参数数组</param>
        public void Find(System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Whether rows already in the list are kept is decided by the data layer.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">EmailQueue实体</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Common.Utility.TransactionManager trans, Shop.Model.EmailQueue entity, string p_strWhere)
        {
            // A single-entity lookup on the caller's transaction.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">EmailQueue实体</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, Shop.Model.EmailQueue entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // A parameterised single-entity lookup in the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere)
        {
            // Filtered read on the caller's transaction, with no ordering.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, string orderBy)
        {
            // A string fourth argument binds here as the ordering.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Parameterised filter on the caller's transaction, unordered.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        ///  根据条件查询数据，将返回类型填充到实体集合。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">EmailQueue实体集合</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="orderBy">排序条件</param>
        /// <param name="paras">参数数组</param>
        public void Find(Common.Utility.TransactionManager trans, System.Collections.Generic.List<Shop.Model.EmailQueue> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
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
            // A new table is made on each call, so no table is shared between calls.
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
            // A second string binds to this ordering overload, not the params one.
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
            // No ordering, so the database decides row order.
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
            // The whole queue table is loaded in one call.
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
            // Fills the caller's table and returns the total through the out parameter. The key
            // must be a single column, per the summary.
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
            // Replaced by the table the data layer returns.
            System.Data.DataTable p_dt = new System.Data.DataTable();
            // The first argument is a whole query, and the order text must include ORDER BY, as in
            // "order by ID desc".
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
            // Runs the SQL text as given, with no parameters.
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
            // Filled on the caller's transaction, so its uncommitted rows are seen.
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
            // The returned table is the data layer's.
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
            // Arbitrary SQL runs unchanged. The affected-row count comes from the data layer.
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
            // Parameter values are sent apart from the command text.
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
            // Undone if the caller rolls back its transaction.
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
            // A parameterised command in the caller's transaction.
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
            // The result is untyped and may be null or DBNull when nothing comes back, so check
            // before casting.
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
            // Sees the caller's uncommitted changes.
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
            // Only a condition is supplied. The existence test itself is in the data layer.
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
            // Parameterised check. The result is passed through unchanged.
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
            // Checked inside the caller's transaction, so mails queued earlier in it count as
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
