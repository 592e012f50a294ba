/*
 * Passes every AdminMenu insert, update, delete, clear, query and raw SQL request to a data-access
 * object from Shop.DALFactory.DataAccess and returns that object's result unchanged, adding no
 * validation or logic of its own. Most operations come in pairs: a plain form, and one that takes
 * a Common.Utility.TransactionManager and hands it through as the first argument. Queries either
 * fill a list, entity or DataTable the caller supplies, or build a DataTable and return it. The
 * dal field is the only state, so all behaviour rests on the implementation the factory supplies.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;

namespace Shop.BLL{
	/// <summary>
	/// An instance holds nothing but its dal reference, and each new instance asks the factory for
	/// its own.
	/// </summary>
	public class AdminMenuBLL
	{
		/// <summary>
		/// Set by the field initializer, which runs before the empty constructor body. It is typed
		/// as Shop.IDAL.IAdminMenu, so the concrete class can change inside the factory without any
		/// edit here.
		/// </summary>
		private readonly Shop.IDAL.IAdminMenu dal = Shop.DALFactory.DataAccess.CreateAdminMenuDAL();

		#region 增、删、改操作...

		public AdminMenuBLL()
		{}

		/// <summary>
		///插入一条数据
		/// </summary>
		public int Insert( Shop.Model.AdminMenu entity )
		{
			int ret = 0;
			// Returns whatever int dal.Insert reports; the entity is neither checked nor altered
			// on the way.
			ret = dal.Insert(entity);
			return ret;
		}

		/// <summary>
		///批量插入数据
		/// </summary>
		public int Insert( List<Shop.Model.AdminMenu> entityList )
		{
			int ret = 0;
			// The whole list goes over in one call; how rows are written and counted is up to the
			// DAL.
			ret = dal.Insert(entityList);
			return ret;
		}

		/// <summary>
		///在事务中插入一条数据
		/// </summary>
		public int Insert( Common.Utility.TransactionManager trans, Shop.Model.AdminMenu entity )
		{
			int ret = 0;
			// trans is passed through untouched. Nothing here commits or rolls it back, so the
			// caller must finish it.
			ret = dal.Insert(trans,entity);
			return ret;
		}

		/// <summary>
		///在事务中批量插入数据
		/// </summary>
		public int Insert( Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList )
		{
			int ret = 0;
			ret = dal.Insert(trans,entityList);
			return ret;
		}


		/// <summary>
		///更新一条数据
		/// </summary>
		public int Update( Shop.Model.AdminMenu entity)
		{
			int ret = 0;
			// The int from dal.Update comes back unchanged; no check is made first that the entity
			// exists.
			ret = dal.Update(entity);
			return ret;
		}

		/// <summary>
		///批量更新数据
		/// </summary>
		public int Update( List<Shop.Model.AdminMenu> entityList )
		{
			int ret = 0;
			ret = dal.Update(entityList);
			return ret;
		}

		/// <summary>
		///在事务中更新一条数据
		/// </summary>
		public int Update( Common.Utility.TransactionManager trans, Shop.Model.AdminMenu entity)
		{
			int ret = 0;
			ret = dal.Update(trans,entity);
			return ret;
		}


		/// <summary>
		///在事务中批量更新数据
		/// </summary>
		public int Update( Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList )
		{
			int ret = 0;
			ret = dal.Update(trans,entityList);
			return ret;
		}

		/// <summary>
		/// 根据实体类删除数据
		/// </summary>
		public int Delete(Shop.Model.AdminMenu entity)
		{
			int ret = 0;
			// Which fields of entity pick the rows to remove is settled by the DAL, not here.
			ret = dal.Delete(entity);
			return ret;
		}

		/// <summary>
		/// 根据主键删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			int ret = 0;
			// A call with a single string, such as Delete("x"), binds here and not to the
			// condition overload below, because C# prefers a match that needs no params expansion.
			// To delete by a condition with no parameters, pass an empty SqlParameter array
			// explicitly.
			ret = dal.Delete(p_strKey);
			return ret;
		}

		/// <summary>
		/// 根据条件删除一条或多条数据
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int ret = 0;
			// p_strWhere goes over as given, along with paras; by the rule above, this form is
			// reached only when something beyond the string is passed.
			ret = dal.Delete(p_strWhere,paras);
			return ret;
		}

		/// <summary>
		///在事务中根据实体类删除数据
		/// </summary>
		public int Delete(Common.Utility.TransactionManager trans, Shop.Model.AdminMenu entity)
		{
			int ret = 0;
			ret = dal.Delete(trans,entity);
			return ret;
		}

		/// <summary>
		///在事务中根据主键删除数据
		/// </summary>
		public int Delete(Common.Utility.TransactionManager trans, string p_strKey)
		{
			int ret = 0;
			// The same binding rule applies here: Delete(trans, "x") lands in this key form rather
			// than in the condition form below.
			ret = dal.Delete(trans,p_strKey);
			return ret;
		}

		/// <summary>
		///在事务中根据条件删除数据
		/// </summary>
		public int Delete(Common.Utility.TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			int ret = 0;
			ret = dal.Delete(trans,p_strWhere,paras);
			return ret;
		}

		/// <summary>
		///批量删除一批数据
		/// </summary>
		public int Delete(List<Shop.Model.AdminMenu> entityList)
		{
			int ret = 0;
			// The whole list is deleted through one DAL call, whose int is returned as is.
			ret = dal.Delete(entityList);
			return ret;
		}

		/// <summary>
		///在事务中批量删除一批数据
		/// </summary>
		public int Delete(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList)
		{
			int ret = 0;
			ret = dal.Delete(trans,entityList);
			return ret;
		}


		/// <summary>
		/// 清空表中的数据
		/// </summary>
		public int Clear()
		{
			int ret = 0;
			// Clears through the DAL with no condition argument and no confirmation step; the int
			// is returned as given.
			ret = dal.Clear();
			return ret;
		}

		/// <summary>
		/// 在事务中清空表中的数据
		/// </summary>
		public int Clear(Common.Utility.TransactionManager trans)
		{
			int ret = 0;
			ret = dal.Clear(trans);
			return ret;
		}

		#endregion 增、删、改操作结束


		#region 查询...

		/// <summary>
		/// 得到全部数据列表
		/// </summary>
		public void GetAll(List<Shop.Model.AdminMenu> entityList)
		{
			// Sends empty strings in both the condition and order slots, which is the same DAL
			// call that Find(entityList, "") makes. Rows come back through the caller's list,
			// since nothing is returned.
			dal.Find(entityList,"","");
		}

		/// <summary>
		/// 得到全部数据列表
		/// </summary>
		public void GetAll(List<Shop.Model.AdminMenu> entityList, string orderBy)
		{
			// The condition slot is left as an empty string, and orderBy is forwarded as the third
			// argument.
			dal.Find(entityList,"",orderBy);
		}

		/// <summary>
		/// 得到全部数据列表
		/// </summary>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList)
		{
			dal.Find(trans, entityList,"","");
		}

		/// <summary>
		/// 得到全部数据列表
		/// </summary>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList, string orderBy)
		{
			dal.Find(trans, entityList,"",orderBy);
		}

		/// <summary>
		/// 根据条件查询单个实体数据
		/// </summary>
		public void Find(Shop.Model.AdminMenu entity, string p_strWhere)
		{
			// The result can only be read from the entity passed in, because nothing is returned,
			// so the caller creates it first.
			dal.Find(entity,p_strWhere);
		}

		/// <summary>
		/// 根据条件查询单个实体数据
		/// </summary>
		public void Find(Shop.Model.AdminMenu entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entity,p_strWhere,paras);
		}

		/// <summary>
		/// 根据条件查询返回实体数据列表
		/// </summary>
		public void Find(List<Shop.Model.AdminMenu> entityList, string p_strWhere)
		{
			// Adds an empty order string so that the DAL's three-argument list form is used.
			dal.Find(entityList,p_strWhere,"");
		}

		/// <summary>
		/// 根据条件查询并排序返回实体数据列表
		/// </summary>
		public void Find(List<Shop.Model.AdminMenu> entityList, string p_strWhere, string orderBy)
		{
			// A call like Find(list, where, "Name") binds here rather than to the params form,
			// since a string cannot convert to SqlParameter.
			dal.Find(entityList,p_strWhere,orderBy);
		}

		/// <summary>
		/// 根据条件查询返回实体数据列表
		/// </summary>
		public void Find(List<Shop.Model.AdminMenu> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entityList,p_strWhere,"",paras);
		}
		/// <summary>
		/// 根据条件查询并排序返回实体数据列表
		/// </summary>
		public void Find(List<Shop.Model.AdminMenu> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList,p_strWhere,orderBy,paras);
		}

		/// <summary>
		/// 根据条件查询单个实体数据
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, Shop.Model.AdminMenu entity, string p_strWhere)
		{
			// Single-entity lookup with trans placed first; the entity is still filled in place.
			dal.Find(trans, entity,p_strWhere);
		}

		/// <summary>
		/// 根据条件查询单个实体数据
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, Shop.Model.AdminMenu entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entity,p_strWhere,paras);
		}

		/// <summary>
		/// 根据条件查询返回实体数据列表
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList, string p_strWhere)
		{
			dal.Find(trans,entityList,p_strWhere,"");
		}

		/// <summary>
		/// 根据条件查询并排序返回实体数据列表
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans,entityList,p_strWhere,orderBy);
		}

		/// <summary>
		/// 根据条件查询返回实体数据列表
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans,entityList,p_strWhere,"",paras);
		}

		/// <summary>
		/// 根据条件查询并排序返回实体数据列表
		/// </summary>
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminMenu> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(trans,entityList,p_strWhere,orderBy,paras);
		}


		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			// A new DataTable is made on each call and handed to the DAL to fill, so callers never
			// share one through this method.
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,"");
			return dt;
		}

		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,p_strOrderBy);
			return dt;
		}

		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,"",paras);
			return dt;
		}
		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The caller's table, or a new one when none is given, is filled and returned.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt,p_strWhere,p_strOrderBy,paras);
			return dt;
		}
		/// <summary>
		/// 查询数据集
		/// </summary>
		public System.Data.DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			// Empty strings go in both slots, which is the same DAL call GetDataTable("", "")
			// makes.
			dal.GetDataTable(dt,"","");
			return dt;
		}

		/// <summary>
		/// 分页查询
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
			// Watch the argument order: current page comes before page size here, while the other
			// GetPageDataTable overload takes page size first. Rows go into p_dt, and p_iTotalRows
			// is set by the DAL call.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
		}

		/// <summary>
		/// 返回分页数据
		/// </summary>		
		public System.Data.DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The table returned is the one dal.GetPageDataTable hands back, not the one created
			// just above; p_iTotalRows comes from the same call.
			dt = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
			return dt;
		}

		/// <summary>
		/// 用SQL语句查询对应的数据集
		/// </summary>
		public System.Data.DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
			// p_strSql is a whole SQL statement rather than a condition, and the returned table is
			// the one the DAL produces.
			dt = dal.FillDataTable(p_strSql);
			return dt;
		}

		/// <summary>
		/// 在事务中用SQL语句查询对应的数据集
		/// </summary>
		public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans,p_strSql);
			return dt;
		}

		/// <summary>
		/// 用带参数的SQL语句查询对应的数据集
		/// </summary>
		public System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql,paras);
			return dt;
		}

		/// <summary>
		/// 在事务中用带参数的SQL语句查询对应的数据集
		/// </summary>
		public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans,p_strSql,paras);
			return dt;
		}

		#endregion 查询结束


		#region 执行SQL


		/// <summary>
		/// 执行带参数的SQL语句,不返回
		/// </summary>
		public int ExecuteNonQuery(string cmdText)
		{
			int ret = 0;
			// cmdText is a full command; the int is the DAL's result, passed back unchanged.
			ret = dal.ExecuteNonQuery(cmdText);
			return ret;
		}

		/// <summary>
		/// 执行带参数的SQL语句,不返回
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
			int ret = 0;
			ret = dal.ExecuteNonQuery(cmdText,paras);
			return ret;
		}

		/// <summary>
		/// 在事务中执行带参数的SQL语句,不返回
		/// </summary>
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans,string cmdText)
		{
			int ret = 0;
			// trans goes ahead of cmdText, as in every transactional overload here.
			ret = dal.ExecuteNonQuery(trans,cmdText);
			return ret;
		}

		/// <summary>
		/// 在事务中执行带参数的SQL语句,不返回
		/// </summary>
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans,string cmdText, params SqlParameter[] paras)
		{
			int ret = 0;
			ret = dal.ExecuteNonQuery(trans,cmdText,paras);
			return ret;
		}

		/// <summary>
		/// 执行带参数的SQL语句,返回第一行第一列
		/// </summary>
		public object ExecuteScalar(string cmdText)
		{
			object obj = null;
			// The object is returned exactly as the DAL gives it, without conversion, so callers
			// cast it themselves.
			obj = dal.ExecuteScalar(cmdText);
			return obj;
		}

		/// <summary>
		/// 执行带参数的SQL语句,返回第一行第一列
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object obj = null;
			obj = dal.ExecuteScalar(cmdText,paras);
			return obj;
		}

		/// <summary>
		/// 在事务中执行带参数的SQL语句,返回第一行第一列
		/// </summary>
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText)
		{
			object obj = null;
			obj = dal.ExecuteScalar(trans,cmdText);
			return obj;
		}

		/// <summary>
		/// 在事务中执行带参数的SQL语句,返回第一行第一列
		/// </summary>
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object obj = null;
			obj = dal.ExecuteScalar(trans,cmdText,paras);
			return obj;
		}


		#endregion 执行SQL

		#region 检测数据是否存在
		/// <summary>
		/// 检查数据是否存在
		/// </summary>
		public bool IsExist(string strWhere)
		{
			bool ret = false;
			// strWhere is a condition, not full SQL; the bool is the DAL's answer, unchanged.
			ret = dal.IsExist(strWhere);
			return ret;
		}

		/// <summary>
		/// 检查数据是否存在
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
			bool ret = false;
			// IsExist("...") with no parameters binds to the one-argument form above, not here.
			ret = dal.IsExist(strWhere,paras);
			return ret;
		}

		/// <summary>
		/// 检查数据是否存在
		/// </summary>
		public bool IsExist(Common.Utility.TransactionManager trans,string strWhere)
		{
			bool ret = false;
			ret = dal.IsExist(trans,strWhere);
			return ret;
		}

		/// <summary>
		/// 检查数据是否存在
		/// </summary>
		public bool IsExist(Common.Utility.TransactionManager trans,string strWhere, params SqlParameter[] paras)
		{
			bool ret = false;
			// Existence check with trans and paras, all forwarded as given.
			ret = dal.IsExist(trans,strWhere,paras);
			return ret;
		}

		#endregion 检测数据是否存在
 

	}
}
