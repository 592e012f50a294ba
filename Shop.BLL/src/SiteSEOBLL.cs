using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// Each instance gets its own data-access object from the factory when it is built, and every
	/// method here hands its arguments straight to that object with nothing checked first. Results,
	/// counts and exceptions come back unchanged from the data layer.
	/// </summary>
	public class SiteSEOBLL 
	{
		/// <summary>
		/// The field is readonly, so one instance always talks to the same data-access object for
		/// its whole life.
		/// </summary>
		private readonly ISiteSEO dal=DataAccess.CreateSiteSEODAL();

		#region 增加一条数据
		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="entity">实体</param>
		public int Insert(Shop.Model.SiteSEO entity)
		{
		    int resultInt = 0;  
			// The returned count comes straight from the data layer, and this class adds no
			// meaning to it.
			resultInt= dal.Insert(entity);;
			return resultInt;
		}
		
		/// <summary>
		/// 增加多条数据
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Insert(List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    // The whole list goes to the data layer in one call, with no check here for an empty
		    // or null list.
		    resultInt = dal.Insert(entityList);
		    return resultInt;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entity">实体</param>
		public int Insert(TransactionManager trans, Shop.Model.SiteSEO entity)
		{
			int resultInt = 0;  
			// This runs on the caller's transaction. Nothing in this class commits or rolls it
			// back.
			resultInt= dal.Insert(trans, entity);;
			return resultInt;
		}

		/// <summary>
		/// 增加多条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">实体列表</param>
		public int Insert(TransactionManager trans, List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    // The batch runs inside the caller's transaction, so it can be rolled back together
		    // with the caller's other steps.
		    resultInt = dal.Insert(trans, entityList);
		    return resultInt;
		}
		#endregion
		#region 更新一条数据
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">实体</param>
		public int Update(Shop.Model.SiteSEO entity)
		{
		    int resultInt = 0;  
			// How the row to update is found depends on the data layer.
			resultInt = dal.Update(entity);
			return resultInt;
		}

		/// <summary>
		/// 更新多条数据
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Update(List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    resultInt = dal.Update(entityList);
		    return resultInt;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entity">实体</param>
		public int Update(TransactionManager trans, Shop.Model.SiteSEO entity)
		{
			int resultInt = 0;  
			// The update runs in the caller's transaction, and the caller is left to commit or
			// roll back.
			resultInt = dal.Update(trans,entity);
			return resultInt;
		}

		/// <summary>
		/// 更新多条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">实体列表</param>
		public int Update(TransactionManager trans, List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    resultInt = dal.Update(trans, entityList);
		    return resultInt;
		}
		#endregion
		#region 删除数据
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">实体</param>
		public int Delete(Shop.Model.SiteSEO entity)
		{
		    int resultInt = 0; 
			resultInt= dal.Delete(entity);
			return resultInt;
		}

		/// <summary>
		/// 根据Key删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键Key</param>
		public int Delete(string p_strKey)
		{
		    int resultInt = 0; 
			// The key string is passed exactly as given, with no check for null or empty.
			resultInt= dal.Delete(p_strKey);
			return resultInt;
		}

		/// <summary>
		/// 根据指定条件删除数据库数据
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <param name="paras">参数</param>
		public int Delete(string p_strWhere, params  SqlParameter[] paras)
		{
		    int resultInt = 0; 
			// The condition text goes through as written, so values belong in paras rather than in
			// the text.
			resultInt= dal.Delete(p_strWhere,paras);
			return resultInt;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entity">实体</param>
		public int Delete(TransactionManager trans, Shop.Model.SiteSEO entity)
		{
		    int resultInt = 0; 
			resultInt= dal.Delete(trans, entity);
			return resultInt;
		}

		/// <summary>
		/// 根据Key删除一条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="p_strKey">主键Key</param>
		public int Delete(TransactionManager trans, string p_strKey)
		{
		    int resultInt = 0;
			// The delete runs in the caller's transaction until the caller commits.
			resultInt= dal.Delete(trans, p_strKey);
			return resultInt;
		}

		/// <summary>
		/// 根据指定条件删除数据库数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="p_strWhere">条件</param>
		/// <param name="paras">参数</param>
		public int Delete(TransactionManager trans, string p_strWhere, params  SqlParameter[] paras)
		{
		    int resultInt = 0;
			resultInt= dal.Delete(trans, p_strWhere, paras);
			return resultInt;
		}

		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Delete(List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    resultInt = dal.Delete(entityList);
		    return resultInt;
		}
	
		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">实体列表</param>
		public int Delete(TransactionManager trans, List<Shop.Model.SiteSEO> entityList)
		{
		    int resultInt = 0;
		    resultInt = dal.Delete(trans, entityList);
		    return resultInt;
		}
		/// <summary>
		/// 清除表数据
		/// </summary>
		public int Clear()
		{
		    // The whole table is emptied. The return value is whatever the data layer reports.
		    int resultInt = dal.Clear();
		    return resultInt;
		}

		/// <summary>
		/// 清除表数据
		/// </summary>
		public int Clear(TransactionManager trans)
		{
		    // Clearing the table in the caller's transaction lets a later rollback undo it.
		    int resultInt = dal.Clear(trans);
		    return resultInt;
		}
		#endregion
		#region 查询
		/// <summary>
		/// 得到所有实体
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		public void GetAll(List<Shop.Model.SiteSEO> entityList)
		{
			// An empty condition, an empty order and null parameters mean "all rows, default
			// order". The caller's list receives the results.
			dal.Find(entityList,"","",null);
		}

		/// <summary>
		/// 得到所有实体
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		public void GetAll(List<Shop.Model.SiteSEO> entityList, string orderBy)
		{
			// Only the order is given here. The empty condition asks for all rows.
			dal.Find(entityList,"",orderBy,null);
		}

		/// <summary>
		/// 得到所有实体
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		public void GetAll(TransactionManager trans, List<Shop.Model.SiteSEO> entityList)
		{
			dal.Find(trans,entityList,"","",null);
		}

		/// <summary>
		/// 得到所有实体
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		public void GetAll(TransactionManager trans, List<Shop.Model.SiteSEO> entityList, string orderBy)
		{
			dal.Find(trans,entityList,"",orderBy,null);
		}

		/// <summary>
		/// 根据条件查找记录
		/// </summary>
		/// <param name="entity">实体</param>  
		/// <param name="p_strWhere">条件</param>
		public void Find(Shop.Model.SiteSEO entity, string p_strWhere)
		{
			// The caller's entity object is handed over to receive the match, with no parameters.
			dal.Find(entity, p_strWhere, null);
		}

		/// <summary>
		/// 根据条件查找记录
		/// </summary>
		/// <param name="entity">实体</param>  
		/// <param name="p_strWhere">条件</param>
		/// <param name="paras">参数</param>
		public void Find(Shop.Model.SiteSEO entity, string p_strWhere, params  SqlParameter[] paras)
		{
			dal.Find(entity,p_strWhere,paras);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		public void Find(List<Shop.Model.SiteSEO> entityList, string p_strWhere)
		{
			// An empty order string leaves the order to the data layer.
			dal.Find(entityList, p_strWhere, "", null);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="orderBy">排序条件</param>
		public void Find(List<Shop.Model.SiteSEO> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy, null);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="paras">参数</param>
		public void Find(List<Shop.Model.SiteSEO> entityList, string p_strWhere,params  SqlParameter[] paras)
		{
			dal.Find(entityList,p_strWhere,"",paras);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="orderBy">排序条件</param>
		/// <param name="paras">参数</param>
		public void Find(List<Shop.Model.SiteSEO> entityList, string p_strWhere, string orderBy, params  SqlParameter[] paras)
		{
			dal.Find(entityList, p_strWhere, orderBy,paras);
		}

		/// <summary>
		/// 根据条件查找记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entity">实体</param>  
		/// <param name="p_strWhere">条件</param>
		public void Find(TransactionManager trans, Shop.Model.SiteSEO entity, string p_strWhere)
		{
			dal.Find(trans,entity,p_strWhere,null);
		}

		/// <summary>
		/// 根据条件查找记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entity">实体</param>  
		/// <param name="p_strWhere">条件</param>
		/// <param name="paras">参数</param>
		public void Find(TransactionManager trans, Shop.Model.SiteSEO entity, string p_strWhere, params  SqlParameter[] paras)
		{
			dal.Find(trans,entity,p_strWhere, paras);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		public void Find(TransactionManager trans, List<Shop.Model.SiteSEO> entityList, string p_strWhere)
		{
			// This fills the list in the caller's transaction, with an empty order and no
			// parameters.
			dal.Find(trans,entityList,p_strWhere,"",null);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="orderBy">排序条件</param>
		public void Find(TransactionManager trans, List<Shop.Model.SiteSEO> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans,entityList,p_strWhere,orderBy,null);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="paras">参数</param>
		public void Find(TransactionManager trans, List<Shop.Model.SiteSEO> entityList, string p_strWhere,params  SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, "", paras);
		}

		/// <summary>
		/// 查找所有符合条件的记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="entityList">泛型实体列表【传入形式为：new List<实体>()】</param>
		/// <param name="p_strWhere">查找条件</param>
		/// <param name="orderBy">排序条件</param>
		/// <param name="paras">参数</param>
		public void Find(TransactionManager trans, List<Shop.Model.SiteSEO> entityList, string p_strWhere, string orderBy, params  SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		#endregion

		#region 获取DataTable

		/// <summary>
		/// 获取DataTable
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		public System.Data.DataTable GetDataTable(string p_strWhere)
		{
			// A new table is made on every call, so callers never share one.
			DataTable p_dt = new DataTable();
			dal.GetDataTable(p_dt,p_strWhere, "", null);
			return p_dt;
		}
		/// <summary>
		/// 获取DataTable
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_strOrderBy">排序条件</param>
		public System.Data.DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable p_dt = new DataTable();
			dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy, null);
			return p_dt;
		}
		/// <summary>
		/// 获取DataTable
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <param name="paras">参数</param>
		public System.Data.DataTable GetDataTable(string p_strWhere,  params  SqlParameter[] paras)
		{
			DataTable p_dt = new DataTable();
			dal.GetDataTable(p_dt, p_strWhere, "", paras);
			return p_dt;
		}
		/// <summary>
		/// 获取DataTable
		/// </summary>
		/// <param name="p_dt">DataTable</param>
		/// <param name="p_strWhere">條件</param>
		/// <param name="p_strOrderBy">排序</param>
		/// <param name="paras">參數</param>
		public System.Data.DataTable GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy,params  SqlParameter[] paras)
		{
			// The p_dt argument is filled and returned; a new table is used when it is null.
			DataTable p_dt1 = p_dt ?? new DataTable();
			dal.GetDataTable(p_dt1, p_strWhere, p_strOrderBy, paras);
			return p_dt1;
		}

		/// <summary>
		/// 获取DataTable
		/// </summary>
		public System.Data.DataTable GetDataTable()
		{
			DataTable p_dt = new DataTable();
			// An empty condition and an empty order load the whole table.
			dal.GetDataTable(p_dt,"", "", null);
			return p_dt;
		}


		/// <summary>
		/// 获取页面数据		
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">查询列</param>
		/// <param name="p_strKey">主键列</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前页码</param>
		/// <param name="p_iPageSize">页面大小</param>
		/// <param name="p_dt">返回的DataTable</param>
		/// <param name="p_iTotalRows">返回记录总数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt,out int p_iTotalRows)
		{
			// The data layer fills p_dt. p_iTotalRows counts every match, not just this page. For
			// example, 45 matches with a page size of 20 gives 3 pages.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt, out p_iTotalRows);
		}

		/// <summary>
		/// 获取分页DataTable
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_iPageSize">页面大小</param>
		/// <param name="p_iCurPage">当前页码</param>
		/// <param name="p_iTotalRows">总记录数</param>
		/// <param name="p_strOrder">排序</param>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable p_dt = new DataTable();
			// The table made on the line above is replaced by the one the data layer returns.
			p_dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return p_dt;
		}
		#endregion
		#region 执行SQL语句相关
		/// <summary>
		/// 返回数据集
		/// </summary>
		/// <param name="p_strSql">SQL语句</param>
		/// <returns>DataTable</returns>
		public System.Data.DataTable FillDataTable(string p_strSql)
		{
		    DataTable dt = new DataTable();
			// The SQL text runs with null parameters, so it must be complete as written.
			dt = dal.FillDataTable(p_strSql, null);
			return dt;
		}

		/// <summary>
		/// 返回数据集
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="p_strSql">SQL语句</param>
		/// <returns>DataTable</returns>
		public System.Data.DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
		    DataTable dt = new DataTable();
			// The query runs in the caller's transaction, so it sees changes that are not yet
			// committed.
			dt = dal.FillDataTable(trans, p_strSql, null);
			return dt;
		}

		/// <summary>
		/// 返回数据集
		/// </summary>
		/// <param name="p_strSql">SQL语句</param>
		/// <param name="paras">参数</param>
		/// <returns>DataTable</returns>
		public System.Data.DataTable FillDataTable(string p_strSql, params  SqlParameter[] paras)
		{
		    DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql, paras);
			return dt;
		}

		/// <summary>
		/// 返回数据集
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="p_strSql">SQL语句</param>
		/// <param name="paras">参数</param>
		/// <returns>DataTable</returns>
		public System.Data.DataTable FillDataTable(TransactionManager trans, string p_strSql, params  SqlParameter[] paras)
		{
		    DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql, paras);
			return dt;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		public int ExecuteNonQuery(string cmdText)
		{
		    int resultInt = 0;
			// The value returned is the data layer's affected-row count.
			resultInt = dal.ExecuteNonQuery(cmdText, null);
			return resultInt;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="paras">参数</param>
		public int ExecuteNonQuery(string cmdText, params  SqlParameter[] paras)
		{
		    int resultInt = 0;
			resultInt = dal.ExecuteNonQuery(cmdText, paras);
			return resultInt;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="cmdText">SQL语句</param>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
		    int resultInt = 0;
			// The statement runs in the caller's transaction, and the caller is left to commit.
			resultInt = dal.ExecuteNonQuery(trans, cmdText, null);
			return resultInt;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="paras">参数</param>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params  SqlParameter[] paras)
		{
		    int resultInt = 0;
			resultInt = dal.ExecuteNonQuery(trans, cmdText, paras);
			return resultInt;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		public object ExecuteScalar(string cmdText)
		{
		    object resultObj = new object();
			// The result is whatever the data layer returns, including null.
			resultObj = dal.ExecuteScalar(cmdText, null);
			return resultObj;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="paras">参数</param>
		public object ExecuteScalar(string cmdText, params  SqlParameter[] paras)
		{
		    object resultObj = new object();
			resultObj = dal.ExecuteScalar(cmdText, paras);
			return resultObj;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="cmdText">SQL语句</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
		    object resultObj = new object();
			resultObj =  dal.ExecuteScalar(trans, cmdText, null);
			return resultObj;
		}

		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="paras">参数</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params  SqlParameter[] paras)
		{
		    object resultObj = new object();
			resultObj = dal.ExecuteScalar(trans, cmdText, paras);
			return resultObj;
		}	
		#endregion

		#region 数据判断

		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		public bool IsExist(string strWhere)
		{
			bool resultBool = false;
			// The condition is used as written with no parameters.
			resultBool = dal.IsExist(strWhere, null);
			return resultBool;
		}

		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <param name="paras">参数</param>
		public bool IsExist(string strWhere, params  SqlParameter[] paras)
		{
			bool resultBool = false;
			resultBool = dal.IsExist(strWhere, paras);
			return resultBool;
		}

		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="strWhere">查询条件</param>
		public bool IsExist(TransactionManager trans, string strWhere)
		{
		   	bool resultBool = false;
			// This check runs in the caller's transaction, so it sees rows the caller has written
			// but not yet committed.
			resultBool = dal.IsExist(trans, strWhere, null);
			return resultBool;
		}

		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		/// <param name="trans">TransactionManager类</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="paras">参数</param>
		public bool IsExist(TransactionManager trans, string strWhere, params  SqlParameter[] paras)
		{
		    bool resultBool = false;
			resultBool = dal.IsExist(trans, strWhere, paras);
			return resultBool;
		}
		#endregion
	}
}
