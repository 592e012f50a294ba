/*
 * Wraps the comment data-access object in a business-layer class whose methods forward each call,
 * with arguments unchanged, to the IComment instance obtained from DataAccess.CreateCommentDAL.
 * Insert, Update, Delete and Clear return the integer the data layer reports. Find and GetAll fill
 * an entity or list the caller supplies, and the DataTable methods create, accept or receive a
 * table and return it. Most operations come in a plain form and a form taking a
 * TransactionManager, which is passed through so several calls can share it. Condition-based forms
 * may also take SqlParameter values, and no state is kept besides the data-access reference.
 */
using System.Data; 
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;

using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
/// <summary>
///评论 //CommentBLL
/// </summary>
namespace Shop.BLL
{
	public class CommentBLL
    {
	    /// <summary>
	    /// Created from the DataAccess factory when the instance is built and never reassigned, so
	    /// every method of one instance talks to the same IComment object.
	    /// </summary>
	    private readonly IComment dal=DataAccess.CreateCommentDAL();
        
		#region  BasicMethod


		#region Insert


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public  int  Insert(Comment entity)
		{
            // The zero start value is always overwritten, and the method returns exactly what
            // dal.Insert reports, with no checks or changes of its own.
            int n = 0;
            n = dal.Insert(entity);
            return n;
        }
        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Insert(List<Comment> entityList)
        {
            int n = 0;
            // The whole list goes to the data layer in one call, so what an empty list yields is
            // decided there.
            n = dal.Insert(entityList);
            return n;
        }
        public int Insert(TransactionManager trans, Comment entity)
        {
            int n = 0;
            // The caller's TransactionManager is passed through unchanged; this class never
            // begins, commits or rolls it back, so that stays with the caller.
            n = dal.Insert(trans, entity);
            return n;
        }
        public int Insert(TransactionManager trans, List<Comment> entityList)
        {
            int n = 0;
            n = dal.Insert(trans, entityList);
            return n;
        }
		#endregion

        #region Update
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Comment entity)
		{
            int n = 0;
            n = dal.Update(entity);
            return n;
        }
        /// <summary>
        /// 更新多条数据
        /// </summary>
        public int Update(List<Comment> entityList)
        {
            int n = 0;
            n = dal.Update(entityList);
            return n;
        }
        public int Update(TransactionManager trans, Comment entity)
        {
            int n = 0;
            n = dal.Update(trans, entity);
            return n;
        }
        public int Update(TransactionManager trans, List<Comment> entityList)
        {
            int n = 0;
            n = dal.Update(trans, entityList);
            return n;
        }
		#endregion	


        #region Delete
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Comment entity)
		{
            int n = 0;
            // Removes by entity; the string overloads below remove by key or by a condition.
            n = dal.Delete(entity);
            return n;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            int n = 0;
            // A call with a single string, such as Delete("5"), binds here and not to the
            // condition overload below, because C# prefers a method that applies without expanding
            // params; a bare condition must be given an explicit SqlParameter array, even an empty
            // one, to reach the condition form.
            n = dal.Delete(p_strKey);
            return n;
        }
        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int n = 0;
            // Reached only when SqlParameter values or an array follow the string; the condition
            // text and its parameters go to the data layer together.
            n = dal.Delete(p_strWhere, paras);
            return n;
        }
        public int Delete(TransactionManager trans, Comment entity)
        {
            int n = 0;
            n = dal.Delete(trans, entity);
            return n;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int n = 0;
            // The same params rule applies here, so Delete(trans, "5") binds to this key overload.
            n = dal.Delete(trans, p_strKey);
            return n;
        }
        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int n = 0;
            n = dal.Delete(trans, p_strWhere, paras);
            return n;
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        public int Delete(List<Comment> entityList)
        {
            int n = 0;
            n = dal.Delete(entityList);
            return n;
        }
        public int Delete(TransactionManager trans, List<Comment> entityList)
        {
            int n = 0;
            n = dal.Delete(trans, entityList);
            return n;
        }

		/// <summary>
        /// 删除所有数据
		/// </summary>
		public int Clear()
		{
            int n = 0;
            // No condition is passed at all; both the effect and the returned count come entirely
            // from dal.Clear.
            n = dal.Clear();
            return n;
        }
        public int Clear(TransactionManager trans)
        {
            int n = 0;
            n = dal.Clear(trans);
            return n;
        }
		#endregion

        #region GetAll

        public void GetAll(List<Comment> entityList)
        {
            // GetAll is Find with empty strings for both the condition and the order; the method
            // returns nothing, so results reach the caller only through the list it supplies.
            dal.Find(entityList, "", "");
        }
        public void GetAll(List<Comment> entityList, string orderBy)
        {
            // Only the order text is supplied, and the condition stays an empty string.
            dal.Find(entityList, "", orderBy);
        }
        public void GetAll(TransactionManager trans, List<Comment> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, List<Comment> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        #endregion

		#region Find

        public void Find(Comment entity, string p_strWhere)
        {
            // Fills the entity passed in rather than returning one, so the caller reads its fields
            // after the call.
            dal.Find(entity, p_strWhere);
        }
        public void Find(Comment entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(List<Comment> entityList, string p_strWhere)
        {
            // An empty order string is supplied, so Find(list, where) and Find(list, where, "")
            // make the same data-layer call.
            dal.Find(entityList, p_strWhere, "");
        }
        public void Find(List<Comment> entityList, string p_strWhere, string orderBy)
        {
            // A string cannot convert to SqlParameter, so a call with a string third argument
            // binds here and not to the params overload below.
            dal.Find(entityList, p_strWhere, orderBy);
        }
        public void Find(List<Comment> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Like the overload below, but with an empty order string.
            dal.Find(entityList, p_strWhere, "", paras);
        }
        public void Find(List<Comment> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }


        public void Find(TransactionManager trans, Comment entity, string p_strWhere)
        {
            // Same lookup as the non-transactional form, run with the caller's TransactionManager
            // passed through.
            dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, Comment entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<Comment> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, List<Comment> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        public void Find(TransactionManager trans, List<Comment> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, List<Comment> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
		#endregion
        #region DataTable
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            // Each call gets a new table, so results never build up across calls; the order
            // argument is an empty string.
            dal.GetDataTable(dt, p_strWhere, "");

            return dt;
        }
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy);

            return dt;
        }
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Chosen only when parameters are given; a call with just a condition string binds to
            // GetDataTable(string) above.
            dal.GetDataTable(dt, p_strWhere, "", paras);

            return dt;
        }
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            // The data layer fills the caller's table (or a new one when none is passed), and that
            // table is what the method returns.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);

            return dt;
        }
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Both the condition and the order are empty strings, the same values GetAll passes to
            // Find.
            dal.GetDataTable(dt, "", "");

            return dt;
        }
        #endregion
        #region Page


        /// <summary>
        /// 分页方法
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Fills the caller's p_dt and sets p_iTotalRows through the out parameter; this
            // overload takes the current page before the page size, while the next one takes the
            // page size first, so the values 2 then 20 mean page 2 of 20-row pages here but 2-row
            // pages on page 20 there.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The freshly made table is replaced by the one dal.GetPageDataTable returns, so the
            // result and p_iTotalRows are exactly what the data layer produces.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);

            return dt;
        }
        #endregion

        #region Other

        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The first new table is discarded for the table dal.FillDataTable returns, so a null
            // from the data layer is returned as null.
            dt = dal.FillDataTable(p_strSql);

            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            // Same as above, with the SQL run using the caller's TransactionManager.
            dt = dal.FillDataTable(trans, p_strSql);

            return dt;
        }

        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);

            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);

            return dt;
        }

        /// <summary>
        /// 执行sql语句，返回执行语句所影响的行数
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int n = 0;
            // The command text goes to the data layer as given, with no checks here, and its row
            // count is returned unchanged.
            n = dal.ExecuteNonQuery(cmdText);

            return n;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int n = 0;
            // A call with only command text binds to the overload above; this one is chosen once
            // parameters or an array are given.
            n = dal.ExecuteNonQuery(cmdText, paras);

            return n;
        }


        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int n = 0;
            n = dal.ExecuteNonQuery(trans, cmdText);

            return n;
        }


        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int n = 0;
            n = dal.ExecuteNonQuery(trans, cmdText, paras);

            return n;
        }
        /// <summary>
        /// 执行语句，返回单个值
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object obj = null;
            // Starts as null and is replaced by the data layer's value, returned as object for the
            // caller to cast or convert.
            obj = dal.ExecuteScalar(cmdText);

            return obj;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(cmdText, paras);

            return obj;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText);

            return obj;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object obj = null;
            obj = dal.ExecuteScalar(trans, cmdText, paras);

            return obj;
        }

       public   bool IsExist(string strWhere)
        {
           bool _result=false;
            // The false default is always replaced by the answer from dal.IsExist.
            _result=dal.IsExist(strWhere);
	    return _result;
              }
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool _result = false;
             // Chosen only when parameters follow the condition; a lone condition string binds to
             // the overload above.
             _result = dal.IsExist(strWhere, paras);
            return _result;
        }
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool _result = false;
            _result = dal.IsExist(trans, strWhere);
            return _result;
        }
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool _result = false;
            _result = dal.IsExist(trans, strWhere, paras);
            return _result;
        }
		#endregion

        #endregion  Method
    }
}
