/*
 * Wraps the ProductTag data-access object from the factory in a thin layer where each public
 * method makes exactly one call to it and returns its answer. Behaviour on empty, null or failing
 * input therefore comes from that object alone. Writes, deletes and reads each exist in a
 * stand-alone form and in a form taking a TransactionManager, which lets a caller group several
 * calls into one transaction that this class never starts or finishes. Reads either fill a
 * caller-owned list, entity or DataTable, or return a table, object or bool. Forms without an
 * SqlParameter array send null in that slot.
 */
using System.Data;
using Shop.IDAL;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// 商品相关标签 对象操作类
    /// </summary>
    public class ProductTagBLL
    {
        /// <summary>
        /// This is the only state the class holds. It is set by the factory when a ProductTagBLL is
        /// constructed and is read-only afterwards, so separate instances may hold separate
        /// data-access objects.
        /// </summary>
        readonly IProductTag dal = Shop.DALFactory.DataAccess.CreateProductTagDAL();

        /// <summary>
        /// 对 增 删 改 的扩展
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(Shop.Model.ProductTag entity) 
        {
            int ret = 0;
            // Whatever the data layer returns for this one entity is passed back as is; the
            // initial 0 never reaches the caller.
            ret = dal.Insert(entity);
            return ret;
        }
        
        public int Insert(List<Shop.Model.ProductTag> entityList)
        {
            int ret = 0;
            // The list is handed over whole in one call. The class does not loop, so per-item
            // handling and empty-list results belong to the data layer.
            ret = dal.Insert(entityList);
            return ret;
        }

        public int Insert(TransactionManager trans, Shop.Model.ProductTag entity)
        {
            int ret = 0;
            // With trans supplied, the insert runs inside the caller's unit of work. The caller
            // then decides whether it is committed with the other calls sharing that trans.
            ret = dal.Insert(trans, entity);
            return ret;
        }

        public int Insert(TransactionManager trans, List<Shop.Model.ProductTag> entityList) 
        {
            int ret = 0;
            ret = dal.Insert(trans, entityList);
            return ret;
        }

        public int Update(Shop.Model.ProductTag entity) 
        {
            int ret = 0;
            ret = dal.Update(entity);
            return ret;
        }

        public int Update(List<Shop.Model.ProductTag> entityList)
        {
            int ret = 0;
            ret = dal.Update(entityList);
            return ret;
        }

        public int Update(TransactionManager trans, Shop.Model.ProductTag entity)
        {
            int ret = 0;
            ret = dal.Update(trans, entity);
            return ret;
        }

        public int Update(TransactionManager trans, List<Shop.Model.ProductTag> entityList)
        {
            int ret = 0;
            // Batch update under a transaction. It can be combined with the transactional Insert
            // and Delete forms on the same trans so that they succeed or fail as one group.
            ret = dal.Update(trans, entityList);
            return ret;
        }

        public int Delete(Shop.Model.ProductTag entity) 
        {
            int ret = 0;
            ret = dal.Delete(entity);
            return ret;
        }

        public int Delete(string p_strKey) 
        {
            int ret = 0;
            // Delete("12") lands here as a key, not on the condition overload below. When a params
            // array would be empty, C# prefers the overload that does not expand it.
            ret = dal.Delete(p_strKey);
            return ret;
        }

        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            // Reached only when at least one SqlParameter follows the condition. Each name used in
            // p_strWhere must have its matching parameter in paras.
            ret = dal.Delete(p_strWhere, paras);
            return ret;
        }

        public int Delete(TransactionManager trans, Shop.Model.ProductTag entity)
        {
            int ret = 0;
            ret = dal.Delete(trans, entity);
            return ret;
        }

        public int Delete(TransactionManager trans, string p_strKey)
        {
            int ret = 0;
            // Deletes by key within the caller's transaction. Delete(trans, "12") binds here for
            // the same reason as the key overload without trans.
            ret = dal.Delete(trans, p_strKey);
            return ret;
        }
        
        public int Delete(TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.Delete(trans, p_strWhere, paras);
            return ret;
        }

        public int Delete(List<Shop.Model.ProductTag> entityList)
        {
            int ret = 0;
            // One call for the whole list; the returned number is the data layer's reported total.
            ret = dal.Delete(entityList);
            return ret;
        }

        public int Delete(TransactionManager trans, List<Shop.Model.ProductTag> entityList)
        {
            int ret = 0;
            ret = dal.Delete(trans, entityList);
            return ret;
        }

        public int Clear()
        {
            int ret = 0;
            // Carries no key or condition at all, so how much gets removed is decided entirely by
            // the data layer.
            ret = dal.Clear();
            return ret;
        }

        public int Clear(TransactionManager trans)
        {
            int ret = 0;
            ret = dal.Clear(trans);
            return ret;
        }
        
        /// <summary>
        /// 查询所有记录
        /// </summary>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void GetAll(List<Shop.Model.ProductTag> entityList)
        {
            // Equivalent to Find with an empty condition, an empty order and null parameters.
            // Output goes only into the list the caller passes in.
            dal.Find(entityList, "", "", null);
        }
        public void GetAll(List<Shop.Model.ProductTag> entityList, string orderBy)
        {
            // Keeps the condition empty and forwards orderBy as raw text, so the ordering is
            // whatever the caller's string spells out.
            dal.Find(entityList, "", orderBy, null);
        }
        /// <summary>
        /// 查询所有记录
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.ProductTag> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.ProductTag> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 按查询条件查取数据，输出ProductTag的对象
        /// </summary>
        /// <param name="entity">输出参数：返回对象</param>
        public void Find(Shop.Model.ProductTag entity, string p_strWhere) 
        {
            // Uses null parameters, so p_strWhere needs any values written directly into its text.
            // The found data is written into entity, which the caller reads back after the call.
            dal.Find(entity, p_strWhere, null);
        }
        
        public void Find(Shop.Model.ProductTag entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Find(entity, "Name='x'") still binds to the overload above; this one is chosen only
            // when SqlParameter values are supplied.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按查询条件查询数据，输出ProductTag的list列表
        /// </summary>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void Find(List<Shop.Model.ProductTag> entityList, string p_strWhere)
        {
            // Leaves orderBy empty and parameters null; the next three overloads each open one or
            // both of those slots.
            dal.Find(entityList, p_strWhere, "", null);
        }
        public void Find(List<Shop.Model.ProductTag> entityList, string p_strWhere, string orderBy)
        {
            // Calling with null as the third argument is ambiguous between this overload and the
            // params one below, so it fails to compile. An explicit cast to string or
            // SqlParameter[] resolves it.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        public void Find(List<Shop.Model.ProductTag> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<Shop.Model.ProductTag> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按查询条件查取数据，输出ProductTag的对象
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entity">输出参数：返回对象</param>
        public void Find(TransactionManager trans, Shop.Model.ProductTag entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, Shop.Model.ProductTag entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Transactional single-entity lookup; the entity argument remains the output and is
            // filled in place.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按查询条件查询数据，输出ProductTag的list列表
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void Find(TransactionManager trans, List<Shop.Model.ProductTag> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.ProductTag> entityList, string p_strWhere, string orderBy)
        {
            // A string fourth argument picks this orderBy form; SqlParameter values instead pick
            // the next overload.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.ProductTag> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<Shop.Model.ProductTag> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// 按查询条件查取DataTable对象，输出DataTable的对象
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(string p_strWhere) 
        {
            DataTable dt = new DataTable();
            // Each call builds its own table, fills it through the data layer and returns it, so
            // results never leak between calls.
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy) 
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }
        
        public DataTable GetDataTable(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras) 
        {
            DataTable dt = new DataTable();
            // GetDataTable("TagId=@id", p) resolves here. GetDataTable("TagId=1", "Name") resolves
            // to the orderBy overload above, since a string is not an SqlParameter.
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras) 
        {
            // A non-null p_dt is the very table filled and returned, so the caller keeps the same
            // reference. Passing null makes the method allocate a fresh one.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }
        /// <summary>
        /// 获取所有记录，输出DataTable的对象
        /// </summary>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable() 
        {
            DataTable dt = new DataTable();
            // Fetches with an empty condition and an empty order, giving the DataTable counterpart
            // of GetAll.
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// 按查询条件获取分页数据
        /// </summary>
        /// <param name="p_strTableName">待查询表名</param>
        /// <param name="p_strFields">查询的字段</param>
        /// <param name="p_strKey">表的主键列名，用于排序的列名（必须唯一）</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">页数据量，返回的最大记录数</param>
        /// <param name="p_dt">输出参数：返回当前页的数据</param>
        /// <param name="p_iTotalRows">输出参数：返回查询结果的总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // p_dt is forwarded without a null fallback, and p_iTotalRows is assigned only by the
            // data layer. Table, field list and key are all free text from the caller.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        
        
        /// <summary>
        /// 按查询条件获取分页数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">查询结果的总行数</param>
        /// <param name="p_strOrder">排序字段</param>
        /// <returns>返回数据表</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable ret = new DataTable();
            // Page size precedes page number here, the reverse of the eight-argument overload.
            // (where, 20, 3, out n, "Id") means page 3 with 20 rows per page. The data layer's own
            // table is what gets returned.
            ret = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return ret;
        }
        /// <summary>
        /// 对数据库进行查询操作
        /// </summary>
        /// <param name="p_strSql">查询语句</param>
        /// <returns>返回数据表</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable ret = new DataTable();
            // Executes whatever SQL the caller writes, without parameters, so the query is not
            // restricted to ProductTag rows.
            ret = dal.FillDataTable(p_strSql, null);
            return ret;
        }

        public DataTable FillDataTable(TransactionManager trans ,string p_strSql)
        {
            DataTable ret = new DataTable();
            ret = dal.FillDataTable(trans, p_strSql, null);
            return ret;
        }

        public DataTable FillDataTable(string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable ret = new DataTable();
            // FillDataTable(sql) alone binds to the one-argument overload above; this form is
            // reached when parameters are given.
            ret = dal.FillDataTable(p_strSql, paras);
            return ret;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] paras)
        {
            DataTable ret = new DataTable();
            ret = dal.FillDataTable(trans, p_strSql, paras);
            return ret;
        }
        
        /// <summary>
        /// 执行增、删、改操作
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int ret = 0;
            // Sends arbitrary command text with null parameters and returns the data layer's
            // affected count unchanged.
            ret = dal.ExecuteNonQuery(cmdText, null);
            return ret;
        }

        public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(cmdText, paras);
            return ret;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(trans, cmdText, null);
            return ret;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.ExecuteNonQuery(trans, cmdText, paras);
            return ret;
        }
        
        /// <summary>
        /// 获取第一行第一列的对象值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText) 
        {
            object ret = null;
            // Returns the first-row, first-column value as a plain object. The caller casts it and
            // handles whatever the data layer yields for an empty result.
            ret = dal.ExecuteScalar(cmdText, null);
            return ret;
        }
        
        public object ExecuteScalar(string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object ret = null;
            ret = dal.ExecuteScalar(cmdText, paras);
            return ret;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object ret = null;
            ret = dal.ExecuteScalar(trans, cmdText, null);
            return ret;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params System.Data.SqlClient.SqlParameter[] paras)
        {
            object ret = null;
            ret = dal.ExecuteScalar(trans, cmdText, paras);
            return ret;
        }

        public bool IsExist(string strWhere)
        {
            bool ret = false;
            // Returns the data layer's bool for the condition. Nothing is filled, so this suits
            // checks where only presence matters.
            ret = dal.IsExist(strWhere, null);
            return ret;
        }

        public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool ret = false;
            ret = dal.IsExist(strWhere, paras);
            return ret;
        }

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool ret = false;
            ret = dal.IsExist(trans, strWhere, null);
            return ret;
        }

        public bool IsExist(TransactionManager trans, string strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            bool ret = false;
            // The final IsExist form combines a transaction with parameters, forwarding all three
            // arguments unchanged.
            ret = dal.IsExist(trans, strWhere, paras);
            return ret;
        }
    }
}
