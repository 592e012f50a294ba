using System;
using System.Data;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;
using System.Data.SqlClient;
using Shop.Model;
namespace Shop.BLL
{
    /// <summary>
    /// Business-layer facade for the order line item table. Every method hands its arguments
    /// straight to the data layer and returns its result unchanged, so rules on null, empty or
    /// failing input are set by the data layer, not here.
    /// </summary>
    public class OrderProductsBLL
    {
		/// <summary>
		/// Created once per instance through the factory and never reassigned, so each BLL object
		/// talks to one data access object for its whole life.
		/// </summary>
		private readonly IOrderProducts dal = DataAccess.CreateOrderProductsDAL();
        #region 数据库写操作方法
         /// <summary>
        /// 向表中添加记录
        /// </summary>
        /// <param name="entity">要添加的记录</param>
        public int Insert(OrderProducts entity)
        {
            // The zero start value is always overwritten by the data layer's result, so the caller
            // sees exactly the row count the data layer reports.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 向表中批量添加记录。
        /// </summary>
        /// <param name="entityList">要批量添加的记录。</param>
        /// <returns>受影响的行数</returns>
        public int Insert(List<OrderProducts> entityList)
        {
            // No check for a null or empty list is made here; whatever the data layer does with
            // such a list is what the caller gets.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 向表中添加记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要添加的记录</param>
        public int Insert(TransactionManager trans, OrderProducts entity)
        {
            // The caller owns the transaction. This method neither commits nor rolls it back, so
            // the row stays uncommitted until the caller finishes the transaction.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(trans, entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 向表中批量添加记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要批量添加的记录。</param>
        /// <returns>受影响的行数</returns>
        public int Insert(TransactionManager trans, List<OrderProducts> entityList)
        {
            // Rows inserted here join the caller's transaction. A later rollback by the caller
            // undoes the whole batch, not just single rows.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(trans, entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新符合条件的记录。
        /// </summary>
        /// <param name="entity">要更新的记录。实体 entity 中，除主键值外，其他属性都会更新到数据表中。</param>
        public int Update(OrderProducts entity)
        {
            // The entity's key picks the row to change, so the key must be set before the call. A
            // returned zero means no row was written.
            int iEffectRows = 0;
            iEffectRows = dal.Update(entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新对个记录
        /// </summary>
        /// <param name="entityList">要批量更新的记录</param>
        /// <returns>受影响的行数</returns>
        public int Update(List<OrderProducts> entityList)
        {
            // The returned count is the data layer's total for the batch. Callers comparing it
            // with the list length can spot entries that matched no row.
            int iEffectRows = 0;
            iEffectRows = dal.Update(entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新符合条件的记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要更新的记录。实体 entity 中，除主键值外，其他属性都会更新到数据表中。</param>
        public int Update(TransactionManager trans, OrderProducts entity)
        {
            // Runs inside the caller's transaction, so the change is seen only by that transaction
            // until the caller commits.
            int iEffectRows = 0;
            iEffectRows = dal.Update(trans, entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新对个记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要批量更新的记录</param>
        /// <returns>受影响的行数</returns>
        public int Update(TransactionManager trans, List<OrderProducts> entityList)
        {
            // All updates share the caller's transaction, which lets the caller roll back the
            // whole batch if a later step fails.
            int iEffectRows = 0;
            iEffectRows = dal.Update(trans, entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="entity">实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(OrderProducts entity)
        {
            // Only the key property of the entity needs a value; it picks the row to remove.
            int iEffectRows = 0;
            iEffectRows = dal.Delete( entity);
            return iEffectRows; 
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strKey)
        {
            // Deletes by key value alone, with no entity needed.
            int iEffectRows = 0;
            iEffectRows = dal.Delete( p_strKey);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="p_strWhere">查询条件(如果值为空，全表查询)</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // The condition text is passed on unchanged, and values should go in through the
            // parameters rather than being joined into the string. The scope of the delete depends
            // entirely on this condition.
            int iEffectRows = 0;
            iEffectRows = dal.Delete( p_strWhere, paras);
            return iEffectRows;
        }

        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, OrderProducts entity)
        {
            // Uses the caller's transaction, so the delete can still be rolled back by the caller.
            int iEffectRows = 0;
            iEffectRows = dal.Delete(trans, entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // Key-based delete inside the caller's transaction; nothing is committed here.
            int iEffectRows = 0;
            iEffectRows = dal.Delete( trans, p_strKey);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strWhere">查询条件(如果值为空，全表查询)</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // Conditional delete inside the caller's transaction. The condition decides the scope,
            // so check it before committing.
            int iEffectRows = 0;
            iEffectRows = dal.Delete(trans, p_strWhere, paras);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除对个记录
        /// </summary>
        /// <param name="entityList">要批量删除的记录。实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(List<OrderProducts> entityList)
        {
        // Each entity needs its key set. The count returned lets the caller see how many keys
        // actually matched a row.
        int iEffectRows = 0;
        iEffectRows = dal.Delete(entityList);
        return iEffectRows;
        }
        
        /// <summary>
        /// 删除对个记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要批量删除的记录。实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager trans,List<OrderProducts> entityList)
        {
        // The batch delete joins the caller's transaction, so the caller decides whether all of
        // the deletes stand.
        int iEffectRows = 0;
        iEffectRows = dal.Delete(trans,entityList);
        return iEffectRows;
        }
        
        /// <summary>
        /// 清空表中所有记录
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // Removes every row of the table with no condition at all. Use the transaction
            // overload where the step must be able to be undone.
            int iEffectRows = 0;
            iEffectRows = dal.Clear();
            return iEffectRows;
        }
        
        /// <summary>
        /// 清空表中所有记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <returns></returns>
        public int Clear(TransactionManager trans)
        {
            // Clears the table inside the caller's transaction, so a rollback by the caller
            // restores the rows.
            int iEffectRows = 0;
            iEffectRows = dal.Clear(trans);
            return iEffectRows;
        }
        #endregion 数据库写操作方法

        #region 数据库读操作方法

        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(List<OrderProducts> entityList)
        {
            // Empty condition and empty ordering mean every row is read in no set order. Results
            // go into the list the caller supplies.
            dal.Find(entityList, "", "");
        }
        
        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(List<OrderProducts> entityList, string orderBy)
        {
            // Reads every row, ordered by the caller's expression, which is given without the
            // ORDER BY keyword.
            dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(TransactionManager trans, List<OrderProducts> entityList)
        {
            // Same full read, but it runs on the caller's transaction and so sees that
            // transaction's uncommitted changes.
            dal.Find(trans, entityList, "", "");
        }
        
        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(TransactionManager trans, List<OrderProducts> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere"> 查询条件(不含“WHERE”关键字) </param>
        public void Find(OrderProducts entity, string p_strWhere)
        {
            // The caller's entity is filled in place and nothing is returned, so the caller must
            // inspect the entity afterwards.
            dal.Find(entity, p_strWhere);
        }
        
        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere">查询条件(不含“WHERE”关键字)</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(OrderProducts entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Like the plain single-record find, with the condition's values supplied as
            // parameters.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        public void Find(List<OrderProducts> entityList, string p_strWhere)
        {
            // Ordering is left empty, so matching rows come back in no set order.
            dal.Find(entityList, p_strWhere, "");
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy"> 排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回 </param>
        public void Find(List<OrderProducts> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(List<OrderProducts> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The empty string fills the ordering slot before the parameters, so the results are
            // unordered.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy">排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(List<OrderProducts> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere"> 查询条件(不含“WHERE”关键字) </param>
        public void Find(TransactionManager trans, OrderProducts entity, string p_strWhere)
        {
            // Fills the entity from a read made on the caller's transaction.
            dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere">查询条件(不含“WHERE”关键字)</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(TransactionManager trans, OrderProducts entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        
        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        public void Find(TransactionManager trans, List<OrderProducts> entityList, string p_strWhere)
        {
            // Filtered read on the caller's transaction with no ordering given.
            dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy"> 排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回 </param>
        public void Find(TransactionManager trans, List<OrderProducts> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(TransactionManager trans, List<OrderProducts> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The empty ordering keeps the parameter list in its expected position for the data
            // layer call.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy">排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(TransactionManager trans, List<OrderProducts> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        
        #region GetDataTable
        /// <summary>
        ///  返回符合条件的记录（该方法适合于少量数据的读取，需要大量数据读取，除非必要，否者不推荐使用）
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <returns></returns>
        public DataTable GetDataTable(string p_strWhere)
        {
        // A fresh table is made for every call, so each result set is owned by the caller and
        // shared with no other call.
        DataTable p_dt = new DataTable();
        dal.GetDataTable(p_dt, p_strWhere, "");
        return p_dt;
        }
        
        /// <summary>
        /// 返回符合条件的记录（该方法适合于少量数据的读取，需要大量数据读取，除非必要，否者不推荐使用）
        /// </summary>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="p_strOrderBy">排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            // A new table is filled with an explicit ordering; an empty ordering gives unordered
            // rows.
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, p_strOrderBy);
            return p_dt;
        }
        /// <summary>
        /// 返回符合条件的记录（该方法适合于少量数据的读取，需要大量数据读取，除非必要，否者不推荐使用）
        /// </summary>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // Unordered read with parameter values for the condition.
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, p_strWhere, "", paras);
            return p_dt;
        }

        /// <summary>
        /// 返回符合条件的记录（该方法适合于少量数据的读取，需要大量数据读取，除非必要，否者不推荐使用）
        /// </summary>
        /// <param name="p_dt">输出的数据表</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="p_strOrderBy">排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回</param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The result is read into the caller's table, or a table made here when none is
            // given, and that table is what the method returns.
            DataTable q_dt = p_dt ?? new DataTable();
            dal.GetDataTable(q_dt, p_strWhere, p_strOrderBy, paras);
            return q_dt;
        }
        /// <summary>
        /// 返回该表的所有记录(该方法适合于少量数据的读取，需要大量数据读取，除非必要，否者不推荐使用)。
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetDataTable()
        {
            // Reads the whole table into memory in one table, so its size grows with the row
            // count.
            DataTable p_dt = new DataTable();
            dal.GetDataTable(p_dt, "", "");
            return p_dt;
        }
        #endregion

        #region GetPageDataTable
        /// <summary>
        /// 返回分页后的数据表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">查询后返回的字段名称，多个字段之间用逗号分隔开</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage"> 要返回的分页数据当前页码</param>
        /// <param name="p_iPageSize">分页后的数据的行数，即每页的行数</param>
        /// <param name="p_dt">分页后的数据表</param>
        /// <param name="p_iTotalRows">符合条件的总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields,
        string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Fills the caller's table with one page, and the total matching row count comes back
            // through the out parameter. Here the current page comes before the page size.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 返回分页后的数据表。
        /// </summary>
        ///<param name="p_iCurPage">要返回记录的页，从 1 开始。</param>
        ///<param name="p_iPageSize">要返回记录的每页的记录数</param>
        ///<param name="p_iTotalRows">符合条件的总记录数</param>
        ///<param name="p_strOrder">排序字段名。</param>
        /// <param name="p_strWhere">查询条件</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // This overload takes the page size before the current page, the reverse of the other
            // overload, so check the argument order when switching between them.
            DataTable p_dt = new DataTable();
            p_dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return p_dt;

        }


       /// <summary>
        /// 以填充 System.Data.DataSet 一个表的方式，自定义sql取出数据表
       /// </summary>
       /// <param name="p_strSql">自定义的查询字符串</param>
       /// <returns></returns>
        public DataTable FillDataTable(string p_strSql)
        {
            // The SQL text runs as given. The starting table is replaced by whatever table the
            // data layer returns.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql);
            return p_dt;

        }
        /// <summary>
        /// 以填充 System.Data.DataSet 一个表的方式，自定义sql取出数据表
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">自定义的查询字符串</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            // Runs the caller's SQL on the caller's transaction.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql);
            return p_dt;

        }
        /// <summary>
        /// 以填充 System.Data.DataSet 一个表的方式，自定义sql取出数据表
        /// </summary>
        /// <param name="p_strSql">自定义的查询字符串</param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // The SQL text is caller-built; values should go in as parameters.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(p_strSql, paras);
            return p_dt;

        }

        /// <summary>
        /// 以填充 System.Data.DataSet 一个表的方式，自定义sql取出数据表
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql">自定义的查询字符串</param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            // Parameterised custom query on the caller's transaction.
            DataTable p_dt = new DataTable();
            p_dt = dal.FillDataTable(trans, p_strSql, paras);
            return p_dt;

        }
        #endregion GetDataTable

        #region sqlcmd绝对书写sql语句
        /// <summary>
        /// 使用 sql语句执行命令，并返回受影响的行数。
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="cmdText">Transact-SQL 语句或存储过程</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            // The text runs unchanged and the data layer's affected-row count is returned as is.
            int iRows = 0;
            iRows = dal.ExecuteNonQuery(cmdText);
            return iRows;
        }

        /// <summary>
        /// 使用 sql语句执行命令，并返回受影响的行数。
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="cmdText">Transact-SQL 语句或存储过程</param>
        /// <param name="paras">参数数组</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int iRows = 0;
            // Parameters carry the values so the command text can stay fixed.
            iRows = dal.ExecuteNonQuery(cmdText, paras);
            return iRows;
        }

        /// <summary>
        /// 使用 sql语句执行命令，并返回受影响的行数。
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">Transact-SQL 语句或存储过程</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iRows = 0;
            // Runs on the caller's transaction, so its effects can still be rolled back by the
            // caller.
            iRows = dal.ExecuteNonQuery(trans, cmdText);
            return iRows;
        }

        /// <summary>
        /// 使用 sql语句执行命令，并返回受影响的行数。
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText">Transact-SQL 语句或存储过程</param>
        /// <param name="paras">参数数组</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int iRows = 0;
            // Parameterised command inside the caller's transaction.
            iRows = dal.ExecuteNonQuery(trans, cmdText, paras);
            return iRows;
        }

        /// <summary>
        /// 执行查询  
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="cmdText"> Transact-SQL 语句或存储过程</param>
        /// <returns></returns>
        public Object ExecuteScalar(string cmdText)
        {
            // Returns whatever object the data layer gives back for the first value. The caller
            // must handle the type and any missing value.
            Object obj = null;
            obj = dal.ExecuteScalar(cmdText);
            return obj;

        }
        /// <summary>
        /// 执行查询
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="cmdText"> Transact-SQL 语句或存储过程</param>
        /// <param name="paras">参数数组</param>
        /// <returns></returns>
        public Object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            Object obj = null;
            // Parameterised scalar query; the result object is passed on untouched.
            obj = dal.ExecuteScalar(cmdText, paras);
            return obj;
        }

        /// <summary>
        /// 执行查询
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText"> Transact-SQL 语句或存储过程</param>
        /// <returns></returns>
        public Object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            Object obj = null;
            // The scalar read runs on the caller's transaction.
            obj = dal.ExecuteScalar(trans, cmdText);
            return obj;

        }
        /// <summary>
        /// 执行查询
        /// 存储过程等命令可能不完全支持此方法。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="cmdText"> Transact-SQL 语句或存储过程</param>
        /// <param name="paras">参数数组</param>
        /// <returns></returns>
        public Object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            Object obj = null;
            // Parameterised scalar read inside the caller's transaction.
            obj = dal.ExecuteScalar(trans, cmdText, paras);
            return obj;
        }
        #endregion sqlcmd绝对书写sql语句

        #region 判断记录集是否为空
        /// <summary>
        /// 返回符合条件的记录收否存在。
        /// </summary>
        /// <param name="strWhere">查询条件(如果值为空，全表查询)</param>
        /// <returns>true:符合条件的记录不为空；false:符合条件的记录为空</returns>
        public bool IsExist(string strWhere)
        {
            // With an empty condition this reports whether the table has any row at all.
            bool bFlag = false;
            bFlag = dal.IsExist(strWhere);
            return bFlag;
        }

        /// <summary>
        /// 返回符合条件的记录收否存在。
        /// </summary>
        /// <param name="strWhere">查询条件(如果值为空，全表查询)</param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns>true:符合条件的记录不为空；false:符合条件的记录为空</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool bFlag = false;
            // Parameter values for the existence check are supplied separately from the condition
            // text.
            bFlag = dal.IsExist(strWhere, paras);
            return bFlag;
        }

        /// <summary>
        /// 返回符合条件的记录收否存在。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">查询条件(如果值为空，全表查询)</param>
        /// <returns>true:符合条件的记录不为空；false:符合条件的记录为空</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool bFlag = false;
            // The check runs on the caller's transaction, so it also sees rows that transaction
            // added but has not committed.
            bFlag = dal.IsExist(trans, strWhere);
            return bFlag;
        }

        /// <summary>
        /// 返回符合条件的记录收否存在。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="strWhere">查询条件(如果值为空，全表查询)</param>
        /// <param name="paras">查询条件参数。</param>
        /// <returns>true:符合条件的记录不为空；false:符合条件的记录为空</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool bFlag = false;
            // Parameterised existence check inside the caller's transaction.
            bFlag = dal.IsExist(trans, strWhere,paras);
            return bFlag;
        }
        #endregion 判断记录集是否为空

        #endregion 数据库读操作方法

    }
}
