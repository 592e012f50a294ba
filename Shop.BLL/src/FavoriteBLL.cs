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
    ///FavoriteBLL 的业务接口实现
    /// </summary>
    public class FavoriteBLL
    {
        #region 初始属性
        /// <summary>
        /// 接口Favorite操作实例化
        /// </summary>
        private readonly IFavorite dal = DataAccess.CreateFavoriteDAL();
        #endregion 初始属性
        #region 初始方法
        #region 表（Favorite）通用方法
        /// <summary>
        /// 实体Favorite插入到表Favorite
        /// </summary>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Insert(Favorite entity)
        {
            // Returns the DAL's result unchanged. The initial zero is always overwritten.
            int i = 0;
            i = dal.Insert(entity);
            return i;
        }

        /// <summary>
        /// 实体集合Favorite插入到表Favorite
        /// </summary>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(List<Favorite> entityList)
        {
            // The list goes to the DAL in one call. Handling of an empty list is left to the DAL.
            int i = 0;
            i = dal.Insert(entityList);
            return i;
        }

        /// <summary>
        /// 实体Favorite插入到表Favorite，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(TransactionManager trans, Favorite entity)
        {
            // Insert inside the caller's transaction. It becomes permanent only when the caller
            // commits.
            int i = 0;
            i = dal.Insert(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体集合Favorite插入到表Favorite,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Insert(TransactionManager trans, List<Favorite> entityList)
        {
            // The list insert shares trans, so a caller rollback removes every inserted row.
            int i = 0;
            i = dal.Insert(trans, entityList);
            return i;
        }

        /// <summary>
        /// 实体Favorite更新到表Favorite
        /// </summary>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Update(Favorite entity)
        {
            // No check is made here on the DAL's returned count.
            int i = 0;
            i = dal.Update(entity);
            return i;
        }

        /// <summary>
        /// 实体Favorite集合更新到表Favorite
        /// </summary>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0:Fail 1:Success</returns>
        public int Update(List<Favorite> entityList)
        {
            // The list is updated through one DAL call, and the single int does not identify which
            // entity failed.
            int i = 0;
            i = dal.Update(entityList);
            return i;
        }

        /// <summary>
        /// 实体Favorite更新到表Favorite,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Update(TransactionManager trans, Favorite entity)
        {
            // Update inside trans. Commit and rollback stay with the caller.
            int i = 0;
            i = dal.Update(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体集合Favorite更新到表Favorite,带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Update(TransactionManager trans, List<Favorite> entityList)
        {
            // List update inside the caller's transaction.
            int i = 0;
            i = dal.Update(trans, entityList);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite
        /// </summary>
        /// <param name="entity">表的实体类，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(Favorite entity)
        {
            // The entity's key must be set. It is not checked here.
            int i = 0;
            i = dal.Delete(entity);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite
        /// </summary>
        /// <param name="p_strKey">删除表的字符串主键值，以逗号分隔</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(string p_strKey)
        {
            // Comma-separated keys are passed unchanged. Splitting, empty and duplicate keys are
            // handled by the DAL.
            int i = 0;
            i = dal.Delete(p_strKey);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite
        /// </summary>
        /// <param name="p_strWhere">删除表的条件字符串，是paras参数字符串值</param>
        /// <param name="paras">参数的集合，是与删除条件字符串内的值对应的集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // Values in p_strWhere belong in paras as parameters. The condition text is forwarded
            // as is.
            int i = 0;
            i = dal.Delete(p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, Favorite entity)
        {
            // Delete inside trans, which a caller rollback undoes.
            int i = 0;
            i = dal.Delete(trans, entity);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strKey">删除表的字符串主键值，以逗号分隔</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // Comma-separated key delete inside trans. An empty string is not rejected here.
            int i = 0;
            i = dal.Delete(trans, p_strKey);
            return i;
        }

        /// <summary>
        /// 实体Favorite的删除表Favorite，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="p_strWhere">删除表的条件字符串，是paras参数字符串值</param>
        /// <param name="paras">参数的集合，是与删除条件字符串内的值对应的参数集合</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameter names in paras must match the placeholders in p_strWhere. This overload
            // runs inside trans.
            int i = 0;
            i = dal.Delete(trans, p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 实体集合Favorite的删除表Favorite
        /// </summary>
        /// <param name="entityList">表的实体类集合，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(List<Favorite> entityList)
        {
            // Every entity needs its key set. The list is forwarded unchecked.
            int i = 0;
            i = dal.Delete(entityList);
            return i;
        }

        /// <summary>
        /// 实体集合Favorite的删除表Favorite，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，要求Key属性有值</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Delete(TransactionManager trans, List<Favorite> entityList)
        {
            // List delete inside trans, so the caller can undo all of it at once.
            int i = 0;
            i = dal.Delete(trans, entityList);
            return i;
        }

        /// <summary>
        /// 清除表Favorite的数据
        /// </summary>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Clear()
        {
            // Clears the whole table with no transaction, leaving nothing in this layer to undo
            // it.
            int i = 0;
            i = dal.Clear();
            return i;
        }

        /// <summary>
        /// 清除表Favorite的数据，带入参trans的方法
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <returns>i 0 Fail 1 Success</returns>
        public int Clear(TransactionManager trans)
        {
            // Clearing under trans lets the wipe roll back with the caller's other work.
            int i = 0;
            i = dal.Clear(trans);
            return i;
        }

        /// <summary>
        /// 实体Find方法
        /// </summary>
        /// <param name="entityList">实体集合，返回结果会设置到实体集合的引用中</param>
        public void GetAll(List<Favorite> entityList)
        {
            // Empty filter and order. The caller's list receives the rows and must not be null.
            dal.Find(entityList, "", "");
        }

        /// <summary>
        /// 实体Favorite的Find方法
        /// </summary>
        /// <param name="entityList">实体集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void GetAll(List<Favorite> entityList, string orderBy)
        {
            // Supplies ordering only. Use a Find overload to filter.
            dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 实体Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        public void GetAll(TransactionManager trans, List<Favorite> entityList)
        {
            // Unfiltered read on the transaction connection, which sees the caller's uncommitted
            // rows.
            dal.Find(trans, entityList, "", "");
        }

        /// <summary>
        /// 实体Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void GetAll(TransactionManager trans, List<Favorite> entityList, string orderBy)
        {
            // Ordered read of the whole table inside trans.
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// 实体Favorite的Find方法
        /// </summary>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(Favorite entity,string p_strWhere)
        {
            // Fills the given entity in place. With no parameters, p_strWhere must be complete SQL
            // text.
            dal.Find(entity, p_strWhere);
        }

        /// <summary>
        /// 实体Favorite的Find方法
        /// </summary>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(Favorite entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised lookup that fills the entity passed in.
            dal.Find(entity, p_strWhere, paras);
        }


        /// <summary>
        /// 实体集合Favorite的Find方法
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(List<Favorite> entityList, string p_strWhere)
        {
            // The empty order string leaves the row order to the DAL and the database.
            dal.Find(entityList, p_strWhere, "");
        }

        /// <summary>
        /// 实体集合Favorite的Find方法
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与参数<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(List<Favorite> entityList, string p_strWhere, string orderBy)
        {
            // Filter and order are passed through unchecked.
            dal.Find(entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 实体集合Favorite的Find方法,含参数集合
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，是与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(List<Favorite> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // An empty order string is placed before paras to match the DAL signature.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 实体集合Favorite的Find方法,含参数集合
        /// </summary>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的集合</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(List<Favorite> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Filter, order and parameters are all forwarded.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 实体Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(TransactionManager trans, Favorite entity, string p_strWhere)
        {
            // Single-entity read inside trans, with no parameters.
            dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 实体Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entity">表的实体类，返回结果会设置到entity内</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, Favorite entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity read inside trans.
            dal.Find(trans, entity, p_strWhere, paras);
        }


        /// <summary>
        /// 实体集合Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        public void Find(TransactionManager trans, List<Favorite> entityList, string p_strWhere)
        {
            // List read inside trans, with an empty order string.
            dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 实体集合Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，查询结果会返回到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        public void Find(TransactionManager trans, List<Favorite> entityList, string p_strWhere, string orderBy)
        {
            // List read inside trans, with the caller's order.
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 实体集合Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, List<Favorite> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // An empty order string comes before paras, as in the overload without trans.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 实体Favorite的Find方法，带trans入参
        /// </summary>
        /// <param name="trans">数据库事务的实体类</param>
        /// <param name="entityList">表的实体类集合，返回结果会设置到实体集合的引用中</param>
        /// <param name="p_strWhere">查询条件的字符串，与<paramref name="paras"/>相对应</param>
        /// <param name="orderBy">排序的字符串值</param>
        /// <param name="paras">参数的集合，是与查询条件字符串内的值对应的参数集合</param>
        public void Find(TransactionManager trans, List<Favorite> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
            // A new table is created per call, so results are never shared between calls.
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
            // Both strings are empty, so this returns the full table.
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
            // Fills the caller's p_dt, which must be non-null. p_iTotalRows is set by the DAL, and
            // nothing is returned.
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
            // The local table is replaced by the DAL's return value, and the total row count comes
            // from the DAL.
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
            // Runs caller-built SQL text. The result is the table the DAL returns.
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
            // Raw query on the caller's transaction connection.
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
            // Parameterised raw query. Placeholders must match paras.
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
            // cmdText is SQL text or a stored procedure name. The affected count is returned
            // unchanged.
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
            // Command inside the caller's transaction, which is not committed here.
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
            // Returned without conversion. The caller casts it and handles an empty result.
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
            // Scalar read inside trans.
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
            // strWhere is sent as text with no parameters. The result comes straight from the DAL.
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
            // Existence check inside trans, which sees the caller's uncommitted rows.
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
