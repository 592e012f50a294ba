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
	public class OosBookBLL
	{
		/// <summary>
		/// One data-access object per instance, taken from the factory. Every member below forwards
		/// to it without adding rules of its own.
		/// </summary>
		private readonly IOosBook dal=Shop.DALFactory.DataAccess.CreateOosBookDAL();
		/// <summary>
		/// Nothing to set up; the field initializer has already created the data-access object.
		/// </summary>
		public OosBookBLL()
		{}
		#region  基本方法
		
		#region 添加

        /// <summary>
        /// 向数据库中插入一行新记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>大于0 成功，否则失败</returns>
        public int Insert(OosBook entity)
        {
            // The count is passed back unchanged, and a value above 0 means success. Exceptions
            // from the data layer are not caught, so they reach the caller.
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
        public int Insert(List<OosBook> entityList)
        {
            // The whole list is sent in one call. Empty or null lists, and partial failures, are
            // handled by the data layer.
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
        public int Insert(TransactionManager trans, OosBook entity)
        {
            // Insert on the caller's transaction. This class neither commits nor rolls back.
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
        public int Insert(TransactionManager trans, List<OosBook> entityList)
        {
            // Batch insert on the caller's transaction. The rows become permanent only when the
            // owner commits.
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
        public int Update(OosBook entity)
        {
            // A result of 0 means no row matched this entity in the data layer.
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
        public int Update(List<OosBook> entityList)
        {
            // Batch update. A single count is returned for the whole list.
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
        public int Update(TransactionManager trans, OosBook entity)
        {
            // Update inside the caller's transaction. Later statements in the same transaction see
            // the change.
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
        public int Update(TransactionManager trans, List<OosBook> entityList)
        {
            // Batch update on a transaction the caller supplies and finishes.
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
        public int Delete(OosBook entity)
        {
            // The row to delete is chosen by the data layer from the entity.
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
            // The key is passed as a string. Converting it to the column's type is left to the
            // data layer.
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
            // The condition must start with WHERE. Put values in paras using @-prefixed names.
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
        public int Delete(TransactionManager trans, OosBook entity)
        {
            // Delete by entity inside the caller's transaction.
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
            // Delete by key inside the caller's transaction. Undone if the owner rolls back.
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
            // Conditional delete on the caller's transaction, with the same WHERE and @ rules.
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
        public int Delete(List<OosBook> entityList)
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
        public int Delete(TransactionManager trans, List<OosBook> entityList)
        {
            // Batch delete on the caller's transaction.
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
            // Deletes every record with no condition at all.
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
            // Clearing inside a transaction lets a rollback restore the records.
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
        public void GetAll(List<OosBook> entityList)
        {
            // Find的代码
            dal.Find(entityList, "", "");

        }

        /// <summary>
        /// 根据条件获取全部实体记录
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        public void GetAll(List<OosBook> entityList, string orderBy)
        {
            // Find的代码
            dal.Find(entityList, "", orderBy);

        }

        /// <summary>
        /// 事务方式根据条件获取全部实体记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        public void GetAll(TransactionManager trans, List<OosBook> entityList)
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
        public void GetAll(TransactionManager trans, List<OosBook> entityList, string orderBy)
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
		public void Find(OosBook entity, string p_strWhere)
		{
            // Fills the given entity in place. This overload sends no parameters, so any values
            // must already be in the condition text.
            dal.Find(entity, p_strWhere);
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
        public void Find(OosBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Same as above, but values are bound through paras instead of being written into the
            // condition.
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
        public void Find(List<OosBook> entityList, string p_strWhere)
        {
            // Passes an empty ordering to the data layer.
            dal.Find(entityList, p_strWhere, "");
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
        public void Find(List<OosBook> entityList, string p_strWhere, string orderBy)
        {
            // orderBy is a column list without the keyword, for example "ID DESC, COUNT ASC".
            dal.Find(entityList, p_strWhere, orderBy);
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
        public void Find(List<OosBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The explicit empty ordering keeps paras in the parameter slot so it is never read as
            // orderBy.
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
        public void Find(List<OosBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Filters, orders and binds parameters in one call, filling the caller's list.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

		/// <summary>
		/// 事务方式查询实体
		/// </summary>
		/// <param name="trans">事务类</param>
		/// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        public void Find(TransactionManager trans, OosBook entity, string p_strWhere)
        {
            // Fills the entity inside the caller's transaction, without parameters.
            dal.Find(trans, entity, p_strWhere);
        }

        /// <summary>
        /// 事务方式查询实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TransactionManager trans, OosBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Fills the entity inside the caller's transaction, with bound parameters.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 事务方式根据条件查找实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        public void Find(TransactionManager trans, List<OosBook> entityList, string p_strWhere)
        {
            // Uses the caller's transaction and an empty ordering.
            dal.Find(trans, entityList, p_strWhere, "");
        }

        /// <summary>
        /// 事务方式根据条件查找实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="orderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        public void Find(TransactionManager trans, List<OosBook> entityList, string p_strWhere, string orderBy)
        {
            // Uses the caller's transaction with the given ordering and no parameters.
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }

        /// <summary>
        /// 事务方式根据条件查找实体
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        public void Find(TransactionManager trans, List<OosBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Adds an empty ordering so the parameters line up with the overload that takes an
            // order.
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
        public void Find(TransactionManager trans, List<OosBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Uses the caller's transaction with both an ordering and parameters.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

		#endregion


		#region 根据字段获取数据
        /// <summary>
        /// 根据WHERE条件获取DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is built on every call, with an empty ordering.
            DataTable dt = new DataTable();
            // select的代码
            dal.GetDataTable(dt, p_strWhere, "");

            return dt;

        }

        /// <summary>
        /// 根据WHERE条件获取DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="p_strOrderBy">排序方式(用户指定的排序方式必须是字文段，如"ID DESC, COUNT ASC")</param>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            // A new table is built and the caller's ordering is passed on.
            DataTable dt = new DataTable();
            // select的代码
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy);

            return dt;

        }

        /// <summary>
        /// 根据WHERE条件获取DataTable
        /// </summary>
        /// <param name="p_strWhere">条件语句,以WHERE开始</param>
        /// <param name="paras">SQL参数列表(以@开始)</param>
        /// <returns>DataTable结果集</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            // A new table is built and the parameters are passed with an empty ordering.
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
            // A null p_dt is replaced with a new table. A supplied table is filled in place and
            // the same reference is returned.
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
            // Fetches with an empty condition and an empty ordering into a new table.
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
            // p_iTotalRows is set by the data layer together with the page. For example, 45 rows
            // at 10 per page gives 5 pages.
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
            // The caller gets the data layer's table, not the one created just above.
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
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The SQL runs as given, with no parameters bound.
            dt = dal.FillDataTable(p_strSql);

            return dt;
        }

        /// <summary>
        /// 根据Sql获取DataTable
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="p_strSql">Sql命令</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            // Runs without parameters on the caller's transaction, so uncommitted changes in that
            // transaction are visible.
            dt = dal.FillDataTable(trans, p_strSql);

            return dt;
        }

        /// <summary>
        /// 根据Sql获取DataTable
        /// </summary>
        /// <param name="p_strSql">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // The SQL runs with the given parameters, whose names start with @.
            dt = dal.FillDataTable(p_strSql, paras);

            return dt;
        }

        /// <summary>
        /// 根据Sql获取DataTable
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="p_strSql">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Runs with parameters inside the caller's transaction.
            dt = dal.FillDataTable(trans, p_strSql, paras);

            return dt;
        }

        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            int affRows = 0;

            // Runs the statement text as is and passes back the data layer's count.
            affRows = dal.ExecuteNonQuery(cmdText);

            return affRows;
        }

        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int affRows = 0;

            // Same statement run, with parameters bound.
            affRows = dal.ExecuteNonQuery(cmdText, paras);

            return affRows;
        }

        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="cmdText">Sql命令</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int affRows = 0;

            // Runs on the caller's transaction without parameters. The owner of the transaction
            // commits it.
            affRows = dal.ExecuteNonQuery(trans, cmdText);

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

            // Runs on the caller's transaction with parameters.
            affRows = dal.ExecuteNonQuery(trans, cmdText, paras);

            return affRows;
        }


        /// <summary>
        /// 根据Sql获取第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(string cmdText)
        {
            object result = null;

            // The first row and first column come back as a plain object. The caller casts it and
            // checks it.
            result = dal.ExecuteScalar(cmdText);

            return result;
        }

        /// <summary>
        /// 根据Sql获取第一行第一列的结果
        /// </summary>
        /// <param name="cmdText">Sql命令</param>
        /// <param name="paras">参数列表(以@开始)</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = null;

            // Scalar query with bound parameters.
            result = dal.ExecuteScalar(cmdText, paras);

            return result;
        }

        /// <summary>
        /// 根据Sql命令获取第一行第一列的结果
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="cmdText">Sql命令</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = null;

            // Scalar query on the caller's transaction, without parameters.
            result = dal.ExecuteScalar(trans, cmdText);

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

            // Scalar query on the caller's transaction, with parameters.
            result = dal.ExecuteScalar(trans, cmdText, paras);

            return result;
        }
		#endregion


		#region 获取业务相关的字段
        /// <summary>
        /// 判断是否存在满足条件的记录
        /// </summary>
        /// <param name="strWhere">条件语句，以Where开始</param>
        /// <returns>是否存在</returns>
        public bool IsExist(string strWhere)
        {
            bool result = false;
            // The false default is always replaced by the data layer's answer. This overload binds
            // no parameters.
            result = dal.IsExist(strWhere);
            return result;
        }

        /// <summary>
        /// 判断是否存在满足条件的记录
        /// </summary>
        /// <param name="strWhere">条件语句，以Where开始</param>
        /// <param name="paras">参数列表</param>
        /// <returns>是否存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Existence check with the values bound through paras.
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        /// <summary>
        /// 判断是否存在满足条件的记录
        /// </summary>
        /// <param name="trans">事务类</param>
        /// <param name="strWhere">条件语句，以Where开始</param>
        /// <returns>是否存在</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            // Existence check inside the caller's transaction, without parameters.
            result = dal.IsExist(trans, strWhere);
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
            // Existence check inside the caller's transaction, with parameters.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }

		#endregion



		#endregion

		#endregion
	}
}
