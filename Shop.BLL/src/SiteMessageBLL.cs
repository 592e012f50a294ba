/*
 * Lets callers store, change, remove and query site-message records by passing every request once,
 * unchanged, to a data-access object that DataAccess.CreateSiteMessageDAL returns when an instance
 * is created. Most operations have a plain form and a form whose first argument is a
 * TransactionManager, which is forwarded so the work can join a transaction owned by the caller;
 * nothing here commits or rolls back. Reads fill an entity or a list the caller supplies, or
 * return a DataTable, and writes return the data layer's count. The data-access reference is the
 * only state, and the methods can be called in any order.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;
namespace Shop.BLL
{
    public class SiteMessageBLL
    {
		#region 基础方法
		/// <summary>
		/// Assigned by the factory when the object is built and read by every method, so swapping
		/// storage happens in DataAccess and needs no change here.
		/// </summary>
		private readonly ISiteMessage dal=DataAccess.CreateSiteMessageDAL();
        /// <summary>
        /// The 0 given to rows is only a starting value and is replaced by the data layer's result;
        /// any exception from the data layer propagates, since nothing here catches it.
        /// </summary>
        public int Insert(SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Insert(entity);
            return rows;
        }
        
        /// <summary>
        /// The list is handed over as one argument; treatment of an empty list and the meaning of
        /// the count belong to the data layer.
        /// </summary>
        public int Insert(List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Insert(entityList);
            return rows;
        }
        
        /// <summary>
        /// Differs from the plain insert only by forwarding trans, so the write becomes part of the
        /// caller's transaction.
        /// </summary>
        public int Insert(TransactionManager trans, SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Insert(trans, entity);
            return rows;
        }
        
        public int Insert(TransactionManager trans, List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Insert(trans, entityList);
            return rows;
        }
        
        public int Update(SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Update(entity);
            return rows;
        }
        
        public int Update(List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Update(entityList);
            return rows;
        }
        
        public int Update(TransactionManager trans, SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Update(trans, entity);
            return rows;
        }
        
        public int Update(TransactionManager trans, List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Update(trans, entityList);
            return rows;
        }

	    
        /// <summary>
        /// The record to remove is identified either by an entity, by a key string, or by a
        /// condition plus parameters, and each is forwarded untouched.
        /// </summary>
        public int Delete(SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Delete(entity);
            return rows;
        }
        
        public int Delete(string p_strKey)
        {
			int rows = 0;
			rows = dal.Delete(p_strKey);
            return rows;
        }
        
        /// <summary>
        /// Calling Delete with just one string picks the key overload above, since C# ranks a match
        /// without params expansion higher; this overload runs only when at least one parameter
        /// follows the condition.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
			int rows = 0;
			rows = dal.Delete(p_strWhere, paras);
            return rows;
        }
        
        public int Delete(TransactionManager trans, SiteMessage entity)
        {
			int rows = 0;
			rows = dal.Delete(trans, entity);
            return rows;
        }
        
        public int Delete(TransactionManager trans, string p_strKey)
        {
			int rows = 0;
			rows = dal.Delete(trans, p_strKey);
            return rows;
        }
        
        /// <summary>
        /// With trans in front the same rule applies: trans and one string go to the key delete.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
			int rows = 0;
			rows = dal.Delete(trans, p_strWhere, paras);
            return rows;
        }
        
        public int Delete(List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Delete(entityList);
            return rows;
        }
        
        public int Delete(TransactionManager trans, List<SiteMessage> entityList)
        {
			int rows = 0;
			rows = dal.Delete(trans, entityList);
            return rows;
        }
        
        /// <summary>
        /// No condition is passed, and the count returned is the data layer's own.
        /// </summary>
        public int Clear()
        {
			int rows = 0;
			rows = dal.Clear();
            return rows;
        }
        
        public int Clear(TransactionManager trans)
        {
			int rows = 0;
			rows = dal.Clear(trans);
            return rows;
        }
   

        /// <summary>
        /// Fills entityList in place through the data layer's list Find, sending an empty
        /// condition, an empty order and null for parameters.
        /// </summary>
        public void GetAll(List<SiteMessage> entityList)
        {
            dal.Find(entityList, "", "", null);
        }
        
        /// <summary>
        /// Differs from the plain GetAll only in forwarding the caller's ordering text.
        /// </summary>
        public void GetAll(List<SiteMessage> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }
        
        public void GetAll(TransactionManager trans, List<SiteMessage> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }
        
        public void GetAll(TransactionManager trans, List<SiteMessage> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        
        /// <summary>
        /// The caller's entity is filled in rather than a new one returned; null goes as the
        /// parameters here, whereas the next overload forwards the params array.
        /// </summary>
        public void Find(SiteMessage entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }

        public void Find(SiteMessage entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<SiteMessage> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// A string third argument selects this orderBy overload over the params one; passing a
        /// literal null third is ambiguous between string and SqlParameter[] and needs a cast.
        /// </summary>
        public void Find(List<SiteMessage> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// The order text is sent empty, so sorting a parameterized query needs the overload that
        /// takes both orderBy and paras.
        /// </summary>
        public void Find(List<SiteMessage> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<SiteMessage> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        
        public void Find(TransactionManager trans, SiteMessage entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, SiteMessage entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// Transaction versions of the list Find overloads, with trans first and the same defaults
        /// of empty strings and null parameters.
        /// </summary>
        public void Find(TransactionManager trans, List<SiteMessage> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<SiteMessage> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<SiteMessage> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<SiteMessage> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }



        /// <summary>
        /// A new DataTable is made on each call, so two callers never receive the same table; the
        /// order text is empty and the parameters null.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }
        
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// Because a second string binds to the order overload above, parameters land here only
        /// when they are passed as SqlParameter objects.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }
        
        /// <summary>
        /// The table handed back is p_dt, or one created here when p_dt is null, filled by the data
        /// layer.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        
        /// <summary>
        /// Sends an empty condition, an empty order and null parameters, matching what GetAll sends
        /// for lists.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
        
         /// <summary>
         /// Writes into the caller's p_dt and returns nothing, passing the table name, columns and
         /// key column unchanged; the page number is given before the page size, so page 3 of 10
         /// rows is passed as 3, 10, while the overload below expects 10, 3.
         /// </summary>
         public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, 
                p_iCurrentPage, p_iPageSize, p_dt, out  p_iTotalRows);
        }
        
        
        /// <summary>
        /// The table returned is the one the data layer produces, replacing the one made just
        /// before; the total row count is set through p_iTotalRows.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere,p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        
                  
        /// <summary>
        /// The SQL text is forwarded untouched with null parameters, and the returned table is the
        /// data layer's, not the one created first.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }
        
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
        
        
        /// <summary>
        /// Forwards the command text with null parameters and returns the data layer's count.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
			int rows = 0;
			rows = dal.ExecuteNonQuery(cmdText, null);
            return rows;
        }
        
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int rows = 0;
			rows = dal.ExecuteNonQuery(cmdText, paras);
			return rows;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int rows = 0;
			rows = dal.ExecuteNonQuery(trans, cmdText, null);
			return rows;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int rows = 0;
			rows = dal.ExecuteNonQuery(trans, cmdText, paras);
			return rows;
        }

        /// <summary>
        /// The value is returned as a plain object, so callers cast it and must allow for a null
        /// result.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
			object obj = null;
			obj = dal.ExecuteScalar(cmdText, null);
            return obj;
        }
        
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
			obj = dal.ExecuteScalar(cmdText, paras);
			return obj;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object obj = null;
			obj = dal.ExecuteScalar(trans, cmdText, null);
			return obj;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
			obj = dal.ExecuteScalar(trans, cmdText, paras);
			return obj;
        }
        
        /// <summary>
        /// The starting false is overwritten by the data layer's result for strWhere and returned
        /// without further checks.
        /// </summary>
        public bool IsExist(string strWhere)
		{
			bool isExist = false;
			isExist = dal.IsExist(strWhere, null);
			return isExist;
		}
		
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
			bool isExist = false;
			isExist = dal.IsExist(strWhere, paras);
			return isExist;
		}
		
		public bool IsExist(TransactionManager trans, string strWhere)
		{
			bool isExist = false;
			isExist = dal.IsExist(trans, strWhere, null);
			return isExist;
		}
		
		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
			bool isExist = false;
			isExist = dal.IsExist(trans, strWhere, paras);
			return isExist;
		}
		
		#endregion
    }
}
