using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// EmailTemplate BLL
	/// </summary>
	public class EmailTemplateBLL
	{
		// 加载数据访问层
		private readonly IEmailTemplate dal = Shop.DALFactory.DataAccess.CreateEmailTemplateDAL();
		
		
		#region Insert
		/// <summary>
		/// 插入一个model
		/// </summary>
		/// <param name="entity">待插入的model</param>
		public int Insert( EmailTemplate entity )
		{
		    // Every method in this class forwards to the template data layer created once per BLL
		    // instance. Return values and exceptions pass through unchanged.
		    int ret = 0;
		    
			// The insert count comes straight from the data layer, with no validation added here.
			ret = this.dal.Insert( entity );
			
			return ret;
		}
		
		
		/// <summary>
		/// 插入传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">待擦汗如的IList</param>
		public int Insert( List<EmailTemplate> entityList )
		{
		    int ret = 0;
		    
			// The whole list goes down in one call. Handling of an empty list or a failing item is
			// left to the data layer.
			ret = dal.Insert( entityList );
			
			return ret;
		}
		
		/// <summary>
		/// 插入一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">待插入的entity</param>
		public int Insert( TransactionManager trans, EmailTemplate entity )
		{
		    int ret = 0;
		    
			// The transaction is passed through untouched. This class never commits or rolls back,
			// so the caller keeps that control.
			ret = this.dal.Insert( trans, entity );
			
			return ret;
		}
		
		/// <summary>
		/// 插入传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">待插入的IList</param>
		public int Insert( TransactionManager trans, List<EmailTemplate> entityList )
		{
		    int ret = 0;
		    
			// The list insert joins the caller's transaction and can be undone with it.
			ret = dal.Insert( trans, entityList );
			
			return ret;
		}
		#endregion
		
		#region Update
		/// <summary>
		/// 更改一个entity
		/// </summary>
		/// <param name="entity">需要修改的entity</param>
		public int Update( EmailTemplate entity )
		{
		    int ret = 0;
		    
			// This returns the data layer's count unchanged, with no extra check that a row
			// matched.
			ret = this.dal.Update( entity );
			
			return ret;
		}
		
		/// <summary>
		/// 更改传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">需要更改的IList</param>
		public int Update( List<EmailTemplate> entityList )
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
		public int Update( TransactionManager trans, EmailTemplate entity )
		{
		    int ret = 0;
		    
			// The update runs inside the caller's transaction; its owner decides the outcome.
			ret = dal.Update( trans, entity );
			
			return ret;
		}
		
		/// <summary>
		/// 更改传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">需要更改的IList</param>
		public int Update( TransactionManager trans, List<EmailTemplate> entityList )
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
		public int Delete( EmailTemplate entity )
		{
		    int l_iret = 0;
		    
		    // The entity overload and the key overload below are separate data-layer calls.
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
		    
		    // Values should travel in the parameters rather than being built into the where text.
		    l_iret = dal.Delete( p_strWhere, paras );
		    
		    return l_iret;
		}
		
		/// <summary>
		/// 根据主键写的删除
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">待删除的entity</param>
		public int Delete( TransactionManager trans, EmailTemplate entity )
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
		    
            // This key delete joins the caller's transaction and is undone if the caller rolls
            // back.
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
		    
            // The conditional delete runs inside the caller's transaction, so the caller can still
            // roll it back.
            l_iret = dal.Delete( trans, p_strWhere, paras  ); 		    
		    return l_iret;
		}
		
		
		/// <summary>
		/// 删除传入的IList中的所有对象
		/// </summary>
		/// <param name="entityList">待删除的IList</param>
		public int Delete( List<EmailTemplate> entityList )
		{
		    int ret = 0;
		    
			// This removes every template in the list through one data-layer call.
			ret = dal.Delete( entityList );
			
			return ret;
		}

		/// <summary>
		/// 删除传入的IList中的所有对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">待删除的IList</param>
		public int Delete( TransactionManager trans, List<EmailTemplate> entityList )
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
		    
			// This empties the whole template table, so any later lookup by template finds
			// nothing.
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
		public void GetAll( List<EmailTemplate> entityList )
		{
		    // This fills the caller's list in place; this method creates no list.
		    dal.Find( entityList, "", "" );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="entityList">传入的IList</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void GetAll( List<EmailTemplate> entityList, string orderBy )
		{
		    // The empty string means no filter condition, so only the order is applied.
		    dal.Find( entityList, "", orderBy );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入的IList</param>
		public void GetAll( TransactionManager trans, List<EmailTemplate> entityList )
		{
		    dal.Find( trans, entityList, "", "" );
		}
		
		/// <summary>
		/// 得到全部对象
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入的IList</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void GetAll( TransactionManager trans, List<EmailTemplate> entityList, string orderBy )
		{
		    // This reads inside the caller's transaction, so rows it has not committed are
		    // included.
		    dal.Find( trans, entityList, "", orderBy );
		}
		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( EmailTemplate entity, string p_strWhere )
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
		public void Find( EmailTemplate entity, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( entity, p_strWhere, paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( List<EmailTemplate> entityList, string p_strWhere )
		{
		    dal.Find( entityList, p_strWhere, "" );
		}

		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="orderBy">排序语句,如id asc</param>
		public void Find( List<EmailTemplate> entityList, string p_strWhere, string orderBy )
		{
		    dal.Find( entityList, p_strWhere, orderBy );
		}

		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="paras">SQL参数</param>
		public void Find( List<EmailTemplate> entityList, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( entityList, p_strWhere, "", paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( List<EmailTemplate> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
		    // Filter, order and parameters are all forwarded together.
		    dal.Find( entityList, p_strWhere, orderBy, paras );
		}

		/// <summary>
		/// 用条件查询db, 得到一个entity
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entity">传入一个entity, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( TransactionManager trans, EmailTemplate entity, string p_strWhere )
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
		public void Find( TransactionManager trans, EmailTemplate entity, string p_strWhere, params SqlParameter[] paras )
		{
		    dal.Find( trans, entity, p_strWhere, paras );
		}
		
		/// <summary>
		/// 用条件查询db, 得到一个IList
		/// </summary>
		/// <param name="trans">事务</param>
		/// <param name="entityList">传入一个IList, 将查询出来的一条记录赋给这个实体</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find( TransactionManager trans, List<EmailTemplate> entityList, string p_strWhere )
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
		public void Find( TransactionManager trans, List<EmailTemplate> entityList, string p_strWhere, string orderBy )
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
		public void Find( TransactionManager trans, List<EmailTemplate> entityList, string p_strWhere, params SqlParameter[] paras )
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
		public void Find( TransactionManager trans, List<EmailTemplate> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
		    // This is the transactional form of the fullest list query.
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
		    // The table filled and returned is the p_dt argument, or a new one made here when none is given.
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
		    
		    // No filter and no order are given, so every template row is read into memory.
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
		    // The caller supplies the output table and gets the total count through the out
		    // parameter. For example, 45 rows at 20 per page make 3 pages.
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
		    
		    // The SQL text is run exactly as given, so the caller is responsible for its contents.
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
		    
		    // The affected-row count comes straight from the data layer.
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
		    
		    // The statement joins the caller's transaction, so a rollback there undoes it.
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
		    
		    // The result is an object; the caller must cast it and allow for null or DBNull.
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
		    
		    // The check uses the caller's transaction, so it sees that transaction's pending
		    // changes.
		    ret = dal.IsExist( trans, strWhere, paras );
		    
		    return ret;
		}
		#endregion
	}
}
