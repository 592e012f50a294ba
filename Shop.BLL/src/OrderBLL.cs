using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// Business layer for orders: every member hands its arguments unchanged to the data access
    /// object and returns what it returns, adding no checks, caching or conversion of its own.
    /// </summary>
    public class OrderBLL
    {
        /// <summary>
        /// The data access object is created once per instance through the factory, so each
        /// OrderBLL holds its own IOrder and all calls on that instance share it.
        /// </summary>
        private readonly IOrder dal = DataAccess.CreateOrderDAL();
        #region 增删改方法 ==================================================

        /// <summary>
        /// 插入新的记录(自动忽略自增型主键)
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(Shop.Model.Order entity)
        {
            // The zero is always overwritten by the data layer's result, so a failing insert
            // surfaces as whatever the data layer throws, never as a silent zero from here.
            int r = 0;

            r = dal.Insert(entity);

            return r;
        }

        /// <summary>
        /// 批量插入记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(List<Shop.Model.Order> entityList)
        {
            int r = 0;

            // The whole list goes to the data layer in one call; how an empty list or a partial
            // failure is counted is decided there, not here.
            r = dal.Insert(entityList);

            return r;
        }

        /// <summary>
        /// 插入新的记录(自动忽略自增型主键)
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(TransactionManager trans, Shop.Model.Order entity)
        {
            int r = 0;

            // Runs inside the caller's transaction; committing or rolling back stays with the
            // owner of trans, this method neither opens nor closes it.
            r = dal.Insert(trans, entity);

            return r;
        }

        /// <summary>
        /// 批量插入记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(TransactionManager trans, List<Shop.Model.Order> entityList)
        {
            int r = 0;

            // Joining the caller's transaction lets a failed item in the batch be rolled back
            // together with the caller's other work.
            r = dal.Insert(trans, entityList);

            return r;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Update(Shop.Model.Order entity)
        {
            int r = 0;

            // The returned count lets callers tell an update that matched no row, which gives
            // zero, from one that changed a record.
            r = dal.Update(entity);

            return r;
        }

        /// <summary>
        /// 批量修改记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Update(List<Shop.Model.Order> entityList)
        {
            int r = 0;

            r = dal.Update(entityList);

            return r;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Update(TransactionManager trans, Shop.Model.Order entity)
        {
            int r = 0;

            r = dal.Update(trans, entity);

            return r;
        }

        /// <summary>
        /// 批量修改记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Update(TransactionManager trans, List<Shop.Model.Order> entityList)
        {
            int r = 0;

            r = dal.Update(trans, entityList);

            return r;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(Shop.Model.Order entity)
        {
            int r = 0;

            // Deletes by the entity passed in, so which column identifies the row is decided by
            // the data layer.
            r = dal.Delete(entity);

            return r;
        }

        /// <summary>
        /// 删除主键记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(string p_strKey)
        {
            int r = 0;

            // The key is passed as a string whatever the column type; any conversion happens in
            // the data layer.
            r = dal.Delete(p_strKey);

            return r;
        }

        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int r = 0;

            // The condition text reaches the data layer as written, so values should go in paras
            // rather than being pasted into p_strWhere.
            r = dal.Delete(p_strWhere, paras);

            return r;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, Shop.Model.Order entity)
        {
            int r = 0;

            r = dal.Delete(trans, entity);

            return r;
        }

        /// <summary>
        /// 删除主键记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int r = 0;

            r = dal.Delete(trans, p_strKey);

            return r;
        }

        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int r = 0;

            r = dal.Delete(trans, p_strWhere, paras);

            return r;
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(List<Shop.Model.Order> entityList)
        {
            int r = 0;

            // Returns one total for the list, so callers cannot tell from it which entities
            // matched.
            r = dal.Delete(entityList);

            return r;
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, List<Shop.Model.Order> entityList)
        {
            int r = 0;

            r = dal.Delete(trans, entityList);

            return r;
        }

        /// <summary>
        /// 清除表数据,一定要很小心使用此功能,一旦执行,则会清除表里所有记录,使清除的数据不能恢复
        /// </summary>
        /// <returns>影响记录的行数</returns>
        public int Clear()
        {
            int r = 0;

            // Removes every row of the table; the returned count is the only record of how many
            // were lost.
            r = dal.Clear();

            return r;
        }

        /// <summary>
        /// 清除表数据,一定要很小心使用此功能,一旦执行,则会清除表里所有记录,使清除的数据不能恢复
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <returns>影响记录的行数</returns>
        public int Clear(TransactionManager trans)
        {
            int r = 0;

            // Within a transaction the clearing can still be rolled back until the owner of trans
            // commits.
            r = dal.Clear(trans);

            return r;
        }
        #endregion ==========================================================

        #region 查询方法 ==================================================

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        public void GetAll(List<Shop.Model.Order> entityList)
        {
            // An empty condition and empty ordering are passed to fetch all rows in the data
            // layer's default order; results are added to the caller's list.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void GetAll(List<Shop.Model.Order> entityList, string orderBy)
        {
            // Only the ordering is supplied; the condition stays empty so all rows are returned.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Order> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Order> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(Shop.Model.Order entity, string p_strWhere)
        {
            // Fills the given entity in place instead of returning one, so the caller keeps
            // ownership of the object passed in.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(Shop.Model.Order entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(List<Shop.Model.Order> entityList, string p_strWhere)
        {
            // Passing an empty order string leaves the sort order to the data layer.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void Find(List<Shop.Model.Order> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(List<Shop.Model.Order> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Empty ordering with parameters lets the condition use placeholders bound from paras.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        /// <param name="paras">参数</param>
        public void Find(List<Shop.Model.Order> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(TransactionManager trans, Shop.Model.Order entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, Shop.Model.Order entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(TransactionManager trans, List<Shop.Model.Order> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void Find(TransactionManager trans, List<Shop.Model.Order> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<Shop.Model.Order> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<Shop.Model.Order> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A fresh table is made for each call so results never mix with an earlier query's
            // rows.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);

            return dt;
        }

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="p_strOrderBy">SQL排序语句(ID DESC)</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);

            return dt;
        }

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);

            return dt;
        }

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="p_dt">数据表, 为空将创建新的数据表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="p_strOrderBy">SQL排序语句(ID DESC)</param>
        /// <param name="paras">参数</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A caller-supplied table is reused and filled as is; only when p_dt is null is a new
            // one made, and the table returned is the same object passed in.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);

            return dt;
        }

        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Empty condition and ordering fetch the whole table.
            dal.GetDataTable(dt, "", "", null);

            return dt;
        }

        /// <summary>
        /// 获取数据分页
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">列名</param>
        /// <param name="p_strKey">主键或者表包含的不能重复的列</param>
        /// <param name="p_strWhere">SQL条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Fills the caller's table for the page and sets p_iTotalRows to the total count
            // across all pages, so callers can work out the number of pages; p_strKey should name
            // a column with no duplicates.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// Paging over this class's own table: note the order of arguments, page size before
        /// current page, unlike the overload above.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // This empty table is discarded, since the data layer's returned table replaces it.
            DataTable dt = new DataTable();

            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);

            return dt;
        }
        #endregion ==========================================================

        #region 快速执行方法 ==================================================

        /// <summary>
        /// 快速执行SQL语句,得到数据表
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();

            // Runs the SQL text as given; null is passed for the parameters, so the statement must
            // carry no placeholders.
            dt = dal.FillDataTable(p_strSql, null);

            return dt;
        }

        /// <summary>
        /// 快速执行SQL语句,得到数据表
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();

            dt = dal.FillDataTable(trans, p_strSql, null);

            return dt;
        }

        /// <summary>
        /// 快速执行SQL语句,得到数据表
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();

            dt = dal.FillDataTable(p_strSql, paras);

            return dt;
        }

        /// <summary>
        /// 快速执行SQL语句,得到数据表
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();

            dt = dal.FillDataTable(trans, p_strSql, paras);

            return dt;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>影响记录的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int r = 0;

            // Returns the row count reported by the data layer for the raw statement.
            r = dal.ExecuteNonQuery(cmdText, null);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>影响记录的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int r = 0;

            r = dal.ExecuteNonQuery(cmdText, paras);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>影响记录的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int r = 0;

            r = dal.ExecuteNonQuery(trans, cmdText, null);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>影响记录的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int r = 0;

            r = dal.ExecuteNonQuery(trans, cmdText, paras);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText)
        {
            object r = null;

            // Yields only the first column of the first row; further results are ignored.
            r = dal.ExecuteScalar(cmdText, null);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object r = null;

            r = dal.ExecuteScalar(cmdText, paras);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object r = null;

            r = dal.ExecuteScalar(trans, cmdText, null);

            return r;
        }

        /// <summary>
        /// 快速执行SQL语句
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="paras">参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object r = null;

            r = dal.ExecuteScalar(trans, cmdText, paras);

            return r;
        }
        #endregion ==========================================================

        #region 辅助方法 ==================================================

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strWhere">sql条件语句</param>
        /// <returns>存在返回 true, 否则 false</returns>
        public bool IsExist(string strWhere)
        {
            bool r = false;

            // A null parameter array is passed, so the condition must contain no placeholders.
            r = dal.IsExist(strWhere, null);

            return r;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strWhere">sql条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>存在返回 true, 否则 false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool r = false;

            r = dal.IsExist(strWhere, paras);

            return r;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">sql条件语句</param>
        /// <returns>存在返回 true, 否则 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool r = false;

            r = dal.IsExist(trans, strWhere, null);

            return r;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">sql条件语句</param>
        /// <param name="paras">参数</param>
        /// <returns>存在返回 true, 否则 false</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool r = false;

            r = dal.IsExist(trans, strWhere, paras);

            return r;
        }
        #endregion ==========================================================
    }
}
