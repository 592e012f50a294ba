/*
 * Gives the rest of the program queries and raw command execution over OrderPayDelView rows. Each
 * public method forwards its arguments to the single data-access object in dal and hands back the
 * list, entity, table, count, scalar or flag that call yields. Shorter overloads fill in defaults
 * before forwarding (an empty where clause or sort order and a null parameter array), so each
 * family of overloads reduces to one or two data-layer signatures. Overloads taking a
 * TransactionManager pass it through unchanged, and nothing here begins, commits or rolls back.
 * The class holds no state besides dal and has no entity insert, update or delete methods, though
 * ExecuteNonQuery runs whatever command text it is given.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Common.Utility;
using Shop.Model;

namespace Shop.BLL
{
    /// <summary>
    /// OrderPayDelView 视图表业务逻辑类
    /// </summary>
    public class OrderPayDelViewBLL
    {
        /// <summary>
        /// The factory is called once per instance of this class, so the factory decides which
        /// concrete data-access class runs. Every method below goes through this one object.
        /// </summary>
        private readonly Shop.IDAL.IOrderPayDelView dal = Shop.DALFactory.DataAccess.CreateOrderPayDelViewDAL();

        #region Select

        #region GetAll
        /// <summary>
        /// 查询所有记录
        /// </summary>
        public void GetAll(List<OrderPayDelView> entityList)
        {
            // A bare null literal binds to the params parameter in its normal form, so the data
            // layer gets a null array, not an array holding one null element.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 查询所有记录，并排序
        /// </summary>
        public void GetAll(List<OrderPayDelView> entityList, string orderBy)
        {
            // The only difference from the overload above is the sort text, so passing an empty
            // orderBy behaves exactly like GetAll(entityList).
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 查询所有记录，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public void GetAll(TransactionManager trans, List<OrderPayDelView> entityList)
        {
            // The transaction object is forwarded untouched. Commit and rollback stay with whoever
            // created it.
            dal.Find(trans, entityList, "", "", null);

        }

        /// <summary>
        /// 查询所有记录，并排序，返回一个事务是为了方便你添加事务提交的机制
        /// </summary>
        public void GetAll(TransactionManager trans, List<OrderPayDelView> entityList, string orderBy)
        {
            // Same defaults as the non-transaction overload, with the caller's sort text added.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        /// <summary>
        /// 根据传入的查询语句获取实体
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(OrderPayDelView entity, string p_strWhere)
        {
            // The caller supplies the entity instance to be filled, and nothing is returned. The
            // where text goes through verbatim with no parameters.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(OrderPayDelView entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Calling Find(entity, where) with nothing more binds to the overload above, because
            // C# prefers a normal-form match over an expanded params form. This overload runs only
            // when parameters or an explicit array are passed. For example, Find(e, "Id=@Id", new
            // SqlParameter("@Id", 5)) arrives here as a one-element array.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<OrderPayDelView> entityList, string p_strWhere)
        {
            // The where text is used as the filter, with an empty sort and no parameters.
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<OrderPayDelView> entityList, string p_strWhere, string orderBy)
        {
            // A literal null as the third argument cannot choose between this orderBy overload and
            // the params overload below, because null converts to both string and SqlParameter[].
            // Pass a typed value instead.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<OrderPayDelView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The sort becomes an empty string, so Find(list, "Amount>@a", p) sends the filter and
            // its one parameter with no ordering.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，并排序
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(List<OrderPayDelView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full form: where, sort and parameters all go through as given. Every list-based
            // Find without a transaction ends up at this same data-layer signature.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, OrderPayDelView entity, string p_strWhere)
        {
            // Fills the caller's entity inside the given transaction, with no parameters.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, OrderPayDelView entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Reached only when parameters are actually supplied, by the same normal-form rule as
            // the non-transaction entity overloads.
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 根据传入的查询语句获取实体列表，返回一个事务是为了方便你添加事务提交的机制
        /// 可以使用语句：string strWhere = new ExpressionPara().GetWhereSQL();
        /// 可以使用自定义参数防SQL注入：string.Format("name=@name"); new SqlParameter("@name","Jack");
        /// 可以使用两者的混合模式
        /// </summary>
        public void Find(TransactionManager trans, List<OrderPayDelView> entityList, string p_strWhere)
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
        public void Find(TransactionManager trans, List<OrderPayDelView> entityList, string p_strWhere, string orderBy)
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
        public void Find(TransactionManager trans, List<OrderPayDelView> entityList, string p_strWhere, params SqlParameter[] paras)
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
        public void Find(TransactionManager trans, List<OrderPayDelView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The full transaction form, with every argument forwarded as given.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table is created on each call and passed in for the data layer to fill.
            // Separate calls therefore never share a table.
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
            // Results are filled into p_dt, or into a new table when p_dt is null, and returned.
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
            // Find, but the rows come back as an untyped DataTable instead of entities.
            DataTable result = new DataTable();
            dal.GetDataTable(result, "", "", null);
            return result;
        }

        /// <summary>
        /// 获取分页表
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller chooses the table name, field list and key, and receives rows in its own
            // p_dt. The total row count comes straight back from the data layer through the out
            // parameter. Note that the current page comes before the page size here, the reverse
            // of the overload below.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 根据传入的查询条件获取DataTable：带总页数的返回值
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable result = new DataTable();
            // The table returned is the one the data layer hands back, replacing the one created
            // on the line above. Page size precedes current page, so (where, 20, 3, out n, order)
            // means size 20, page 3.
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
            // The caller writes the whole statement, so no where or sort defaults are added. The
            // table returned is the data layer's own.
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
            // The count is whatever the data layer returns. There is no catch here, so an
            // exception from a failing command reaches the caller.
            result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }

        /// <summary>
        /// 使用复杂语句进行操作，无返回值的情况,并返回一个事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result = 0;
            // The command joins the caller's transaction. Its effect lasts only if the caller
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
            // example with Convert.ToInt32 on a COUNT(*) result.
            result = dal.ExecuteScalar(cmdText, null);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = null;
            result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }

        /// <summary>
        /// 返回一个对象的统一调用
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = null;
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
            // This overload passes null for the parameter array.
            result = dal.IsExist(strWhere, null);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        /// <summary>
        /// 记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            // The existence check runs on the given transaction, with no parameters.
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
