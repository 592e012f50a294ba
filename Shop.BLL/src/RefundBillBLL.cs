/*
 * Gives the rest of the program full data access for RefundBill records: insert, update, delete,
 * truncate-style clearing, typed and DataTable queries, paging, and raw SQL execution. Each public
 * method forwards its arguments to the one data-access object in dal and returns that call's
 * count, entity, list, table, scalar or flag unchanged. Shorter overloads supply defaults (an
 * empty where clause or sort order and a null parameter array), so each family reduces to one or
 * two data-layer signatures. Each family has a twin taking a TransactionManager that is passed
 * straight through. That lets several of these calls share one transaction, which the caller must
 * begin, commit or roll back, since nothing here does. No state is kept beyond dal, and there is
 * no validation or error handling, so data-layer exceptions reach the caller.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Common.Utility;
using Shop.Model;

namespace Shop.BLL
{
    /// <summary>
    /// RefundBill 退款账单业务逻辑类
    /// </summary>
    public class RefundBillBLL
    {
        /// <summary>
        /// The factory is called once per instance of this class and picks the concrete data-access
        /// class. Every method below delegates to this single object.
        /// </summary>
        private readonly Shop.IDAL.IRefundBill dal = Shop.DALFactory.DataAccess.CreateRefundBillDAL();

        #region Insert
        /// <summary>
        /// 添加一个实体
        /// </summary>
        public int Insert(RefundBill entity)
        {
            int result = 0;
            // The int is whatever the data layer reports for the insert. The zero set just above
            // is replaced unless the call throws.
            result = dal.Insert(entity);
            return result;

        }

        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Insert(List<Class>) 进行一次事务提交
        /// </summary>
        public int Insert(List<RefundBill> entityList)
        {
            int result = 0;
            // The whole list is handed over in one call. Any grouping into batches or transactions
            // happens in the data layer, not here.
            result = dal.Insert(entityList);
            return result;
        }

        /// <summary>
        /// 添加一个实体，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public int Insert(TransactionManager trans, RefundBill entity)
        {
            int result = 0;
            // Inserts on the caller's transaction, so the row only persists if the caller commits.
            result = dal.Insert(trans, entity);
            return result;
        }
      
        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Insert(List<Class>) 进行一次事务提交
        /// </summary>
        public int Insert(TransactionManager trans, List<RefundBill> entityList)
        {
            int result = 0;
            // The list version on the caller's transaction. Combined with the single-entity
            // overload, a caller can mix individual and batch inserts under one commit.
            result = dal.Insert(trans, entityList);
            return result;
        }

        #endregion

        #region Update

        /// <summary>
        /// 更新一个实体
        /// </summary>
        public int Update(RefundBill entity)
        {
            int result = 0;
            // The entity is handed over as is. This class does no change tracking or field checks
            // before updating.
            result = dal.Update(entity);
            return result;
        }

        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Insert(List<Class>) 进行一次事务提交
        /// </summary>
        public int Update(List<RefundBill> entityList)
        {
            int result = 0;
            // The whole list goes to the data layer in one call. The returned int is its result,
            // not a count computed here.
            result = dal.Update(entityList);
            return result;
        }

        /// <summary>
        /// 更新一个实体，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public int Update(TransactionManager trans, RefundBill entity)
        {
            int result = 0;
            // Updates on the caller's transaction, so the change can be committed or rolled back
            // together with other calls in it.
            result = dal.Update(trans, entity);
            return result;
        }

        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Insert(List<Class>) 进行一次事务提交
        /// </summary>
        public int Update(TransactionManager trans, List<RefundBill> entityList)
        {
            int result = 0;
            // The list version of the transaction-bound update.
            result = dal.Update(trans, entityList);
            return result;
        }

        #endregion

        #region Delete

        /// <summary>
        /// 根据传入的实体删除数据（请务必确定主键有值，如果主键无值，将会删除所有数据）
        /// </summary>
        public int Delete(RefundBill entity)
        {
            int result = 0;
            // The entity is forwarded with no check on its key here. The only guard against the
            // case the summary warns about is the caller's own.
            result = dal.Delete(entity);
            return result;
        }
       
        /// <summary>
        /// 根据传入的主键删除数据（多个主键使用逗号分隔）
        /// </summary>
        public int Delete(string p_strKey)
        {
            int result = 0;
            // Delete("some text") with a single string always binds to this key overload, because
            // C# prefers a normal-form match over the expanded params form of Delete(string,
            // params SqlParameter[]). For example, Delete("Status=1") sends "Status=1" as a key
            // list, not a condition.
            result = dal.Delete(p_strKey);
            return result;
        }

        /// <summary>
        /// 根据传入的查询语句删除数据
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // To reach this where-clause overload without parameters, pass an explicit empty
            // array, such as Delete("Status=1", new SqlParameter[0]). With a single string, the
            // key overload above is chosen instead.
            result = dal.Delete(p_strWhere, paras);
            return result;
        }
      
        /// <summary>
        /// 根据传入的实体删除数据（请务必确定主键有值，如果主键无值，将会删除所有数据），返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public int Delete(TransactionManager trans, RefundBill entity)
        {
            int result = 0;
            // Deletes by entity inside the caller's transaction, again with no key check here.
            result = dal.Delete(trans, entity);
            return result;

        }

        /// <summary>
        /// 根据传入的主键删除数据（多个主键使用逗号分隔），返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int result = 0;
            // Delete(trans, "text") binds here rather than to the where-clause overload below, by
            // the same normal-form rule as the non-transaction pair.
            result = dal.Delete(trans, p_strKey);
            return result;

        }

        /// <summary>
        /// 返回一个事务是为了方便你添加事务提交的机制
        /// 根据传入的查询语句删除数据
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // Reached only when parameters or an explicit array follow the where text. A bare
            // Delete(trans, where) goes to the key overload above.
            result = dal.Delete(trans, p_strWhere, paras);
            return result;
        }

        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Delete(List<Class>) 进行一次事务提交
        /// </summary>
        public int Delete(List<RefundBill> entityList)
        {
            int result = 0;
            // The whole list is passed in one call. How its rows are matched and grouped is left
            // to the data layer.
            result = dal.Delete(entityList);
            return result;
        }

        /// <summary>
        /// 请使用分组事务，更安全可靠：
        /// 传入多个实体，自动分组进行多次事务提交
        /// 如果要使用一次事务提交，可以使用List<Class>.ForEach(p=>p.XX) 然后调用 Delete(List<Class>) 进行一次事务提交
        /// </summary>
        public int Delete(TransactionManager trans, List<RefundBill> entityList)
        {
            int result = 0;
            // The list delete on the caller's transaction.
            result = dal.Delete(trans, entityList);
            return result;
        }

        /// <summary>
        /// 清空列表：注意：清空表后id列将从1重新开始
        /// </summary>
        public int Clear()
        {
            int result = 0;
            // Takes no condition at all, so it removes every row the data layer targets. Only the
            // data layer's int result comes back.
            result = dal.Clear();
            return result;
        }

        /// <summary>
        /// 清空列表：注意：清空表后id列将从1重新开始，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
            // Clears on the caller's transaction. Whether that can be rolled back depends on the
            // data layer's statement, not on this class.
            result = dal.Clear(trans);
            return result;
        }

        #endregion

        #region Select

        #region GetAll
        /// <summary>
        /// 查询所有记录
        /// </summary>
        public void GetAll(List<RefundBill> entityList)
        {
            // A bare null literal binds to the params parameter in its normal form, so the data
            // layer gets a null array, not an array holding one null element.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 查询所有记录，并排序
        /// </summary>
        public void GetAll(List<RefundBill> entityList, string orderBy)
        {
            // The only difference from the overload above is the sort text, so an empty orderBy
            // behaves exactly like GetAll(entityList).
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 查询所有记录，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public void GetAll(TransactionManager trans, List<RefundBill> entityList)
        {
            // Reads all rows on the caller's transaction, so rows inserted earlier in that
            // transaction go through the same connection.
            dal.Find(trans, entityList, "", "", null);

        }

        /// <summary>
        /// 查询所有记录，并排序，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public void GetAll(TransactionManager trans, List<RefundBill> entityList, string orderBy)
        {
            // Transaction-bound read of all rows, with the caller's sort.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        /// <summary>
        /// 根据传入的查询语句获取实体
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(RefundBill entity, string p_strWhere)
        {
            // The caller supplies the entity instance to be filled, and nothing is returned. The
            // where text is sent verbatim with no parameters.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(RefundBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Find(entity, where) with nothing more binds to the overload above. This one runs
            // when parameters are supplied, e.g. Find(e, "Id=@Id", new SqlParameter("@Id", 7))
            // arrives as a one-element array.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<RefundBill> entityList, string p_strWhere)
        {
            // Uses the where text as the filter, with an empty sort and no parameters.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<RefundBill> entityList, string p_strWhere, string orderBy)
        {
            // A literal null third argument is ambiguous between this orderBy overload and the
            // params overload below, because null converts to both string and SqlParameter[].
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<RefundBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The sort becomes an empty string, so only the filter and its parameters are sent.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<RefundBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full form. Every list-based Find without a transaction ends at this data-layer
            // signature.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, RefundBill entity, string p_strWhere)
        {
            // Fills the caller's entity within the given transaction, with no parameters.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, RefundBill entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Reached only when parameters are actually supplied, by the normal-form rule noted on
            // the non-transaction overloads.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, List<RefundBill> entityList, string p_strWhere)
        {
            // Transaction-bound list query with an empty sort and a null parameter array.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, List<RefundBill> entityList, string p_strWhere, string orderBy)
        {
            // Transaction-bound list query with the caller's sort and no parameters.
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, List<RefundBill> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Transaction-bound list query with parameters and an empty sort.
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, List<RefundBill> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full transaction form, with every argument forwarded as given.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is created for each call and passed to the data layer to fill. Separate
            // calls therefore never share a table.
            DataTable result = new DataTable();
            dal.GetDataTable(result, p_strWhere, "", null);
            return result;
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable，并排序
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable result = new DataTable();
            // As with Find, a literal null second argument is ambiguous between this overload and
            // the params one below.
            dal.GetDataTable(result, p_strWhere, p_strOrderBy, null);
            return result;
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable result = new DataTable();
            // Without an explicit sort, orderBy is sent as an empty string.
            dal.GetDataTable(result, p_strWhere, "", paras);
            return result;
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable，并排序
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The rows go into p_dt, or a fresh table when p_dt is null, and that table is returned.
            DataTable result = p_dt ?? new DataTable();
            dal.GetDataTable(result, p_strWhere, p_strOrderBy, paras);
            return result;
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable
        /// </summary>
        public DataTable GetDataTable()
        {
            // Uses the same empty where, empty sort and null parameters that GetAll passes to
            // Find, but returns an untyped DataTable instead of entities.
            DataTable result = new DataTable();
            dal.GetDataTable(result, "", "", null);
            return result;
        }

        /// <summary>
        /// 获取分页表
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller chooses the table name, field list and key, and rows land in the caller's
            // p_dt. The total row count comes back from the data layer through the out parameter.
            // The current page comes before the page size here, the reverse of the overload below.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable：带总页数的返回值
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable result = new DataTable();
            // The table returned is the data layer's, replacing the one created above. Page size
            // precedes current page, so (where, 20, 3, out n, order) means size 20, page 3.
            result = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return result;
        }

        #endregion

        #region ComplexExecute

        /// <summary>
        /// 使用复杂语句进行查询，返回DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable result = new DataTable();
            // The caller writes the whole statement, so no where or sort defaults are added.
            result = dal.FillDataTable(p_strSql, null);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行查询，，返回DataTable，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable result = new DataTable();
            // Runs the caller's statement on the given transaction with no parameters.
            result = dal.FillDataTable(trans, p_strSql, null);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行查询，，返回DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable result = new DataTable();
            // Parameters are bound by name to the caller's statement.
            result = dal.FillDataTable(p_strSql, paras);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行查询，，返回DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable result = new DataTable();
            // The statement runs with parameters on the caller's transaction.
            result = dal.FillDataTable(trans, p_strSql, paras);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
            // Unlike Insert, Update and Delete, any statement text is accepted here. The int is
            // whatever the data layer reports, and exceptions are not caught.
            result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // The parameterised form, for commands that take caller-supplied values.
            result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况,并返回一个事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result = 0;
            // The command joins the caller's transaction and takes effect only once the caller
            // commits.
            result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况,并返回一个事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // The full transaction form, with parameters.
            result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object result = null;
            // The result comes back as a plain object, so callers convert it themselves, for
            // example Convert.ToInt32 for a COUNT(*) result.
            result = dal.ExecuteScalar(cmdText, null);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            // The parameterised scalar call, forwarded as given.
            result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = null;
            // The scalar query runs on the caller's transaction.
            result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            // The full transaction form of the scalar call.
            result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool result = false;
            // strWhere is only a condition, not a full statement like the one ExecuteScalar takes.
            // This overload sends a null parameter array.
            result = dal.IsExist(strWhere, null);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // The parameterised existence check.
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            // The existence check runs on the given transaction, so it sees the same connection as
            // the caller's pending writes.
            result = dal.IsExist(trans, strWhere, null);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // The full form: transaction, condition and parameters all forwarded as given.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }

        #endregion
    }
}
