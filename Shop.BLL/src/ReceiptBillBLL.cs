using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// ReceiptBill业务逻辑层
    /// </summary>
	public class ReceiptBillBLL
    {
        /// <summary>
        /// Each instance gets its own data access object from the factory. Every method below
        /// forwards to it unchanged, so validation, null handling and SQL building all happen in
        /// that implementation, not here.
        /// </summary>
        private readonly IReceiptBill dal = DataAccess.CreateReceiptBillDAL();

        #region 增加

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">要插入的记录</param>
        /// <returns>影响记录数</returns>
        public int Insert(ReceiptBill entity)
        {
            // The zero start value is always overwritten by the call below. A zero result can
            // therefore come only from the data layer, for example when no row was written.
            int returnInt = 0;
            returnInt = dal.Insert(entity);
            return returnInt;
        }

        /// <summary>
        /// 插入一组记录
        /// </summary>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Insert(List<ReceiptBill> entityList)
        {
            // The whole list goes to the data layer in one call. Whether an empty list or a
            // duplicate entry writes nothing, throws or counts twice is decided there.
            int returnInt = 0;
            returnInt = dal.Insert(entityList);
            return returnInt;
        }
        
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要插入的记录</param>
        /// <returns>影响记录数</returns>
        public int Insert(TransactionManager trans,ReceiptBill entity)
        {
            // The transaction manager is passed through untouched. The insert runs in whatever
            // transaction it holds, and committing or rolling back stays with the caller who owns
            // it.
            int returnInt = 0;
            returnInt = dal.Insert(trans,entity);
            return returnInt;
        }

        /// <summary>
        /// 插入一组记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Insert(TransactionManager trans,List<ReceiptBill> entityList)
        {
            // The batch uses the caller's transaction. A rollback by the caller therefore undoes
            // every row of the list together.
            int returnInt = 0;
            returnInt = dal.Insert(trans,entityList);
            return returnInt;
        }


		
#endregion
			
#region 修改
        
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="entity">要修改的记录</param>
        /// <returns>影响记录数</returns>
        public int Update(ReceiptBill entity)
        {
            // The returned count is the data layer's figure for rows changed. Callers that need to
            // detect a missing record should check it for zero.
            int returnInt = 0;
            returnInt = dal.Update(entity);
            return returnInt;
        }

        /// <summary>
        /// 修改一组记录
        /// </summary>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Update(List<ReceiptBill> entityList)
        {
            // The list is handed over in one call. The count returned covers the whole batch, not
            // one entity.
            int returnInt = 0;
            returnInt = dal.Update(entityList);
            return returnInt;
        }
        
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要修改的记录</param>
        /// <returns>影响记录数</returns>
        public int Update(TransactionManager trans,ReceiptBill entity)
        {
            // The update joins the caller's transaction, so its effect becomes permanent only when
            // that transaction commits.
            int returnInt = 0;
            returnInt = dal.Update(trans,entity);
            return returnInt;
        }

        /// <summary>
        /// 修改一组记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Update(TransactionManager trans,List<ReceiptBill> entityList)
        {
            // This is the batch update inside the caller's transaction. A failure partway can be
            // rolled back as a whole by the transaction's owner.
            int returnInt = 0;
            returnInt = dal.Update(trans,entityList);
            return returnInt;
        }

#endregion
		
#region 删除
        
        /// <summary>
        /// 已重载，删除条件来自实体中主键的值
        /// 删除一条记录
        /// </summary>
        /// <param name="entity">要删除的记录</param>
        /// <returns>影响记录数</returns>
        public int Delete(ReceiptBill entity)
        {
            // The key values are read from the entity by the data layer. Other fields of the
            // entity play no part in choosing the row.
            int returnInt = 0;
            returnInt = dal.Delete(entity);
            return returnInt;
        }

        /// <summary>
        /// 已重载，根据主键来删除记录
        /// 注：（支持复合主键）
        /// 删除一条记录
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        /// <returns>影响的行数</returns>
        public int Delete(string p_strKey)
        {
            // The key arrives as one string. Its format for a composite key is defined by the data
            // layer.
            int returnInt = 0;
            returnInt = dal.Delete(p_strKey);
            return returnInt;
        }

        /// <summary>
        /// 已重载，根据特定的条件删除记录
        /// </summary>
        /// <param name="p_strWhere">删除条件</param>
        /// <param name="paras">参数对象数组</param>
        /// <returns>影响的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // The condition text and its parameters travel separately. Values should be supplied
            // through the parameter array rather than written into the condition text.
            int returnInt = 0;
            returnInt = dal.Delete(p_strWhere, paras);
            return returnInt;
        }
        
        /// <summary>
        /// 已重载，删除条件来自实体中主键的值
        /// 删除一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要删除的记录</param>
        /// <returns>影响记录数</returns>
        public int Delete(TransactionManager trans, ReceiptBill entity)
        {
            // This is the entity-key delete run in the caller's transaction.
            int returnInt = 0;
            returnInt = dal.Delete(trans, entity);
            return returnInt;
        }

        /// <summary>
        /// 已重载，根据主键来删除记录
        /// 注：（支持复合主键）
        /// 删除一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strKey">主键值</param>
        /// <returns>影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // This is the string-key delete run in the caller's transaction.
            int returnInt = 0;
            returnInt = dal.Delete(trans, p_strKey);
            return returnInt;
        }

        /// <summary>
        /// 已重载，根据特定的条件删除记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strWhere">删除条件</param>
        /// <param name="paras">参数对象数组</param>
        /// <returns>影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // The conditional delete joins the caller's transaction, so a broad condition can
            // still be undone by a rollback before commit.
            int returnInt = 0;
            returnInt = dal.Delete(trans, p_strWhere, paras);
            return returnInt;
        }

        /// <summary>
        /// 已重载，删除条件来自实体中主键的值
        /// 删除一组记录
        /// </summary>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Delete(List<ReceiptBill> entityList)
        {
            // The key of every entity in the list is used. The returned count is the total of rows
            // removed.
            int returnInt = 0;
            returnInt = dal.Delete(entityList);
            return returnInt;
        }

        /// <summary>
        /// 已重载，删除条件来自实体中主键的值
        /// 删除一组记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Delete(TransactionManager trans, List<ReceiptBill> entityList)
        {
            // This is the batch delete inside the caller's transaction. Either all deletions
            // become permanent or none do, depending on the owner's commit.
            int returnInt = 0;
            returnInt = dal.Delete(trans, entityList);
            return returnInt;
        }

        /// <summary>
        /// 删除全部记录
        /// </summary>
        /// <returns>影响记录数</returns>
        public int Clear()
        {
            // This removes every record in the table with no condition. The count returned is the
            // number of rows removed.
            int returnInt = 0;
            returnInt = dal.Clear();
            return returnInt;
        }

        /// <summary>
        /// 删除全部记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <returns>影响记录数</returns>
        public int Clear(TransactionManager trans)
        {
            // The full table clear runs inside the caller's transaction, so it can be rolled back
            // before commit.
            int returnInt = 0;
            returnInt = dal.Clear(trans);
            return returnInt;
        }
        #endregion

#region 查询
        
        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        public void GetAll(List<ReceiptBill> entityList)
        {
            // An empty filter, an empty order and a null parameter array mean the list is filled
            // from the whole table. Results are added to the list the caller passes in.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序表达式</param>
        public void GetAll(List<ReceiptBill> entityList, string orderBy)
        {
            // Only the ordering is supplied. The filter stays empty, so all rows are read.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<ReceiptBill> entityList)
        {
            // This reads all rows through the caller's transaction, so rows not yet committed in
            // that transaction are read on the same connection.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序表达式</param>
        public void GetAll(TransactionManager trans, List<ReceiptBill> entityList, string orderBy)
        {
            // All rows, ordered, read within the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }

        
        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 使用简单的查询获取一条记录
        /// 不支持复合主键
        /// </summary>
        /// <param name="entity">必须包含主键的值</param>
        /// <param name="p_strWhere">WHERE条件,不需加WHERE关键字</param>
        public void Find(ReceiptBill entity, string p_strWhere)
        {
            // The literal null passed for the params array binds as a null array, not as an array
            // holding one null element.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 根据特定查询条件获取一条记录
        /// </summary>
        /// <param name="entity">实体对象的记录</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">命令参数集</param>
        public void Find(ReceiptBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            // The entity passed in is filled in place rather than returned. With no match, what it
            // holds is decided by the data layer.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(List<ReceiptBill> entityList, string p_strWhere)
        {
            // Only a filter is given. The order is empty and there are no parameters.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        /// <param name="orderBy">排序表达式</param>
        public void Find(List<ReceiptBill> entityList, string p_strWhere, string orderBy)
        {
            // Filter and order are given, with no parameters.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        public void Find(List<ReceiptBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The order is left empty while the parameters are forwarded.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        /// <param name="orderBy">排序表达式</param>
        /// <param name="paras">命令参数集</param>
        public void Find(List<ReceiptBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // This is the full form that the shorter list overloads mirror.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 使用简单的查询获取一条记录
        /// 不支持复合主键
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">必须包含主键的值</param>
        /// <param name="p_strWhere">WHERE条件,不需加WHERE关键字</param>
        public void Find(TransactionManager trans, ReceiptBill entity, string p_strWhere)
        {
            // This is the single-entity lookup run in the caller's transaction, with a null
            // parameter array.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 根据特定查询条件获取一条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体对象的记录</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">命令参数集</param>
        public void Find(TransactionManager trans, ReceiptBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            // The single-entity lookup with parameters, run in the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(TransactionManager trans, List<ReceiptBill> entityList, string p_strWhere)
        {
            // List query within the transaction, with an empty order and no parameters.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        /// <param name="orderBy">排序表达式</param>
        public void Find(TransactionManager trans, List<ReceiptBill> entityList, string p_strWhere, string orderBy)
        {
            // List query within the transaction, ordered, with no parameters.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">命令参数集</param>
        public void Find(TransactionManager trans, List<ReceiptBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // List query within the transaction, with parameters and an empty order.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        /// <param name="orderBy">排序表达式</param>
        /// <param name="paras">命令参数集</param>
        public void Find(TransactionManager trans, List<ReceiptBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // This is the full transactional list query that the shorter overloads mirror.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }


        /// <summary>
        /// 已重载
        /// 取表结构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A fresh table is created on every call and filled by the data layer. Callers never
            // share the instance.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 已重载
        /// 取表结构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序表达式</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            // Filter and order are given, with no parameters.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }
        
        /// <summary>
        /// 已重载
        /// 取表结构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // The filter is given with parameters, and the order is empty.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }
        /// <summary>
        /// 已重载
        /// 取表结构
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序表达式</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The table filled and returned is the one passed in, or a new one when none is given.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 获取所有数据表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable()
        {
            // With an empty filter and order, the whole table is loaded.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// 分页算法
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">查询字段列表</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">返回结果DataTable</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
            string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The total row count comes back through the out parameter. The page rows go into the
            // DataTable the caller supplied.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}

        /// <summary>
        /// 管理后台分页算法
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,
            string p_strOrder)
        {
            // The table the data layer returns replaces the locally created one.
            DataTable dt = new DataTable();
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
		}

        /// <summary>
        /// 已重载，填充DataTable
        /// </summary>
        /// <param name="p_strSql">查询语句</param>
        /// <returns>返回值DataTable</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            // The SQL text runs as given, with a null parameter array.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 已重载，填充DataTable
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">查询语句</param>
        /// <returns>返回值DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            // The query runs on the caller's transaction.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 已重载，填充DataTable
        /// </summary>
        /// <param name="p_strSql">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回值DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // Parameters are passed alongside the statement text.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 已重载，填充DataTable
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回值DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            // Statement and parameters run inside the caller's transaction.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
#endregion

#region TSQL语句执行
        /// <summary>
        /// 执行查询语句返回影响行数
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            // The statement can be any non-query command. The count returned is the data layer's
            // figure for affected rows.
            int returnInt = 0;
            returnInt = dal.ExecuteNonQuery(cmdText, null);
            return returnInt;
        }

        /// <summary>
        /// 执行查询语句返回影响行数
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int returnInt = 0;
            returnInt = dal.ExecuteNonQuery(cmdText, paras);
            return returnInt;
        }

        /// <summary>
        /// 执行查询语句返回影响行数
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            // The command runs in the caller's transaction.
            int returnInt = 0;
            returnInt = dal.ExecuteNonQuery(trans, cmdText, null);
            return returnInt;
        }

        /// <summary>
        /// 执行查询语句返回影响行数
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int returnInt = 0;
            returnInt = dal.ExecuteNonQuery(trans, cmdText, paras);
            return returnInt;
        }
			
        /// <summary>
        /// 返回首行首列
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(string cmdText)
        {
            // The result may be null or a database null when no row is returned. Callers must
            // check it before casting.
            object obj = null;
            obj = dal.ExecuteScalar(cmdText, null);
            return obj;
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(cmdText, paras);
            return obj;
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            // The scalar query runs in the caller's transaction.
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText, null);
            return obj;
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">命令参数集</param>
        /// <returns>返回首行首列</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText, paras);
            return obj;
        }
#endregion

#region 表达式查询
        /// <summary>
        /// 判断表达式是否存在
        /// </summary>
        /// <param name="strWhere">操作表达式</param>
        /// <returns>存在或不存在</returns>
        public bool IsExist(string strWhere)
        {
            // This is true when the condition matches at least one row, as reported by the data
            // layer.
            bool returnBool = false;
            returnBool = dal.IsExist(strWhere, null);
            return returnBool;
        }

        /// <summary>
        /// 判断表达式是否存在
        /// </summary>
        /// <param name="strWhere">操作表达式</param>
        /// <returns>存在或不存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool returnBool = false;
            returnBool = dal.IsExist(strWhere, paras);
            return returnBool;
        }

        /// <summary>
        /// 判断表达式是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">操作表达式</param>
        /// <returns>存在或不存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            // The existence check runs on the caller's transaction, so rows written earlier in it
            // are counted.
            bool returnBool = false;
            returnBool = dal.IsExist(trans, strWhere, null);
            return returnBool;
        }

        /// <summary>
        /// 判断表达式是否存在
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">操作表达式</param>
        /// <returns>存在或不存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool returnBool = false;
            returnBool = dal.IsExist(trans, strWhere, paras);
            return returnBool;
        }
#endregion

	}
}
