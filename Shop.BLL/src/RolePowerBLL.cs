/*
 * Lets callers read and write role-power records by forwarding each call, once and unchanged, to a
 * data-access object that DataAccess.CreateRolePowerDAL supplies when an instance is built. Almost
 * every operation comes in a plain form and in a form that takes a TransactionManager. That object
 * is passed straight through, so the work can run inside a transaction the caller holds, and
 * nothing here commits or rolls back. Reads either fill a list or entity the caller passes in, or
 * hand back a DataTable, and writes return the count the data layer reports. The only state is the
 * data-access reference, and the class requires no particular call order.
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
    public class RolePowerBLL
    {
		#region 基础方法
		/// <summary>
		/// Set once per instance by the factory and never reassigned; because every method goes
		/// through it, DataAccess decides which storage is used, not this class.
		/// </summary>
		private readonly IRolePower dal=DataAccess.CreateRolePowerDAL();
        /// <summary>
        /// The local starts at 0 but is overwritten by the data layer's count, so 0 comes back only
        /// when the data layer reports it; exceptions are not caught here and reach the caller.
        /// </summary>
        public int Insert(RolePower entity)
        {
			int rows = 0;
			rows = dal.Insert(entity);
            return rows;
        }
        
        /// <summary>
        /// Passes the whole list in one call; how an empty list is handled and what the returned
        /// count covers are left to the data layer.
        /// </summary>
        public int Insert(List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Insert(entityList);
            return rows;
        }
        
        /// <summary>
        /// Same as the plain insert except that trans goes along, so the row is written within the
        /// caller's transaction.
        /// </summary>
        public int Insert(TransactionManager trans, RolePower entity)
        {
			int rows = 0;
			rows = dal.Insert(trans, entity);
            return rows;
        }
        
        public int Insert(TransactionManager trans, List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Insert(trans, entityList);
            return rows;
        }
        
        public int Update(RolePower entity)
        {
			int rows = 0;
			rows = dal.Update(entity);
            return rows;
        }
        
        public int Update(List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Update(entityList);
            return rows;
        }
        
        public int Update(TransactionManager trans, RolePower entity)
        {
			int rows = 0;
			rows = dal.Update(trans, entity);
            return rows;
        }
        
        public int Update(TransactionManager trans, List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Update(trans, entityList);
            return rows;
        }

	    
        /// <summary>
        /// Rows can be picked three ways: by an entity here, by a key string next, or by a
        /// condition with parameters after that; each argument is forwarded as given.
        /// </summary>
        public int Delete(RolePower entity)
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
        /// A call with a single string, such as Delete("x"), binds to the key overload above rather
        /// than here, because C# prefers a match that needs no params expansion; a condition
        /// reaches this overload only when at least one more argument is given.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
			int rows = 0;
			rows = dal.Delete(p_strWhere, paras);
            return rows;
        }
        
        public int Delete(TransactionManager trans, RolePower entity)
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
        /// The same binding rule holds here: trans plus one string goes to the key delete above.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
			int rows = 0;
			rows = dal.Delete(trans, p_strWhere, paras);
            return rows;
        }
        
        public int Delete(List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Delete(entityList);
            return rows;
        }
        
        public int Delete(TransactionManager trans, List<RolePower> entityList)
        {
			int rows = 0;
			rows = dal.Delete(trans, entityList);
            return rows;
        }
        
        /// <summary>
        /// Sends no condition at all; the returned int is whatever count the data layer reports.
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
        /// Uses the same list Find as the overloads below, with an empty condition, an empty order
        /// and null parameters, and fills entityList in place instead of returning anything.
        /// </summary>
        public void GetAll(List<RolePower> entityList)
        {
            dal.Find(entityList, "", "", null);
        }
        
        /// <summary>
        /// Only the ordering text differs from the plain GetAll, and it is forwarded as given.
        /// </summary>
        public void GetAll(List<RolePower> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }
        
        public void GetAll(TransactionManager trans, List<RolePower> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }
        
        public void GetAll(TransactionManager trans, List<RolePower> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        
        /// <summary>
        /// Fills the passed entity rather than returning one; this overload sends null for
        /// parameters, while the params overload below sends the caller's array.
        /// </summary>
        public void Find(RolePower entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }

        public void Find(RolePower entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<RolePower> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// A third string argument binds here as orderBy, not to the params overload below; a bare
        /// null as the third argument fits both string and SqlParameter[], so it does not compile
        /// without a cast.
        /// </summary>
        public void Find(List<RolePower> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// Order is sent as an empty string, so a parameterized query that must be sorted needs the
        /// four-argument overload.
        /// </summary>
        public void Find(List<RolePower> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<RolePower> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        
        public void Find(TransactionManager trans, RolePower entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, RolePower entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// These transaction forms mirror the list Find overloads above, with trans added in front
        /// and the same empty-string and null defaults.
        /// </summary>
        public void Find(TransactionManager trans, List<RolePower> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<RolePower> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<RolePower> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<RolePower> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }



        /// <summary>
        /// Each call makes a fresh DataTable, so results are never shared between callers; only the
        /// condition is sent, with an empty order and null parameters.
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
        /// A second string argument binds to the order overload above, so parameters reach this
        /// overload only when they are given as SqlParameter values.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }
        
        /// <summary>
        /// Returns the caller's table, or one created here when none is given, after the data layer fills it.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        
        /// <summary>
        /// Uses an empty condition, an empty order and null parameters, the same defaults GetAll
        /// uses for lists.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
        
         /// <summary>
         /// Fills the caller's p_dt instead of returning a table, and passes the table name, field
         /// list and key column straight through; the current page comes before the page size here,
         /// so page 2 of 20 rows is passed as 2, 20, while the overload below takes 20, 2.
         /// </summary>
         public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, 
                p_iCurrentPage, p_iPageSize, p_dt, out  p_iTotalRows);
        }
        
        
        /// <summary>
        /// Returns the table the data layer hands back, not the one created on the line before; the
        /// total row count comes back through p_iTotalRows.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere,p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        
                  
        /// <summary>
        /// Sends the caller's SQL text as is, with null parameters; the table created first is
        /// replaced by the one the data layer returns.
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
        /// Runs the caller's command text with null parameters and returns the count the data layer
        /// gives.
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
        /// Returns the data layer's value as object without conversion, so the caller must cast it
        /// and handle a null result.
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
        /// The initial false is replaced by the data layer's answer for the condition; nothing here
        /// alters or checks that answer.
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
