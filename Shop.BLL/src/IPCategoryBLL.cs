using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// IPCategory BLL
	/// </summary>
	public class IPCategoryBLL
	{
		// 加载数据访问层
		private readonly IIPCategory dal = Shop.DALFactory.DataAccess.CreateIPCategoryDAL();
		
		
		#region Insert
		/// <summary>
		/// 插入一个model
		/// </summary>
		/// <param name="entity">待插入的model</param>
		public int Insert( IPCategory entity )
		{
		    // Every method in this class forwards to the data layer created once per BLL instance,
		    // so whatever that layer returns or throws reaches the caller unchanged.
		    int ret = 0;
		    
			// The count comes straight from the data layer; this layer adds no validation,
			// defaults or retries.
			ret = this.dal.Insert( entity );
			
			return ret;
		}
		
		
		/// <summary>
		/// 插入传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">待擦汗如的IList</param>
		public int Insert( List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			// The whole list is passed in one call. How an empty list or a failing item is handled
			// is left to the data layer.
			ret = dal.Insert( entityList );
			
			return ret;
		}
		
		/// <summary>
		/// 插入一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">待插入的entity</param>
		public int Insert( TransactionManager trans, IPCategory entity )
		{
		    int ret = 0;
		    
			// The transaction is passed through untouched and never committed or rolled back here,
			// so the caller who opened it decides the outcome.
			ret = this.dal.Insert( trans, entity );
			
			return ret;
		}
		
		/// <summary>
		/// 插入传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">待插入的IList</param>
		public int Insert( TransactionManager trans, List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			// This uses the caller's transaction, so the whole list can succeed or fail with the
			// caller's other work.
			ret = dal.Insert( trans, entityList );
			
			return ret;
		}
		#endregion
		
		#region Update
		/// <summary>
		/// 更改一个entity
		/// </summary>
		/// <param name="entity">需要修改的entity</param>
		public int Update( IPCategory entity )
		{
		    int ret = 0;
		    
			// This returns the data layer's count unchanged, with no extra check that any row
			// matched.
			ret = this.dal.Update( entity );
			
			return ret;
		}
		
		/// <summary>
		/// 更改传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">需要更改的IList</param>
		public int Update( List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			ret = dal.Update( entityList );
			
			return ret;
		}
		
		/// <summary>
		/// 更改一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">需要修改的entity</param>
		public int Update( TransactionManager trans, IPCategory entity )
		{
		    int ret = 0;
		    
			// Like the other transaction overloads, this leaves commit and rollback to the owner
			// of the transaction.
			ret = dal.Update( trans, entity );
			
			return ret;
		}
		
		/// <summary>
		/// 更改传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">需要更改的IList</param>
		public int Update( TransactionManager trans, List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			ret = dal.Update( trans, entityList );
			
			return ret;
		}
		#endregion
		
		#region Delete
		/// <summary>
		/// 根据主键写的删除
		/// </summary>
		/// <param name="entity">待删除的entity</param>
		public int Delete( IPCategory entity )
		{
		    int l_iret = 0;
		    
		    // The entity overload and the key overload below are separate data-layer calls;
		    // neither is routed through the other.
		    l_iret = dal.Delete( entity );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 根据主键写的删除
		/// </summary>
		/// <param name="p_strKey">主键值</param>
		public int Delete( string p_strKey )
		{
		    int l_iret = 0;
		    
		    // The key is passed as a string whatever the column type, so any conversion happens in
		    // the data layer.
		    l_iret = dal.Delete( p_strKey );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 自定义条件的sql的删除
		/// </summary>
		/// <param name="p_strWhere">条件语句, 如id = @id, 含where字段</param>
		/// <param name="paras">SQL参数</param>
		public int Delete( string p_strWhere, params SqlParameter[] paras )
		{
		    int l_iret = 0;
		    
		    // The where text and its parameters go down together. Values should travel in the
		    // parameters, not in the text.
		    l_iret = dal.Delete( p_strWhere, paras );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 根据主键写的删除
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">待删除的entity</param>
		public int Delete( TransactionManager trans, IPCategory entity )
		{
		    int l_iret = 0;
		    
            l_iret = dal.Delete( trans, entity );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 根据主键写的删除
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="p_strKey">主键值</param>
		public int Delete( TransactionManager trans, string p_strKey )
		{
		    int l_iret = 0;
		    
            // This key delete joins the caller's transaction and so can be rolled back with it.
            l_iret = dal.Delete( trans, p_strKey );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 自定义条件的sql的删除
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="p_strWhere">条件语句, 如id = @id, 含where字段</param>
		/// <param name="paras">SQL参数</param>
		public int Delete( TransactionManager trans, string p_strWhere, params SqlParameter[] paras )
		{
		    int l_iret = 0;
		    
            // The where text and parameters run inside the caller's transaction, so a rollback by
            // the caller undoes this delete.
            l_iret = dal.Delete( trans, p_strWhere, paras  ); 		    
		    return l_iret;
		}
		
		
		/// <summary>
		/// 删除传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">待删除的IList</param>
		public int Delete( List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			// This removes every entity in the list through one data-layer call and returns its
			// count.
			ret = dal.Delete( entityList );
			
			return ret;
		}

		/// <summary>
		/// 删除传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">待删除的IList</param>
		public int Delete( TransactionManager trans, List<IPCategory> entityList )
		{
		    int ret = 0;
		    
			ret = dal.Delete( trans, entityList );
			
			return ret;
		}
		
		/// <summary>
		/// 删除一个表的所有记录,一般用于清空测试数据
		/// </summary>
		public int Clear()
		{
		    int ret = 0;
		    
			// This empties the whole IP-range table. A later GetIPLocation call then returns the
			// unknown-address text for every input.
			ret = dal.Clear();
			
			return ret;
		}

		/// <summary>
		/// 删除一个表的所有记录,一般用于清空测试数据
		/// </summary>
		/// <param name="trans">事务</param>
		public int Clear( TransactionManager trans )
		{
		    int ret = 0;
		    
			// The table is emptied inside the caller's transaction, so the caller can still roll
			// the clear back.
			ret = dal.Clear( trans );
			
			return ret;
		}
		#endregion

		
		#region Find
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="entityList">传入的IList</param>
		public void GetAll( List<IPCategory> entityList )
		{
		    // This fills the caller's list in place; the list is supplied by the caller and not
		    // created here.
		    dal.Find( entityList, "", "" );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="entityList">传入的IList</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void GetAll( List<IPCategory> entityList, string orderBy )
		{
		    // The empty string means no filter condition, so only the sort order is applied.
		    dal.Find( entityList, "", orderBy );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入的IList</param>
		public void GetAll( TransactionManager trans, List<IPCategory> entityList )
		{
		    dal.Find( trans, entityList, "", "" );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入的IList</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void GetAll( TransactionManager trans, List<IPCategory> entityList, string orderBy )
		{
		    // This matches the overload above but reads inside the caller's transaction, so rows
		    // it has not committed are visible.
		    dal.Find( trans, entityList, "", orderBy );
		}
		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( IPCategory entity, string p_strWhere )
		{
		    // The entity passed in is filled in place. What happens when no row matches is decided
		    // in the data layer.
		    dal.Find( entity, p_strWhere );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( IPCategory entity, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( entity, p_strWhere, paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( List<IPCategory> entityList, string p_strWhere )
		{
		    dal.Find( entityList, p_strWhere, "" );
		}

		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void Find( List<IPCategory> entityList, string p_strWhere, string orderBy )
		{
		    dal.Find( entityList, p_strWhere, orderBy );
		}

		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( List<IPCategory> entityList, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( entityList, p_strWhere, "", paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( List<IPCategory> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
		    // Filter, order and parameters all go through, so this is the fullest
		    // non-transactional list query.
		    dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( TransactionManager trans, IPCategory entity, string p_strWhere )
		{
		    dal.Find( trans, entity, p_strWhere );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( TransactionManager trans, IPCategory entity, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( trans, entity, p_strWhere, paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( TransactionManager trans, List<IPCategory> entityList, string p_strWhere )
		{
		    dal.Find( trans, entityList, p_strWhere, "" );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void Find( TransactionManager trans, List<IPCategory> entityList, string p_strWhere, string orderBy )
		{
		    dal.Find( trans, entityList, p_strWhere, orderBy );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( TransactionManager trans, List<IPCategory> entityList, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( TransactionManager trans, List<IPCategory> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
		    // This is the transactional form of the fullest list query; the caller's transaction
		    // carries all four arguments.
		    dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}
		#endregion
		
		#region fill datatable
		/// <summary>
		/// 得到一个包含所有记录的datatable, 不分页 
		/// </summary> 
		/// <param name="p_strWhere">查询条件</param> 
		/// <returns>dt</returns> 
		public DataTable GetDataTable( string p_strWhere )
		{
		    // A fresh table is made for each call, so results never pile up across calls.
		    DataTable dt = new DataTable();
		    
		    dal.GetDataTable( dt, p_strWhere, "" );
		    
		    return dt;
		}
		
		/// <summary>
		/// 得到一个包含所有记录的datatable, 不分页
		/// </summary> 
		/// <param name="p_strWhere">查询条件</param> 
		/// <param name="p_strOrderBy">排序语句,如id asc</param>
		/// <returns>dt</returns> 
		public DataTable GetDataTable( string p_strWhere, string p_strOrderBy )
		{
		    DataTable dt = new DataTable();
		    
		    dal.GetDataTable( dt, p_strWhere, p_strOrderBy );
		    
		    return dt;
		}
		
		/// <summary>
		/// 得到一个包含所有记录的datatable, 不分页 
		/// </summary> 
		/// <param name="p_strWhere">查询条件</param> 
		/// <param name="paras">SQL参数</param>
		/// <returns>dt</returns> 
		public DataTable GetDataTable( string p_strWhere, params SqlParameter[] paras )
		{
		    DataTable dt = new DataTable();
		    
		    // The empty string means no ordering; only the filter and its parameters apply.
		    dal.GetDataTable( dt, p_strWhere, "", paras );
		    
		    return dt;
		}
		
		/// <summary>
		/// 得到一个包含所有记录的datatable, 不分页 
		/// </summary> 
		/// <param name="p_dt">存放输出内容的datatable</param> 
		/// <param name="p_strWhere">查询条件</param> 
		/// <param name="p_strOrderBy">排序语句,如id asc</param> 
		/// <param name="paras">SQL参数</param>
		/// <returns>dt</returns> 
		public DataTable GetDataTable( DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras )
		{
		    // The table filled and returned is the p_dt argument, or a new one when none is passed.
		    DataTable dt = p_dt ?? new DataTable();
		    
		    dal.GetDataTable( dt, p_strWhere, p_strOrderBy, paras );
		    
		    return dt;
		}
		
		/// <summary>
		/// 得到一个包含所有记录的datatable, 不分页 
		/// </summary> 
		/// <returns>dt</returns> 
		public DataTable GetDataTable()
		{
		    DataTable dt = new DataTable();
		    
		    // No filter and no order are given, so the whole table is read into memory.
		    dal.GetDataTable( dt, "", "" );
		    
		    return dt;
		}

		/// <summary>
		/// 得到分页后的数据集 
		/// </summary> 
		/// <param name="p_strTableName">表名</param> 
		/// <param name="p_strFields">要显示的字段列表</param> 
		/// <param name="p_strKey">主键名</param> 
		/// <param name="p_strWhere">查询条件,需要加where字段</param> 
		/// <param name="p_iCurrentPage">要显示的页序号</param> 
		/// <param name="p_iPageSize">每页显示的记录数</param> 
		/// <param name="p_dt">存放输出内容的datatable</param> 
		/// <param name="p_iTotalRows">总记录数</param> 
		public void GetPageDataTable( string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows )
		{
		    // The caller supplies the output table and gets the total row count back through the
		    // out parameter, so it can work out the page count. For example, 45 rows at 20 per
		    // page make 3 pages.
		    dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
		}

		/// <summary>
		/// 得到分页后的数据集 
		/// </summary> 
		/// <param name="p_strWhere">查询条件,需要加where字段</param> 
		/// <param name="p_iPageSize">每页显示的记录数</param> 
		/// <param name="p_iCurPage">要显示的页序号</param> 
		/// <param name="p_iTotalRows">总记录数</param> 
		/// <param name="p_strOrder">排序语句,如id asc</param>
		/// <returns></returns>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder )
		{
		    DataTable dt = new DataTable();

		    // The table made on the line above is replaced by the one the data layer returns.
		    dt = dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder );
		    
		    return dt;
		}

		/// <summary>
		/// 用分页过程填充一个带字段的datatable
		/// </summary>
		/// <param name="p_strSql">查询sql</param> 
		/// <returns></returns>
		public DataTable FillDataTable( string p_strSql )
		{
		    DataTable dt = new DataTable();
		    
		    // The SQL text is run as given. Anything built into it by string concatenation reaches
		    // the database unchanged.
		    dt = dal.FillDataTable( p_strSql );
		    
		    return dt;
		}
		
		/// <summary>
		/// 用分页过程填充一个带字段的datatable
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="p_strSql">查询sql</param> 
		/// <returns></returns>
		public DataTable FillDataTable( TransactionManager trans, string p_strSql )
		{
		    DataTable dt = new DataTable();
		    
		    dt = dal.FillDataTable( trans, p_strSql );
		    
		    return dt;
		}

		/// <summary>
		/// 用分页过程填充一个带字段的datatable
		/// </summary>
		/// <param name="p_strSql">查询sql</param> 
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public DataTable FillDataTable( string p_strSql, params SqlParameter[] paras )
		{
		    DataTable dt = new DataTable();
		    
		    // The parameterised overload keeps values out of the SQL text.
		    dt = dal.FillDataTable( p_strSql, paras );
		    
		    return dt;
		}
		
		/// <summary>
		/// 用分页过程填充一个带字段的datatable
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="p_strSql">查询sql</param>
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public DataTable FillDataTable( TransactionManager trans, string p_strSql, params SqlParameter[] paras )
		{
		    DataTable dt = new DataTable();
		    
		    // The parameterised query runs inside the caller's transaction.
		    dt = dal.FillDataTable( trans, p_strSql, paras );
		    
		    return dt;
		}

		/// <summary>
		/// 执行不带参数的Sql语句
		/// </summary>
		/// <param name="cmdText">sql语句</param>
		/// <returns></returns>
		public int ExecuteNonQuery( string cmdText )
		{
		    int ret = 0;
		    
		    // The returned count comes straight from the data layer.
		    ret = dal.ExecuteNonQuery( cmdText );
		    
		    return ret;
		}

		/// <summary>
		/// 执行带参数的Sql语句
		/// </summary>
		/// <param name="cmdText">sql语句</param>
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public int ExecuteNonQuery( string cmdText, params SqlParameter[] paras )
		{
		    int ret = 0;
		    
		    ret = dal.ExecuteNonQuery( cmdText, paras );
		    
		    return ret;
		}
		
		/// <summary>
		/// 执行不带参数的Sql语句
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">sql语句</param>
		/// <returns></returns>
		public int ExecuteNonQuery( TransactionManager trans, string cmdText )
		{
		    int ret = 0;
		    
		    ret = dal.ExecuteNonQuery( trans, cmdText );
		    
		    return ret;
		}

		/// <summary>
		/// 执行带参数的Sql语句
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">sql语句</param>
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public int ExecuteNonQuery( TransactionManager trans, string cmdText, params SqlParameter[] paras )
		{
		    int ret = 0;
		    
		    // The statement joins the caller's transaction, so its effect is undone if the caller
		    // rolls back.
		    ret = dal.ExecuteNonQuery( trans, cmdText, paras );
		    
		    return ret;
		}

		/// <summary>
		/// 执行不带参数的Sql语句
		/// </summary>
		/// <param name="cmdText">sql语句</param>
		/// <returns></returns>
		public object ExecuteScalar( string cmdText )
		{
		    object ret = null;
		    
		    // The result is returned as an object; the caller must cast it and allow for null or
		    // DBNull.
		    ret = dal.ExecuteScalar( cmdText );
		    
		    return ret;
		}

		/// <summary>
		/// 执行带参数的Sql语句
		/// </summary>
		/// <param name="cmdText">sql语句</param>
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public object ExecuteScalar( string cmdText, params SqlParameter[] paras )
		{
		    object ret = null;
		    
		    ret = dal.ExecuteScalar( cmdText, paras );
		    
		    return ret;
		}
		
		/// <summary>
		/// 执行不带参数的Sql语句
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">sql语句</param>
		/// <returns></returns>
		public object ExecuteScalar( TransactionManager trans, string cmdText )
		{
		    object ret = null;
		    
		    ret = dal.ExecuteScalar( trans, cmdText );
		    
		    return ret;
		}

		/// <summary>
		/// 执行带参数的Sql语句
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="cmdText">sql语句</param>
		/// <param name="paras">SQL参数</param>
		/// <returns></returns>
		public object ExecuteScalar( TransactionManager trans, string cmdText, params SqlParameter[] paras )
		{
		    object ret = null;
		    
		    // This runs inside the caller's transaction, so rows it has not committed are counted.
		    ret = dal.ExecuteScalar( trans, cmdText, paras );
		    
		    return ret;
		}
		#endregion
		
		#region Common function
		/// <summary>
		/// 判断是否存在这条记录 
		/// </summary> 
		/// <param name="strWhere">查询条件</param> 
		/// <returns>存在否</returns> 
		public bool IsExist( string strWhere )
		{
		    bool ret = false;
		    
		    // Only a yes or no comes back, so a caller that needs the row must query again.
		    ret = dal.IsExist( strWhere );
		    
		    return ret;
		}

		/// <summary>
		/// 判断是否存在这条记录 
		/// </summary> 
		/// <param name="strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		/// <returns>存在否</returns> 
		public bool IsExist( string strWhere, params SqlParameter[] paras )
		{
		    bool ret = false;
		    
		    ret = dal.IsExist( strWhere, paras );
		    
		    return ret;
		}
		
		/// <summary>
		/// 判断是否存在这条记录 
		/// </summary> 
		/// <param name="trans">事务</param>
		/// <param name="strWhere">查询条件</param> 
		/// <returns>存在否</returns> 
		public bool IsExist( TransactionManager trans, string strWhere )
		{
		    bool ret = false;
		    
		    ret = dal.IsExist( trans, strWhere );
		    
		    return ret;
		}
		
		/// <summary>
		/// 判断是否存在这条记录 
		/// </summary> 
		/// <param name="trans">事务</param>
		/// <param name="strWhere">查询条件</param> 
		/// <param name="paras">SQL参数</param>
		/// <returns>存在否</returns> 
		public bool IsExist( TransactionManager trans, string strWhere, params SqlParameter[] paras )
		{
		    bool ret = false;
		    
		    // The check uses the caller's transaction, so its answer matches the state the caller
		    // is about to change.
		    ret = dal.IsExist( trans, strWhere, paras );
		    
		    return ret;
		}
		
		/// <summary>
		/// IP转换为物理地址
		/// </summary>
		/// <param name="strIP"></param>
		/// <returns></returns>
		public string GetIPLocation(string strIP)
        {
            // This turns a dotted IP address into a country and region text by finding the stored
            // range that contains it.
            string strip = String.Empty;
            string strSql = String.Empty;
            int ipvalue = 0;
            DataTable dt = new DataTable();
            // The address becomes an int so it can be compared with the StartIP and EndIP columns.
            // How strIP is parsed depends on ConvertIP.
            ipvalue = ConvertIP.IpToInt(strIP);
            // The number is built into the SQL text. Because it is an int, only digits and
            // possibly a minus sign can enter the statement. The range test includes both ends, so
            // an address equal to StartIP or EndIP still matches.
            strSql = "select Country,IPLocal,City from shop_IPCategory where " + ipvalue + " between StartIP and EndIP";
            // This goes through this class's own FillDataTable, so the same data layer and
            // connection handling apply.
            dt = this.FillDataTable(strSql);
            // No matching range, including an empty table, gives the fixed unknown-address text
            // instead of an exception.
            if (dt.Rows.Count == 0)
            {
                strip = "未知的IP地址";
            }
            else
            {
                // If ranges overlap, only the first row returned is used, and no ORDER BY fixes
                // which one that is. Each part is trimmed and joined with no separator. For
                // example, "X " and " Y" become "XY".
                strip = dt.Rows[0]["Country"].ToString().Trim() + dt.Rows[0]["IPLocal"].ToString().Trim();
            }
            return strip;
        }
		#endregion
	}
}
