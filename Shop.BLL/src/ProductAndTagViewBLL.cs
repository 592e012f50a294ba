/*
 * Gives read access to the product-and-tag view through a business-layer class whose methods hand
 * each call, with arguments unchanged, to the IProductAndTagView object from
 * DataAccess.CreateProductAndTagViewDAL. It has no Insert, Update, Delete or Clear methods. Rows
 * are read into entities or lists the caller supplies, or into DataTables that the methods create,
 * accept or receive from the data layer. Most operations come as a pair, one of them taking a
 * TransactionManager that is passed through so the call can share it with others. Arbitrary SQL
 * can still be run through ExecuteNonQuery and ExecuteScalar.
 */
using System.Data; 
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;

using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
/// <summary>
///商品和标签关系视图 //ProductAndTagViewBLL
/// </summary>
namespace Shop.BLL
{
	public class ProductAndTagViewBLL
    {
	    /// <summary>
	    /// Set once from the factory at construction and read-only afterwards, so all calls on an
	    /// instance use one IProductAndTagView object.
	    /// </summary>
	    private readonly IProductAndTagView dal=DataAccess.CreateProductAndTagViewDAL();
        
		#region  BasicMethod


		#region Find

        public void GetAll(List<ProductAndTagView> entityList)
        {
            // Empty strings are passed for both the condition and the order; rows reach the caller
            // only through the list it passes in.
            dal.Find(entityList, "", "");
        }
        public void GetAll(List<ProductAndTagView> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy);
        }
        public void GetAll(TransactionManager trans, List<ProductAndTagView> entityList)
        {
            dal.Find(trans, entityList, "", "");
        }
        public void GetAll(TransactionManager trans, List<ProductAndTagView> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy);
        }

        public void Find(ProductAndTagView entity, string p_strWhere)
        {
            // The entity passed in is filled in place, and nothing is returned.
            dal.Find(entity, p_strWhere);
        }
        public void Find(ProductAndTagView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        public void Find(List<ProductAndTagView> entityList, string p_strWhere)
        {
            // Same data-layer call as Find(list, where, ""), since an empty order string is
            // supplied.
            dal.Find(entityList, p_strWhere, "");
        }
        public void Find(List<ProductAndTagView> entityList, string p_strWhere, string orderBy)
        {
            // A string third argument cannot convert to SqlParameter, so it binds here rather than
            // to the params overload.
            dal.Find(entityList, p_strWhere, orderBy);
        }
        public void Find(List<ProductAndTagView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }
        public void Find(List<ProductAndTagView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }


        public void Find(TransactionManager trans, ProductAndTagView entity, string p_strWhere)
        {
            // The TransactionManager is only passed along; this class never opens or ends it.
            dal.Find(trans, entity, p_strWhere);
        }
        public void Find(TransactionManager trans, ProductAndTagView entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<ProductAndTagView> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "");
        }
        public void Find(TransactionManager trans, List<ProductAndTagView> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy);
        }
        public void Find(TransactionManager trans, List<ProductAndTagView> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, List<ProductAndTagView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
		#endregion
        #region DataTable
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            // A new table per call, filled by the data layer and returned, with an empty order
            // string.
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
            // Chosen only when parameters are given; a lone condition string binds to
            // GetDataTable(string) above.
            dal.GetDataTable(dt, p_strWhere, "", paras);

            return dt;
        }
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A null p_dt produces a fresh table, while a given one is filled and returned as the
            // same reference.
            DataTable dt = p_dt ?? new DataTable();
            // The data layer fills p_dt (or a new table when p_dt is null), and it is returned.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);

            return dt;
        }
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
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
            // Page number comes before page size in this overload but after it in the next one, so
            // positional arguments are not interchangeable between them.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The table created just above is replaced by the one the data layer returns, along
            // with the total it sets in p_iTotalRows.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);

            return dt;
        }
        #endregion

        #region Other

        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The first new table is discarded, so whatever dal.FillDataTable returns, null
            // included, is what the caller gets.
            dt = dal.FillDataTable(p_strSql);

            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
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
            // The statement runs through the view's data-access object as given, and its
            // affected-row count is returned unchanged.
            n = dal.ExecuteNonQuery(cmdText);

            return n;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int n = 0;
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
            // The null default is always replaced by the data layer's single value, which callers
            // must cast.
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
            // The false default is overwritten by dal.IsExist; a call with only a condition binds
            // here rather than to the params overload.
            _result=dal.IsExist(strWhere);
	    return _result;
              }
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool _result = false;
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
