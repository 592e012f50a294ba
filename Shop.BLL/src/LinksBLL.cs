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
    /// Business-layer facade for the site link table. Each method forwards straight to the data
    /// layer, so its rules on null, empty or failing input apply unchanged here.
    /// </summary>
    public class LinksBLL
    {
		/// <summary>
		/// The data access object is made once by the factory and kept for the life of this
		/// instance.
		/// </summary>
		private readonly ILinks dal = DataAccess.CreateLinksDAL();
        #region 数据库写操作方法
         /// <summary>
        /// 向表中添加记录
        /// </summary>
        /// <param name="entity">要添加的记录</param>
        public int Insert(Links entity)
        {
            // The zero start value is always replaced by the data layer's count before it is
            // returned.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 向表中批量添加记录。
        /// </summary>
        /// <param name="entityList">要批量添加的记录。</param>
        /// <returns>受影响的行数</returns>
        public int Insert(List<Links> entityList)
        {
            // No check for a null or empty list is made here; the data layer's handling of such a
            // list decides the outcome.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 向表中添加记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要添加的记录</param>
        public int Insert(TransactionManager trans, Links entity)
        {
            // The caller owns the transaction. Nothing is committed or rolled back here.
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
        public int Insert(TransactionManager trans, List<Links> entityList)
        {
            // The whole batch joins the caller's transaction and stands or falls with it.
            int iEffectRows = 0;
            iEffectRows = dal.Insert(trans, entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新符合条件的记录。
        /// </summary>
        /// <param name="entity">要更新的记录。实体 entity 中，除主键值外，其他属性都会更新到数据表中。</param>
        public int Update(Links entity)
        {
            // The entity's key picks the row to change. A returned zero means no row matched that
            // key.
            int iEffectRows = 0;
            iEffectRows = dal.Update(entity);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新对个记录
        /// </summary>
        /// <param name="entityList">要批量更新的记录</param>
        /// <returns>受影响的行数</returns>
        public int Update(List<Links> entityList)
        {
            // The returned count is the total for the batch and may be lower than the list length
            // if some keys matched no row.
            int iEffectRows = 0;
            iEffectRows = dal.Update(entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 更新符合条件的记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要更新的记录。实体 entity 中，除主键值外，其他属性都会更新到数据表中。</param>
        public int Update(TransactionManager trans, Links entity)
        {
            // The update stays visible only inside the caller's transaction until the caller
            // commits.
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
        public int Update(TransactionManager trans, List<Links> entityList)
        {
            // Batch update on the caller's transaction, so the caller can roll back every change
            // together.
            int iEffectRows = 0;
            iEffectRows = dal.Update(trans, entityList);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除符合条件的记录
        /// </summary>
        /// <param name="entity">实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(Links entity)
        {
            // Only the key property needs a value to pick the row.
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
            // The condition text alone sets the scope of the delete. Values should be passed
            // through the parameters.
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
        public int Delete(TransactionManager trans, Links entity)
        {
            // The delete can be undone by the caller's rollback, since it runs on the caller's
            // transaction.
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
            // Key-based delete inside the caller's transaction.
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
            // Conditional delete in the caller's transaction. Check the condition before
            // committing, since it decides how many rows go.
            int iEffectRows = 0;
            iEffectRows = dal.Delete(trans, p_strWhere, paras);
            return iEffectRows;
        }
        
        /// <summary>
        /// 删除对个记录
        /// </summary>
        /// <param name="entityList">要批量删除的记录。实体的主键属性被赋值。</param>
        /// <returns>受影响的行数</returns>
        public int Delete(List<Links> entityList)
        {
        // Each entity must carry its key. The count shows how many keys actually matched a row.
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
        public int Delete(TransactionManager trans,List<Links> entityList)
        {
        // Batch delete joined to the caller's transaction.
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
            // Removes every row with no condition at all. Only the transaction overload lets the
            // caller undo it.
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
            // Clears the table inside the caller's transaction, so a rollback restores the rows.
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
        public void GetAll(List<Links> entityList)
        {
            // Empty condition and ordering read every row in no set order into the caller's list.
            dal.Find(entityList, "", "");
        }
        
        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(List<Links> entityList, string orderBy)
        {
            // Full read ordered by the caller's expression, given without the ORDER BY keyword.
            dal.Find(entityList, "", orderBy);
        }

        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(TransactionManager trans, List<Links> entityList)
        {
            // Full read made on the caller's transaction, so it sees that transaction's
            // uncommitted rows.
            dal.Find(trans, entityList, "", "");
        }
        
        /// <summary>
        /// 返回该表的所有记录。
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">要返回记录的数据集</param>
        public void GetAll(TransactionManager trans, List<Links> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere"> 查询条件(不含“WHERE”关键字) </param>
        public void Find(Links entity, string p_strWhere)
        {
            // The entity is filled in place, so the caller must check it after the call.
            dal.Find(entity, p_strWhere);
        }
        
        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere">查询条件(不含“WHERE”关键字)</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(Links entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        public void Find(List<Links> entityList, string p_strWhere)
        {
            // No ordering is given, so rows come back in no set order.
            dal.Find(entityList, p_strWhere, "");
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy"> 排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回 </param>
        public void Find(List<Links> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy);
        }
        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(List<Links> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The empty string holds the ordering slot ahead of the parameters.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        /// <param name="orderBy">排序表达式(不含“ORDER BY”关键字)。如果值为空，将无序返回</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(List<Links> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere"> 查询条件(不含“WHERE”关键字) </param>
        public void Find(TransactionManager trans, Links entity, string p_strWhere)
        {
            // Single-record read made on the caller's transaction.
            dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 返回符合条件的单条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity">要返回记录的实体。实体传入之前，主键属性应被赋值。</param>
        /// <param name="p_strWhere">查询条件(不含“WHERE”关键字)</param>
        /// <param name="paras">查询条件参数。</param>
        public void Find(TransactionManager trans, Links entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        
        /// <summary>
        /// 返回符合条件的记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">查询条件对应的数据集</param>
        /// <param name="p_strWhere"> 查询条件(如果值为空，全表查询) </param>
        public void Find(TransactionManager trans, List<Links> entityList, string p_strWhere)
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
        public void Find(TransactionManager trans, List<Links> entityList, string p_strWhere, string orderBy)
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
        public void Find(TransactionManager trans, List<Links> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The empty ordering keeps the parameters in their expected position.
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
        public void Find(TransactionManager trans, List<Links> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
        // A new table is made for each call, so results are never shared between calls.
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
            // The caller's table, or a new one if none is given, is filled and returned.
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
            // Loads the whole table into memory in one table.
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
            // Fills the caller's table with one page and returns the total matching row count
            // through the out parameter. This overload takes the current page before the page
            // size.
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
            // Page size comes before the current page here, the reverse of the other overload, so
            // check the argument order when switching between them.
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
            DataTable p_dt = new DataTable();
            // Custom SQL runs as given. The starting table is replaced by whatever table the data
            // layer returns.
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
            DataTable p_dt = new DataTable();
            // Custom SQL run on the caller's transaction.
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
            DataTable p_dt = new DataTable();
            // Values should go in as parameters rather than being joined into the SQL text.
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
            int iRows = 0;
            // The command text runs unchanged and the data layer's affected-row count is returned
            // as is.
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
            // Runs on the caller's transaction, so its effects stay undoable by the caller.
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
            Object obj = null;
            // The scalar result is passed on untouched. The caller must handle its type and any
            // missing value.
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
            bool bFlag = false;
            // With an empty condition this reports whether the table has any row at all.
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
            // The check runs on the caller's transaction, so it also counts that transaction's
            // uncommitted rows.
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
            bFlag = dal.IsExist(trans, strWhere,paras);
            return bFlag;
        }
        #endregion 判断记录集是否为空

        #endregion 数据库读操作方法

    }
}
