/*
 * Business-layer facade over Manufacturer data that adds no logic of its own. Each public method
 * other than the constructor forwards its arguments to a data-access object obtained from
 * DataAccess and returns that object's result unchanged. Overloads mostly come in pairs: one runs
 * without a transaction argument, and one takes a TransactionManager so the operation joins the
 * caller's transaction, which is never committed or rolled back here. Shorter overloads fill in
 * defaults before forwarding: an empty string for a missing where or order-by clause, and null for
 * a missing SqlParameter array. Queries either fill a list or DataTable that is passed in or
 * created here, or return the table the data layer builds.
 */
using System.Collections.Generic;
using System.Data;
using Shop.Model;
using Shop.IDAL;
using System.Data.SqlClient;
using Shop.DALFactory;
using Common.Utility;
namespace Shop.BLL
{
    /// <summary>
    /// Instances hold no state besides the data-access reference, and no method below changes that
    /// reference.
    /// </summary>
    public class ManufacturerBLL
    {
        /// <summary>
        /// Resolved once per instance, when the field initializer runs, through the DataAccess
        /// factory; because it is readonly, every call on this instance goes to the same
        /// IManufacturer implementation, and the factory alone decides which class that is.
        /// </summary>
        private readonly IManufacturer dal = DataAccess.CreateManufacturerDAL();

#region 构造函数
        #region public ManufacturerBLL()
        /// <summary>
        /// 构造函数
        /// </summary>
        public ManufacturerBLL() { }
        #endregion
#endregion

		#region 插入
        #region public int Insert(Manufacturer entity)
		/// <summary>
        /// 插入
		/// </summary>
        public int Insert(Manufacturer entity)
		{
			// The local starts at 0 but is always overwritten, so the caller gets exactly the
			// integer the data layer returns; nothing here catches exceptions, so data-layer
			// failures reach the caller as thrown.
			int result = 0;
			result=dal.Insert(entity);
			return result;
		}
        #endregion

        #region public int Insert(List<Manufacturer> entityList)
		/// <summary>
        /// 插入
		/// </summary>
		public int Insert(List<Manufacturer> entityList)
		{
			int result = 0;
			// The whole list goes to the data layer in one call; this method does not loop, skip
			// null items or check for an empty list, so those cases behave as the data layer
			// decides.
			result=dal.Insert(entityList);
			return result;
		}
        #endregion

        #region public int Insert(TransactionManager trans, Manufacturer entity)
		/// <summary>
        /// 插入
		/// </summary>
        public int Insert(TransactionManager trans, Manufacturer entity)
		{
			int result = 0;
			// The TransactionManager is passed through untouched; this method neither begins,
			// commits nor rolls back, so finishing the transaction stays the caller's job.
			result=dal.Insert(trans, entity);
			return result;
		}
        #endregion

        #region public int Insert(TransactionManager trans, List<Manufacturer> entityList)
		/// <summary>
        /// 插入
		/// </summary>
		public int Insert(TransactionManager trans, List<Manufacturer> entityList)
		{
			int result = 0;
			// Same single-call list forwarding as the overload without a transaction, but run
			// inside the caller's transaction.
			result=dal.Insert(trans, entityList);
			return result;
		}
        #endregion
#endregion

		#region 更新
        #region public int Update(Manufacturer entity)
		/// <summary>
        /// 更新
		/// </summary>
        public int Update(Manufacturer entity)
		{
			int result = 0;
			// The entity goes to the data layer as is; this method validates nothing, and the data
			// layer decides which record is matched and which columns are written.
			result=dal.Update(entity);
			return result;
		}
        #endregion

        #region public int Update(List<Manufacturer> entityList)
		/// <summary>
        /// 更新
		/// </summary>
		public int Update(List<Manufacturer> entityList)
		{
			int result = 0;
			// One call for the whole list, with no per-item checks here; an empty or partly
			// invalid list is handled however the data layer handles it.
			result=dal.Update(entityList);
			return result;
		}
        #endregion

        #region public int Update(TransactionManager trans, Manufacturer entity)
		/// <summary>
        /// 更新
		/// </summary>
        public int Update(TransactionManager trans, Manufacturer entity)
		{
			int result = 0;
			// Forwards within the caller's transaction, so the update shares that transaction's
			// outcome with the caller's other work.
			result=dal.Update(trans, entity);
			return result;
		}
        #endregion

        #region public int Update(TransactionManager trans, List<Manufacturer> entityList)
		/// <summary>
        /// 更新
		/// </summary>
		public int Update(TransactionManager trans, List<Manufacturer> entityList)
		{
			int result = 0;
			// The list variant inside a transaction; the returned integer is passed on without any
			// check against the list's count.
			result=dal.Update(trans, entityList);
			return result;
		}
        #endregion
#endregion

		#region 删除
        #region public int Delete(Manufacturer entity)
		/// <summary>
        /// 删除
		/// </summary>
		public int Delete(Manufacturer entity)
		{
			int result = 0;
			// Deletion by entity leaves it to the data layer to decide which of the entity's
			// values identify the row.
			result=dal.Delete(entity);
			return result;
		}
        #endregion

        #region public int Delete(string p_strKey)
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(string p_strKey)
        {
            int result = 0;
            // A call with one string argument binds here, not to the where-clause overload,
            // because C# prefers a method that applies in normal form over a params method in
            // expanded form; so Delete("x") treats "x" as a key.
            result = dal.Delete(p_strKey);
            return result;
        }
        #endregion

        #region public int Delete(string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // To reach this overload without parameters, pass null or an empty SqlParameter array
            // explicitly, since a lone string selects the key overload; paras is forwarded exactly
            // as received.
            result = dal.Delete(p_strWhere, paras);
            return result;
        }
        #endregion

        #region public int Delete(TransactionManager trans, Manufacturer entity)
		/// <summary>
        /// 删除
		/// </summary>
        public int Delete(TransactionManager trans, Manufacturer entity)
		{
			int result = 0;
			// The entity-based delete, run on the caller's TransactionManager.
			result=dal.Delete(trans, entity);
			return result;
		}
        #endregion

        #region public int Delete(TransactionManager trans, string p_strKey)
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int result = 0;
            // Key-based delete inside the caller's transaction; the same one-string binding rule
            // applies after the trans argument.
            result = dal.Delete(trans, p_strKey);
            return result;
        }
        #endregion

        #region public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // Where-clause delete inside the transaction; passing null for paras sends null on to
            // the data layer, while passing no arguments sends an empty array.
            result = dal.Delete(trans, p_strWhere, paras);
            return result;
        }
        #endregion

        #region public int Delete(List<Manufacturer> entityList)
		/// <summary>
        /// 删除
		/// </summary>
		public int Delete(List<Manufacturer> entityList)
		{
			int result = 0;
			// The whole list goes to the data layer in one call, with no per-item filtering here.
			result=dal.Delete(entityList);
			return result;
		}
        #endregion

        #region public int Delete(TransactionManager trans, List<Manufacturer> entityList)
		/// <summary>
        /// 删除
		/// </summary>
        public int Delete(TransactionManager trans, List<Manufacturer> entityList)
		{
			int result = 0;
			// The list delete inside the caller's transaction, so a later rollback by the caller
			// covers it together with the caller's other work.
			result=dal.Delete(trans, entityList);
			return result;
		}
        #endregion

        #region public int Clear()
        /// <summary>
        /// 清空
        /// </summary>
        public int Clear()
        {
            int result = 0;
            // No argument narrows the scope and nothing here guards the call; what is removed is
            // decided entirely by the data layer's Clear.
            result = dal.Clear();
            return result;
        }
        #endregion

        #region public int Clear(TransactionManager trans)
        /// <summary>
        /// 清空
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
            // The transactional Clear, which leaves the caller free to roll it back with other
            // work in the same transaction.
            result = dal.Clear(trans);
            return result;
        }
        #endregion
#endregion

		#region 查询
        #region public void GetAll(List<Manufacturer> entityList)
		/// <summary>
		/// 获得全部ManufacturerList列表
		/// </summary>
		public void GetAll(List<Manufacturer> entityList)
		{
			// An empty where, an empty order-by and null parameters request the unfiltered set;
			// results go into the caller's list, which this method neither creates nor clears.
			dal.Find(entityList, "", "", null);
		}
        #endregion
        #region public void GetAll(List<Manufacturer> entityList, string orderBy)
        /// <summary>
        /// 获得全部ManufacturerList列表
        /// </summary>
        public void GetAll(List<Manufacturer> entityList, string orderBy)
        {
            // Differs from the plain GetAll only by forwarding orderBy; the where clause stays
            // empty.
            dal.Find(entityList, "", orderBy, null);
        }
        #endregion

        #region public void GetAll(TransactionManager trans, List<Manufacturer> entityList)
		/// <summary>
		/// 获得全部ManufacturerList列表
		/// </summary>
		public void GetAll(TransactionManager trans, List<Manufacturer> entityList)
		{
			// The unfiltered list query, run on the caller's transaction so it can see that
			// transaction's work.
			dal.Find(trans, entityList, "", "", null);
		}
        #endregion
        #region public void GetAll(TransactionManager trans, List<Manufacturer> entityList, string orderBy)
        /// <summary>
        /// 获得全部ManufacturerList列表
        /// </summary>
        public void GetAll(TransactionManager trans, List<Manufacturer> entityList, string orderBy)
        {
            // Unfiltered, ordered list query within the transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        #region public void Find(Manufacturer entity, string p_strWhere)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(Manufacturer entity, string p_strWhere)
        {
            // Fills the single entity passed in instead of returning a new one; null goes as the
            // parameter array, so p_strWhere must carry any values inline.
            dal.Find(entity, p_strWhere, null);
        }
        #endregion
        #region public void Find(Manufacturer entity, string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(Manufacturer entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Reached only when SqlParameter values, an explicit array or an explicit null follow
            // the where clause; a two-argument call binds to the overload above.
            dal.Find(entity, p_strWhere, paras);
        }
        #endregion

        #region public void Find(List<Manufacturer> entityList, string p_strWhere)
		/// <summary>
		/// 查询数据
		/// </summary>
			public void Find(List<Manufacturer> entityList, string p_strWhere)
		{
			// Order-by is sent as an empty string and parameters as null.
			dal.Find(entityList, p_strWhere, "", null);
		}
        #endregion
        #region public void Find(List<Manufacturer> entityList, string p_strWhere, string orderBy)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(List<Manufacturer> entityList, string p_strWhere, string orderBy)
        {
            // A third string argument binds here, not to the params overload below, because a
            // string cannot convert to SqlParameter.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        #endregion

        #region public void Find(List<Manufacturer> entityList, string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(List<Manufacturer> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Taken when SqlParameter values follow the where clause; order-by is forwarded as an
            // empty string.
            dal.Find(entityList, p_strWhere, "", paras);
        }
        #endregion
        #region public void Find(List<Manufacturer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(List<Manufacturer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full list query; the shorter list overloads above each forward to the data
            // layer's Find with this argument order.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        #endregion

        #region public void Find(TransactionManager trans, Manufacturer entity, string p_strWhere)
		/// <summary>
		/// 查询数据
		/// </summary>
		public void Find(TransactionManager trans, Manufacturer entity, string p_strWhere)
		{
			// Single-entity lookup on the caller's transaction, with null parameters.
			dal.Find(trans, entity, p_strWhere, null);
		}
        #endregion
        #region public void Find(TransactionManager trans, Manufacturer entity, string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager trans, Manufacturer entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup inside the transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }
        #endregion

        #region public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere)
		/// <summary>
		/// 查询数据
		/// </summary>
			public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere)
		{
			// List query inside the transaction with no ordering and null parameters.
			dal.Find(trans, entityList, p_strWhere, "", null);
		}
        #endregion
        #region public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, string orderBy)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, string orderBy)
        {
            // Ordered list query inside the transaction; a string after the where clause binds
            // here as order-by.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        #endregion

        #region public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised list query inside the transaction; order-by is sent as an empty
            // string.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        #endregion
        #region public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager trans, List<Manufacturer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The transactional form of the four-argument list Find, forwarding every argument
            // unchanged.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        #endregion

        #region public DataTable GetDataTable(string p_strWhere)
		/// <summary>
        /// 获取DataTable
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			// A fresh DataTable is created and the data layer fills it, so each call returns a
			// distinct table that the caller owns.
			DataTable dtResult = new DataTable();
			dal.GetDataTable(dtResult, p_strWhere, "", null);
			return dtResult;
		}
        #endregion
        #region public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dtResult = new DataTable();
            // A second string binds here as the order-by clause; to pass a single SqlParameter
            // instead, the argument must be typed as SqlParameter.
            dal.GetDataTable(dtResult, p_strWhere, p_strOrderBy, null);
            return dtResult;
        }
        #endregion
        #region public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // Order-by is sent as an empty string alongside the caller's parameters.
            dal.GetDataTable(dtResult, p_strWhere, "", paras);
            return dtResult;
        }
        #endregion
        #region public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // When p_dt is null a new table is created; otherwise the caller's table is filled and
            // that same reference is returned. For example, passing null returns a new table,
            // while passing table t returns t itself.
            DataTable dtResult = p_dt ?? new DataTable();
            dal.GetDataTable(dtResult, p_strWhere, p_strOrderBy, paras);
            return dtResult;
        }
        #endregion
        #region public DataTable GetDataTable()
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dtResult = new DataTable();
            // An empty where, an empty order-by and null parameters request the unfiltered table.
            dal.GetDataTable(dtResult, "", "", null);
            return dtResult;
        }
        #endregion

        #region public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        /// <summary>
        /// 分页查询
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Table name, field list, key and where clause are forwarded as strings, and the page
            // is written into the caller's p_dt; page number and size are not range-checked here,
            // and the out count is assigned by the data layer's out argument.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        #endregion

        #region public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt_Result = new DataTable();
            // The caller receives the table the data layer builds; this overload takes page size
            // before current page, the reverse order of the overload above.
            dt_Result = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt_Result;
        }
        #endregion

        #region public DataTable FillDataTable(string p_strSql)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dtResult = new DataTable();
            // p_strSql is a complete statement, not a where clause; it is forwarded with a null
            // parameter array, and the data layer's table is returned.
            dtResult = dal.FillDataTable(p_strSql, null);
            return dtResult;
        }
        #endregion

        #region public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dtResult = new DataTable();
            // Runs the full SQL text on the caller's transaction and returns the data layer's
            // table.
            dtResult = dal.FillDataTable(trans, p_strSql, null);
            return dtResult;
        }
        #endregion

        #region public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // The parameterised form; the caller supplies the values for placeholders in p_strSql.
            dtResult = dal.FillDataTable(p_strSql, paras);
            return dtResult;
        }
        #endregion

        #region public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        /// <summary>
        /// 获取DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dtResult = new DataTable();
            // Parameterised full SQL inside the transaction.
            dtResult = dal.FillDataTable(trans, p_strSql, paras);
            return dtResult;
        }
        #endregion        
#endregion

        #region 其他方法
        #region public int ExecuteNonQuery(string cmdText)
        /// <summary>
        /// 执行SQL语句并返回影响的行数
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
            // Forwards arbitrary command text with null parameters; the count comes solely from
            // the data layer.
            result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }
        #endregion
        #region public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        /// <summary>
        /// 执行SQL语句并返回影响的行数
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // The same command with caller-supplied parameters; with no extra arguments paras is
            // an empty array rather than null.
            result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }
        #endregion

        #region public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        /// <summary>
        /// 执行SQL语句并返回影响的行数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result = 0;
            // The command runs on the caller's TransactionManager.
            result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }
        #endregion
        #region public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        /// <summary>
        /// 执行SQL语句并返回影响的行数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // Parameterised command inside the transaction.
            result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }
        #endregion

        #region public object ExecuteScalar(string cmdText)
        /// <summary>
        /// 执行SQL语句并返回首行指定列
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object result = new object();
            // The placeholder object is replaced by the data layer's result, so the caller gets
            // that value as object and must cast it to the column's type.
            result = dal.ExecuteScalar(cmdText, null);
            return result;
        }
        #endregion
        #region public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        /// <summary>
        /// 执行SQL语句并返回首行指定列
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = new object();
            // Scalar query with parameters; the result is returned unconverted.
            result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }
        #endregion

        #region public object ExecuteScalar(TransactionManager trans, string cmdText)
        /// <summary>
        /// 执行SQL语句并返回首行指定列
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = new object();
            // Scalar query on the caller's transaction.
            result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }
        #endregion
        #region public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        /// <summary>
        /// 执行SQL语句并返回首行指定列
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = new object();
            // Parameterised scalar query inside the transaction.
            result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }
        #endregion

        #region public bool IsExist(string strWhere)
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool result = new bool();
            // new bool() is false, but it is overwritten, so the answer comes only from the data
            // layer's IsExist for strWhere.
            result = dal.IsExist(strWhere, null);
            return result;
        }
        #endregion
        #region public bool IsExist(string strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = new bool();
            // Existence test with caller-supplied parameters.
            result = dal.IsExist(strWhere, paras);
            return result;
        }
        #endregion

        #region public bool IsExist(TransactionManager trans, string strWhere)
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = new bool();
            // Existence test on the caller's transaction.
            result = dal.IsExist(trans, strWhere, null);
            return result;
        }
        #endregion
        #region public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = new bool();
            // Parameterised existence test inside the transaction.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }
        #endregion        
        #endregion
    }
}
