/*
 * Wraps RelaProducts data access in a business layer whose public methods, apart from the
 * constructor, each make a single call on one IRelaProducts object obtained from
 * DataAccess.CreateRelaProductsDAL. The operations cover inserts, updates, deletes, clearing, list
 * and entity lookups, DataTable reads, paging, raw SQL commands and existence tests, each with a
 * variant taking a TransactionManager. Overloads without a filter, ordering or parameters supply
 * "" or null to the data layer. Results and exceptions are passed back as they come, so validation
 * and finishing a transaction are the caller's job.
 */
using System.Collections.Generic;
using Shop.Model;
using Shop.DALFactory;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
namespace Shop.BLL
{
    /// <summary>
    /// 数据操作类RelaProductsBLL
    /// 主要用于数据库操作
    /// </summary>
	public class RelaProductsBLL
	{
        /// <summary>
        /// Every RelaProductsBLL gets its own data-access object from the factory when the field
        /// initializer runs. All calls on that instance share it, and swapping the implementation
        /// means changing only what CreateRelaProductsDAL returns.
        /// </summary>
        private readonly Shop.IDAL.IRelaProducts dal = Shop.DALFactory.DataAccess.CreateRelaProductsDAL();
		/// <summary>
		/// The body is empty because the data-access field is already set by the time it runs.
		/// </summary>
		public RelaProductsBLL()
		{}

		#region  基本操作方法
        /// <summary>
        /// 插入一条RelaProducts记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(Shop.Model.RelaProducts entity)
        {
            int num = 0;
            // The data layer's count is returned exactly. The initial zero never survives, because
            // it is replaced on this line.
            num = dal.Insert(entity);
            return num;
        }
        /// <summary>
        /// 批量插入RelaProducts实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            // The batch is handed over in one call, so an empty or null list is handled, or
            // rejected, by dal.Insert.
            num = dal.Insert(entityList);
            return num;
        }
        /// <summary>
        /// 插入一条RelaProducts记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(TransactionManager trans, Shop.Model.RelaProducts entity)
        {
            int num = 0;
            // The insert joins the transaction held by trans. Committing or rolling back stays
            // with whoever created it.
            num = dal.Insert(trans, entity);
            return num;
        }
        /// <summary>
        /// 批量插入RelaProducts实体对象
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(TransactionManager trans, List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            num = dal.Insert(trans, entityList);
            return num;
        }
        /// <summary>
        /// 更新一条RelaProducts记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(Shop.Model.RelaProducts entity)
        {
            int num = 0;
            // The entity goes to the data layer untouched, and its reported count comes back
            // unaltered.
            num = dal.Update(entity);
            return num;
        }
        /// <summary>
        /// 批量Update实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            num = dal.Update(entityList);
            return num;
        }
        /// <summary>
        /// 更新一条RelaProducts记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(TransactionManager trans, Shop.Model.RelaProducts entity)
        {
            int num = 0;
            // Single-entity update inside the caller's transaction.
            num = dal.Update(trans, entity);
            return num;
        }
        /// <summary>
        /// 批量Update实体对象
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(TransactionManager trans, List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            // Batch update under trans in one data-layer call.
            num = dal.Update(trans, entityList);
            return num;
        }
        /// <summary>
        /// 删除一条RelaProducts记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(Shop.Model.RelaProducts entity)
        {
            int num = 0;
            num = dal.Delete(entity);
            return num;
        }
        /// <summary>
        /// 删除一条RelaProducts记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(string p_strKey)
        {
            int num = 0;
            // Overload resolution sends a lone string here. Delete("7") is taken as a key, because
            // this method applies in normal form while the filter overload needs its params array
            // expanded.
            num = dal.Delete(p_strKey);
            return num;
        }
        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int num = 0;
            // Reached by passing a filter plus one or more SqlParameter values, an empty array or
            // null. The parameters go to the data layer next to the filter text.
            num = dal.Delete(p_strWhere, paras);
            return num;
        }
        /// <summary>
        /// 删除一条RelaProducts记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(TransactionManager trans, Shop.Model.RelaProducts entity)
        {
            int num = 0;
            num = dal.Delete(trans, entity);
            return num;
        }
        /// <summary>
        /// Transactional delete by key. A trans-plus-string call picks this over the filter version
        /// below, for the same reason as the non-transactional pair.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int num = 0;
            num = dal.Delete(trans, p_strKey);
            return num;
        }
        /// <summary>
        /// Filter delete within trans. An explicit null for paras arrives at the data layer as
        /// null.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int num = 0;
            num = dal.Delete(trans, p_strWhere, paras);
            return num;
        }
        /// <summary>
        /// Deletes the listed entities in one call without a transaction.
        /// </summary>
        public int Delete(List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            num = dal.Delete(entityList);
            return num;
        }
        public int Delete(TransactionManager trans, List<Shop.Model.RelaProducts> entityList)
        {
            int num = 0;
            num = dal.Delete(trans, entityList);
            return num;
        }
         /// <summary>
        ///清除RelaProducts表
        /// <returns>成功返回1失败返回0</returns>
        public int Clear()
        {
            int num = 0;
            // Takes no condition, so the whole RelaProducts table is targeted. The result is
            // whatever dal.Clear reports.
            num = dal.Clear();
            return num;
        }
        /// <summary>
        ///清除RelaProducts表
        /// </summary>
        /// <param name="trans">执行清除动作的数据事务管理实例</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Clear(TransactionManager trans)
        {
            int num = 0;
            // Table clear carried out under the caller's transaction.
            num = dal.Clear(trans);
            return num;
        }
        public void GetAll(List<Shop.Model.RelaProducts> entityList)
        {
            // Everything is read by giving Find an empty filter and ordering with null parameters.
            // The method returns nothing, so rows reach the caller only through entityList.
            dal.Find(entityList, "", "", null);
        }
        public void GetAll(List<Shop.Model.RelaProducts> entityList,string orderBy)
        {
            // The caller's orderBy text is forwarded unchanged, with an empty filter.
            dal.Find(entityList, "", orderBy, null);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.RelaProducts> entityList)
        {
            // All rows read under trans, with no filter or ordering.
            dal.Find(trans, entityList, "", "", null);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.RelaProducts> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        public void Find(Shop.Model.RelaProducts entity, string p_strWhere)
        {
            // The entity argument is the output, since nothing is returned. With just two
            // arguments, this overload wins over the params version below.
            dal.Find(entity, p_strWhere, null);
        }
        public void Find(Shop.Model.RelaProducts entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Selected when the caller adds parameters after p_strWhere.
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(List<Shop.Model.RelaProducts> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }
        public void Find(List<Shop.Model.RelaProducts> entityList, string p_strWhere, string orderBy)
        {
            // A string third argument is taken as ordering. To supply parameters instead, they
            // must be SqlParameter values, which pick the next overload.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        public void Find(List<Shop.Model.RelaProducts> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }
        public void Find(List<Shop.Model.RelaProducts> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Filter, ordering and parameters all pass straight through. The shorter overloads
            // above make the same dal.Find call with "" or null filled in.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        public void Find(TransactionManager trans, Shop.Model.RelaProducts entity, string p_strWhere)
        {
            // From here on, each Find overload repeats its non-transactional sibling with trans
            // added as the first argument.
            dal.Find(trans, entity, p_strWhere, null);
        }
        public void Find(TransactionManager trans, Shop.Model.RelaProducts entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<Shop.Model.RelaProducts> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }
        public void Find(TransactionManager trans, List<Shop.Model.RelaProducts> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        public void Find(TransactionManager trans, List<Shop.Model.RelaProducts> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere,"", paras);
        }
        public void Find(TransactionManager trans,List<Shop.Model.RelaProducts> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            // A new table is created, filled by the data layer for p_strWhere with empty ordering
            // and null parameters, and that same object is returned.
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
            // Filtered read with parameters and an empty ordering.
            dal.GetDataTable(dt, p_strWhere, "",paras);
            return dt;
        }
        /// <summary>
        /// This overload alone accepts both an ordering and parameters.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere,string p_strOrderBy, params SqlParameter[] paras)
        {
            // The caller's table is filled and returned; a new one is built only when p_dt is null.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere,p_strOrderBy, paras);
            return dt;
        }
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Reads the full table, with "" for filter and ordering and null for parameters.
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The page number comes before page size here, unlike the overload below. Rows land in
            // the caller's p_dt, and p_iTotalRows is assigned by the data layer through its out
            // parameter.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The order here is page size, then current page. GetPageDataTable(where, 10, 2, out
            // total, order) requests page 2 at 10 rows per page. The table the data layer returns
            // replaces the one created just above.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // Executes the caller's SQL text with null parameters and returns the data layer's own
            // table, not the one allocated before it.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }
        public DataTable FillDataTable(TransactionManager trans,string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Parameterised form, so values can be bound as SqlParameter objects rather than
            // placed in the SQL text.
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans,p_strSql, paras);
            return dt;
        }
        public int ExecuteNonQuery(string cmdText)
        {
            int num = 0;
            // Runs command text with a null parameter array and passes the count back as the data
            // layer reports it.
            num = dal.ExecuteNonQuery(cmdText, null);
            return num;
        }
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int num = 0;
            num = dal.ExecuteNonQuery(cmdText, paras);
            return num;
        }
        public int ExecuteNonQuery(TransactionManager trans ,string cmdText)
        {
            int num = 0;
            num = dal.ExecuteNonQuery(trans , cmdText, null);
            return num;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int num = 0;
            num = dal.ExecuteNonQuery(trans , cmdText, paras);
            return num;
        }
        public object ExecuteScalar(string cmdText)
        {
            object obj = null;
            // The scalar comes back as a bare object. Casting it, and coping with any null, is
            // left to the caller.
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
            obj=dal.ExecuteScalar(trans,cmdText, null);
            return obj;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj=dal.ExecuteScalar(trans,cmdText, paras);
            return obj;
        }
        public bool IsExist(string strWhere)
        {
            bool result = false;
            // The boolean is decided entirely by dal.IsExist for the given filter, with null
            // parameters.
            result = dal.IsExist(strWhere, null);
            return result;
        }
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(strWhere, paras);
            return result;
        }
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            result = dal.IsExist(trans,strWhere, null);
            return result;
        }
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Existence check with parameters, run under the caller's transaction.
            result = dal.IsExist(trans,strWhere, paras);
            return result;
        }
		#endregion  基本操作方法
	}
}
