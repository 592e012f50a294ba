/*
 * Exposes Flash records through a thin layer in which every public method makes one call on a
 * data-access object created by Shop.DALFactory.DataAccess and returns its result as is. Writes,
 * deletes, lookups, DataTable queries, paging, raw SQL and existence checks each have a plain form
 * and a form taking a Common.Utility.TransactionManager, which lets a caller group several calls
 * under one transaction it commits or rolls back itself. Shorter overloads stand in empty strings
 * for filter and ordering and null for parameters. No exceptions are caught, so data-layer
 * failures pass straight to the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Shop.BLL
{
	/// <summary>
	/// flash的业务逻辑类
	/// </summary>
	public class FlashBLL
	{
		/// <summary>
		/// Created when a FlashBLL is constructed and reused by all of its methods; it is readonly,
		/// so its data layer stays fixed for the object's lifetime.
		/// </summary>
		private readonly Shop.IDAL.IFlash dal = Shop.DALFactory.DataAccess.CreateFlashDAL();

		public int Insert(Shop.Model.Flash entity)
		{
			int ret = 0;
			// ret is overwritten immediately, so the result is whatever the data layer's Insert
			// yields.
			ret=dal.Insert(entity);
			return ret;

		}
		public int Insert(List<Shop.Model.Flash> entityList)
		{
			int ret = 0;
			// The list is forwarded in one call; the handling of an empty list or an item that
			// fails is left to the data layer.
			ret=dal.Insert(entityList);
			return ret;

		}
		public int Insert(Common.Utility.TransactionManager trans,Shop.Model.Flash entity)
		{
			int ret = 0;
			// This insert joins the caller's transaction and is neither committed nor rolled back
			// here.
			ret=dal.Insert(trans,entity);
			return ret;

		}
		public int Insert(Common.Utility.TransactionManager trans,List<Shop.Model.Flash> entityList)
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
		public int Update(Shop.Model.Flash entity)
		{
			int ret = 0;
			// No existence check is made beforehand; an entity with no matching row is reported
			// only through the returned count.
			ret=dal.Update(entity);
			return ret;

		}
		public int Update(List<Shop.Model.Flash> entityList)
		{
			int ret = 0;
			ret=dal.Update(entityList);
			return ret;

		}
		public int Update(Common.Utility.TransactionManager trans,Shop.Model.Flash entity)
		{
			int ret = 0;
			// Stays inside the caller's transaction, so it can be rolled back together with the
			// caller's other changes.
			ret=dal.Update(trans,entity);
			return ret;

		}
		public int Update(Common.Utility.TransactionManager trans,List<Shop.Model.Flash> entityList)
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
		public int Delete(Shop.Model.Flash entity)
		{
			int ret = 0;
			ret=dal.Delete(entity);
			return ret;

		}
		public int Delete(string p_strKey)
		{
			int ret = 0;
			// The string key is forwarded untouched; it is not parsed or checked for emptiness.
			ret=dal.Delete(p_strKey);
			return ret;

		}
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			int ret = 0;
			// Delete("...") with only one string argument resolves to the key overload above,
			// because a method that fits without params expansion is preferred, so a
			// condition-only delete needs at least one SqlParameter or an explicit array.
			ret=dal.Delete(p_strWhere, paras);
			return ret;
		}
		public int Delete(Common.Utility.TransactionManager trans,Shop.Model.Flash entity)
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
		public int Delete(List<Shop.Model.Flash> entityList)
		{
			int ret = 0;
			ret=dal.Delete(entityList);
			return ret;

		}
		public int Delete(Common.Utility.TransactionManager trans,List<Shop.Model.Flash> entityList)
		{
			int ret = 0;
			ret=dal.Delete(trans,entityList);
			return ret;

		}
		public int Clear()
		{
			int ret = 0;
			// No key or filter is given, so the data layer alone decides the extent of the clear;
			// the transaction overload lets it roll back with other work.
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
		public void GetAll(List<Shop.Model.Flash> entityList)
		{
			// Fills the caller's list in place with an empty filter, empty ordering and no
			// parameters, leaving their interpretation to the data layer.
			dal.Find(entityList,"","",null);
		}

		/// <summary>
		/// 按给定的条件返回实体列表
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		/// <param name="orderBy">排序条件</param>
		public void GetAll(List<Shop.Model.Flash> entityList,string orderBy)
		{
			dal.Find(entityList,"",orderBy,null);
		}

		/// <summary>
		/// 取得所有实体
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList)
		{
			dal.Find(trans, entityList,"","",null);
		}

		/// <summary>
		/// 按给定的条件返回实体列表
		/// </summary>
		/// <param name="entityList">要填充的列表</param>
		/// <param name="orderBy">排序条件</param>
		public void GetAll(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList,string orderBy)
		{
			dal.Find(trans, entityList ,"",orderBy,null);
		}

		public void Find(Shop.Model.Flash entity,string p_strWhere)
		{
			// Results go into the passed entity and nothing is returned, so a lookup that matches
			// no row is not signalled by this method.
			dal.Find(entity,p_strWhere,null);
		}

		public void Find(Shop.Model.Flash entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(entity, p_strWhere, paras);
		}

		public void Find(List<Shop.Model.Flash> entityList, string p_strWhere)
		{
            dal.Find(entityList, p_strWhere, "", null);
		}
        public void Find(List<Shop.Model.Flash> entityList, string p_strWhere, string orderBy)
		{
            // Because orderBy is a string, Find(list, where, someString) lands here rather than on
            // the params overload.
            dal.Find(entityList, p_strWhere,orderBy, null);
		}
		public void Find(List<Shop.Model.Flash> entityList, string p_strWhere, params SqlParameter[] paras) 
		{
            dal.Find(entityList, p_strWhere, "", paras);
		}
        public void Find(List<Shop.Model.Flash> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras) 
		{
            dal.Find(entityList, p_strWhere, orderBy, paras);
		}

		public void Find(Common.Utility.TransactionManager trans,Shop.Model.Flash entity,string p_strWhere)
		{
			dal.Find(trans, entity, p_strWhere, null);
		}

		public void Find(Common.Utility.TransactionManager trans,Shop.Model.Flash entity, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans,entity, p_strWhere, paras);
		}

		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList, string p_strWhere)
		{
            dal.Find(trans, entityList, p_strWhere, "", null);
		}
        public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList, string p_strWhere, string orderBy)
		{
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList, string p_strWhere, params SqlParameter[] paras)
		{
            dal.Find(trans, entityList, p_strWhere, "", paras);
		}
        public void Find(Common.Utility.TransactionManager trans, List<Shop.Model.Flash> entityList, string p_strWhere,string orderBy, params SqlParameter[] paras)
		{
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		public DataTable GetDataTable(string p_strWhere)
		{
            DataTable dt = new DataTable();
            // Each call creates its own DataTable for the data layer to fill, so no table is
            // reused between calls.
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
			// The table returned is the caller's table (or a new one if none is given), filled by the data layer.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			return dt;
		}
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
            // Same empty filter and ordering as GetAll, but the result is a DataTable instead of
            // model objects.
            dal.GetDataTable(dt, "", "", null);
			return dt;
		}

        public void GetPageDataTable(string p_strTableName, string p_strFields,
            string p_strKey, string p_strWhere, int p_iCurrentPage,
            int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
           // Fills the caller's p_dt rather than returning a table; the caller supplies table
           // name, field list and key column, and the total row count comes back through
           // p_iTotalRows.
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
			// The table handed back is the one the data layer returns, with the total row count
			// set through the out parameter.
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
            // The statement is run with null parameters, so it must be complete as written; the
            // params overload keeps values apart from the SQL text.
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
            // Null is forwarded as the parameter list when none are given.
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
            // Returns the data layer's untyped value without conversion; the caller is responsible
            // for casting it.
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
            // The boolean comes straight from the data layer's check of strWhere; nothing is added
            // or altered here.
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
