/*
 * Gives callers one business-layer entry point for Products data, where every public method other
 * than the constructor calls the single IProducts object made by DataAccess.CreateProductsDAL.
 * Writes, deletes, table clearing, list and entity queries, DataTable reads, paging, raw SQL and
 * existence checks each come with and without a TransactionManager, and most also with or without
 * SqlParameter values. The shorter overloads pass "" for a missing filter or ordering and null for
 * missing parameters before delegating. Counts, scalars, booleans and exceptions from the data
 * layer come back unchanged, since nothing here checks or catches them.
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
    /// 数据操作类ProductsBLL
    /// 主要用于数据库操作
    /// </summary>
	public class ProductsBLL
	{
        /// <summary>
        /// Created once per ProductsBLL instance by this field initializer, before the empty
        /// constructor body runs. Which concrete class handles Products is decided by
        /// DataAccess.CreateProductsDAL alone, because every method below goes through this one
        /// reference.
        /// </summary>
        private readonly Shop.IDAL.IProducts dal = Shop.DALFactory.DataAccess.CreateProductsDAL();
		public ProductsBLL()
		{}

		#region  基本操作方法
        /// <summary>
        /// 插入一条Products记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(Shop.Model.Products entity)
        {
            int num = 0;
            // The zero assigned above is always overwritten, so the value returned is exactly what
            // dal.Insert reports. A failure shows up only as that value or as an exception from
            // the data layer.
            num = dal.Insert(entity);
            return num;
        }
        /// <summary>
        /// 批量插入Products实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(List<Shop.Model.Products> entityList)
        {
            int num = 0;
            // The whole list goes to the data layer in one call. What an empty list yields, and
            // how rows are counted, is left to dal.Insert.
            num = dal.Insert(entityList);
            return num;
        }
        /// <summary>
        /// 插入一条Products记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(TransactionManager trans, Shop.Model.Products entity)
        {
            int num = 0;
            // Passing trans lets the insert take part in the caller's transaction. Nothing in this
            // class commits or rolls it back, so the caller must finish the transaction after this
            // returns.
            num = dal.Insert(trans, entity);
            return num;
        }
        /// <summary>
        /// 批量插入Products实体对象
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Insert(TransactionManager trans, List<Shop.Model.Products> entityList)
        {
            int num = 0;
            num = dal.Insert(trans, entityList);
            return num;
        }
        /// <summary>
        /// 更新一条Products记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(Shop.Model.Products entity)
        {
            int num = 0;
            num = dal.Update(entity);
            return num;
        }
        /// <summary>
        /// 批量Update实体对象
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(List<Shop.Model.Products> entityList)
        {
            int num = 0;
            num = dal.Update(entityList);
            return num;
        }
        /// <summary>
        /// 更新一条Products记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(TransactionManager trans, Shop.Model.Products entity)
        {
            int num = 0;
            // Same as the single-entity Update, joined to the caller's transaction. The list
            // overload below does the same for a batch.
            num = dal.Update(trans, entity);
            return num;
        }
        /// <summary>
        /// 批量Update实体对象
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Update(TransactionManager trans, List<Shop.Model.Products> entityList)
        {
            int num = 0;
            num = dal.Update(trans, entityList);
            return num;
        }
        /// <summary>
        /// 删除一条Products记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(Shop.Model.Products entity)
        {
            int num = 0;
            num = dal.Delete(entity);
            return num;
        }
        /// <summary>
        /// 删除一条Products记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(string p_strKey)
        {
            int num = 0;
            // A call with a single string binds here. For example, Delete("5") is treated as a key
            // and not sent to the filter overload below, because an overload that applies without
            // expanding params wins over one that needs it.
            num = dal.Delete(p_strKey);
            return num;
        }
        /// <summary>
        /// 按条件删除记录
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int num = 0;
            // This overload is reached only when a second argument follows the filter, such as an
            // empty SqlParameter array or an explicit null. Any values then travel as SqlParameter
            // objects beside the filter text.
            num = dal.Delete(p_strWhere, paras);
            return num;
        }
        /// <summary>
        /// 删除一条Products记录
        /// </summary>
        /// <param name="trans">TransactionManager实例</param>
        /// <param name="entity">实体对象</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Delete(TransactionManager trans, Shop.Model.Products entity)
        {
            int num = 0;
            num = dal.Delete(trans, entity);
            return num;
        }
        /// <summary>
        /// Transactional form of the delete by key. A call with trans and one string lands here
        /// rather than on the filter overload that follows, by the same params rule.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int num = 0;
            num = dal.Delete(trans, p_strKey);
            return num;
        }
        /// <summary>
        /// Deletes by filter within trans. The array reaches the data layer as given, including
        /// null if the caller passes null explicitly.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int num = 0;
            num = dal.Delete(trans, p_strWhere, paras);
            return num;
        }
        /// <summary>
        /// All entities in the list go to one dal.Delete call, with no transaction passed.
        /// </summary>
        public int Delete(List<Shop.Model.Products> entityList)
        {
            int num = 0;
            num = dal.Delete(entityList);
            return num;
        }
        public int Delete(TransactionManager trans, List<Shop.Model.Products> entityList)
        {
            int num = 0;
            num = dal.Delete(trans, entityList);
            return num;
        }
         /// <summary>
        ///清除Products表
        /// <returns>成功返回1失败返回0</returns>
        public int Clear()
        {
            int num = 0;
            // No filter is taken, so the call acts on the whole table. The number returned is
            // dal.Clear's own result.
            num = dal.Clear();
            return num;
        }
        /// <summary>
        ///清除Products表
        /// </summary>
        /// <param name="trans">执行清除动作的数据事务管理实例</param>
        /// <returns>成功返回1失败返回0</returns>
        public int Clear(TransactionManager trans)
        {
            int num = 0;
            num = dal.Clear(trans);
            return num;
        }
        /// <summary>
        /// Reads every row by calling Find with an empty filter, empty ordering and null
        /// parameters. Results reach the caller only through entityList, since the method returns
        /// nothing.
        /// </summary>
        public void GetAll(List<Shop.Model.Products> entityList)
        {
            dal.Find(entityList, "", "", null);
        }
        /// <summary>
        /// Same as above, except that orderBy is forwarded unchanged as the ordering text.
        /// </summary>
        public void GetAll(List<Shop.Model.Products> entityList,string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }
        /// <summary>
        /// The full-table read runs through trans, still with an empty filter and ordering.
        /// </summary>
        public void GetAll(TransactionManager trans, List<Shop.Model.Products> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.Products> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        /// <summary>
        /// Fills the entity passed in rather than returning one. A two-argument call binds here
        /// over the params overload below, and null goes to the data layer for the parameters.
        /// </summary>
        public void Find(Shop.Model.Products entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }
        /// <summary>
        /// Chosen only when at least one argument follows p_strWhere.
        /// </summary>
        public void Find(Shop.Model.Products entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        /// <summary>
        /// Matches rows to p_strWhere with an empty string for ordering.
        /// </summary>
        public void Find(List<Shop.Model.Products> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }
        /// <summary>
        /// A string third argument binds here as orderBy. Only SqlParameter values as the third
        /// argument select the parameter overload that follows.
        /// </summary>
        public void Find(List<Shop.Model.Products> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        public void Find(List<Shop.Model.Products> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }
        /// <summary>
        /// Forwards filter, ordering and parameters as given. The shorter list overloads call the
        /// same dal.Find with "" or null in place of what they lack.
        /// </summary>
        public void Find(List<Shop.Model.Products> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// The transactional Find overloads below mirror the ones above, passing trans first and
        /// filling in the same defaults.
        /// </summary>
        public void Find(TransactionManager trans, Shop.Model.Products entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }
        public void Find(TransactionManager trans, Shop.Model.Products entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<Shop.Model.Products> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }
        public void Find(TransactionManager trans, List<Shop.Model.Products> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        public void Find(TransactionManager trans, List<Shop.Model.Products> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere,"", paras);
        }
        public void Find(TransactionManager trans,List<Shop.Model.Products> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// Builds a new DataTable, has the data layer fill it for p_strWhere with empty ordering
        /// and null parameters, and returns that same instance.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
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
            dal.GetDataTable(dt, p_strWhere, "",paras);
            return dt;
        }
        /// <summary>
        /// This is the only GetDataTable overload that takes both ordering and parameters.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere,string p_strOrderBy, params SqlParameter[] paras)
        {
            // The rows go into p_dt, which is also returned; a new table is made only when p_dt is null.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere,p_strOrderBy, paras);
            return dt;
        }
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
        /// <summary>
        /// Page arguments here run current page, then page size, which is the reverse of the
        /// overload below. Rows go into the caller's p_dt, and p_iTotalRows is set by the data
        /// layer, as its out contract requires.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        /// <summary>
        /// p_iPageSize comes before p_iCurPage here. For example, GetPageDataTable(where, 20, 3,
        /// out total, order) asks for page 3 with 20 rows per page. The table returned is the one
        /// the data layer produces, which replaces the DataTable built on the line before.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        /// <summary>
        /// Runs caller-supplied SQL text with null parameters. It returns the data layer's table in
        /// place of the one just constructed.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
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
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans,p_strSql, paras);
            return dt;
        }
        /// <summary>
        /// Executes arbitrary command text and returns the data layer's count unchanged. The data
        /// layer receives null as the parameter array.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int num = 0;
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
        /// <summary>
        /// Returns the data layer's scalar as a plain object with no conversion. The caller must
        /// cast it and deal with any null it holds.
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
            obj=dal.ExecuteScalar(trans,cmdText, null);
            return obj;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj=dal.ExecuteScalar(trans,cmdText, paras);
            return obj;
        }
        /// <summary>
        /// Existence test for a filter. The result is whatever dal.IsExist decides, with null
        /// passed for the parameters.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool result = false;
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
            result = dal.IsExist(trans,strWhere, paras);
            return result;
        }
		#endregion  基本操作方法
	}
}
