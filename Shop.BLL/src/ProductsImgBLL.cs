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
    /// ProductsImg业务逻辑层
    /// </summary>
	public class ProductsImgBLL
    {
        /// <summary>
        /// Each instance gets its own product image data access object from the factory. All
        /// members forward to it with no checks of their own, so null and empty input are handled
        /// by the data layer.
        /// </summary>
        private readonly IProductsImg dal = DataAccess.CreateProductsImgDAL();

        #region 增加

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">要插入的记录</param>
        /// <returns>影响记录数</returns>
        public int Insert(ProductsImg entity)
        {
            // The zero start value is always replaced by the count from the data layer.
            int returnInt = 0;
            returnInt = dal.Insert(entity);
            return returnInt;
        }

        /// <summary>
        /// 插入一组记录
        /// </summary>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Insert(List<ProductsImg> entityList)
        {
            // The whole list is sent in one call. Handling of an empty or duplicate list lies with
            // the data layer.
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
        public int Insert(TransactionManager trans,ProductsImg entity)
        {
            // The insert runs in the caller's transaction, and commit or rollback stays with that
            // caller.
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
        public int Insert(TransactionManager trans,List<ProductsImg> entityList)
        {
            // Batch insert in the caller's transaction, so a rollback discards every row of the
            // list.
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
        public int Update(ProductsImg entity)
        {
            // A zero result indicates no row matched the entity's key.
            int returnInt = 0;
            returnInt = dal.Update(entity);
            return returnInt;
        }

        /// <summary>
        /// 修改一组记录
        /// </summary>
        /// <param name="entityList">记录集</param>
        /// <returns>影响记录数</returns>
        public int Update(List<ProductsImg> entityList)
        {
            // The count returned covers the whole batch.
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
        public int Update(TransactionManager trans,ProductsImg entity)
        {
            // The update takes effect only when the caller's transaction commits.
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
        public int Update(TransactionManager trans,List<ProductsImg> entityList)
        {
            // Batch update in the caller's transaction, which can be rolled back as one unit.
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
        public int Delete(ProductsImg entity)
        {
            // The row is chosen only by the key values the entity carries.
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
            // The key string's format, including for composite keys, is set by the data layer.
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
            // Values should go through the parameter array, not into the condition text.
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
        public int Delete(TransactionManager trans, ProductsImg entity)
        {
            // Entity-key delete within the caller's transaction.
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
            // String-key delete within the caller's transaction.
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
            // The conditional delete can be undone by rolling back the caller's transaction.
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
        public int Delete(List<ProductsImg> entityList)
        {
            // Every entity's key is used, and the count returned is the total removed.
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
        public int Delete(TransactionManager trans, List<ProductsImg> entityList)
        {
            // Batch delete whose permanence depends on the owner's commit.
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
            // Removes all product image rows unconditionally.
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
            // The full clear inside a transaction can be rolled back before commit.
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
        public void GetAll(List<ProductsImg> entityList)
        {
            // With an empty filter, empty order and null parameters, the caller's list is filled
            // from the whole table.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序表达式</param>
        public void GetAll(List<ProductsImg> entityList, string orderBy)
        {
            // The order is supplied, and all rows are still read.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<ProductsImg> entityList)
        {
            // All rows are read through the caller's transaction.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 获取实体表全部数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序表达式</param>
        public void GetAll(TransactionManager trans, List<ProductsImg> entityList, string orderBy)
        {
            // All rows, ordered, within the caller's transaction.
            dal.Find(trans, entityList, "", orderBy, null);
        }

        
        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 使用简单的查询获取一条记录
        /// 不支持复合主键
        /// </summary>
        /// <param name="entity">必须包含主键的值</param>
        /// <param name="p_strWhere">WHERE条件,不需加WHERE关键字</param>
        public void Find(ProductsImg entity, string p_strWhere)
        {
            // The literal null binds as a null params array, not an array holding one null
            // element.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 已重载，在传入的实体对象中
        /// 根据特定查询条件获取一条记录
        /// </summary>
        /// <param name="entity">实体对象的记录</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="paras">命令参数集</param>
        public void Find(ProductsImg entity, string p_strWhere, params SqlParameter[] paras)
        {
            // The entity is filled in place. The state after a lookup with no match is up to the
            // data layer.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(List<ProductsImg> entityList, string p_strWhere)
        {
            // Filter only, with an empty order and no parameters.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        /// <param name="orderBy">排序表达式</param>
        public void Find(List<ProductsImg> entityList, string p_strWhere, string orderBy)
        {
            // Filter and order, with no parameters.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询筛选条件</param>
        public void Find(List<ProductsImg> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameters are forwarded, and the order is left empty.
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
        public void Find(List<ProductsImg> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
        public void Find(TransactionManager trans, ProductsImg entity, string p_strWhere)
        {
            // Single-entity lookup in the caller's transaction.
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
        public void Find(TransactionManager trans, ProductsImg entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Parameterised single-entity lookup in the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 已重载，将查询结果放入泛型集合中
        /// 根据特定查询条件获取多条记录
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void Find(TransactionManager trans, List<ProductsImg> entityList, string p_strWhere)
        {
            // Transactional list query with no order or parameters.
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
        public void Find(TransactionManager trans, List<ProductsImg> entityList, string p_strWhere, string orderBy)
        {
            // Transactional list query, ordered.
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
        public void Find(TransactionManager trans, List<ProductsImg> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Transactional list query with parameters.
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
        public void Find(TransactionManager trans, List<ProductsImg> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // This is the full transactional form.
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
            // A new table is made per call, so returned tables are never shared between callers.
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
            DataTable dt = new DataTable();
            // Filter and order are given, with no parameters.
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
            DataTable dt = new DataTable();
            // The filter is given with parameters.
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
            DataTable dt = p_dt ?? new DataTable();
            // The caller's table is the one filled and returned.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 获取所有数据表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // With an empty filter and order, the whole table is loaded.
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
            // The page rows fill the caller's DataTable, and the total count returns through the
            // out parameter.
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
            DataTable dt = new DataTable();
            // The table returned by the data layer replaces the local one.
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
            DataTable dt = new DataTable();
            // The SQL text runs as given, with no parameters.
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
            DataTable dt = new DataTable();
            // The query uses the caller's transaction.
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
            DataTable dt = new DataTable();
            // Statement text and parameters are passed separately.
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
            DataTable dt = new DataTable();
            // Parameterised query within the caller's transaction.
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
            // The affected-row count comes from the data layer.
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
            int returnInt = 0;
            // The command runs in the caller's transaction.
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
            // The result may be null or a database null. Check it before casting.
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
            object obj = null;
            // The scalar query runs in the caller's transaction.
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
            // This is true when at least one row satisfies the condition.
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
            bool returnBool = false;
            // The check sees rows already written within the caller's transaction.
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
