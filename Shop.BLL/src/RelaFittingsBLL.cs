using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using Common;
using Common.Utility;

namespace  Shop.BLL
{
	/// <summary>
	/// <表 RelaFittings> 的摘要说明。
	/// </summary>
	public class RelaFittingsBLL
	{
		// 定义数据库操作接口
		private readonly IRelaFittings dal = DataAccess.CreateRelaFittingsDAL();

		#region 新增方法
		/// <summary>
		/// 插入实体到数据库。
		/// </summary>
		/// <param name="entity">实体对象。</param>
		public int Insert( RelaFittings entity)
		{
			// The data layer's return value is passed back untouched. Null or empty input is left
			// entirely to the data layer.
			int iRet = 0;
			iRet = dal.Insert(  entity );
			return iRet;
		}

		/// <summary>
		/// 插入一个集合到数据库。
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Insert( List<RelaFittings> entityList )
		{
			int iRet = 0;
			iRet = dal.Insert( entityList );
			return iRet;
		}

		/// <summary>
		/// 增加一个实体到数据库。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entity">要增加的实体对象。</param>
		public int Insert( TransactionManager trans, RelaFittings entity )
		{
			// Commit and rollback belong to whoever created trans. This method only enlists the
			// insert in that transaction.
			int iRet = 0;
			iRet = dal.Insert( trans, entity );
			return iRet;
		}

		/// <summary>
		/// 增加一个实体集合到数据库。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">要增加的实体对象。</param>
		public int Insert( TransactionManager trans, List<RelaFittings> entityList )
		{
			// One transaction for the whole list lets the caller undo every inserted relation
			// together.
			int iRet = 0;
			iRet = dal.Insert( trans, entityList );
			return iRet;
		}
		#endregion

		#region 更新方法
		/// <summary>
		/// 根据实体对象更新数据库。
		/// </summary>
		/// <param name="entity">实体对象。</param>
		public int Update(RelaFittings entity)
		{
			int iRet = 0;
			iRet = dal.Update( entity );
			return iRet;
		}

		/// <summary>
		/// 更改一个实体集合到数据库。
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Update(List<RelaFittings> entityList)
		{
			int iRet = 0;
			iRet = dal.Update( entityList );
			return iRet;
		}

		/// <summary>
		/// 根据实体对象更新数据库。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entity">实体对象。</param>
		public int Update(TransactionManager trans, RelaFittings entity)
		{
			// A pending update is visible to later calls that share trans, and becomes final only
			// when the caller commits.
			int iRet = 0;
			iRet = dal.Update( trans, entity );
			return iRet;
		}

		/// <summary>
		/// 更新一个实体集合到数据库。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">要更新的实体集合。</param>
		public int Update(TransactionManager trans, List<RelaFittings> entityList)
		{
			int iRet = 0;
			iRet = dal.Update( trans, entityList );
			return iRet;
		}
		#endregion

		#region 删除方法
		/// <summary>
		/// 删除数据库中一个实体。
		/// </summary>
		/// <param name="entity">删除实体。</param>
		public int Delete(RelaFittings entity)
		{
			int iRet = 0;
			iRet = dal.Delete( entity );
			return iRet;
		}

		/// <summary>
		/// 删除数据库中指定关键字的实体。
		/// </summary>
		/// <param name="p_strKey">关键字值。</param>
		public int Delete(string p_strKey)
		{
			int iRet = 0;
			iRet = dal.Delete( p_strKey );
			return iRet;
		}

		/// <summary>
		/// 删除数据库中符合特定条件的实体。
		/// </summary>
		/// <param name="p_strWhere">where 条件</param>
		/// <param name="paras">参数数组</param>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int iRet = 0;
			// The condition text is used as written. Values belong in paras and are referred to by
			// @name in the text.
			iRet = dal.Delete( p_strWhere, paras );
			return iRet;
		}

		/// <summary>
		/// 删除一个实体对象。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entity">要删除的实体对象。</param>
		public int Delete( TransactionManager trans, RelaFittings entity )
		{
			int iRet = 0;
			iRet = dal.Delete( trans, entity );
			return iRet;
		}

		/// <summary>
		/// 删除数据库中指定关键字的实体。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="p_strKey">关键字值。</param>
		public int Delete(TransactionManager trans, string p_strKey)
		{
			int iRet = 0;
			iRet = dal.Delete( trans, p_strKey );
			return iRet;
		}

		/// <summary>
		/// 删除数据库中符合特定条件的实体。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="p_strWhere">where 条件</param>
		/// <param name="paras">参数数组</param>
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			int iRet = 0;
			// A delete by condition on a transaction can still be reversed by the caller before
			// commit.
			iRet = dal.Delete( trans, p_strWhere, paras );
			return iRet;
		}

		/// <summary>
		/// 删除一个实体集合
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public int Delete( List<RelaFittings> entityList)
		{
			int iRet = 0;
			iRet = dal.Delete( entityList );
			return iRet;
		}

		/// <summary>
		/// 删除一个实体集合
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">实体集合</param>
		public int Delete(TransactionManager trans, List<RelaFittings> entityList)
		{
			int iRet = 0;
			iRet = dal.Delete( trans, entityList );
			return iRet;
		}

		/// <summary>
		/// 从数据库中删除所有记录。
		/// </summary>
		public int Clear()
		{
			int iRet = 0;
			// Deletes every relation row with no condition at all.
			iRet = dal.Clear();
			return iRet;
		}

		/// <summary>
		/// 从数据库中删除所有记录。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		public int Clear(TransactionManager trans)
		{
			int iRet = 0;
			// Same as Clear(), enlisted in the caller's transaction.
			iRet = dal.Clear(trans);
			return iRet;
		}
		#endregion

		#region 查询方法
		/// <summary>
		/// 从数据库中获取所有记录
		/// </summary>
		/// <param name="entityList">实体集合</param>
		public void GetAll( List<RelaFittings> entityList )
		{
			// The caller's list is filled in place. An empty condition and an empty ordering are
			// what make this "all rows".
			dal.Find( entityList, "", "", ( SqlParameter[] )null );
		}

		/// <summary>
		/// 从数据库中获取所有记录
		/// </summary>
		/// <param name="entityList">实体集合</param>
		/// <param name="orderBy">排序</param>
		public void GetAll( List<RelaFittings> entityList, string orderBy)
		{
			dal.Find( entityList, "", orderBy, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 从数据库中获取所有记录
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">实体集合</param>
		public void GetAll(TransactionManager trans,  List<RelaFittings> entityList)
		{
			dal.Find( trans, entityList, "", "", ( SqlParameter[] )null );
		}

		/// <summary>
		/// 从数据库中获取所有记录
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">实体集合</param>
		/// <param name="orderBy">排序</param>
		public void GetAll(TransactionManager trans,  List<RelaFittings> entityList, string orderBy)
		{
			dal.Find( trans, entityList, "", orderBy, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entity">查询到的实体对象。</param>
		/// <param name="p_strWhere">条件语句。</param>
		public void Find(  RelaFittings entity, string p_strWhere)
		{
			// The cast selects the params-array overload and passes no parameters, instead of an
			// array with one null item.
			dal.Find( entity, p_strWhere, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entity">查询到的实体对象。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="paras">参数数组</param>
		public void Find(  RelaFittings entity, string p_strWhere, params SqlParameter[] paras )
		{
			// Loads the values into the entity the caller supplies.
			dal.Find( entity, p_strWhere, paras );
		}
		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		public void Find( List<RelaFittings> entityList, string p_strWhere )
		{
			dal.Find( entityList, p_strWhere, "", ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entityList">查询得到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="orderBy">排序。</param>
		public void Find( List<RelaFittings> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( entityList, p_strWhere, orderBy, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="paras">参数数组</param>
		public void Find( List<RelaFittings> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			// No ordering is given, so the row order is not fixed by this call.
			dal.Find( entityList, p_strWhere, "", paras );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="orderBy">排序方式。</param>
		/// <param name="paras">参数数组</param>
		public void Find( List<RelaFittings> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			dal.Find( entityList, p_strWhere, orderBy, paras );
		}


		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entity">查询到的实体对象。</param>
		/// <param name="p_strWhere">条件语句。</param>
		public void Find( TransactionManager trans,  RelaFittings entity, string p_strWhere)
		{
			// A read on trans sees changes that the same transaction has not yet committed.
			dal.Find( trans, entity, p_strWhere, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entity">查询到的实体对象。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="paras">参数数组</param>
		public void Find( TransactionManager trans,  RelaFittings entity, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entity, p_strWhere, paras );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		public void Find( TransactionManager trans, List<RelaFittings> entityList, string p_strWhere )
		{
			dal.Find( trans, entityList, p_strWhere, "", ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">查询得到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="orderBy">排序。</param>
		public void Find( TransactionManager trans, List<RelaFittings> entityList, string p_strWhere, string orderBy )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, ( SqlParameter[] )null );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="paras">参数数组</param>
		public void Find( TransactionManager trans, List<RelaFittings> entityList, string p_strWhere, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, "", paras );
		}

		/// <summary>
		/// 根据特定条件从数据库中查询满足条件的实体集合。
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="entityList">查询到的实体集合。</param>
		/// <param name="p_strWhere">条件语句。</param>
		/// <param name="orderBy">排序方式。</param>
		/// <param name="paras">参数数组</param>
		public void Find( TransactionManager trans, List<RelaFittings> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras )
		{
			dal.Find( trans, entityList, p_strWhere, orderBy, paras );
		}
		#endregion

		#region 获取DataTable
		/// <summary>
		/// 根据条件返回一个DataTable
		/// </summary>
		/// <param name="p_strWhere">where条件子句</param>
		public DataTable GetDataTable(string p_strWhere)
		{
			DataTable dt = new DataTable();
			// A fresh table is made for every call, so earlier results are never carried over.
			dal.GetDataTable(dt, p_strWhere, "", ( SqlParameter[] )null );
			return dt;
		}

		/// <summary>
		/// 根据条件返回一个DataTable
		/// </summary>
		/// <param name="p_strWhere">where条件子句</param>
		/// <param name="p_strOrderBy">排序字符串</param>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, ( SqlParameter[] )null );
			return dt;
		}

		/// <summary>
		/// 根据条件返回一个DataTable
		/// </summary>
		/// <param name="p_strWhere">where条件子句</param>
		/// <param name="paras">SqlParameter参数值</param>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, "", paras );
			return dt;
		}

		/// <summary>
		/// 根据条件返回一个DataTable
		/// </summary>
		/// <param name="p_dt">DataTable</param>
		/// <param name="p_strWhere">where条件子句</param>
		/// <param name="p_strOrderBy">排序字符串</param>
		/// <param name="paras">SqlParameter参数值</param>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The table filled and returned here is p_dt, or one made here when p_dt is null.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras );
			return dt;
		}

		/// <summary>
		/// 根据条件返回一个DataTable
		/// </summary>
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, "", "", ( SqlParameter[] )null );
			return dt;
		}

		#endregion GetDataTable

		#region 得到分页数据的方法
		/// <summary>
		/// 分页，返回DataTable 大数据量调用。此为数据库分页函数。
		/// </summary>
		/// <param name="p_strTableName">数据表</param>
		/// <param name="p_strFields">字段名</param>
		/// <param name="p_strKey">主键名</param>
		/// <param name="p_strWhere">strWhere:条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页记录数</param>
		/// <param name="p_dt">返回的数据集</param>
		/// <param name="p_iTotalRows">记录总数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// The table, fields and key are passed through as given. The row total comes back
			// through the out parameter.
			dal.GetPageDataTable( p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows );
		}

		/// <summary>
		/// 分页，返回一个带页码的DataTable数据集。此为数据库分页函数。
		/// </summary>
		/// <param name="p_strWhere">strWhere:条件</param>
		/// <param name="p_iPageSize">每页记录数</param>
		/// <param name="p_iCurPage">当前页</param>
		/// <param name="p_iTotalRows">记录总数</param>
		/// <param name="p_strOrder">排序</param>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The data layer's table replaces the one made on the line above, and the same call
			// sets the out count.
			dt = dal.GetPageDataTable( p_strWhere, p_iPageSize,  p_iCurPage, out p_iTotalRows, p_strOrder );
			return dt;
		}

		#endregion
		#region 用SQL返回一个完整的DataTable
		/// <summary>
		/// 用SQL返回一个完整的DataTable
		/// </summary>
		/// <param name="p_strSql">SELECT * FROM 表 WHERE ...</param>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
			// p_strSql must be a full statement.
			dt = dal.FillDataTable( p_strSql, ( SqlParameter[] )null );
			return dt;
		}

		/// <summary>
		/// 用SQL返回一个完整的DataTable
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="p_strSql">SELECT * FROM 表 WHERE ...</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable( trans, p_strSql, ( SqlParameter[] )null );
			return dt;
		}

		/// <summary>
		/// 用SQL返回一个完整的DataTable
		/// </summary>
		/// <param name="p_strSql">SELECT * FROM 表 WHERE p_strCol = @p_strCol ...</param>
		/// <param name="paras">SqlParameter数组</param>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			// The @names used in p_strSql must match those in paras.
			dt = dal.FillDataTable( p_strSql, paras );
			return dt;
		}

		/// <summary>
		/// 用SQL返回一个完整的DataTable
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="p_strSql">SELECT * FROM 表 WHERE p_strCol = @p_strCol ...</param>
		/// <param name="paras">SqlParameter数组</param>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable( trans, p_strSql, paras );
			return dt;
		}

		#endregion 用SQL返回一个完整的DataTable
		#region 执行SQL语句，非Select 可以使用事务
		/// <summary>
		/// 执行SQL语句，非Select 可以使用事务
		/// </summary>
		/// <param name="cmdText">增、删、改 sql</param>
		public int ExecuteNonQuery(string cmdText )
		{
			int iRet = 0;
			// Returns the data layer's count for the statement.
			iRet = dal.ExecuteNonQuery( cmdText, ( SqlParameter[] )null );
			return iRet;
		}

		/// <summary>
		/// 执行SQL语句，非Select 可以使用事务
		/// </summary>
		/// <param name="cmdText">增、删、改 sql</param>
		/// <param name="paras">SqlParameter参数</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras )
		{
			int iRet = 0;
			iRet = dal.ExecuteNonQuery( cmdText, paras );
			return iRet;
		}

		/// <summary>
		/// 执行SQL语句，非Select 可以使用事务
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="cmdText">增、删、改 sql</param>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText )
		{
			int iRet = 0;
			// Lets raw statements share a unit of work with the typed methods.
			iRet = dal.ExecuteNonQuery(  trans, cmdText, ( SqlParameter[] )null );
			return iRet;
		}

		/// <summary>
		/// 执行SQL语句，非Select 可以使用事务
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="cmdText">增、删、改 sql</param>
		/// <param name="paras">SqlParameter参数</param>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras )
		{
			int iRet = 0;
			iRet = dal.ExecuteNonQuery(  trans, cmdText, paras );
			return iRet;
		}

		/// <summary>
		/// 执行SQL语句，返回第一行第一列
		/// </summary>
		/// <param name="cmdText">增、删、改 sql</param>
		public object ExecuteScalar(string cmdText )
		{
			object objRet = null;
			// The result may be null. Check it before casting.
			objRet = dal.ExecuteScalar( cmdText, ( SqlParameter[] )null );
			return objRet;
		}

		/// <summary>
		/// 执行SQL语句，返回第一行第一列
		/// </summary>
		/// <param name="cmdText">增、删、改 sql</param>
		/// <param name="paras">SqlParameter参数</param>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras )
		{
			object objRet = null;
			objRet = dal.ExecuteScalar( cmdText, paras );
			return objRet;
		}

		/// <summary>
		/// 执行SQL语句，返回第一行第一列
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="cmdText">增、删、改 sql</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText )
		{
			object objRet = null;
			// Reads the first row and first column inside the caller's transaction.
			objRet = dal.ExecuteScalar(  trans, cmdText, ( SqlParameter[] )null );
			return objRet;
		}

		/// <summary>
		/// 执行SQL语句，返回第一行第一列
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="cmdText">增、删、改 sql</param>
		/// <param name="paras">SqlParameter参数</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras )
		{
			object objRet = null;
			objRet = dal.ExecuteScalar(  trans, cmdText, paras );
			return objRet;
		}
		#endregion
		#region 是否存在sql
		/// <summary>
		/// 是否存在sql
		/// </summary>
		/// <param name="strWhere">条件</param>
		public bool IsExist(string strWhere)
		{
			bool blnRet = false;
			// Only answers whether a matching row exists.
			blnRet = dal.IsExist(strWhere, ( SqlParameter[] )null );
			return blnRet;
		}
		/// <summary>
		/// 是否存在sql
		/// </summary>
		/// <param name="strWhere">条件</param>
		/// <param name="paras">SqlParameter参数</param>
		public bool IsExist(string strWhere, params SqlParameter[] paras )
		{
			bool blnRet = false;
			blnRet = dal.IsExist(strWhere, paras );
			return blnRet;
		}
		/// <summary>
		/// 是否存在sql
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="strWhere">条件</param>
		public bool IsExist(TransactionManager trans, string strWhere)
		{
			bool blnRet = false;
			blnRet = dal.IsExist(trans, strWhere, ( SqlParameter[] )null );
			return blnRet;
		}
		/// <summary>
		/// 是否存在sql
		/// </summary>
		/// <param name="trans">事务对象。</param>
		/// <param name="strWhere">条件</param>
		/// <param name="paras">SqlParameter参数</param>
		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras )
		{
			bool blnRet = false;
			// Running the check on the same trans as a following insert keeps both steps in one
			// unit of work.
			blnRet = dal.IsExist(trans, strWhere, paras );
			return blnRet;
		}
		#endregion
	}
}
