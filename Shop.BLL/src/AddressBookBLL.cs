/*
 * Provides insert, update, delete, clear, query, paging, raw SQL and existence-check operations on
 * AddressBook data by handing every call to the one IAddressBook object in the dal field. Nothing
 * is validated, cached or transformed here. Overloads only fill in defaults such as an empty where
 * or order string, a null parameter array or a new DataTable, then return whatever the DAL call
 * gives back. Most operations also have a form taking a TransactionManager, which is forwarded
 * unchanged to the matching DAL overload. Query methods return void and hand the caller's list or
 * entity to the DAL.
 */
using Common.Utility;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.DALFactory;
using Shop.IDAL;
using Shop.Model;

namespace Shop.BLL
{
    ///<summary>
    ///表[AddressBook]的数据访问类。
    ///</summary>
    public class AddressBookBLL
    {
        #region 操作对象的DAL接口
        /// <summary>
        /// Assigned from the factory when each AddressBookBLL is constructed, and never reassigned
        /// because it is readonly; every method below calls through this object.
        /// </summary>
        private readonly IAddressBook dal = DataAccess.CreateAddressBookDAL();
        #endregion

        #region 添加
        /// <summary>
        /// The count returned is the DAL's value passed through unchanged; the initial 0 is always
        /// overwritten before the return.
        /// </summary>
        public int Insert(Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Insert(entity);
            return rtn;
        }

        /// <summary>
        /// The whole list goes to the DAL in one call, so how rows are batched and what the
        /// returned number counts is decided there, not here.
        /// </summary>
        public int Insert(List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Insert(entityList);
            return rtn;
        }

        /// <summary>
        /// Differs from Insert(entity) only in handing trans to the DAL overload that takes it;
        /// this class does not open, commit or roll back anything itself.
        /// </summary>
        public int Insert(TransactionManager trans, Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Insert(trans, entity);
            return rtn;
        }

        public int Insert(TransactionManager trans, List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Insert(trans, entityList);
            return rtn;
        }
        #endregion

        #region 修改
        public int Update(Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Update(entity);
            return rtn;
        }

        public int Update(List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Update(entityList);
            return rtn;
        }

        public int Update(TransactionManager trans, Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Update(trans, entity);
            return rtn;
        }

        public int Update(TransactionManager trans, List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Update(trans, entityList);
            return rtn;
        }
        #endregion

        #region 删除

        /// <summary>
        /// Rows can be chosen by entity, by key string or by where clause with parameters, each
        /// with a TransactionManager form, plus list forms further down.
        /// </summary>
        public int Delete(Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Delete(entity);
            return rtn;
        }

        /// <summary>
        /// A one-argument call such as Delete("5") binds here rather than to Delete(string, params
        /// SqlParameter[]), because C# prefers an overload that applies without expanding params;
        /// so a lone string always reaches dal.Delete as a key.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int rtn = 0;
            rtn = dal.Delete(p_strKey);
            return rtn;
        }

        /// <summary>
        /// To delete by a where clause that needs no parameters, a second argument must still be
        /// given, e.g. Delete(where, null); otherwise the key overload above is chosen.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int rtn = 0;
            rtn = dal.Delete(p_strWhere, paras);
            return rtn;
        }

        public int Delete(TransactionManager trans, Shop.Model.AddressBook entity)
        {
            int rtn = 0;
            rtn = dal.Delete(trans, entity);
            return rtn;
        }

        /// <summary>
        /// The same binding rule holds with trans: trans plus one string lands here, so the
        /// where-clause form below needs an explicit parameter argument.
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int rtn = 0;
            rtn = dal.Delete(trans, p_strKey);
            return rtn;
        }

        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int rtn = 0;
            rtn = dal.Delete(trans, p_strWhere, paras);
            return rtn;
        }

        public int Delete(List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Delete(entityList);
            return rtn;
        }

        public int Delete(TransactionManager trans, List<Shop.Model.AddressBook> entityList)
        {
            int rtn = 0;
            rtn = dal.Delete(trans, entityList);
            return rtn;
        }

        /// <summary>
        /// No filter is taken; the call goes straight to dal.Clear, and the form below differs only
        /// by passing trans.
        /// </summary>
        public int Clear()
        {
            int rtn = 0;
            rtn = dal.Clear();
            return rtn;
        }

        public int Clear(TransactionManager trans)
        {
            int rtn = 0;
            rtn = dal.Clear(trans);
            return rtn;
        }
        #endregion

        #region 查询list
        /// <summary>
        /// Behaves as the list Find with an empty string for the where clause and null parameters;
        /// the caller's list is handed to the DAL and nothing is returned, so results can only come
        /// back through that list.
        /// </summary>
        public void GetAll(List<Shop.Model.AddressBook> entityList)
        {
            dal.Find(entityList, "", "", null);
        }

        public void GetAll(List<Shop.Model.AddressBook> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);
        }

        public void GetAll(TransactionManager trans, List<Shop.Model.AddressBook> entityList)
        {
            dal.Find(trans, entityList, "", "", null);
        }

        public void GetAll(TransactionManager trans, List<Shop.Model.AddressBook> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// Returns void, so any result can only come back through the entity object the caller
        /// supplies.
        /// </summary>
        public void Find(Model.AddressBook entity, string p_strWhere)
        {
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// A call with only entity and where binds to the overload above, so the DAL receives null
        /// there but an empty or filled array here.
        /// </summary>
        public void Find(Model.AddressBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }

        public void Find(List<Model.AddressBook> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// A third argument that is a string binds here as orderBy; one or more SqlParameter values
        /// bind to the params overload two methods down.
        /// </summary>
        public void Find(List<Model.AddressBook> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        public void Find(List<Model.AddressBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// Most general list query: every other list Find and GetAll overload without a
        /// TransactionManager is this call with some arguments replaced by an empty string or null.
        /// </summary>
        public void Find(List<Model.AddressBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// Transaction forms of Find keep the rules above, with trans passed as the DAL's first
        /// argument.
        /// </summary>
        public void Find(TransactionManager trans, Shop.Model.AddressBook entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }

        public void Find(TransactionManager trans, Shop.Model.AddressBook entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        public void Find(TransactionManager trans, List<Shop.Model.AddressBook> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.AddressBook> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        public void Find(TransactionManager trans, List<Shop.Model.AddressBook> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        public void Find(TransactionManager trans, List<Shop.Model.AddressBook> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        #endregion

        #region DataSet
        /// <summary>
        /// A new DataTable is created, handed to dal.GetDataTable and returned as the same object,
        /// so the result is never null when the call returns normally.
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// The table returned is the one passed in (or a new one when none is given), which is the one the DAL filled.
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// Same as the DataTable overload with no table supplied, an empty where and order string
        /// and null parameters.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }


        /// <summary>
        /// Returns nothing: the caller's p_dt is handed to the DAL and the total arrives through
        /// the out argument, with table name, field list and key passed through unchecked.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// Page size comes before current page here, while the overload above takes current page
        /// first; mixing them up silently swaps the two ints.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable PageTable = new DataTable();
            // The DataTable created on the line above is replaced by the one the DAL returns, so
            // the caller receives the DAL's object.
            PageTable = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return PageTable;
        }
        #endregion

        #region DataSet操作
        /// <summary>
        /// 以datatable形式连接数据库执行（select）脚本
        /// </summary>
        /// <param name="p_strSql">select脚本</param>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The result is the DAL's table, not the one created on the previous line; the same
            // holds for every FillDataTable overload below.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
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
        #endregion

        #region Sql操作
        /// <summary>
        /// The one-argument form binds ahead of the params overload and sends null rather than an
        /// empty array as the parameters.
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int rtn = 0;
            rtn = dal.ExecuteNonQuery(cmdText, null);
            return rtn;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int rtn = 0;
            rtn = dal.ExecuteNonQuery(cmdText, paras);
            return rtn;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int rtn = 0;
            rtn = dal.ExecuteNonQuery(trans, cmdText, null);
            return rtn;
        }

        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int rtn = 0;
            rtn = dal.ExecuteNonQuery(trans, cmdText, paras);
            return rtn;
        }

        /// <summary>
        /// Returns the DAL's object as is, with no conversion or null check here, so any cast is
        /// left to the caller.
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object rtn = null;
            rtn = dal.ExecuteScalar(cmdText, null);
            return rtn;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object rtn = null;
            rtn = dal.ExecuteScalar(cmdText, paras);
            return rtn;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object rtn = null;
            rtn = dal.ExecuteScalar(trans, cmdText, null);
            return rtn;
        }

        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object rtn = null;
            rtn = dal.ExecuteScalar(trans, cmdText, paras);
            return rtn;
        }
        #endregion

        #region 判断是否存在
        /// <summary>
        /// The result comes straight from dal.IsExist; there is no try/catch, so a failing DAL call
        /// surfaces as its exception rather than as false.
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool blnExist = false;
            blnExist = dal.IsExist(strWhere, null);
            return blnExist;
        }

        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool blnExist = false;
            blnExist = dal.IsExist(strWhere, paras);
            return blnExist;
        }

        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool blnExist = false;
            blnExist = dal.IsExist(trans, strWhere, null);
            return blnExist;
        }

        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool blnExist = false;
            blnExist = dal.IsExist(trans, strWhere, paras);
            return blnExist;
        }
        #endregion
    }

}
