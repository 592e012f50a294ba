using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Shop.Model;
using Shop.IDAL;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	///实体数据操作类
	/// </summary>
    public class BlogInTagBLL
    {
		//数据库操作对象
		private readonly IBlogInTag dal = Shop.DALFactory.DataAccess.CreateBlogInTagDAL();
				
		/// <summary>
		/// 新增一个实体数据
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，新增成功，否则失败</returns>
		public int Insert(Shop.Model.BlogInTag entity)
		{
			// The data layer's count is returned unchanged. Per the summary above, a value above
			// zero means success.
			int rValue = 0;
			rValue = dal.Insert(entity);
			return rValue;
		}
		/// <summary>
		/// 批量插入一批数据
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Insert(List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			// The whole list goes to the data layer in one call. The result is whatever count it
			// reports for the batch.
			rValue = dal.Insert(entityList);
			return rValue;
		}
		/// <summary>
		/// 新增一个实体数据，需要开启事务
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，新增成功，否则失败</returns>
		public int Insert(TransactionManager trans ,Shop.Model.BlogInTag entity)
		{
			int rValue = 0;
			// The same insert as the overload without a transaction, but run through the caller's
			// transaction. Committing or rolling back is left to the caller.
			rValue = dal.Insert(trans ,entity);
			return rValue;
		}
		/// <summary>
		/// 批量插入一批数据（此方法必须开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体集合</param>
		public int Insert(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			// The summary says a transaction is required here. The caller passes one in and owns
			// it.
			rValue = dal.Insert(trans ,entityList);
			return rValue;
		}
		/// <summary>
		/// 更新并保存数据库
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，更新成功，否则失败</returns>
		public int Update(Shop.Model.BlogInTag entity)
		{
			int rValue = 0;
			// Any count above zero is success. Zero means no row was changed.
			rValue = dal.Update(entity);
			return rValue;
		}
		/// <summary>
		/// 批量更新一批数据
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Update(List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			rValue = dal.Update(entityList);
			return rValue;
		}
		/// <summary>
		/// 更新并保存数据库（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，更新成功，否则失败</returns>
		public int Update(TransactionManager trans ,Shop.Model.BlogInTag entity)
		{
			int rValue = 0;
			// The caller's transaction carries this update, so nothing is final until the caller
			// commits.
			rValue = dal.Update(trans ,entity);
			return rValue;
		}
		/// <summary>
		/// 批量更新一批数据（必须开启保护事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体集合</param>
		public int Update(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			// The batch update runs inside the caller's transaction, which the summary says is
			// mandatory here.
			rValue = dal.Update(trans ,entityList);
			return rValue;
		}
		/// <summary>
		/// 删除对象
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(Shop.Model.BlogInTag entity)
		{
			int rValue = 0;
			rValue = dal.Delete(entity);
			return rValue;
		}
		/// <summary>
		/// 按条件删除
		/// </summary>
		/// <param name="p_strKey">关键字，默认以逗号分割, 如果是字符串,需要在前后加''</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(string p_strKey)
		{
			int rValue = 0;
			// A single string argument binds to this overload rather than the parameterised one,
			// so the text is treated as a key list. Per the summary, keys are comma separated and
			// string keys need surrounding quotes. A WHERE condition passed here is not treated as
			// a condition.
			rValue = dal.Delete(p_strKey);
			return rValue;
		}
		/// <summary>
		/// 按条件删除
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(string p_strWhere ,params SqlParameter[] paras)
		{
			int rValue = 0;
			// Only a call that supplies at least one SqlParameter, or an explicit array, reaches
			// this overload. A bare condition string binds to the key-list overload above instead.
			rValue = dal.Delete(p_strWhere,paras );
			return rValue;
		}
		/// <summary>
		/// 删除对象
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(TransactionManager trans ,Shop.Model.BlogInTag entity)
		{
			int rValue = 0;
			rValue = dal.Delete(trans ,entity);
			return rValue;
		}
		/// <summary>
		/// 按条件删除
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="p_strKey">关键字，默认以逗号分割, 如果是字符串,需要在前后加''</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(TransactionManager trans, string p_strKey)
		{
			int rValue = 0;
			// This is the key-list form inside a transaction. With just a transaction and one
			// string, it wins over the condition overload below.
			rValue = dal.Delete(trans, p_strKey);
			return rValue;
		}
		/// <summary>
		/// 按条件删除
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="p_strWhere">条件</param>
		/// <returns>返回值大于0，删除成功，否则失败</returns>
		public int Delete(TransactionManager trans, string p_strWhere ,params SqlParameter[] paras)
		{
			int rValue = 0;
			// The condition form inside a transaction. Parameters must be passed to reach it.
			rValue = dal.Delete(trans, p_strWhere,paras );
			return rValue;
		}
		/// <summary>
		/// 删除对象集合
		/// </summary>
		/// <param name="entityList">实体对象</param>
		/// <returns>删除成功条数</returns>
		public int Delete(List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			// The summary says the result is the number of rows deleted. It is not just a success
			// flag.
			rValue = dal.Delete(entityList);
			return rValue;
		}
		/// <summary>
		/// 删除对象集合
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体对象</param>
		/// <returns>删除成功条数</returns>
		public int Delete(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList)
		{
			int rValue = 0;
			rValue = dal.Delete(trans ,entityList);
			return rValue;
		}
		/// <summary>
		/// 清空表
		/// </summary>
		/// <returns>返回值大于0，清空成功，否则失败</returns>
		public int Clear()
		{
		 	int rValue = 0;
			// This empties the whole table. Per the summary, a value above zero means success.
			rValue = dal.Clear();
			return rValue;
		}
		/// <summary>
		/// 清空表（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <returns>返回值大于0，清空成功，否则失败</returns>
		public int Clear(TransactionManager trans)
		{
		 	int rValue = 0;
			// Emptying the table inside the caller's transaction lets a rollback restore the rows.
			rValue = dal.Clear(trans);
			return rValue;
		}
		/// <summary>
		/// 根据主键查询全部对象集合
		/// </summary>
		/// <param name="entityList">对象集合</param>
		public void GetAll(List<Shop.Model.BlogInTag> entityList)
	        {
	            // An empty condition, an empty order and null parameters are passed. The listing
	            // is as unfiltered and unsorted as the data layer makes an empty condition. Rows
	            // are written into the caller's list.
	            dal.Find(entityList, "", "", null);
	        }
		/// <summary>
		/// 根据主键查询全部对象集合，并排序
		/// </summary>
		/// <param name="entityList">对象集合</param>
		/// <param name="orderBy">排序，示例：ID asc</param>
		public void GetAll(List<Shop.Model.BlogInTag> entityList, string orderBy)
		{
			// The order text goes straight through. The summary's example is "ID asc".
			dal.Find(entityList, "", orderBy, null);
		}
		/// <summary>
		/// 根据主键查询全部对象集合
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">对象集合</param>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogInTag> entityList)
		{
			// Same as the plain listing, but read on the caller's transaction. Uncommitted changes
			// in that transaction can affect what is read.
			dal.Find(trans ,entityList, "", "", null);
		}
		/// <summary>
		/// 根据主键查询全部对象集合，并排序
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">对象集合</param>
		/// <param name="orderBy">排序，示例：ID asc</param>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogInTag> entityList, string orderBy)
		{
			dal.Find(trans, entityList, "", orderBy, null);
		}
		/// <summary>
		/// 根据主键查找对象
		/// </summary>
		/// <param name="entity">实体对象</param>
		public void Find(Shop.Model.BlogInTag entity ,string p_strWhere)
		{
			// Null parameters are passed explicitly. The data layer receives null, not an empty
			// array.
			dal.Find(entity ,p_strWhere, null);
		}
		/// <summary>
		/// 根据主键查找对象
		/// </summary>
		/// <param name="entity">实体对象</param>
		public void Find(Shop.Model.BlogInTag entity ,string p_strWhere ,params SqlParameter[] paras )
		{
			// The matching row is loaded into the given entity object. Nothing is returned.
			dal.Find(entity ,p_strWhere,paras);
		}
		/// <summary>
		/// 根据主键查找对象集合
		/// </summary>
		/// <param name="entityList">实体对象集合</param>
		public void Find(List<Shop.Model.BlogInTag> entityList ,string p_strWhere)
		{
			// A call with a list and one string binds here, with the order left empty.
			dal.Find(entityList ,p_strWhere ,"", null);
		}
		/// <summary>
		/// 根据主键查找对象集合
		/// </summary>
		/// <param name="entityList">实体对象集合</param>
		/// <param name="orderBy">排序 示例：产品ID asc</param>
		public void Find(List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,string orderBy)
		{
			// With two strings, overload resolution picks this method over the params form. The
			// second string is therefore the sort order, not a parameter.
			dal.Find(entityList ,p_strWhere ,orderBy, null);
		}
		/// <summary>
		/// 根据主键查找对象集合
		/// </summary>
		/// <param name="p_strWhere">语句</param>
		/// <param name="entityList">集合</param>
		public void Find(List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,params SqlParameter[] paras)
		{
			// An empty order is passed, so only the condition and parameters shape the query.
			dal.Find(entityList ,p_strWhere ,"" ,paras );
		}
		/// <summary>
		/// 根据主键查找对象集合，并排序
		/// </summary>
		/// <param name="p_strWhere">语句</param>
		/// <param name="entityList">集合</param>
		/// <param name="orderBy">排序，示例：做成时间 desc</param>
		public void Find(List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,string orderBy ,params SqlParameter[] paras)
		{
			dal.Find(entityList , p_strWhere , orderBy ,paras);
		}

		/// <summary>
		/// 根据主键查找对象（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		public void Find(TransactionManager trans ,Shop.Model.BlogInTag entity ,string p_strWhere)
		{
			// Null parameters and the caller's transaction are both passed through.
			dal.Find(trans ,entity ,p_strWhere, null);
		}
		/// <summary>
		/// 根据主键查找对象（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entity">实体对象</param>
		public void Find(TransactionManager trans ,Shop.Model.BlogInTag entity ,string p_strWhere ,params SqlParameter[] paras)
		{
			dal.Find(trans ,entity ,p_strWhere ,paras );
		}
		/// <summary>
		/// 根据主键查找对象集合（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体对象集合</param>
		public void Find(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList ,string p_strWhere)
		{
			// The order is left empty, and the result lands in the caller's list.
			dal.Find(trans ,entityList ,p_strWhere ,"", null);
		}
		/// <summary>
		/// 根据主键查找对象集合（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体对象集合</param>
		/// <param name="orderBy">排序 示例：产品ID asc</param>
		public void Find(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,string orderBy)
		{
			// Two strings after the list bind here, so the second one is the sort order.
			dal.Find(trans ,entityList ,p_strWhere ,orderBy, null);
		}
		
		/// <summary>
		/// 根据主键查找对象集合（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体对象集合</param>
		/// <param name="p_strWhere">语句</param>
		public void Find(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,params SqlParameter[] paras)
		{
			dal.Find(trans ,entityList ,p_strWhere ,"" ,paras );
		}
		/// <summary>
		/// 根据主键查找对象集合，并排序（需要开启事务）
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="entityList">实体对象集合</param>
		/// <param name="p_strWhere">语句</param>
		/// <param name="orderBy">排序，示例：做成时间 desc</param>
		public void Find(TransactionManager trans ,List<Shop.Model.BlogInTag> entityList ,string p_strWhere ,string orderBy ,params SqlParameter[] paras)
		{
			dal.Find(trans ,entityList , p_strWhere , orderBy ,paras);
		}


		/// <summary>
		/// 得到数据表对象集合,根据条件查询数据
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <returns>数据表对象集合</returns>
		public DataTable GetDataTable(string p_strWhere)
        	{
			// A fresh table is created and filled by the data layer, so each call returns a new
			// instance.
			DataTable rValue = new DataTable();
			dal.GetDataTable(rValue ,p_strWhere ,"", null);	
			return rValue;
        	}
		/// <summary>
		/// 得到数据表对象集合,根据条件查询数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序条件</param>
		/// <returns>数据表对象集合</returns>
		public DataTable GetDataTable(string p_strWhere ,string p_strOrderBy)
		{	
			DataTable rValue = new DataTable();
			// Two strings bind to this overload, not the params one. The second string is the
			// order.
			dal.GetDataTable(rValue ,p_strWhere ,p_strOrderBy, null);	
			return rValue;
		}
		/// <summary>
		/// 得到数据表对象集合,根据条件查询数据
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <returns>数据表对象集合</returns>
		public DataTable GetDataTable(string p_strWhere ,params SqlParameter[] paras)
        	{
			DataTable rValue = new DataTable();
			// Parameters go with an empty order.
			dal.GetDataTable(rValue ,p_strWhere ,"" ,paras );	
			return rValue;
        	}
		/// <summary>
		/// 得到数据表对象集合,根据条件查询数据,并排序
		/// </summary>
		/// <param name="p_dt">数据表</param>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_strOrderBy">排序</param>
		/// <returns>数据表对象集合</returns>
		public DataTable GetDataTable(DataTable p_dt ,string p_strWhere ,string p_strOrderBy ,params SqlParameter[] paras)
		{
			// The caller's table, or a new one when none is given, is filled by the data layer and
			// returned.
			DataTable rValue = p_dt ?? new DataTable();
			dal.GetDataTable(rValue ,p_strWhere ,p_strOrderBy ,paras );	
			return rValue;
		}
		/// <summary>
		/// 得到当前表全部数据
		/// </summary>
		/// <returns>数据表对象集合</returns>
		public DataTable GetDataTable()
		{
			DataTable rValue = new DataTable();
			// Empty condition and order, with null parameters, request the whole table.
			dal.GetDataTable(rValue ,"" ,"", null);	
			return rValue;
		}


		/// <summary>
		/// 分页查询
		/// </summary>
		/// <param name="p_strTableName">表（仅表名）</param>
		/// <param name="p_strFields">字段（以逗号分割）</param>
		/// <param name="p_strKey">关键字（主键、自增ID）</param>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">页容量</param>
		/// <param name="p_dt">数据表</param>
		/// <param name="p_iTotalRows">总行数,返回值</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// The total row count comes back through the out parameter, and the page rows go into
			// the caller's table. The C# out rule guarantees the count is assigned whenever the
			// call returns normally.
			dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}

		/// <summary>
		/// 通用用法, 仅对信息表有效 ID
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere ,int p_iPageSize ,int p_iCurPage ,out int p_iTotalRows, string p_strOrder) 
		{
			DataTable rValue = new DataTable();
			// The table returned is the data layer's own result, which replaces the empty one made
			// on the line above.
			rValue = dal.GetPageDataTable(p_strWhere ,p_iPageSize ,p_iCurPage ,out p_iTotalRows ,p_strOrder);	
			return rValue;
		}

		/// <summary>
		/// 通用用法, 按sql语句返回, 返回含有数据集的data table
		/// </summary>
		public DataTable FillDataTable(string p_strSql) 
		{
			DataTable rValue = new DataTable();
			// The SQL text runs as given, with null parameters.
			rValue = dal.FillDataTable(p_strSql, null);	
			return rValue;
		}

		/// <summary>
		/// 通用用法, 按sql语句返回, 返回含有数据集的data table
		/// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql) 
		{
			DataTable rValue = new DataTable();
			// This runs on the caller's transaction, so it can read rows that transaction has not
			// committed yet.
			rValue = dal.FillDataTable(trans ,p_strSql, null);	
			return rValue;
		}

		/// <summary>
		/// 通用用法, 按sql语句返回, 返回含有数据集的data table
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras) 
		{
			DataTable rValue = new DataTable();
			rValue = dal.FillDataTable(p_strSql, paras);	
			return rValue;
		}

		/// <summary>
		/// 通用用法, 按sql语句返回, 返回含有数据集的data table
		/// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras) 
		{
			DataTable rValue = new DataTable();
			rValue = dal.FillDataTable(trans ,p_strSql, paras);	
			return rValue;
		}

		/// <summary>
		/// 执行 Insert/Update/Delete 
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <returns>影响记录数</returns>
		public int ExecuteNonQuery(string cmdText)
		{
			int rValue = 0;
			// A literal null binds to the params array as a null reference. The data layer sees
			// null, not an empty array.
			rValue = dal.ExecuteNonQuery(cmdText ,null);
			return rValue;
		}
		/// <summary>
		/// 执行 Insert/Update/Delete 
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="paras">参数值</param>
		/// <returns>影响记录数</returns>
		public int ExecuteNonQuery(string cmdText ,params SqlParameter[] paras)
		{
			int rValue = 0;
			// The affected-row count is returned unchanged.
			rValue = dal.ExecuteNonQuery(cmdText , paras);
			return rValue;
		}
		/// <summary>
		/// 执行sql   Insert/Update/Delete 
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="cmdText">存储过程或Sql语句</param>
		/// <returns>影响记录数</returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			int rValue = 0;
			// The statement joins the caller's transaction, and the count is returned before any
			// commit.
			rValue = dal.ExecuteNonQuery(trans ,cmdText ,null);
			return rValue;
		}
		/// <summary>
		/// 执行sql   Insert/Update/Delete 
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="cmdText">存储过程或Sql语句</param>
		/// <param name="paras">参数值</param>
		/// <returns>影响记录数</returns>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			int rValue = 0;
			rValue = dal.ExecuteNonQuery(trans , cmdText, paras);
			return rValue;
		}
		/// <summary>
		/// 执行 Select 的第一行第一列的值，并返加
		/// </summary>
		/// <param name="cmdText">SQL语句或存储过程</param>
		/// <returns>Select 的第一行第一列的值</returns>
		public object ExecuteScalar(string cmdText)
		{
			object rValue = null;
			// The result is only the first column of the first row. Any other cells the query
			// returns are dropped.
			rValue = dal.ExecuteScalar(cmdText ,null);
			return rValue;
		}
		/// <summary>
		/// 执行 Select 的第一行第一列的值，并返加
		/// </summary>
		/// <param name="cmdText">SQL语句或存储过程</param>
		/// <param name="paras">参数值</param>
		/// <returns>Select 的第一行第一列的值</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object rValue = null;
			rValue = dal.ExecuteScalar(cmdText ,paras);
			return rValue;
		}
		/// <summary>
		/// 执行 Select 的第一行第一列的值，并返加
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="cmdText">存储过程或Sql语句</param>
		/// <returns>Select 的第一行第一列的值</returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			object rValue = null;
			// This reads a single value on the caller's transaction.
			rValue = dal.ExecuteScalar(trans ,cmdText ,null);
			return rValue;
		}
		/// <summary>
		/// 执行 Select 的第一行第一列的值，并返加
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="cmdText">存储过程或Sql语句</param>
		/// <param name="paras">参数值</param>
		/// <returns>Select 的第一行第一列的值</returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object rValue = null;
			rValue = dal.ExecuteScalar(trans ,cmdText ,paras);
			return rValue;
		}

		/// <summary>
		/// 判断是否存在数据
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <returns>true 存在 false 不存在</returns>
		public bool IsExist(string strWhere)
		{
			bool rValue = false;
			// The data layer receives null parameters. The result is true only when the condition
			// matches.
			rValue = dal.IsExist(strWhere , null );
			return rValue;
		}
		/// <summary>
		/// 判断是否存在数据
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <param name="paras">参数</param>
		/// <returns>true 存在 false 不存在</returns>
		public bool IsExist(string strWhere , params SqlParameter[] paras)
		{
			bool rValue = false;
			rValue = dal.IsExist(strWhere , paras);
			return rValue;
		}
		/// <summary>
		/// 判断是否存在数据
		/// </summary>
		/// <param name="trans">事务对象</param>
		/// <param name="strWhere">条件</param>
		/// <returns>true 存在 false 不存在</returns>
		public bool IsExist(TransactionManager trans ,string strWhere)
		{
			bool rValue = false;
			// The existence check runs inside the caller's transaction, so it sees that
			// transaction's own uncommitted rows.
			rValue = dal.IsExist(trans ,strWhere ,null );
			return rValue;
		}
		/// <summary>
		/// 判断是否存在数据
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <param name="paras">参数</param>
		/// <returns>true 存在 false 不存在</returns>
		public bool IsExist(TransactionManager trans ,string strWhere , params SqlParameter[] paras)
		{
			bool rValue = false;
			rValue = dal.IsExist(trans ,strWhere , paras);
			return rValue;
		}


	}
}
