using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// 表ExpressBill的业务逻辑层
    /// </summary>
    public class ExpressBillBLL
    {
        /// <summary>
        /// One data-access object is created by the factory per BLL instance and reused by every
        /// call on that instance, so the transaction and connection behaviour of all methods below
        /// is whatever the factory's implementation provides.
        /// </summary>
        private readonly Shop.IDAL.IExpressBill dal = Shop.DALFactory.DataAccess.CreateExpressBillDAL();

        #region 基本方法
        #region Insert
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Insert(ExpressBill entity)
        {
            int i = 0;
            // The row count from the data layer is returned unchanged; this class adds no checks
            // of its own, so a zero or an exception from the data layer reaches the caller as is.
            i = dal.Insert(entity);
            return i;
        }

        /// <summary>
        /// 批量增加多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Insert(List<ExpressBill> entityList)
        {
            int i = 0;
            // The whole list goes to the data layer in one call, and the returned number is that
            // layer's total for the list.
            i = dal.Insert(entityList);
            return i;
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Insert(TransactionManager trans, ExpressBill entity)
        {
            int i = 0;
            // This class never commits or rolls back trans; the caller owns it and decides the
            // outcome of everything run inside it.
            i = dal.Insert(trans, entity);
            return i;
        }

        /// <summary>
        /// 批量增加多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Insert(TransactionManager trans, List<ExpressBill> entityList)
        {
            int i = 0;
            // All entities in the list share the caller's transaction, so a rollback by the caller
            // undoes the whole batch together.
            i = dal.Insert(trans, entityList);
            return i;
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Update(ExpressBill entity)
        {
            int i = 0;
            // Only forwards the entity; which columns and which key identify the row is decided in
            // the data layer.
            i = dal.Update(entity);
            return i;
        }
		
        /// <summary>
        /// 批量更新多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Update(List<ExpressBill> entityList)
        {
            int i = 0;
            i = dal.Update(entityList);
            return i;
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Update(TransactionManager trans, ExpressBill entity)
        {
            int i = 0;
            // Runs inside the caller's transaction; the count returned is the one the data layer
            // reports before any commit.
            i = dal.Update(trans, entity);
            return i;
        }
		
        /// <summary>
        /// 批量更新多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Update(TransactionManager trans, List<ExpressBill> entityList)
        {
            int i = 0;
            i = dal.Update(trans, entityList);
            return i;
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Delete(ExpressBill entity)
        {
            int i = 0;
            i = dal.Delete(entity);
            return i;
        }
        
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="p_strKey">删除字符串</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strKey)
        {
            int i = 0;
            // The key string is forwarded without parsing or validation here.
            i = dal.Delete(p_strKey);
            return i;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int i = 0;
            // The condition text and its parameters are passed together; values belong in paras
            // rather than in the condition text.
            i = dal.Delete(p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entity">ExpressBill实体类</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, ExpressBill entity)
        {
            int i = 0;
            i = dal.Delete(trans, entity);
            return i;
        }
        
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="p_strKey">删除字符串</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int i = 0;
            i = dal.Delete(trans, p_strKey);
            return i;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int i = 0;
            // Same as the parameterised Delete, but inside the caller's transaction, which must
            // still be committed by the caller.
            i = dal.Delete(trans, p_strWhere, paras);
            return i;
        }

        /// <summary>
        /// 批量删除多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Delete(List<ExpressBill> entityList)
        {
            int i = 0;
            i = dal.Delete(entityList);
            return i;
        }

        /// <summary>
        /// 批量删除多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, List<ExpressBill> entityList)
        {
            int i = 0;
            i = dal.Delete(trans, entityList);
            return i;
        }

        /// <summary>
        /// 删除所有记录
        /// </summary>
        /// <returns>受影响的行数</returns>
        public int Clear()
        {
            int i = 0;
            // Removes every record through the data layer with no condition from this class;
            // callers must confirm that intent before calling.
            i = dal.Clear();
            return i;
        }

        /// <summary>
        /// 删除所有记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <returns>受影响的行数</returns>
        public int Clear(TransactionManager trans)
        {
            int i = 0;
            // Clearing inside a transaction lets the caller roll the removal back together with
            // its other steps.
            i = dal.Clear(trans);
            return i;
        }
        #endregion

        #region Get
        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        public void GetAll(List<ExpressBill> entityList)
        {
            // Fills the list passed in rather than returning a new one; passes empty condition and
            // order text and null parameters, the same arguments the unconditioned Find overloads
            // use.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="orderBy">顺序</param>
        public void GetAll(List<ExpressBill> entityList, string orderBy)
        {
            // Only the order text differs from the plain GetAll; condition stays empty and
            // parameters null.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        public void GetAll(TransactionManager trans, List<ExpressBill> entityList)
        {
            // Reads through the caller's transaction, so uncommitted changes made in it are part
            // of what the data layer reads.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 获取全部记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="orderBy">顺序</param>
        public void GetAll(TransactionManager trans, List<ExpressBill> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        #region Find
        /// <summary>
        /// 获取单条记录
        /// </summary>
        /// <param name="entity">ExpressBill实体</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(ExpressBill entity, string p_strWhere)
        {
            // The two-argument call binds to this overload rather than the params one, and passes
            // null instead of an empty parameter array.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 获取单条记录
        /// </summary>
        /// <param name="entity">ExpressBill实体</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        public void Find(ExpressBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            // The entity passed in is filled in place; nothing is returned.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(List<ExpressBill> entityList, string p_strWhere)
        {
            // Order text is left empty and parameters null; use the orderBy overload when sequence
            // matters.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="orderBy">顺序</param>
        public void Find(List<ExpressBill> entityList, string p_strWhere, string orderBy)
        {
            // A call with a list and two strings binds here, so the second string is always taken
            // as order text, never as a parameter.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        public void Find(List<ExpressBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Order text is empty here; pass parameters after the condition to reach this
            // overload.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="orderBy">顺序</param>
        /// <param name="paras">参数</param>
        public void Find(List<ExpressBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The most general non-transaction list query; the shorter overloads all forward the
            // same way with empty order text or null parameters.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 获取单条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entity">ExpressBill实体</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(TransactionManager trans, ExpressBill entity, string p_strWhere)
        {
            // Same single-record lookup as above, but through the caller's transaction.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 获取单条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entity">ExpressBill实体</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, ExpressBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(TransactionManager trans, List<ExpressBill> entityList, string p_strWhere)
        {
            // Same list lookup as above, through the caller's transaction, with empty order text
            // and null parameters.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="orderBy">顺序</param>
        public void Find(TransactionManager trans, List<ExpressBill> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<ExpressBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 获取多条记录
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="entityList">ExpressBill实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="orderBy">顺序</param>
        /// <param name="paras">参数</param>
        public void Find(TransactionManager trans, List<ExpressBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The most general transactional list query; the other transactional Find overloads
            // differ only in the defaults they fill in.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        #endregion

        #region DataTable
        /// <summary>
        /// 获取DataTable，只包含架构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is created on every call and handed to the data layer to fill, so
            // callers never share a table between calls.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，只包含架构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">顺序</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            // A second string binds to this overload as order text, not to the params overload.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，只包含架构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Order text is empty; parameters pass straight through.
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，只包含架构
        /// </summary>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">顺序</param>
        /// <param name="paras">参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            // The table returned is the one passed in, or a new one when none is given.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，只包含架构
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Passes empty condition and order text and null parameters.
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段，逗号分隔</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件，不包含where</param>
        /// <param name="p_iCurrentPage">页码，从1开始</param>
        /// <param name="p_iPageSize">每页的记录数</param>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller's table is filled in place by the data layer, and the total row count
            // comes back through p_iTotalRows. Pages start at 1: with a page size of 20, page 2
            // covers rows 21 to 40, and 45 rows in all make 3 pages, the last holding 5.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页的记录数</param>
        /// <param name="p_iCurPage">页码，从1开始</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">顺序</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The data layer supplies the table; the empty one created above is replaced by it.
            // Page numbers start at 1, so a page size of 10 with 25 rows gives 3 pages.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }
        #endregion

        #region FillDataTable
        /// <summary>
        /// 获取DataTable，包含数据
        /// </summary>
        /// <param name="p_strSql">Sql语句</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // Runs the caller's whole statement as given, with no parameters; the table returned
            // is the one the data layer supplies.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，包含数据
        /// </summary>
        /// <param name="trans">SQL事务</param>
        /// <param name="p_strSql">Sql语句</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            // Runs the statement through the caller's transaction, so it can read that
            // transaction's uncommitted changes.
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，包含数据
        /// </summary>
        /// <param name="p_strSql">Sql语句</param>
        /// <param name="paras">参数</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Values should go in paras instead of being joined into the statement text.
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 获取DataTable，包含数据
        /// </summary>
        /// <param name="trans">SQL事务</param>
        /// <param name="p_strSql">Sql语句</param>
        /// <param name="paras">参数</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // The table created above is replaced by the one the data layer returns.
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
        #endregion

        #region 执行查询
        /// <summary>
        /// 执行查询，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int i = 0;
            // The text may be a statement or a stored procedure name; how it is run is decided in
            // the data layer. The count is returned unchanged.
            i = dal.ExecuteNonQuery(cmdText, null);
            return i;
        }

        /// <summary>
        /// 执行查询，返回受影响的行数
        /// </summary>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <param name="paras">参数</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int i = 0;
            i = dal.ExecuteNonQuery(cmdText, paras);
            return i;
        }

        /// <summary>
        /// 执行查询，返回受影响的行数
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int i = 0;
            // The transaction stays open after this call; committing is left to the caller.
            i = dal.ExecuteNonQuery(trans, cmdText, null);
            return i;
        }

        /// <summary>
        /// 执行查询，返回受影响的行数
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <param name="paras">参数</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int i = 0;
            i = dal.ExecuteNonQuery(trans, cmdText, paras);
            return i;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText)
        {
            object obj = null;
            // The first column of the first row is returned as an object; callers must cast it and
            // handle a null result themselves.
            obj = dal.ExecuteScalar(cmdText, null);
            return obj;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <param name="paras">参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(cmdText, paras);
            return obj;
        }
        
        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object obj = null;
            // Same as above, read through the caller's transaction.
            obj = dal.ExecuteScalar(trans, cmdText, null);
            return obj;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="cmdText">执行语句或存储过程名称</param>
        /// <param name="paras">参数</param>
        /// <returns>第一行第一列的值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText, paras);
            return obj;
        }
        #endregion

        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>是否存在</returns>
        public bool IsExist(string strWhere)
        {
            bool bln = false;
            // The condition is forwarded with null parameters; the answer is whatever the data
            // layer reports.
            bln = dal.IsExist(strWhere, null);
            return bln;
        }

        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        /// <returns>是否存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool bln = false;
            // Put values in paras rather than in the condition text.
            bln = dal.IsExist(strWhere, paras);
            return bln;
        }

        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns>是否存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool bln = false;
            // Checking inside the caller's transaction sees rows that transaction has added but
            // not yet committed.
            bln = dal.IsExist(trans, strWhere, null);
            return bln;
        }

        /// <summary>
        /// 检查对象是否存在
        /// </summary>
        /// <param name="trans">SQL事务对象</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="paras">参数</param>
        /// <returns>是否存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool bln = false;
            bln = dal.IsExist(trans, strWhere, paras);
            return bln;
        }
        #endregion
    }
}
