using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
namespace Shop.BLL
{
	/// <summary>
	/// 汇总列表业务逻辑类
	/// </summary>
	public class CurrencyListBLL
	{
		/// <summary>
		/// One data-access object is created per BLL instance through the factory and reused by
		/// every method below, so all calls on this instance go through the same ICurrencyList
		/// implementation.
		/// </summary>
		private readonly ICurrencyList dal = DataAccess.CreateCurrencyListDAL();
		
		#region Insert
		/// <summary>
		/// 插入记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>返回语句影响行数</returns>
		public int Insert(CurrencyList entity)
		{
			// The count returned by the data-access layer is passed back unchanged; 0 is only the
			// starting value before the call.
			int c = 0;
			c = dal.Insert(entity);
			return c;
		}
		
		/// <summary>
		/// 插入记录
		/// </summary>
		/// <param name="entityList">实体列表</param>
		/// <returns>返回语句影响行数</returns>
		public int Insert(List<CurrencyList> entityList)
		{
			// The whole list goes to the data-access layer in one call, and the returned count is
			// whatever that layer reports for the list as a whole.
			int c = 0;
			c = dal.Insert(entityList);
			return c;
		}
		
		/// <summary>
		/// 插入记录
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">实体</param>
		/// <returns>返回语句影响行数</returns>
		public int Insert(TransactionManager trans, CurrencyList entity)
		{
			// The caller owns the transaction: this method neither commits nor rolls back, so the
			// insert becomes durable only when the caller commits trans.
			int c = 0;
			c = dal.Insert(trans, entity);
			return c;
		}
		
		/// <summary>
		/// 插入记录
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">实体列表</param>
		/// <returns>返回语句影响行数</returns>
		public int Insert(TransactionManager trans, List<CurrencyList> entityList)
		{
			// All inserts in the list run under the caller's transaction, so a rollback by the
			// caller undoes the whole batch.
			int c = 0;
			c = dal.Insert(trans, entityList);
			return c;
		}

		#endregion
		
		#region Update
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>返回语句影响行数</returns>
        public int Update(CurrencyList entity)
        {
            // The count returned by the data-access layer is passed back unchanged, so the caller
            // can use 0 to detect that no row matched.
            int c = 0;
            c = dal.Update(entity);
            return c;
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>返回语句影响行数</returns>
        public int Update(List<CurrencyList> entityList)
        {
            // The returned count covers the whole list as reported by the data-access layer.
            int c = 0;
            c = dal.Update(entityList);
            return c;
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns>返回语句影响行数</returns>
        public int Update(TransactionManager trans, CurrencyList entity)
        {
            // Commit and rollback stay with the caller; this method only forwards trans.
            int c = 0;
            c = dal.Update(trans, entity);
            return c;
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>返回语句影响行数</returns>
        public int Update(TransactionManager trans, List<CurrencyList> entityList)
        {
            // Every update in the list shares the caller's transaction.
            int c = 0;
            c = dal.Update(trans, entityList);
            return c;
        }

        #endregion
		
		#region Delete
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(CurrencyList entity)
        {
            // The returned count is passed back unchanged, so a caller can tell whether the
            // entity's row existed.
            int c = 0;
            c = dal.Delete(entity);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(string p_strKey)
        {
            // Deletes by key value only; the entity object is not needed.
            int c = 0;
            c = dal.Delete(p_strKey);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // paras supplies the values for placeholders in p_strWhere, so the condition text can
            // stay fixed while the values change. With no paras the call still binds here as an
            // empty params array.
            int c = 0;
            c = dal.Delete(p_strWhere, paras);
            return c;
        }
        
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(TransactionManager trans, CurrencyList entity)
        {
            // Commit and rollback stay with the caller; this method only forwards trans.
            int c = 0;
            c = dal.Delete(trans, entity);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="p_strKey">关键字</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // The key delete runs inside the caller's transaction.
            int c = 0;
            c = dal.Delete(trans, p_strKey);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // The where text and its parameters run inside the caller's transaction; the caller
            // decides whether the delete is kept.
            int c = 0;
            c = dal.Delete(trans, p_strWhere, paras);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(List<CurrencyList> entityList)
        {
            // The whole list goes to the data-access layer in one call.
            int c = 0;
            c = dal.Delete(entityList);
            return c;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>返回语句影响行数</returns>
        public int Delete(TransactionManager trans, List<CurrencyList> entityList)
        {
            // All deletes in the list share the caller's transaction, so they are kept or undone
            // together.
            int c = 0;
            c = dal.Delete(trans, entityList);
            return c;
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        /// <returns>返回语句影响行数</returns>
        public int Clear()
        {
            // Clear takes no condition and affects every record handled by this data-access
            // object; the return value is the row count it reports.
            int c = 0;
            c = dal.Clear();
            return c;
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <returns>返回语句影响行数</returns>
        public int Clear(TransactionManager trans)
        {
            // Under a transaction a clear can still be undone by the caller's rollback.
            int c = 0;
            c = dal.Clear(trans);
            return c;
        }

        #endregion
		
		#region GetAll
        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="entityList">用于接收结果的实体列表</param>
        public void GetAll(List<CurrencyList> entityList)
        {
            // An empty where, an empty order and null parameters ask for every record in no set
            // order. Results are written into the caller's list rather than returned.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="entityList">用于接收结果的实体列表</param>
        /// <param name="orderBy">排序语句</param>
        public void GetAll(List<CurrencyList> entityList, string orderBy)
        {
            // Only the order is supplied; the where stays empty, so every record is still
            // returned.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">用于接收结果的实体列表</param>
        public void GetAll(TransactionManager trans, List<CurrencyList> entityList)
        {
            // Reads inside the caller's transaction, so rows written earlier in that transaction
            // are part of the read.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">用于接收结果的实体列表</param>
        /// <param name="orderBy">排序语句</param>
        public void GetAll(TransactionManager trans, List<CurrencyList> entityList, string orderBy)
        {
            // Same as the overload above, with the caller's order applied.
            dal.Find(trans, entityList, "", orderBy, null);
        }

        #endregion
		
		#region Find
        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        public void Find(CurrencyList entity, string p_strWhere)
        {
            // Passes null parameters explicitly. A call with only entity and where binds here
            // rather than to the params overload, because C# prefers a method that applies without
            // expanding params.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="paras">参数</param>
        public void Find(CurrencyList entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Matches are written into the caller's entity instead of being returned.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        public void Find(List<CurrencyList> entityList, string p_strWhere)
        {
            // Empty order and null parameters are supplied as defaults.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="orderBy">排序</param>
        public void Find(List<CurrencyList> entityList, string p_strWhere, string orderBy)
        {
            // A third string argument binds here as orderBy, not as a parameter. A bare null in
            // that position fits both this overload and the params one, so the compiler cannot
            // choose; pass a typed value.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="paras">参数</param>
        public void Find(List<CurrencyList> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Used when parameters follow the where; the order stays empty.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="orderBy">排序</param>
        /// <param name="paras">参数</param>
        public void Find(List<CurrencyList> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // All four values are forwarded as given; this is the general form the shorter
            // overloads fill in.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        public void Find(TransactionManager trans, CurrencyList entity, string p_strWhere)
        {
            // Null parameters inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, CurrencyList entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup inside the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }


        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        public void Find(TransactionManager trans, List<CurrencyList> entityList, string p_strWhere)
        {
            // Empty order and null parameters inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="orderBy">排序</param>
        public void Find(TransactionManager trans, List<CurrencyList> entityList, string p_strWhere, string orderBy)
        {
            // Third string binds as orderBy, as in the non-transaction overload.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<CurrencyList> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameters without an order, inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 查找记录集合
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="orderBy">排序</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<CurrencyList> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // General transactional form the shorter overloads fill in.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        #endregion
		
		#region GetDataTable

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is made on every call, so callers never share one table between results;
            // the data-access layer fills it.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            // Where and order only; parameters are null.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // Parameters supplied without an order.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="paras">参数</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The table the data-access layer fills is the caller's p_dt (or a new one when none
            // is passed), and it is the one returned.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable()
        {
            // Empty where and order with null parameters return every record.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

		/// <summary>
        /// 获取分页记录
        /// </summary>
        /// <param name="p_strTableName">表或视图</param>
        /// <param name="p_strFields">需查询的字段</param>
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_iTotalRows">记录总数</param>        
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,int p_iCurrentPage,int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The data-access layer fills the caller's p_dt and sets p_iTotalRows. The total is
            // the count for the whole condition, not for one page, so the caller can work out the
            // page count. For example, 45 rows with a page size of 10 give 5 pages.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
       }

        /// <summary>
        /// 	获取分页记录
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">每页显示数量</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">表中符合查询条件的总记录数</param>
        /// <param name="p_strOrder">排序规则</param>
        /// <returns>返回分页记录</returns>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // The table returned is the one built by the data-access layer, which replaces the one
            // created on the line before.
            System.Data.DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
       
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <returns>返回数据表</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            // p_strSql is run as a complete statement, not as a where condition; null means it has
            // no parameters.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <returns>返回数据表</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            // The raw statement runs inside the caller's transaction.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回数据表</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // paras supplies values for placeholders in p_strSql.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回数据表</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            // A parameterised raw statement run inside the caller's transaction.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        #endregion
		
		#region ExecuteNonQuery

        /// <summary>
        /// 执行insert、update、delete命令
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            // Runs any statement text as given; the return value is the affected-row count
            // reported by the data-access layer.
            int c = 0;
            c = dal.ExecuteNonQuery(cmdText, null);
            return c;
        }

        /// <summary>
        /// 执行insert、update、delete命令
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            // Parameters bind to placeholders in cmdText.
            int c = 0;
            c = dal.ExecuteNonQuery(cmdText, paras);
            return c;
        }

        /// <summary>
        /// 执行insert、update、delete命令
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            // The command runs inside the caller's transaction, so its effect depends on the
            // caller's commit.
            int c = 0;
            c = dal.ExecuteNonQuery(trans, cmdText, null);
            return c;
        }

        /// <summary>
        /// 执行insert、update、delete命令
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // Parameterised command inside the caller's transaction.
            int c = 0;
            c = dal.ExecuteNonQuery(trans, cmdText, paras);
            return c;
        }
        #endregion

		#region ExecuteScalar

        /// <summary>
        /// 执行ExecuteScalar
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回object</returns>
        public object ExecuteScalar(string cmdText)
        {
            // The first value of the result is returned as object. The caller must cast it and
            // allow for null or DBNull when no row or value comes back.
            object c = null;
            c = dal.ExecuteScalar(cmdText, null);
            return c;
        }

        /// <summary>
        /// 执行ExecuteScalar
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回object</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            // Parameters bind to placeholders in cmdText.
            object c = null;
            c = dal.ExecuteScalar(cmdText, paras);
            return c;
        }

        /// <summary>
        /// 执行ExecuteScalar
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回object</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            // The scalar query runs inside the caller's transaction, so it sees that transaction's
            // uncommitted writes.
            object c = null;
            c = dal.ExecuteScalar(trans, cmdText, null);
            return c;
        }

        /// <summary>
        /// 执行ExecuteScalar
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>返回object</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // Parameterised scalar query inside the caller's transaction.
            object c = null;
            c = dal.ExecuteScalar(trans, cmdText, paras);
            return c;
        }

        #endregion

		#region IsExist

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <returns>true 或 false</returns>
        public bool IsExist(string strWhere)
        {
            // The condition text is passed without parameters; true or false comes straight from
            // the data-access layer.
            bool flag = false;
            flag = dal.IsExist(strWhere, null);
            return flag;
        }
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <param name="paras">参数</param>
        /// <returns>true 或 false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            // Parameters bind to placeholders in strWhere.
            bool flag = false;
            flag = dal.IsExist(strWhere, paras);
            return flag;
        }
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="strWhere">where条件</param>
        /// <returns>true 或 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            // The check runs inside the caller's transaction, so rows inserted earlier in it count
            // as existing.
            bool flag = false;
            flag = dal.IsExist(trans, strWhere, null);
            return flag;
        }
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="strWhere">where条件</param>
        /// <param name="paras">参数</param>
        /// <returns>true 或 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            // Parameterised existence check inside the caller's transaction.
            bool flag = false;
            flag = dal.IsExist(trans, strWhere, paras);
            return flag;
        }

        #endregion

    }
}
