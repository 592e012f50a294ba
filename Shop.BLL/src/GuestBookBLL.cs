using System.Data;
using Shop.Model;
using Shop.DALFactory;
using Shop.IDAL;
using System.Data.SqlClient;
using Common.Utility;
using System.Collections.Generic;
namespace Shop.BLL
{
    /// <summary>
    /// GuestBookBLL 的业务接口实现
    /// </summary>
    public class GuestBookBLL
    {
        #region 初始属性
        /// <summary>
        /// 接口GuestBook操作实例化
        /// </summary>
        private readonly IGuestBook dal = DataAccess.CreateGuestBookDAL();
        #endregion 初始属性
        #region 初始方法
        #region 表（GuestBook）通用方法
        /// <summary>
        /// 实体GuestBook插入到表GuestBook
        /// </summary>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Insert(GuestBook entity)
        {
            // The DAL result is returned as is. The zero assigned first is always overwritten, so
            // the return value holds no fallback of its own.
            int i = 0;
            i = dal.Insert(entity);
            return i;
        }

        /// <summary>
        /// 实体集合GuestBook插入到表GuestBook
        /// </summary>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(List<GuestBook> entityList)
        {
            // The whole list goes to the DAL in one call. Whether the rows are written together or
            // one at a time is decided there, and so is what an empty list returns.
            int i = 0;
            i = dal.Insert(entityList);
            return i;
        }

        /// <summary>
        /// 实体GuestBook插入到表GuestBook，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(TransactionManager trans, GuestBook entity)
        {
            // The caller owns trans. Nothing here commits or rolls back, so the insert only
            // becomes permanent when the caller completes the transaction.
            int i = 0;
            i = dal.Insert(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体集合GuestBook插入到表GuestBook,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(TransactionManager trans, List<GuestBook> entityList)
        {
            // The list insert runs inside the caller's transaction. A rollback by the caller
            // undoes every row, not just the one that failed.
            int i = 0;
            i = dal.Insert(trans, entityList);
            return i;
        }

        /// <summary>
        /// 实体GuestBook更新到表GuestBook
        /// </summary>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Update(GuestBook entity)
        {
            // Only the DAL's count is passed back. Callers that test for 1 should know that this
            // layer does no check of its own.
            int i = 0;
            i = dal.Update(entity);
            return i;
        }

        /// <summary>
        /// 实体GuestBook集合更新到表GuestBook
        /// </summary>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Update(List<GuestBook> entityList)
        {
            // The list is forwarded in one call. The single int returned does not say which entity
            // failed.
            int i = 0;
            i = dal.Update(entityList);
            return i;
        }

        /// <summary>
        /// 实体GuestBook更新到表GuestBook,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Update(TransactionManager trans, GuestBook entity)
        {
            // The update shares the caller's transaction and is not committed here, so other
            // connections may not see it until the caller commits.
            int i = 0;
            i = dal.Update(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体集合GuestBook更新到表GuestBook,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Update(TransactionManager trans, List<GuestBook> entityList)
        {
            // Every entity in the list is updated under trans. Ending that transaction is always
            // the caller's job.
            int i = 0;
            i = dal.Update(trans, entityList);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook
        /// </summary>
        /// <param name="entity">表的实体类，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(GuestBook entity)
        {
            // The entity's key must already be set. This layer does not check it before handing
            // the entity on.
            int i = 0;
            i = dal.Delete(entity);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook
        /// </summary>
        /// <param name="p_strKey">删除表的字符串主键值，以逗号分隔</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(string p_strKey)
        {
            // p_strKey is a comma-separated key list passed unchanged. Splitting it and handling
            // empty or repeated keys happen in the DAL.
            int i = 0;
            i = dal.Delete(p_strKey);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook
        /// </summary>
        /// <param name="p_strWhere">删除表的条件字符串，是paras参数字符串值</param>
        /// <param name="paras">参数的集合，是与删除条件字符串内的值对应的集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // p_strWhere is handed on as text, so any value in it should be written as a parameter
            // placeholder and supplied in paras.
            int i = 0;
            i = dal.Delete(p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, GuestBook entity)
        {
            // The delete runs under the caller's transaction. A later rollback by the caller
            // restores the row.
            int i = 0;
            i = dal.Delete(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strKey">删除表的字符串主键值，以逗号分隔</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // The comma-separated keys are forwarded unchanged inside trans. An empty key string
            // is not rejected here.
            int i = 0;
            i = dal.Delete(trans, p_strKey);
            return i;
        }

        /// <summary>
        /// 实体GuestBook的删除表GuestBook，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strWhere">删除表的条件字符串，是paras参数字符串值</param>
        /// <param name="paras">参数的集合，是与删除条件字符串内的值对应的参数集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // Condition and parameters reach the DAL together with trans. Parameter names in paras
            // must match the placeholders in p_strWhere.
            int i = 0;
            i = dal.Delete(trans, p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 实体集合GuestBook的删除表GuestBook
        /// </summary>
        /// <param name="entityList">表的实体类集合，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(List<GuestBook> entityList)
        {
            // Each entity in the list needs its key set. The list is not checked or filtered in
            // this layer.
            int i = 0;
            i = dal.Delete(entityList);
            return i;
        }

        /// <summary>
        /// 实体集合GuestBook的删除表GuestBook，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, List<GuestBook> entityList)
        {
            // The list delete is tied to trans, so a caller can roll back all of it at once.
            int i = 0;
            i = dal.Delete(trans, entityList);
            return i;
        }

        /// <summary>
        /// 清除表GuestBook的数据
        /// </summary>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Clear()
        {
            // Clears the whole table with no condition and no transaction. Once it runs, this
            // layer offers no way to undo it.
            int i = 0;
            i = dal.Clear();
            return i;
        }

        /// <summary>
        /// 清除表GuestBook的数据，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Clear(TransactionManager trans)
        {
            // Clearing under trans lets the caller roll the wipe back together with other work in
            // the same transaction.
            int i = 0;
            i = dal.Clear(trans);
            return i;
        }

        /// <summary>
        /// 实体Find方法
        /// </summary>
        /// <param name="entityList">实体集合，返回结果会设置到实体集合的引用中</param>
        public void GetAll(List<GuestBook> entityList)
        {
            // Empty filter and empty order are passed. Results go into the caller's list rather
            // than a returned value, so the list must not be null.
            dal.Find(entityList, "", "");
        }

        /// <summary>
        /// 实体GuestBook的Find方法
        /// </summary>
        /// <param name="entityList">实体集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void GetAll(List<GuestBook> entityList, string orderBy)
        {
            // Only the ordering is supplied. To filter as well, use a Find overload.
            dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 实体Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        public void GetAll(TransactionManager trans, List<GuestBook> entityList)
        {
            // Unfiltered and unordered read on the caller's transaction connection. It can see
            // rows the caller has not yet committed.
            dal.Find(trans, entityList, "", "");
        }

        /// <summary>
        /// 实体GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void GetAll(TransactionManager trans, List<GuestBook> entityList, string orderBy)
        {
            // Same as the plain ordered GetAll, but it runs on trans.
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// 实体GuestBook的Find方法
        /// </summary>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(GuestBook entity,string p_strWhere)
        {
            // The single entity is filled in place from the DAL. No parameters are sent, so
            // p_strWhere must already be complete SQL text.
            dal.Find(entity, p_strWhere);
        }

        /// <summary>
        /// 实体GuestBook的Find方法
        /// </summary>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(GuestBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup. The entity passed in receives the values.
            dal.Find(entity, p_strWhere, paras);
        }


        /// <summary>
        /// 实体集合GuestBook的Find方法
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(List<GuestBook> entityList, string p_strWhere)
        {
            // An empty order string is supplied, so the rows come back in whatever order the DAL
            // and database produce.
            dal.Find(entityList, p_strWhere, "");
        }

        /// <summary>
        /// 实体集合GuestBook的Find方法
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与参数<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(List<GuestBook> entityList, string p_strWhere, string orderBy)
        {
            // Condition and order are both passed through. Neither is validated here.
            dal.Find(entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 实体集合GuestBook的Find方法,含参数集合
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，是与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(List<GuestBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Supplies an empty order string before paras so that the call matches the DAL
            // signature that takes the order first.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 实体集合GuestBook的Find方法,含参数集合
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的集合</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(List<GuestBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Full form: filter, order and parameters are passed straight on to the DAL.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 实体GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(TransactionManager trans, GuestBook entity, string p_strWhere)
        {
            // Single-entity read inside trans, with no parameters.
            dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 实体GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, GuestBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity read inside trans.
            dal.Find(trans, entity, p_strWhere, paras);
        }


        /// <summary>
        /// 实体集合GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(TransactionManager trans, List<GuestBook> entityList, string p_strWhere)
        {
            // List read inside trans, with an empty order string.
            dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 实体集合GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，查询结果会返回到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(TransactionManager trans, List<GuestBook> entityList, string p_strWhere, string orderBy)
        {
            // List read inside trans, with the caller's order.
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 实体集合GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, List<GuestBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // An empty order string is placed before paras, following the same pattern as the
            // overload without trans.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 实体GuestBook的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, List<GuestBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Full form inside trans.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// GetDataTable 返回DataTable
        /// </summary>
        /// <param name="p_strWhere">条件字符串，与<paramref name="paras"/>相对应</param>
        /// <returns>DataTable 返回符合条件的数据集</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A fresh table is created on every call. Callers therefore never share a DataTable
            // between calls.
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, "");
            return p_dt;
        }

        /// <summary>
        /// GetDataTable 返回DataTable
        /// </summary>
        /// <param name="p_strWhere">条件字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="p_strOrderBy">orderby语句块</param>
        /// <returns>DataTable 返回符合条件的数据集</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy);
            return p_dt;
        }

        /// <summary>
        /// GetDataTable 返回DataTable
        /// </summary>
        /// <param name="p_strWhere">条件字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">sqlparameter参数数组</param>
        /// <returns>DataTable 返回符合条件的数据集</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, "", paras);
            return p_dt;
        }

        /// <summary>
        /// GetDataTable 返回填充后的DataTable
        /// </summary>
        /// <param name="p_dt">数据表, 为空将创建新的数据表</param>
        /// <param name="p_strWhere">条件字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="p_strOrderBy">orderby语句块</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The rows go into p_dt, or a new table when p_dt is null, and that table is returned.
            DataTable p_newdt = p_dt ?? new DataTable();
            dal.GetDataTable(p_newdt, p_strWhere, p_strOrderBy, paras);
            return p_newdt;
        }

        /// <summary>
        /// GetDataTable 返回DataTable
        /// </summary>
        /// <returns>DataTable 返回符合条件的数据集</returns>
        public DataTable GetDataTable()
        {
            // Both filter and order are empty, so this returns the full table.
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, "", "");
            return p_dt;
        }

        /// <summary>
        /// 获取返回DataTable的分页数据集
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段列表</param>
        /// <param name="p_strKey">键值</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页显示多少</param>
        /// <param name="p_dt">获取分页后数据存储集合的对象</param>
        /// <param name="p_iTotalRows">out 返回所有的行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Unlike the overload below, this one fills the caller's p_dt and returns nothing.
            // p_dt must be non-null, and p_iTotalRows is set by the DAL.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 获取返回DataTable的分页数据集
        /// </summary>
        /// <param name="p_strWhere">条件字符串</param>
        /// <param name="p_iPageSize">每页显示多少</param>
        /// <param name="p_iCurPage">当前处于的页码</param>
        /// <param name="p_iTotalRows">out  返回所有的行数</param>
        /// <param name="p_strOrder">orderby语句块</param>
        /// <returns>DataTable 返回符合条件的数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // The table created here is replaced by the one the DAL returns. The caller receives
            // the DAL's object, and p_iTotalRows comes from the DAL.
            DataTable p_dt = new DataTable();
            p_dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return p_dt;
        }

        /// <summary>
        /// 根据sql返回DataTable
        /// </summary>
        /// <param name="p_strSql">sql文</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            // Runs caller-built SQL text without parameters and returns the DAL's table in place
            // of the empty one created first.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql);
            return p_dt;
        }


        /// <summary>
        /// 根据sql返回DataTable
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strSql">sql</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            // Raw query on the caller's transaction connection. Here too, the returned table is
            // the DAL's.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql);
            return p_dt;
        }


        /// <summary>
        /// 根据sql返回DataTable
        /// </summary>
        /// <param name="p_strSql">sql</param>
        /// <param name="paras">SqlParameter参数数组</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // Parameterised raw query. The placeholders in p_strSql must match paras.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql, paras);
            return p_dt;
        }

        /// <summary>
        /// 根据sql返回DataTable
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strSql">sql</param>
        /// <param name="paras">SqlParameter参数数组</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            // Parameterised raw query inside trans.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql, paras);
            return p_dt;
        }

        /// <summary>
        /// 执行的sql文，不带返回值
        /// </summary>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <returns>操作的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            // cmdText may be SQL text or a stored procedure name, as the DAL decides. The count is
            // returned unchanged.
            int i = 0;
            i = dal.ExecuteNonQuery(cmdText);
            return i;
        }

        /// <summary>
        ///  执行的sql文，不带返回值
        /// </summary>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <param name="paras">参数数组</param>
        /// <returns>操作的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            // Parameterised command outside any transaction.
            int i = 0;
            i = dal.ExecuteNonQuery(cmdText, paras);
            return i;
        }

        /// <summary>
        ///  执行的sql文，不带返回值
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <returns>操作的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            // Command joined to the caller's transaction, with no commit here.
            int i = 0;
            i = dal.ExecuteNonQuery(trans, cmdText);
            return i;
        }

        /// <summary>
        /// 执行的sql文，不带返回值
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <param name="paras">参数数组</param>
        /// <returns>操作的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // Parameterised command inside trans.
            int i = 0;
            i = dal.ExecuteNonQuery(trans, cmdText, paras);
            return i;
        }

        /// <summary>
        /// 执行的sql文，带返回值
        /// </summary>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <returns>object</returns>
        public object ExecuteScalar(string cmdText)
        {
            // The object comes back without conversion, so casting it and handling an empty result
            // are the caller's job.
            object p_obj = null;
            p_obj = dal.ExecuteScalar(cmdText);
            return p_obj;
        }

        /// <summary>
        /// 执行的sql文，带返回值
        /// </summary>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <param name="paras">参数数组</param>
        /// <returns>object</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            // Parameterised scalar query, returned uncast.
            object p_obj = null;
            p_obj = dal.ExecuteScalar(cmdText, paras);
            return p_obj;
        }

        /// <summary>
        /// 执行的sql文，带返回值
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <returns>object</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            // Scalar read inside trans, returned uncast.
            object p_obj = null;
            p_obj = dal.ExecuteScalar(trans, cmdText);
            return p_obj;
        }

        /// <summary>
        /// 执行的sql文，带返回值
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="cmdText">sql语句or存储过程名字</param>
        /// <param name="paras">参数数组</param>
        /// <returns>object</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            // Parameterised scalar read inside trans.
            object p_obj = null;
            p_obj = dal.ExecuteScalar(trans, cmdText, paras);
            return p_obj;
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <returns>bool</returns>
        public bool IsExist(string strWhere)
        {
            // The boolean comes straight from the DAL. strWhere is passed as text with no
            // parameters.
            bool i = false;
            i = dal.IsExist(strWhere);
            return i;
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <param name="paras">SqlParameter 参数数组</param>
        /// <returns>bool</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            // Parameterised existence check.
            bool i = false;
            i = dal.IsExist(strWhere, paras);
            return i;
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="strWhere">条件语句</param>
        /// <returns>bool</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            // Existence check inside trans. It sees the caller's uncommitted changes on that
            // connection.
            bool i = false;
            i = dal.IsExist(trans, strWhere);
            return i;
        }


        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="strWhere">条件语句</param>
        /// <param name="paras">SqlParameter 参数数组</param>
        /// <returns>bool</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            // Parameterised existence check inside trans.
            bool i = false;
            i = dal.IsExist(trans, strWhere, paras);
            return i;
        }
        #endregion
        #endregion
    }

}
