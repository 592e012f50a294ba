/*
 * Gives callers a business-layer entry point for HotWord records by passing each call to a single
 * data-access object. Every method makes exactly one call on dal. It either returns what that call
 * gives back or, for the void Find, GetAll and first GetPageDataTable overloads, leaves the
 * results in the entity, list or table the caller passed in. Most operations come in pairs: a
 * plain form, and a form taking a TransactionManager first that hands it through unchanged. No
 * method checks its arguments or catches exceptions, so null, empty or failing input behaves
 * however dal handles it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Shop.Model;
using Common.Utility;
using Shop.IDAL;
using Shop.DALFactory;

namespace Shop.BLL
{
    public class HotWordBLL
    {
        /// <summary>
        /// Created once when a HotWordBLL is constructed and never reassigned, so all calls on one
        /// instance share the same IHotWord object. Which implementation that is depends only on
        /// DataAccess.CreateHotWordDAL.
        /// </summary>
        private readonly IHotWord dal = DataAccess.CreateHotWordDAL();

		#region 增
		/// <summary>
		/// 增加一个对象实体
		/// </summary>
		public int Insert(HotWord entity)
		{
			int retVal = 0;
            // The int from dal is returned as-is. Its meaning, such as an affected-row count or a
            // new key, is defined by the data-access implementation, not here.
            retVal = dal.Insert(entity);
			return retVal;
		}

		/// <summary>
		/// 增加一个对象实体(支持批量事务插入)
		/// </summary>
		public int Insert(List<HotWord> entityList)
		{
			int retVal = 0;
            // The whole list goes to dal in one call rather than being looped here. Batching and
            // the handling of an empty list are left to dal.
            retVal = dal.Insert(entityList);
			return retVal;
		}

		/// <summary>
		/// 增加一个对象实体--带事务
		/// </summary>
		public int Insert(TransactionManager trans, HotWord entity)
		{
			int retVal = 0;
            // trans is only passed along; nothing here begins, commits or rolls back the
            // transaction. The caller must end it after grouping this insert with its other
            // statements.
            retVal = dal.Insert(trans,entity);
			return retVal;
		}

		/// <summary>
		/// 增加一个对象实体(支持批量事务插入)--带事务
		/// </summary>
		public int Insert(TransactionManager trans, List<HotWord> entityList)
		{
			int retVal = 0;
            // A failure partway through the batch propagates to the caller uncaught. Whether
            // earlier rows survive depends on how the caller then ends trans.
            retVal = dal.Insert(trans,entityList);
			return retVal;
		}
		#endregion

		#region 改
		/// <summary>
		/// 更新一个对象实体
		/// </summary>
		public int Update(HotWord entity)
		{
			int retVal = 0;
            // Only the entity is supplied, with no separate key or where clause. Whatever
            // identifies the row to change has to come from the entity's own values.
            retVal = dal.Update(entity);
			return retVal;
		}

		/// <summary>
		/// 更新一个对象实体(支持批量事务update)
		/// </summary>
		public int Update(List<HotWord> entityList)
		{
			int retVal = 0;
            retVal = dal.Update(entityList);
			return retVal;
		}

		/// <summary>
		/// 更新一个对象实体--带事务
		/// </summary>
		public int Update(TransactionManager trans, HotWord entity)
		{
			int retVal = 0;
            retVal = dal.Update(trans,entity);
			return retVal;
		}

		/// <summary>
		/// 更新一个对象实体(支持批量事务update)--带事务
		/// </summary>
		public int Update(TransactionManager trans, List<HotWord> entityList)
		{
			int retVal = 0;
            // Mirrors the Insert overloads: the list goes to dal in a single call, and trans joins
            // the update to the caller's transaction.
            retVal = dal.Update(trans,entityList);
			return retVal;
		}

		#endregion

		#region 删
        /// <summary>
        /// 通过Entity调用删除方式
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(HotWord entity)
        {
			int retVal = 0;
            retVal = dal.Delete(entity);
			return retVal;
        }
        
        /// <summary>
        /// 通过KEY调用删除方式
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
			int retVal = 0;
            // A call like Delete("x") with one string binds to this key overload, not the
            // where-clause overload below. C# prefers a method applicable in normal form over one
            // that needs params expansion. To delete by a where clause with no parameters, pass an
            // explicit empty SqlParameter array.
            retVal = dal.Delete(p_strKey);
			return retVal;
        }

        /// <summary>
        /// 根据Where子句调用删除
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="paras">参数值</param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
			int retVal = 0;
            // C# builds paras from any SqlParameter arguments that follow p_strWhere. An explicit
            // null or empty array also binds here, and dal receives it unchanged.
            retVal = dal.Delete(p_strWhere, paras);
			return retVal;
        }

        /// <summary>
        /// 通过Entity调用删除方式--带事务
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, HotWord entity)
        {
			int retVal = 0;
            retVal = dal.Delete(trans, entity);
			return retVal;
        }
        
        /// <summary>
        /// 通过KEY调用删除方式--带事务
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
			int retVal = 0;
            // The same binding rule applies with trans in front: Delete(trans, "x") reaches this
            // key overload, not the transactional where-clause one.
            retVal = dal.Delete(trans, p_strKey);
			return retVal;
        }

        /// <summary>
        /// 根据Where子句调用删除--带事务
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="paras">参数值</param>
        /// <returns></returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
			int retVal = 0;
            retVal = dal.Delete(trans, p_strWhere, paras);
			return retVal;
        }

        public int Delete(List<HotWord> entityList)
        {
            int retVal = 0;
            // The entities themselves are handed over, so dal works out from each one which row to
            // remove.
            retVal = dal.Delete(entityList);
            return retVal;
        }

        public int Delete(TransactionManager trans, List<HotWord> entityList)
        {
            int retVal = 0;
            retVal = dal.Delete(trans, entityList);
            return retVal;
        }

        public int Clear()
        {
            int retVal = 0;
            // No filter or key is taken. What gets removed and the returned count are fixed
            // entirely by dal.Clear.
            retVal = dal.Clear();
            return retVal;
        }

        public int Clear(TransactionManager trans)
        {
            int retVal = 0;
            // Passing trans groups the clear with the caller's other statements on the same
            // transaction.
            retVal = dal.Clear(trans);
            return retVal;
        }

		#endregion

		#region 查
        public void GetAll(List<HotWord> entityList)
        {
          // GetAll differs from Find only in the arguments it fixes: empty strings for where and
          // order-by, and null for paras. Nothing is returned, so entityList carries the results.
          dal.Find(entityList, "","",null);
        }


        public void GetAll(List<HotWord> entityList, string orderBy)
        {
          // orderBy is forwarded as raw text next to an empty where string.
          dal.Find(entityList, "", orderBy, null);
        } 

        public void GetAll(TransactionManager trans, List<HotWord> entityList)
        {
            // The read goes through the caller's transaction, alongside the other statements the
            // caller runs on trans.
            dal.Find(trans, entityList, "", "", null);
        }


        public void GetAll(TransactionManager trans, List<HotWord> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        } 

		/// <summary>
		/// 根据HotWord的对象查询
		/// </summary>
		public void Find(HotWord entity, string p_strWhere)
		{
			// The method returns void, so whether a row was found can only show in the state dal
			// leaves in entity.
			dal.Find(entity, p_strWhere,null);
		}

		/// <summary>
		/// 根据HotWord的对象查询(带参数)
		/// </summary>
		public void Find(HotWord entity,string p_strWhere,params SqlParameter[] paras)
		{
			// Find(entity, where) with no further arguments binds to the overload above, which
			// passes null for paras. Calling this one with an explicit empty array forwards that
			// empty array instead.
			dal.Find(entity,p_strWhere,paras);
		} 

		/// <summary>
		/// 根据HotWord的对象列表查询
		/// </summary>
		public void Find(List<HotWord> entityList, string p_strWhere)
		{
			// An empty order-by string and null paras are filled in here. GetAll also fixes the
			// where text to an empty string.
			dal.Find(entityList, p_strWhere, "", null);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询
		/// </summary>
		public void Find(List<HotWord> entityList, string p_strWhere, string orderBy)
		{
			// Find(list, where, "Name") binds here rather than to the params overload, because a
			// string argument cannot convert to SqlParameter.
			dal.Find(entityList, p_strWhere, orderBy, null);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询(带参数)
		/// </summary>
		public void Find(List<HotWord> entityList, string p_strWhere,params SqlParameter[] paras)
		{
            // Reached when the arguments after the where string are SqlParameter values; order-by
            // is fixed to an empty string.
            dal.Find(entityList, p_strWhere, "", paras);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询(带参数)
		/// </summary>
		public void Find(List<HotWord> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            // Every non-transactional list Find and GetAll forwards to this same dal.Find call
            // with some of these four arguments fixed.
            dal.Find(entityList, p_strWhere, orderBy, paras);
		}

		/// <summary>
		/// 根据HotWord的对象查询--带事务
		/// </summary>
		public void Find(TransactionManager trans, HotWord entity, string p_strWhere)
		{
			dal.Find(trans, entity, p_strWhere,null);
		}

		/// <summary>
		/// 根据HotWord的对象查询(带参数)--带事务
		/// </summary>
		public void Find(TransactionManager trans, HotWord entity,string p_strWhere,params SqlParameter[] paras)
		{
			dal.Find(trans, entity,p_strWhere,paras);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询--带事务
		/// </summary>
		public void Find(TransactionManager trans, List<HotWord> entityList, string p_strWhere)
		{
			// The transactional list overloads mirror the plain ones argument for argument, with
			// trans added in front, and the same overload-binding rules apply.
			dal.Find(trans, entityList, p_strWhere, "", null);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询--带事务
		/// </summary>
		public void Find(TransactionManager trans, List<HotWord> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询(带参数)--带事务
		/// </summary>
		public void Find(TransactionManager trans, List<HotWord> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			dal.Find(trans, entityList, p_strWhere, "", paras);
		}

		/// <summary>
		/// 根据HotWord的对象列表查询(带参数)--带事务
		/// </summary>
		public void Find(TransactionManager trans, List<HotWord> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			// The other transactional list Find and GetAll methods forward to the same dal.Find
			// call with some of these arguments fixed.
			dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable retDt = new DataTable();
            // A new table is created on each call, so two calls never return the same DataTable
            // object.
            dal.GetDataTable(retDt, p_strWhere, "", null);
            return retDt;
        }

        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable retDt = new DataTable();
            // GetDataTable(where, order) with two strings binds here, not to the params overload
            // below.
            dal.GetDataTable(retDt, p_strWhere, p_strOrderBy, null);
            return retDt;
        }

        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable retDt = new DataTable();
            // A one-string call GetDataTable(where) goes to the first overload, which passes null
            // for paras. This one runs only when SqlParameter values follow.
            dal.GetDataTable(retDt, p_strWhere, "", paras);
            return retDt;
        }

        /// <summary>
        /// The table that is filled and returned is p_dt, or one created here when p_dt is null.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // Rows or columns already present in p_dt are not cleared here before dal fills it.
            DataTable retDt = p_dt ?? new DataTable();
            dal.GetDataTable(retDt, p_strWhere, p_strOrderBy, paras);
            return retDt;
        }

        public DataTable GetDataTable()
        {
            DataTable retDt = new DataTable();
            // Fixes both the where and order-by text to empty strings and passes null for paras.
            dal.GetDataTable(retDt, "", "", null);
            return retDt;
        }


        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Fills the caller's p_dt and returns the total row count through p_iTotalRows. The
            // ints come as current page then page size, the reverse of the next overload, so
            // swapped arguments still compile.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere,
             p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable retDt = new DataTable();
            // The table created on the line above is replaced by the one dal returns. The
            // arguments run page size then current page: a 20-row page 3 is passed as (where, 20,
            // 3, out total, order).
            retDt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return retDt;
        }

        /// <summary>
        /// 通过存储过程取表
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable retDt = new DataTable();
            // The returned table is the one dal.FillDataTable gives back, not the one created on
            // the line above. null is passed for paras.
            retDt=dal.FillDataTable(p_strSql, null);
            return retDt;
        }

        /// <summary>
        /// 通过存储过程取表--带事务
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable retDt = new DataTable();
            retDt = dal.FillDataTable(trans, p_strSql, null);
            return retDt;
        }
        /// <summary>
        /// 通过存储过程取表
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="paras">参数数组</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable retDt = new DataTable();
            // FillDataTable(sql) with one argument binds to the overload above. This one is used
            // only when SqlParameter values or an explicit array follow.
            retDt = dal.FillDataTable(p_strSql,paras);
            return retDt;
        }        
    
        /// <summary>
        /// 通过存储过程取表--带事务
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="paras">参数数组</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable retDt = new DataTable();
            retDt = dal.FillDataTable(trans,p_strSql,paras);
            return retDt;
        }

        /// <summary>
        /// 执行非查询
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int retVal = 0;
            // Passes null as the parameter array and returns dal's int unaltered.
            retVal = dal.ExecuteNonQuery(cmdText, null);

            return retVal;
        }
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int retVal = 0;
            // Chosen only when arguments follow cmdText; a bare ExecuteNonQuery(sql) binds to the
            // overload above.
            retVal = dal.ExecuteNonQuery(cmdText, paras);

            return retVal;
        }


        /// <summary>
        /// 执行非查询--带事务
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager trans,string cmdText)
        {
            int retVal = 0;
            // cmdText runs under the caller's transaction; committing or rolling back stays the
            // caller's job.
            retVal = dal.ExecuteNonQuery(trans, cmdText, null);

            return retVal;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int retVal = 0;
            retVal = dal.ExecuteNonQuery(trans, cmdText, paras);
            return retVal;
        }

        public object ExecuteScalar(string cmdText)
        {
            object retVal = new Object();
            // The object created on the line above is always overwritten, so the caller gets
            // exactly what dal.ExecuteScalar returns.
            retVal = dal.ExecuteScalar(cmdText, null);
            return retVal;
        }
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object retVal = new Object();
            retVal = dal.ExecuteScalar(cmdText, paras);
            return retVal;
        }


        public object ExecuteScalar(TransactionManager trans,string cmdText)
        {
            object retVal = new Object();
            retVal = dal.ExecuteScalar(trans,cmdText,null);
            return retVal;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object retVal = new Object();
            retVal = dal.ExecuteScalar(trans, cmdText, paras);
            return retVal;
        }

        public bool IsExist(string strWhere)
        {
            bool retVal = false;
            // false is only a starting value and is replaced by dal's answer for strWhere.
            retVal = dal.IsExist(strWhere, null);
            return retVal;
        }

        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool retVal = false;
            retVal = dal.IsExist(strWhere, paras);
            return retVal;
        }

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool retVal = false;
            // Running the check on trans keeps it in the same transaction as the caller's other
            // statements.
            retVal = dal.IsExist(trans, strWhere, null);
            return retVal;
        }

        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool retVal = false;
            // As in every other method here, dal's result is returned unchanged, with no caching
            // between calls.
            retVal = dal.IsExist(trans, strWhere, paras);
            return retVal;
        }
        #endregion
	}
}
