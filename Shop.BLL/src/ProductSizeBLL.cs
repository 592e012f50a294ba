using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
	///<summary>
	/// 实体类ProductSize 的业务逻辑接口，其功能是：把客户端对数据库的访问全部封装在该类里面，
	/// dal成员变量封装了创建数据库访问类的工厂方法
	///</summary>
	public class ProductSizeBLL
	{
        /// <summary>
        /// Each BLL instance asks the factory for its own IProductSize, so the data-access type is
        /// chosen in DataAccess and no method here depends on a concrete class.
        /// </summary>
        private readonly IProductSize dal = DataAccess.CreateProductSizeDAL();
		
		/// <summary>
		/// The constructor does no work, so creating a ProductSizeBLL only costs the factory call
		/// that sets dal.
		/// </summary>
		public ProductSizeBLL() {}
		
		#region 插入方法
		
		///<summary>
        /// 插入一条记录。如果插入成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entity">指定要插入的实体对象</param>
		public int Insert(ProductSize entity) {
		    int result=0;
		    // The count comes back from the DAL unchanged; this layer adds no check or conversion.
		    result=dal.Insert(entity);
		    return result;
		}
		
		///<summary>
        /// 插入多条记录。如果插入成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entityList">指定要插入实体对象的集合</param>
		public int Insert(List<ProductSize> entityList) {
		    int result=0;
		    // The whole list goes to the DAL in one call. How an empty list or a partial failure
		    // is counted is decided there.
		    result=dal.Insert(entityList);
		    return result;
		}
		
		///<summary>
        /// 插入一条记录。如果插入成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entity">指定要插入的实体对象</param>
		public int Insert(TransactionManager trans, ProductSize entity) {
		    int result=0;
		    // The insert runs on the caller's TransactionManager. Committing or rolling back is
		    // left to the caller.
		    result=dal.Insert(trans, entity);
		    return result;
		}
		
		///<summary>
        /// 插入多条条记录。如果插入成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要插入实体对象的集合</param>
		public int Insert(TransactionManager trans, List<ProductSize> entityList) {
		    int result=0;
		    // Uses the caller's transaction, so all rows share its outcome.
		    result=dal.Insert(trans, entityList);
		    return result;
		}
		
		#endregion	
		
		#region 更新方法
		///<summary>
        /// 更新一条记录，如果更新成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entity">指定要更新的实体对象</param>
		public int Update(ProductSize entity) {
		    int result=0;
		    result=dal.Update(entity);
		    return result;
		}
		
		///<summary>
        /// 更新多条记录。如果更新成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entityList">指定要更新实体对象的集合</param>
		public int Update(List<ProductSize> entityList) {
		    int result=0;
		    result=dal.Update(entityList);
		    return result;
		}
			
		///<summary>
        /// 更新一条记录，如果更新成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entity">指定要更新的实体对象</param>
		public int Update(TransactionManager trans, ProductSize entity) {
		    int result=0;
		    result=dal.Update(trans, entity);
		    return result;
		}
		
		///<summary>
        /// 更新多条记录。如果更新成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要更新实体对象的集合</param>
		public int Update(TransactionManager trans, List<ProductSize> entityList) {
		    int result=0;
		    // The list update shares the caller's transaction, so the caller decides whether a
		    // failure undoes the rest.
		    result=dal.Update(trans, entityList);
		    return result;
		}
		#endregion
		
		#region 删除方法
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entity">指定要删除的实体对象</param>	
		public int Delete(ProductSize entity) {
		    int result=0;
		    result=dal.Delete(entity);
		    return result;
		}
		
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="p_strKey">指定要删除记录的关键字</param>	
		public int Delete(string p_strKey) {
		    // A call with only one string argument binds here, not to the condition overload
		    // below, because C# prefers the normal form over the params form. A WHERE text passed
		    // alone is treated as a key.
		    int result=0;
		    result=dal.Delete(p_strKey);
		    return result;
		}
		
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="p_strWhere">指定要删除的条件</param>	
        ///<param name="paras">查询参数数组</param>
		public int Delete(string p_strWhere, params SqlParameter[] paras) {
		    int result=0;
		    // This overload is reached only when at least one SqlParameter follows the condition,
		    // or when an explicit array is passed.
		    result=dal.Delete(p_strWhere, paras);
		    return result;
		}
		
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entity">指定要删除的实体对象</param>	
		public int Delete(TransactionManager trans, ProductSize entity) {
		    int result=0;
		    result=dal.Delete(trans, entity);
		    return result;
		}
		
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="p_strKey">指定要删除记录的关键字</param>
		public int Delete(TransactionManager trans, string p_strKey) {
		    int result=0;
		    // Same binding rule: (trans, string) with nothing after it deletes by key, not by
		    // condition.
		    result=dal.Delete(trans, p_strKey);
		    return result;
		}
		
		///<summary>
        /// 删除一条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="p_strWhere">指定要删除的条件</param>
        ///<param name="paras">查询参数数组</param>	
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras) {
		    int result=0;
		    // The condition is reached with trans only when parameters are supplied.
		    result=dal.Delete(trans, p_strWhere, paras);
		    return result;
		}
		
		///<summary>
        /// 删除多条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="entityList">指定要删除实体对象的集合</param>
		public int Delete(List<ProductSize> entityList) {
		    int result=0;
		    result=dal.Delete(entityList);
		    return result;
		}
		
		///<summary>
        /// 删除多条记录。如果删除成功则返回受影响的行数，否则返回-1
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要删除实体对象的集合</param>
		public int Delete(TransactionManager trans, List<ProductSize> entityList) {
		    int result=0;
		    result=dal.Delete(trans, entityList);
		    return result;
		}

        ///<summary>
        /// 清除表数据
        ///</summary>
        public int Clear()
        {
            int result=0;
		    // Clears the table outside any caller transaction. Use the trans overload when the
		    // clear must roll back with other work.
		    result=dal.Clear();
		    return result;
        }
		
		///<summary>
        /// 清除表数据
        ///</summary>
        ///<param name="trans">事务对象</param>
        public int Clear(TransactionManager trans)
        {
            int result=0;
		    // Inside the caller's transaction, the clear is undone if the caller rolls back.
		    result=dal.Clear(trans);
		    return result;
        }
		#endregion
				
		#region 查询方法（返回对象集合）
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
		public void GetAll(List<ProductSize> entityList) {
		    // Same call as Find with an empty condition and an empty order, with parameters null.
		    // Rows are added to the caller's list.
		    dal.Find(entityList, "", "", null);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
		public void GetAll(List<ProductSize> entityList, string orderBy) {
			    // The order text goes to the DAL as SQL, not as a parameter.
			    dal.Find(entityList, "", orderBy, null);
		}
		
		///<summary>
		/// 查询类名和查询条件取得记录
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
		public void GetAll(TransactionManager trans, List<ProductSize> entityList) {
		    dal.Find(trans, entityList, "", "", null);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
		public void GetAll(TransactionManager trans, List<ProductSize> entityList, string orderBy) {
			    // The read runs on trans, so it can see rows written earlier in that transaction.
			    dal.Find(trans, entityList, "", orderBy, null);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="entity">指定要填充的实体对象</param>
        ///<param name="p_strWhere">查询的条件</param>
		public void Find(ProductSize entity, string p_strWhere) {
		    // Passes null for the parameter array, so the condition must hold no parameter
		    // placeholders.
		    dal.Find(entity, p_strWhere, null);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="entity">指定要填充的实体对象</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(ProductSize entity, string p_strWhere, params SqlParameter[] paras) {
		    dal.Find(entity, p_strWhere, paras);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
		public void Find(List<ProductSize> entityList, string p_strWhere) {
		    // A two-string call (list, where, order) binds to the orderBy overload, not to the
		    // params overload. Pass parameters explicitly to reach the other.
		    dal.Find(entityList, p_strWhere, "", null);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
		public void Find(List<ProductSize> entityList, string p_strWhere, string orderBy) {
			dal.Find(entityList, p_strWhere, orderBy, null);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(List<ProductSize> entityList, string p_strWhere, params SqlParameter[] paras) {
		    // The order is left empty; use the four-argument overload to filter with parameters
		    // and sort at once.
		    dal.Find(entityList, p_strWhere, "", paras);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(List<ProductSize> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras) {
			dal.Find(entityList, p_strWhere, orderBy, paras);
		}
		
		///<summary>
		/// 查询类名和查询条件取得记录
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entity">指定要填充的实体对象</param>
        ///<param name="p_strWhere">查询的条件</param>
		public void Find(TransactionManager trans, ProductSize entity, string p_strWhere) {
		    // The transaction variant passes null parameters, just as the non-transaction variant
		    // does.
		    dal.Find(trans, entity, p_strWhere, null);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entity">指定要填充的实体对象</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(TransactionManager trans, ProductSize entity, string p_strWhere, params SqlParameter[] paras) {
		    dal.Find(trans, entity, p_strWhere, paras);
		}
		
		///<summary>
		/// 查询类名和查询条件取得记录
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
		public void Find(TransactionManager trans, List<ProductSize> entityList, string p_strWhere) {
		    // The empty order matches the non-transaction Find(list, where).
		    dal.Find(trans, entityList, p_strWhere, "", null);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
		public void Find(TransactionManager trans, List<ProductSize> entityList, string p_strWhere, string orderBy) {
			dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(TransactionManager trans, List<ProductSize> entityList, string p_strWhere, params SqlParameter[] paras) {
		    dal.Find(trans, entityList, p_strWhere, "", paras);
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="entityList">指定要填充的实体对象集合</param>
        ///<param name="p_strWhere">查询的条件</param>
        ///<param name="orderBy">以某字段排序的SQL表达式</param>
        ///<param name="paras">查询参数数组</param>
		public void Find(TransactionManager trans, List<ProductSize> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras) {
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		#endregion
		
		#region 查询方法（返回DataTable）
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="p_strWhere">指定查询的条件</param>
		public DataTable GetDataTable(string p_strWhere) {
		    DataTable dt=new DataTable();
		    // A new table is created here and filled by the DAL, so callers always get a fresh
		    // DataTable.
		    dal.GetDataTable(dt, p_strWhere, "", null);
		    return dt;
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="p_strWhere">指定查询的条件</param>
        ///<param name="p_strOrderBy">以某字段排序的SQL表达式</param>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy) {
		    DataTable dt=new DataTable();
		    // Both the condition and the order reach the DAL as text with no parameters.
		    dal.GetDataTable(dt,p_strWhere, p_strOrderBy, null);
		    return dt;
		}
		
		///<summary>
		/// 通过类名和查询条件取得记录
		///</summary>
        ///<param name="p_strWhere">指定查询的条件</param>
        ///<param name="paras">查询参数数组</param>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras) {
		    DataTable dt=new DataTable();
		    dal.GetDataTable(dt, p_strWhere, "", paras);
		    return dt;
		}
		
		///<summary>
		/// 通过类名和查询条件排序
		///</summary>
        ///<param name="p_dt">数据表, 为空将创建新的数据表</param>
        ///<param name="p_strWhere">指定查询的条件</param>
        ///<param name="p_strOrderBy">以某字段排序的SQL表达式</param>
        ///<param name="paras">查询参数数组</param>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras) {
			DataTable dt=p_dt ?? new DataTable();
            // Filling happens into p_dt, or a table built locally when p_dt is null, and that table
            // is the one returned.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
		    return dt;
		}

        /// <summary>
        /// 返回全部记录的数据表
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Empty condition and order, parameters null: the same call shape as GetAll, returned
            // as a DataTable.
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
		
		///<summary>
		/// 通过参数语句查询分页数据
		///</summary>
        ///<param name="p_strTableName">要查询的表的名称</param>
        ///<param name="p_strFields">要返回的字段列表</param>
        ///<param name="p_strKey">主键</param>
        ///<param name="p_strWhere">过滤条件</param>
        ///<param name="p_dt">输出的DataTable</param>
        ///<param name="p_iTotalRows">输出的总记录数</param>	
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller's p_dt receives the page rows and p_iTotalRows the full count across
            // pages.
            dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
        }
		
		///<summary>
		/// 查询分页的数据集
		///</summary>
        ///<param name="p_strWhere">指定查询的条件</param>
        ///<param name="p_iPageSize">每页记录数</param>
        ///<param name="p_iCurPage">当前页码</param>
        ///<param name="p_iTotalRows">输出的总记录数</param>
        ///<param name="p_strOrder">以某字段排序的SQL表达式</param>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
		    DataTable dt=new DataTable();
		    // The returned table is the one the DAL produces; the one created just above is
		    // replaced by it.
		    dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
		    return dt;
		}
		
		///<summary>
		/// 查询SQL语句返回DataTable,如果使用事务，需要注意事务对象一定要指定。
		/// 此方法比较灵活，可以进行联合查询等操作
		///</summary>
        ///<param name="p_strSql">查询的SQL语句</param>
		public DataTable FillDataTable(string p_strSql) {
		    DataTable dt=new DataTable();
		    // The whole SQL text runs as given with no parameters. Values should be passed through
		    // the paras overload.
		    dt = dal.FillDataTable(p_strSql, null);
		    return dt;
		}
		
		///<summary>
		/// 查询SQL语句返回DataTable,如果使用事务，需要注意事务对象一定要指定。
		/// 此方法比较灵活，可以进行联合查询等操作
		///</summary>
        ///<param name="trans">事务对象</param>
        ///<param name="p_strSql">查询的SQL语句</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql) {
			DataTable dt=new DataTable();
		    // The statement runs on trans, so it can read uncommitted work of the same
		    // transaction.
		    dt = dal.FillDataTable(trans, p_strSql, null);
		    return dt;
		}
		
		///<summary>
		/// 查询SQL语句返回DataTable,如果使用事务，需要注意事务对象一定要指定。
		/// 此方法比较灵活，可以进行联合查询等操作
		///</summary>
        ///<param name="p_strSql">查询的SQL语句</param>
        ///<param name="paras">查询参数数组</param>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras) {
		    DataTable dt=new DataTable();
		    dt = dal.FillDataTable(p_strSql, paras);
		    return dt;
		}
		
		///<summary>
		/// 查询SQL语句返回DataTable,如果使用事务，需要注意事务对象一定要指定。
		/// 此方法比较灵活，可以进行联合查询等操作
		///</summary>
		///<param name="trans">事务对象</param>
		///<param name="p_strSql">查询的SQL语句</param>
        ///<param name="paras">查询参数数组</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras) {
			DataTable dt=new DataTable();
		    dt = dal.FillDataTable(trans, p_strSql, paras);
		    return dt;
		}
		#endregion

        #region SQL语句执行方法

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        public int ExecuteNonQuery(string cmdText)
        {
            int result=0;
		    // Returns the DAL's count as is; the meaning of the number depends on the statement
		    // run.
		    result = dal.ExecuteNonQuery(cmdText, null);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">查询参数数组</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result=0;
		    result = dal.ExecuteNonQuery(cmdText, paras);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="cmdText">查询语句</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result=0;
		    // Runs within trans; nothing here commits.
		    result = dal.ExecuteNonQuery(trans, cmdText, null);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">查询参数数组</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int result=0;
		    result = dal.ExecuteNonQuery(trans, cmdText, paras);
		    return result;
        }	
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        public object ExecuteScalar(string cmdText)
        {
            object result=null;
		    // The result is an untyped object from the DAL; casting it, and handling a missing
		    // value, is up to the caller.
		    result = dal.ExecuteScalar(cmdText, null);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">查询参数数组</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result=null;
		    result = dal.ExecuteScalar(cmdText, paras);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="cmdText">查询语句</param>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result=null;
		    // Reads through trans, so the value reflects that transaction's pending changes.
		    result = dal.ExecuteScalar(trans, cmdText, null);
		    return result;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">查询参数数组</param>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result=null;
		    result = dal.ExecuteScalar(trans, cmdText, paras);
		    return result;
        }	
        #endregion


        #region IsExist
        /// <summary>
        /// 某条件下是否存在记录
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        public bool IsExist(string strWhere)
        {
            bool result = false;
	        // A one-argument call binds here rather than to the params overload; both pass the
	        // condition to the DAL.
	        result = dal.IsExist(strWhere, null);
	        return result;
        }

        /// <summary>
        /// 某条件下是否存在记录
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="paras">查询参数数组</param>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
	        result = dal.IsExist(strWhere, paras);
	        return result;
        }

        /// <summary>
        /// 某条件下是否存在记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="strWhere">查询条件</param>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
	        // Existence is checked inside trans, so rows inserted earlier in it count.
	        result = dal.IsExist(trans, strWhere, null);
	        return result;
        }

        /// <summary>
        /// 某条件下是否存在记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="paras">查询参数数组</param>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
	        result = dal.IsExist(trans, strWhere, paras);
	        return result;
        }
        #endregion

	}
}
