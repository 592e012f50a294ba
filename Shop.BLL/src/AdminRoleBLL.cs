/*
 * Gives callers one AdminRole entry point that forwards every insert, update, delete, clear,
 * lookup, paging, raw SQL and existence call to a data-access object built by
 * Shop.DALFactory.DataAccess. No method adds validation, caching or error handling, so the value,
 * table or exception from the data layer reaches the caller unchanged. Most operations come in
 * pairs: one runs on its own, and one takes a Common.Utility.TransactionManager, so several calls
 * share one transaction when the caller passes the same manager to each. Overloads that omit a
 * filter, ordering or parameters fill those slots with empty strings or null before forwarding.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Shop.BLL
{
	/// <summary>
	/// 业务逻辑类AdminRoleBLL 的摘要说明。
	/// </summary>
	public class AdminRoleBLL
	{
		/// <summary>
		/// Built once per AdminRoleBLL instance during construction and shared by every method;
		/// being readonly it cannot be replaced later, so using a different data layer means
		/// creating a new BLL object.
		/// </summary>
		private readonly Shop.IDAL.IAdminRole dal = Shop.DALFactory.DataAccess.CreateAdminRoleDAL();

		public int Insert(Shop.Model.AdminRole entity)
		{
			// The starting 0 is overwritten at once, so the caller gets exactly the count the data
			// layer's Insert returns.
			int ret = 0;
			ret=dal.Insert(entity);
			return ret;

		}
		public int Insert(List<Shop.Model.AdminRole> entityList)
		{
			// The whole list goes to the data layer in a single call; how an empty list or a
			// failure partway through is reported is decided there, not here.
			int ret = 0;
			ret=dal.Insert(entityList);
			return ret;

		}
		public int Insert(Common.Utility.TransactionManager trans,Shop.Model.AdminRole entity)
		{
			// The caller owns the transaction: nothing here commits or rolls back, so the insert
			// takes effect only when the caller completes the TransactionManager.
			int ret = 0;
			ret=dal.Insert(trans,entity);
			return ret;

		}
		public int Insert(Common.Utility.TransactionManager trans,List<Shop.Model.AdminRole> entityList)
		{
			int ret = 0;
			ret=dal.Insert(trans,entityList);
			return ret;

		}
		/// <summary>
		/// 更新数据
		/// </summary>
		/// <param name="entity">要更新的实体</param>
		/// <returns>影响行</returns>
		public int Update(Shop.Model.AdminRole entity)
		{
			// Nothing checks first that the row exists, so a missing row shows up only in the
			// number the data layer returns.
			int ret = 0;
			ret=dal.Update(entity);
			return ret;

		}
		public int Update(List<Shop.Model.AdminRole> entityList)
		{
			int ret = 0;
			ret=dal.Update(entityList);
			return ret;

		}
		public int Update(Common.Utility.TransactionManager trans,Shop.Model.AdminRole entity)
		{
			// Runs on the caller's transaction; the update can still be undone if the caller rolls
			// that transaction back.
			int ret = 0;
			ret=dal.Update(trans,entity);
			return ret;

		}
		public int Update(Common.Utility.TransactionManager trans,List<Shop.Model.AdminRole> entityList)
		{
			int ret = 0;
			ret=dal.Update(trans,entityList);
			return ret;

		}
		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="entity">要删除的实体类</param>
		/// <returns>影响行</returns>
		public int Delete(Shop.Model.AdminRole entity)
		{
			int ret = 0;
			ret=dal.Delete(entity);
			return ret;

		}
		public int Delete(string p_strKey)
		{
			// The key is passed on unchanged as a string, with no parsing, trimming or empty check
			// here.
			int ret = 0;
			ret=dal.Delete(p_strKey);
			return ret;

		}
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			// A call such as Delete("Id=1") with no SqlParameter arguments binds to the key
			// overload above, not to this one, because C# prefers a method applicable in normal
			// form over a params expansion; pass at least one parameter, or an explicit array, to
			// reach this filter-based delete.
			int ret = 0;
			ret=dal.Delete(p_strWhere, paras);
			return ret;
		}
		public int Delete(Common.Utility.TransactionManager trans,Shop.Model.AdminRole entity)
		{
			int ret = 0;
			ret=dal.Delete(trans,entity);
			return ret;

		}
		public int Delete(Common.Utility.TransactionManager trans,string p_strKey)
		{
			int ret = 0;
			ret=dal.Delete(trans,p_strKey);
			return ret;

		}
		public int Delete(Common.Utility.TransactionManager trans,string p_strWhere, params SqlParameter[] paras)
		{
			int ret = 0;
			ret=dal.Delete(trans,p_strWhere, paras);
			return ret;
		}
		public int Delete(List<Shop.Model.AdminRole> entityList)
		{
			int ret = 0;
			ret=dal.Delete(entityList);
			return ret;

		}
		public int Delete(Common.Utility.TransactionManager trans,List<Shop.Model.AdminRole> entityList)
		{
			int ret = 0;
			ret=dal.Delete(trans,entityList);
			return ret;

		}
		public int Clear()
		{
			int ret = 0;
			// Takes no key or filter, so what gets cleared is set entirely by the data layer; use
			// the transaction overload below when the clear must commit or roll back together with
			// other changes.
			ret=dal.Clear();
			return ret;

		}
		public int Clear(Common.Utility.TransactionManager trans)
		{
			int ret = 0;
			ret=dal.Clear(trans);
			return ret;

		}
		/// <summary>
		/// 取得所有实体
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		public void GetAll(List<Shop.Model.AdminRole> entityList)
		{
			// Results are written into the caller's list instead of being returned; an empty
			// filter, empty ordering and null parameters are passed, and how those blanks are read
			// is up to the data layer.
			dal.Find(entityList,"","",null);
		}

		/// <summary>
		/// 按给定的条件返回实体列表
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		/// <param name="orderBy">排序条件</param>
		public void GetAll(List<Shop.Model.AdminRole> entityList,string orderBy)
		{
			dal.Find(entityList,"",orderBy,null);
		}

		/// <summary>
		/// 取得所有实体
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList)
		{
			dal.Find(trans, entityList,"","",null);
		}

		/// <summary>
		/// 按给定的条件返回实体列表
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		/// <param name="orderBy">排序条件</param>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList,string orderBy)
		{
			dal.Find(trans, entityList ,"",orderBy,null);
		}

		public void Find(Shop.Model.AdminRole entity,string p_strWhere)
		{
			// The single-entity lookups fill the passed object in place and return nothing, so
			// this method gives no signal of whether any row matched.
			dal.Find(entity,p_strWhere,null);
		}

		public void Find(Shop.Model.AdminRole entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entity, p_strWhere, paras);
		}

		public void Find(List<Shop.Model.AdminRole> entityList, string p_strWhere)
		{
            // A call Find(list, where, someString) binds to the orderBy overload below, since a
            // string argument cannot match the SqlParameter array.
            dal.Find(entityList, p_strWhere, "", null);
		}
        public void Find(List<Shop.Model.AdminRole> entityList, string p_strWhere, string orderBy)
		{
            dal.Find(entityList, p_strWhere,orderBy, null);
		}
		public void Find(List<Shop.Model.AdminRole> entityList, string p_strWhere, params SqlParameter[] paras) 
		{
            dal.Find(entityList, p_strWhere, "", paras);
		}
        public void Find(List<Shop.Model.AdminRole> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras) 
		{
            dal.Find(entityList, p_strWhere, orderBy, paras);
		}

		public void Find(Common.Utility.TransactionManager trans,Shop.Model.AdminRole entity,string p_strWhere)
		{
			dal.Find(trans, entity, p_strWhere, null);
		}

		public void Find(Common.Utility.TransactionManager trans,Shop.Model.AdminRole entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans,entity, p_strWhere, paras);
		}

		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList, string p_strWhere)
		{
            dal.Find(trans, entityList, p_strWhere, "", null);
		}
        public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList, string p_strWhere, string orderBy)
		{
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList, string p_strWhere, params SqlParameter[] paras)
		{
            dal.Find(trans, entityList, p_strWhere, "", paras);
		}
        public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.AdminRole> entityList, string p_strWhere,string orderBy, params SqlParameter[] paras)
		{
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		public DataTable GetDataTable(string p_strWhere)
		{
            // A new DataTable is made on every call and handed to the data layer to fill, so
            // separate calls never share a table.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
			return dt;
		}
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, "", paras);
			return dt;
		}
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The returned table is the caller's table (or a new one if none is given), filled by the data layer.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			return dt;
		}
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
            // Empty filter and ordering, like GetAll, but the rows come back as a DataTable rather
            // than as model objects.
            dal.GetDataTable(dt, "", "", null);
			return dt;
		}

        public void GetPageDataTable(string p_strTableName, string p_strFields,
            string p_strKey, string p_strWhere, int p_iCurrentPage,
            int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
           // Unlike the paging overload below, this one returns nothing: the caller names the
           // table, fields and key column, supplies the DataTable to fill, and reads the total row
           // count from p_iTotalRows.
           dal.GetPageDataTable(p_strTableName, p_strFields,
            p_strKey,  p_strWhere,  p_iCurrentPage,
             p_iPageSize,  p_dt, out  p_iTotalRows);
        }
        #region 分页
		/// <summary>
        /// 取得分页列表
		/// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The caller receives the table the data layer returns, together with the total row
			// count through the out parameter.
			dt = dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}
		#endregion

		/// <summary>
		/// 执行sql语句
		/// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
            // p_strSql is run as given with null parameters, so any values must already be in the
            // text; the params overload below keeps values separate from the statement.
            dt = dal.FillDataTable(p_strSql, null);
			return dt;

		}
		public DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans,p_strSql, null);
			return dt;

		}
		/// <summary>
		/// 执行sql语句
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
			return dt;

		}
		public DataTable FillDataTable(Common.Utility.TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
			return dt;

		}
		public int ExecuteNonQuery(string cmdText)
		{
		    int result = 0;
            // With no parameters, null is forwarded rather than an empty array.
            result = dal.ExecuteNonQuery(cmdText, null);
			return result;
		}
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
            int result = 0;
            result = dal.ExecuteNonQuery(cmdText, paras);
			return result;
		}
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText)
		{
            int result = 0;
            result = dal.ExecuteNonQuery(trans, cmdText, null);
			return result;
		}
		public int ExecuteNonQuery(Common.Utility.TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
            int result = 0;
            result = dal.ExecuteNonQuery(trans, cmdText, paras);
			return result;
		}
		public object ExecuteScalar(string cmdText)
		{
		    object result; 
            // The result is an untyped object straight from the data layer; this method does no
            // conversion, so callers cast it themselves.
            result = dal.ExecuteScalar(cmdText,null);
			return result;
		}
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object result;
            result = dal.ExecuteScalar(cmdText, paras);
			return result;
		}
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText)
		{
			object result;
            result = dal.ExecuteScalar(trans,cmdText, null);
			return result;
		}
		public object ExecuteScalar(Common.Utility.TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object result;
            result = dal.ExecuteScalar(trans, cmdText, paras);
			return result;
		}

		public bool IsExist(string strWhere)
		{
		    bool result = false;
            // The true or false answer comes entirely from the data layer's evaluation of
            // strWhere.
            result = dal.IsExist(strWhere, null);
			return result;
		}
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
            bool result = false;
            result = dal.IsExist(strWhere, paras);
			return result;
		}
		public bool IsExist(Common.Utility.TransactionManager trans, string strWhere)
		{
            bool result = false;
            result = dal.IsExist(trans, strWhere, null);
			return result;
		}
		public bool IsExist(Common.Utility.TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
            bool result = false;
            result = dal.IsExist(trans, strWhere, paras);
			return result;
		}
	}
}
