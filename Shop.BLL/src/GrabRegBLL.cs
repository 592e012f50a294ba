/*
 * Passes every GrabReg operation straight to one data-access object obtained from the factory,
 * with no checks or logic in between, so each count, result or exception is exactly what that
 * object produces. Most operations come in two forms: one that runs on its own and one that takes
 * a TransactionManager so several calls can share a transaction. This class never begins, commits
 * or rolls back that transaction. Reads hand results back either by filling a list, entity or
 * DataTable the caller supplies, or as a returned table, scalar or bool. Overloads without SQL
 * parameters pass null in their place.
 */
using System.Data;
using Shop.IDAL;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// GrabReg 对象操作类
    /// </summary>
    public class GrabRegBLL
    {
        /// <summary>
        /// Created once per GrabRegBLL instance and never reassigned. Every method below reaches
        /// the database only through it, so the implementation the factory picks decides how the
        /// whole class behaves.
        /// </summary>
        readonly IGrabReg dal = Shop.DALFactory.DataAccess.CreateGrabRegDAL();

        /// <summary>
        /// 对 增 删 改 的扩展
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(Shop.Model.GrabReg entity) 
        {
            int ret = 0;
            // The caller receives the data layer's count for this single insert unchanged; the 0
            // above is always overwritten before the return.
            ret = dal.Insert(entity);
            return ret;
        }
        
        public int Insert(List<Shop.Model.GrabReg> entityList)
        {
            int ret = 0;
            // The whole list goes across in one call. What an empty list returns, and whether a
            // failure partway leaves earlier rows written, is settled by the data layer rather
            // than here.
            ret = dal.Insert(entityList);
            return ret;
        }

        public int Insert(TransactionManager trans, Shop.Model.GrabReg entity)
        {
            int ret = 0;
            // Joins the caller's transaction instead of running alone. Commit or rollback is left
            // to whoever owns trans, so this insert is kept or discarded together with the other
            // work done under it.
            ret = dal.Insert(trans, entity);
            return ret;
        }

        public int Insert(TransactionManager trans, List<Shop.Model.GrabReg> entityList) 
        {
            int ret = 0;
            ret = dal.Insert(trans, entityList);
            return ret;
        }

        public int Update(Shop.Model.GrabReg entity) 
        {
            int ret = 0;
            ret = dal.Update(entity);
            return ret;
        }

        public int Update(List<Shop.Model.GrabReg> entityList)
        {
            int ret = 0;
            ret = dal.Update(entityList);
            return ret;
        }

        public int Update(TransactionManager trans, Shop.Model.GrabReg entity)
        {
            int ret = 0;
            ret = dal.Update(trans, entity);
            return ret;
        }

        public int Update(TransactionManager trans, List<Shop.Model.GrabReg> entityList)
        {
            int ret = 0;
            ret = dal.Update(trans, entityList);
            return ret;
        }

        public int Delete(Shop.Model.GrabReg entity) 
        {
            int ret = 0;
            ret = dal.Delete(entity);
            return ret;
        }

        public int Delete(string p_strKey) 
        {
            // A call with one string, such as Delete("5"), binds here as a key rather than to the
            // condition overload below. C# prefers the overload that does not expand a params
            // array. To reach the condition form, supply at least one SqlParameter, as in
            // Delete("Id=@id", p).
            int ret = 0;
            ret = dal.Delete(p_strKey);
            return ret;
        }

        public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            // Condition and parameters travel together. Every placeholder named in p_strWhere
            // needs a matching SqlParameter in paras, because this layer adds none.
            ret = dal.Delete(p_strWhere, paras);
            return ret;
        }

        public int Delete(TransactionManager trans, Shop.Model.GrabReg entity)
        {
            int ret = 0;
            ret = dal.Delete(trans, entity);
            return ret;
        }

        public int Delete(TransactionManager trans, string p_strKey)
        {
            int ret = 0;
            ret = dal.Delete(trans, p_strKey);
            return ret;
        }
        
        public int Delete(TransactionManager trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            int ret = 0;
            ret = dal.Delete(trans, p_strWhere, paras);
            return ret;
        }

        public int Delete(List<Shop.Model.GrabReg> entityList)
        {
            int ret = 0;
            // Sends the list to the data layer in a single call; the returned int is whatever
            // total it reports.
            ret = dal.Delete(entityList);
            return ret;
        }

        public int Delete(TransactionManager trans, List<Shop.Model.GrabReg> entityList)
        {
            int ret = 0;
            ret = dal.Delete(trans, entityList);
            return ret;
        }

        public int Clear()
        {
            int ret = 0;
            // Takes no condition or key, so the scope of what is cleared is set entirely by the
            // data layer.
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
        public void GetAll(List<Shop.Model.GrabReg> entityList)
        {
            // Makes the same call as Find, with an empty condition, an empty order and no
            // parameters. Results arrive only through the list argument the caller supplies, not
            // through a return value.
            dal.Find(entityList, "", "", null);
        }
        public void GetAll(List<Shop.Model.GrabReg> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }
        /// <summary>
        /// 查询所有记录
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.GrabReg> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }
        public void GetAll(TransactionManager trans, List<Shop.Model.GrabReg> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 按查询条件查取数据，输出GrabReg的对象
        /// </summary>
        /// <param name="entity">输出参数：返回对象</param>
        public void Find(Shop.Model.GrabReg entity, string p_strWhere) 
        {
            // Passes null for parameters, so p_strWhere must be complete text with no
            // placeholders. The entity is filled in place and nothing is returned, so the caller
            // inspects the object afterwards to see what was found.
            dal.Find(entity, p_strWhere, null);
        }
        
        public void Find(Shop.Model.GrabReg entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            // Find(entity, "Id=1") binds to the overload above; only a call with at least one
            // SqlParameter reaches this one.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按查询条件查询数据，输出GrabReg的list列表
        /// </summary>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void Find(List<Shop.Model.GrabReg> entityList, string p_strWhere)
        {
            // Uses an empty orderBy and null parameters. The list overloads below differ only in
            // which of those two slots they let the caller fill.
            dal.Find(entityList, p_strWhere, "", null);
        }
        public void Find(List<Shop.Model.GrabReg> entityList, string p_strWhere, string orderBy)
        {
            // A literal null as the third argument matches both this orderBy overload and the
            // params overload below, so it will not compile. Cast it to string or to
            // SqlParameter[] to pick one.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        public void Find(List<Shop.Model.GrabReg> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        public void Find(List<Shop.Model.GrabReg> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按查询条件查取数据，输出GrabReg的对象
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entity">输出参数：返回对象</param>
        public void Find(TransactionManager trans, Shop.Model.GrabReg entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, Shop.Model.GrabReg entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按查询条件查询数据，输出GrabReg的list列表
        /// </summary>
        /// <param name="trans">数据库事务</param>
        /// <param name="entityList">输出参数：返回对象列表</param>
        public void Find(TransactionManager trans, List<Shop.Model.GrabReg> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.GrabReg> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.GrabReg> entityList, string p_strWhere, params System.Data.SqlClient.SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<Shop.Model.GrabReg> entityList, string p_strWhere, string orderBy, params System.Data.SqlClient.SqlParameter[] paras)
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
            // A new table is created on each call and filled by the data layer, so no two calls
            // share a table.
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
            // GetDataTable("Id=@id", p) binds here. GetDataTable("Id=1", "Name") goes to the
            // orderBy overload above, because a string cannot convert to SqlParameter.
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] paras) 
        {
            // Reuses the caller's table when one is given, so the returned reference is that same
            // object. Only a null p_dt gets a new table.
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
            // Uses an empty condition and an empty order, mirroring GetAll but returning rows as a
            // DataTable instead of entities.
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
            // Unlike GetDataTable, this has no null fallback: p_dt reaches the data layer exactly
            // as given, and only the data layer assigns p_iTotalRows. The table name, fields and
            // key are all caller-supplied text.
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
            // The argument order differs from the overload above: here page size comes before the
            // current page. (where, 20, 3, out n, "Id") asks for page 3 with 20 rows, while the
            // eight-argument form takes the page first. The table returned is the one the data
            // layer produces, not one filled in place.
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
            // Runs caller-written SQL with no parameters. Nothing here ties the query to the
            // GrabReg table.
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
            // FillDataTable(sql) with no parameters binds to the single-argument overload above,
            // not to this one.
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
            // Returns the data layer's count for arbitrary command text; like FillDataTable, it is
            // not limited to GrabReg.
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
            // The result is typed object, so callers cast it themselves. They must also allow for
            // whatever the data layer returns when the query yields no row.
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
            // Answers only whether the condition matches, as a bool taken straight from the data
            // layer. No entity or list is filled.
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
            ret = dal.IsExist(trans, strWhere, paras);
            return ret;
        }
    }
}
