using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;



namespace Shop.BLL
{
	/// <summary>
	/// 业务逻辑类
	/// </summary>
	public class TaobaoSetBLL
	{
		/// <summary>
		/// Each instance gets its own data-access object from the factory, and every method in this
		/// class hands its work to it unchanged. The class adds no checks, caching or
		/// transformation, so whatever rules apply come from the data layer.
		/// </summary>
		private readonly ITaobaoSet dal=Shop.DALFactory.DataAccess.CreateTaobaoSetDAL();
		/// <summary>
		/// No setup is needed. The data-access object is already created by the field initializer
		/// when the constructor body runs.
		/// </summary>
		public TaobaoSetBLL()
		{}
		#region  基本方法
		
		#region 添加

        /// <summary>
        /// 向数据库中插入一行新记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Insert(TaobaoSet entity)
        {
            // The count comes straight from the data layer. Callers read a value above 0 as
            // success. Nothing here catches exceptions, so a database failure reaches the caller
            // instead of showing up as 0.
            int rowAffect;
            // insert的代码

            rowAffect = dal.Insert(entity);

            return rowAffect;

        }

        /// <summary>
        /// 使用事务向数据库中插入一行新记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Insert(List<TaobaoSet> entityList)
        {
            // The whole list goes to the data layer in one call. How an empty or null list is
            // treated, and whether one bad entity cancels the others, depends on the data layer.
            int rowAffect;
            // insert的代码

            rowAffect = dal.Insert(entityList);

            return rowAffect;

        }

        /// <summary>
        /// 向数据库中插入一行新记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Insert(TransactionManager trans, TaobaoSet entity)
        {
            // Runs inside the caller's transaction. This class never commits or rolls back, so the
            // outcome stays with whoever owns trans.
            int rowAffect;
            // insert的代码

            rowAffect = dal.Insert(trans, entity);

            return rowAffect;

        }

        /// <summary>
        /// 使用事务向数据库中插入一行新记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Insert(TransactionManager trans, List<TaobaoSet> entityList)
        {
            // Batch insert on the caller's transaction. The rows stay pending until that
            // transaction is committed elsewhere.
            int rowAffect;
            // insert的代码

            rowAffect = dal.Insert(trans, entityList);

            return rowAffect;

        }
		#endregion
		
		#region 修改
        /// <summary>
        /// 修改数据库中一行记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Update(TaobaoSet entity)
        {
            // The returned count is passed through untouched. A result of 0 means the data layer
            // matched no row for this entity.
            int rowAffect;
            // update的代码

            rowAffect = dal.Update(entity);

            return rowAffect;

        }

        /// <summary>
        /// 使用事务修改数据库中一行记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Update(List<TaobaoSet> entityList)
        {
            // Batch update. The single number returned covers the whole list, not one value per
            // entity.
            int rowAffect;
            // update的代码

            rowAffect = dal.Update(entityList);

            return rowAffect;

        }

        /// <summary>
        /// 修改数据库中一行记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Update(TransactionManager trans, TaobaoSet entity)
        {
            // Joins the caller's transaction, so later work in the same transaction sees this
            // update before it is committed.
            int rowAffect;
            // update的代码

            rowAffect = dal.Update(trans, entity);

            return rowAffect;

        }

        /// <summary>
        /// 使用事务修改数据库中一行记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Update(TransactionManager trans, List<TaobaoSet> entityList)
        {
            // Batch update on the caller's transaction. Commit and rollback are left to the
            // transaction's owner.
            int rowAffect;
            // update的代码

            rowAffect = dal.Update(trans, entityList);

            return rowAffect;

        }
		#endregion
		
		#region 删除
        /// <summary>
        /// 删除数据库中一行记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(TaobaoSet entity)
        {
            // Which row is removed is decided by the data layer from the entity's fields.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(entity);

            return rowAffect;

        }

        /// <summary>
        /// 根据主键删除数据库中一行记录
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(string p_strKey)
        {
            // The key is passed on as a string whatever the column's type. Converting it is left
            // to the data layer.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(p_strKey);

            return rowAffect;

        }

        /// <summary>
        /// 根据条件删除数据库中一行记录
        /// </summary>
        /// <param name="p_strWhere">条件语句(以WHERE开始)</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            // The condition text goes in as written and must start with WHERE, as the summary
            // says. Values belong in paras, with names starting with @.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(p_strWhere, paras);

            return rowAffect;

        }

        /// <summary>
        /// 删除数据库中一行记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(TransactionManager trans, TaobaoSet entity)
        {
            // Delete by entity inside the caller's transaction. The row is only gone for good once
            // that transaction commits.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(trans, entity);

            return rowAffect;

        }

        /// <summary>
        /// 根据主键删除数据库中一行记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="p_strKey">主键值</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            // Delete by key inside the caller's transaction.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(trans, p_strKey);

            return rowAffect;

        }

        /// <summary>
        /// 根据条件删除数据库中一行记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="p_strWhere">条件语句(以WHERE开始)</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            // Conditional delete inside the caller's transaction. The same WHERE and @-parameter
            // rules apply as in the overload without a transaction.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(trans, p_strWhere, paras);

            return rowAffect;

        }

        /// <summary>
        /// 根据主键使用事务批量删除记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(List<TaobaoSet> entityList)
        {
            // Batch delete by the entities' keys. One count is returned for the whole list.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(entityList);

            return rowAffect;
        }

        /// <summary>
        /// 根据主键使用事务批量删除记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Delete(TransactionManager trans, List<TaobaoSet> entityList)
        {
            // Batch delete on a transaction the caller supplies and finishes.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Delete(trans, entityList);

            return rowAffect;
        }

        /// <summary>
        /// 清空所有记录
        /// </summary>
        /// <returns>大于0 成功，否则失败</returns>
        public int Clear()
        {
            // Removes every record, with no condition. Nothing in this method asks for
            // confirmation before forwarding.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Clear();

            return rowAffect;
        }

        /// <summary>
        /// 使用事务清空所有表记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Clear(TransactionManager trans)
        {
            // Clearing inside a transaction means a rollback by the caller can still undo it.
            int rowAffect;
            // delete的代码

            rowAffect = dal.Clear(trans);

            return rowAffect;
        }
		#endregion

		#region 查询


		#region 根据实体查询

        /// <summary>
        /// 根据条件获取全部实体记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        public void GetAll(List<TaobaoSet> entityList)
        {
            // Find的代码
            dal.Find(entityList, "", "");

        }

        /// <summary>
        /// 根据条件获取全部实体记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        public void GetAll(List<TaobaoSet> entityList, string orderBy)
        {
            // Find的代码
            dal.Find(entityList, "", orderBy);

        }

        /// <summary>
        /// 事务方式根据条件获取全部实体记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<TaobaoSet> entityList)
        {
            // Find的代码
            dal.Find(trans, entityList, "", "");

        }

        /// <summary>
        /// 事务方式根据条件获取全部实体记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        public void GetAll(TransactionManager trans, List<TaobaoSet> entityList, string orderBy)
        {
            // Find的代码
            dal.Find(trans, entityList, "", orderBy);

        }

        /// <summary>
        /// 获取实体
        /// <example>
        /// 例：
        /// <code>
        /// 使用方式：
        /// Person person = new Person();
        /// person.IDCard = "";
        /// person.Age = 25;
        /// Find(person);
        /// 此时传入的system_Person存放查询后的结果。
        /// </code>
        /// </example>
        /// </summary>
        /// <param name="entity">包含查询数据的实体</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TaobaoSet entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Results are written into the entity that is passed in, so the caller must hold on to
            // that reference to read them.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 根据条件查找实体
        /// <example>
        /// 例：
        /// <code>
        /// Person person = new Person();
        /// person.IDCard = "";
        /// person.Age = 25;
        /// List<![CDATA[< Person >]]> personList = new List<![CDATA[< Person >]]>();
        /// Find(personList, person);
        /// 此时传入的personList存放查询后的结果。
        ///</code>
        /// </example>
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(List<TaobaoSet> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // An empty ordering is passed explicitly, so the parameters fill the paras slot and
            // are never bound as orderBy.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据条件查找实体
        /// <example>
        /// 例：
        /// <code>
        /// Person person = new Person();
        /// person.IDCard = "";
        /// person.Age = 25;
        /// List<![CDATA[< Person >]]> personList = new List<![CDATA[< Person >]]>();
        /// Find(personList, person, "Id Desc, Count Asc");
        /// 此时传入的personList存放查询后的结果。
        ///</code>
        /// </example>
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(List<TaobaoSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // orderBy is a column list without the ORDER BY keyword, for example "ID DESC, COUNT
            // ASC".
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 事务方式查询实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TransactionManager trans, TaobaoSet entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Fills the given entity using the caller's transaction.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 事务方式根据条件查找实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TransactionManager trans, List<TaobaoSet> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Adds an empty ordering so the parameters line up with the data layer's overload that
            // takes an order.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 事务方式根据条件查找实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TransactionManager trans, List<TaobaoSet> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Filters, orders and fills the list inside the caller's transaction.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

		#endregion


		#region 根据字段获取数据
        /// <summary>
        /// 根据WHERE条件获取DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // A fresh table is built on every call, so the caller always gets its own instance.
            DataTable dt = new DataTable();
            // select的代码
            dal.GetDataTable(dt, p_strWhere, "", paras);

            return dt;

        }

        /// <summary>
        /// 根据WHERE条件获取DataTable
        /// </summary>
        /// <param name="p_dt">外部预先创建的dt</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="p_strOrderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A null p_dt is allowed; a new table is used instead. If a table is supplied, it is
            // filled in place and the same reference comes back.
            DataTable dt = p_dt ?? new DataTable();
            // select的代码
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable()
        {
            // Passes an empty condition and an empty ordering to fetch into a new table.
            DataTable dt = new DataTable();
            // select的代码
            dal.GetDataTable(dt, "", "");
            return dt;
        }

        /// <summary>
        /// 获取分页DataTable
        /// </summary>
        /// <param name="p_strTableName">映射表名</param>
        /// <param name="p_strFields">需要返回的列</param>
        /// <param name="p_strKey">主表的关键词(一般为主键，在多表查询时，需指定带表名的字段名)</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页数</param>
        /// <param name="p_iPageSize">每页数量</param>
        /// <param name="p_dt">获取的数据存放的DataTable</param>
        /// <param name="p_iTotalRows">总共行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // p_iTotalRows is filled by the data layer alongside the page rows. The caller can
            // work out the page count from it, for example 45 rows at 10 per page is 5 pages.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        #region 这个比较灵活 根据你要查询的内容，条件，每页显示多少，当前的页数
        /// <summary>
        /// 获取相关统计的列表以及相关的总条数
        /// </summary>
        /// <param name="p_strWhere">搜索的条件</param>
        /// <param name="p_iPageSize">每页显示的条数</param>
        /// <param name="p_iCurPage">当前的页数</param>
        /// <param name="p_iTotalRows">输出参数，查出的总的记录数，标准的分页是需要知道当前有多少页的，所以你需要传一个引用值</param>
        /// <param name="p_strOrder">附带的排序规则(order by cols)</param>
        /// <returns>满足条件的DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The table returned is the one the data layer hands back, not the instance created on
            // the line above.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }

        #endregion


		#endregion

		#region 根据SQL命令获取

        /// <summary>
        /// 根据Sql获取DataTable
        /// </summary>
        /// <param name="p_strSql">Sql命令</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            // The result is the table the data layer returns. The SQL text is run as given.
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 根据Sql获取DataTable
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="p_strSql">Sql命令</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Runs the query on the caller's transaction, so it can see changes that are not yet
            // committed in that transaction.
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            // The returned count is whatever the data layer reports for the statement.
            int affRows = 0;

            affRows = dal.ExecuteNonQuery(cmdText, paras);

            return affRows;
        }

        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int affRows = 0;

            // Runs on the caller's transaction. Committing the statement is the caller's job.
            affRows = dal.ExecuteNonQuery(trans, cmdText, paras);

            return affRows;
        }

        /// <summary>
        /// 根据Sql获取第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            // The first row and first column come back as a plain object. The caller has to cast
            // it and check it.
            object result = null;

            result = dal.ExecuteScalar(cmdText, paras);

            return result;
        }

        /// <summary>
        /// 根据Sql命令获取第一行第一列的结果
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = null;

            // Same scalar query, but on the caller's transaction.
            result = dal.ExecuteScalar(trans, cmdText, paras);

            return result;
        }
		#endregion


		#region 获取业务相关的字段
        /// <summary>
        /// 判断是否存在满足条件的记录
        /// </summary>
        /// <param name="strWhere">条件语句，以Where开始</param>
        /// <param name="paras">参数列表</param>
        /// <returns>是否存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            // The false set here is always replaced by the data layer's answer.
            bool result = false;
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        /// <summary>
        /// 判断是否存在满足条件的记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="strWhere">条件语句，以Where开始</param>
        /// <param name="paras">参数列表</param>
        /// <returns>是否存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Existence check inside the caller's transaction.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }
		#endregion



		#endregion

		#endregion
	}
}
