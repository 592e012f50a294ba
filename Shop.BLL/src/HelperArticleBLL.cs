using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// Business layer for help articles, shaped the same as OrderBLL: each member forwards its
    /// arguments to the data access object unchanged and returns its result.
    /// </summary>
    public class HelperArticleBLL
    {
        /// <summary>
        /// Each HelperArticleBLL instance gets its own IHelperArticle from the factory, shared by
        /// all its calls.
        /// </summary>
        private readonly IHelperArticle dal = DataAccess.CreateHelperArticleDAL();
        #region 增删改方法 ==================================================

        /// <summary>
        /// 插入新的记录(自动忽略自增型主键)
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(Shop.Model.HelperArticle entity)
        {
            int r = 0;

            // The initial zero is always replaced by the data layer's count; errors come from the
            // data layer, not from this method.
            r = dal.Insert(entity);

            return r;
        }

        /// <summary>
        /// 批量插入记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(List<Shop.Model.HelperArticle> entityList)
        {
            int r = 0;

            // The full list is handed over in one call; empty lists and partial failures are
            // handled by the data layer.
            r = dal.Insert(entityList);

            return r;
        }

        /// <summary>
        /// 插入新的记录(自动忽略自增型主键)
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(TransactionManager trans, Shop.Model.HelperArticle entity)
        {
            int r = 0;

            // Uses the caller's transaction; this method never commits or rolls it back.
            r = dal.Insert(trans, entity);

            return r;
        }

        /// <summary>
        /// 批量插入记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Insert(TransactionManager trans, List<Shop.Model.HelperArticle> entityList)
        {
            int r = 0;

            // Inside the caller's transaction a failure in the batch can be undone with the
            // caller's other work.
            r = dal.Insert(trans, entityList);

            return r;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Update(Shop.Model.HelperArticle entity)
        {
            int r = 0;

            // A result of zero means no row matched the entity.
            r = dal.Update(entity);

            return r;
        }

        /// <summary>
        /// 批量修改记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Update(List<Shop.Model.HelperArticle> entityList)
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
        public int Update(TransactionManager trans, Shop.Model.HelperArticle entity)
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
        public int Update(TransactionManager trans, List<Shop.Model.HelperArticle> entityList)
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
        public int Delete(Shop.Model.HelperArticle entity)
        {
            int r = 0;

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

            // The key travels as a string; any type conversion is left to the data layer.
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

            // The condition is used as written; values belong in paras, not in the text of
            // p_strWhere.
            r = dal.Delete(p_strWhere, paras);

            return r;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, Shop.Model.HelperArticle entity)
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
        public int Delete(List<Shop.Model.HelperArticle> entityList)
        {
            int r = 0;

            // One total comes back for the whole list, not a count per entity.
            r = dal.Delete(entityList);

            return r;
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响记录的行数</returns>
        public int Delete(TransactionManager trans, List<Shop.Model.HelperArticle> entityList)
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

            // Wipes every row of the table; the count returned is all that remains of what was
            // removed.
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

            // Inside a transaction the clearing can be undone until the owner of trans commits.
            r = dal.Clear(trans);

            return r;
        }
        #endregion ==========================================================

        #region 查询方法 ==================================================

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        public void GetAll(List<Shop.Model.HelperArticle> entityList)
        {
            // Empty condition and ordering return all rows, added to the caller's list.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void GetAll(List<Shop.Model.HelperArticle> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.HelperArticle> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.HelperArticle> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(Shop.Model.HelperArticle entity, string p_strWhere)
        {
            // The entity is filled in place; the caller keeps the object it passed.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(Shop.Model.HelperArticle entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(List<Shop.Model.HelperArticle> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        public void Find(List<Shop.Model.HelperArticle> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="paras">参数</param>
        public void Find(List<Shop.Model.HelperArticle> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameters bind placeholders in the condition while the ordering is left empty.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        /// <param name="orderBy">排序字符串(ID DESC)</param>
        /// <param name="paras">参数</param>
        public void Find(List<Shop.Model.HelperArticle> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 查找一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(TransactionManager trans, Shop.Model.HelperArticle entity, string p_strWhere)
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
        public void Find(TransactionManager trans, Shop.Model.HelperArticle entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 查找记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">SQL条件语句</param>
        public void Find(TransactionManager trans, List<Shop.Model.HelperArticle> entityList, string p_strWhere)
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
        public void Find(TransactionManager trans, List<Shop.Model.HelperArticle> entityList, string p_strWhere, string orderBy)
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
        public void Find(TransactionManager trans, List<Shop.Model.HelperArticle> entityList, string p_strWhere, params SqlParameter[] paras)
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
        public void Find(TransactionManager trans, List<Shop.Model.HelperArticle> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
            // A new table per call keeps rows from earlier queries out of the result.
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
            // Reuses the caller's table when given, creating one only for null; the object
            // returned is the one filled.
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
            // Sets p_iTotalRows to the total count across pages; p_strKey must name a column
            // without duplicates for paging to be exact.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// Argument order here is page size before current page, the reverse of the overload above.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Replaced by the table the data layer returns; this instance is not used.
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

            // Null parameters mean the SQL text must not contain placeholders.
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

            // Returns the affected row count reported for the raw statement.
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

            // Only the first column of the first row is returned.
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

            // No parameters are passed, so the condition must be complete text with no
            // placeholders.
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
