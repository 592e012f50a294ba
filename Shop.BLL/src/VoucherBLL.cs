using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.DALFactory;

namespace Shop.BLL
{
    /// <summary>
    /// Business layer for vouchers. Every method hands its arguments straight to the IVoucher data
    /// access object and returns its result unchanged. Nothing here validates input, catches
    /// exceptions or adds rules, so any failure from the data layer reaches the caller as is.
    /// </summary>
    public class VoucherBLL
	{   
		/// <summary>
		/// The factory is called once per VoucherBLL instance, when the instance is built, and
		/// every call on that instance shares this one data access object. Two instances each get
		/// their own object from the factory.
		/// </summary>
		private readonly Shop.IDAL.IVoucher dal = Shop.DALFactory.DataAccess.CreateVoucherDAL();
		#region Insert  
	        /// <summary> 
		/// Insert a Voucher into the database.
		/// </summary> 		
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert( Shop.Model.Voucher entity )
        {
			
			// The starting 0 is always overwritten by the data layer's return value. The count
			// that comes back is exactly what the data layer reports.
			int result = 0;
            result = dal.Insert(entity);
            return result;
        }
/// <summary> 
		/// Insert a List of Voucher into the database.
		/// </summary> 		
        /// <param name="entityList">A List of Voucher entity to insert</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert( List<Shop.Model.Voucher> entityList)
        {
			
			// The whole list goes to the data layer in one call. This layer does not check for an
			// empty or null list, so what happens then depends only on the data layer.
			int result = 0;
            result = dal.Insert(entityList);
            return result;
        }
		
	    /// <summary> 
		/// Insert a Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		
		public int Insert(TransactionManager trans, Shop.Model.Voucher entity )
        {
			// The transaction object is passed through untouched. This class never commits or
			// rolls it back, so the caller owns its lifetime and must finish it after the last
			// call that uses it.
			int result = 0;
            result = dal.Insert(trans, entity);
            return result;
        }
		
		/// <summary> 
		/// Insert a List Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entityList">The List Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert(TransactionManager trans, List<Shop.Model.Voucher> entityList )
        {
			// All entities in the list go through the caller's transaction. Whether a failure part
			// way through undoes earlier rows depends on how the caller ends that transaction.
			int result=0;
            result =dal.Insert(trans, entityList);
            return result;
        }
		#endregion
		
		#region Update
		/// <summary> 
		/// Update a Voucher into the database.
		/// </summary> 		
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update( Shop.Model.Voucher entity )
        {
			
			// Which row gets updated is decided by the data layer from the entity's own fields.
			// This method only forwards the entity.
			int result = 0;
            result = dal.Update(entity);
            return result;
        }
/// <summary> 
		/// Update a List of Voucher into the database.
		/// </summary> 		
        /// <param name="List<Shop.Model.Voucher>">A List of Voucher entity to insert</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update( List<Shop.Model.Voucher> entityList)
        {
			
			// Like the list insert, the returned count covers the whole list in a single call.
			int result = 0;
            result = dal.Update(entityList);
            return result;
        }
		
	    /// <summary> 
		/// Update a Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		public int Update(TransactionManager trans, Shop.Model.Voucher entity )
        {
			// Runs inside the caller's transaction, so the change becomes final only when the
			// caller commits it.
			int result = 0;
            result = dal.Update(trans, entity);
            return result;
        }
		
		/// <summary> 
		/// Update a List Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="List<Shop.Model.Voucher>">The List Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update(TransactionManager trans, List<Shop.Model.Voucher> entityList )
        {
			int result=0;
            result =dal.Update(trans, entityList);
            return result;
        }
		#endregion
		
		#region Delete
		/// <summary> 
		/// Delete a Voucher into the database.
		/// </summary> 		
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( Shop.Model.Voucher entity )
        {		
			// The data layer decides which row to remove from the entity's fields. A result of 0
			// means no row matched.
			int result = 0;
            result = dal.Delete(entity);
            return result;
        }
		
		/// <summary> 
		/// Delete a Voucher into the database by primary key
		/// </summary> 		
        /// <param name="p_strKey">The Voucher's primary key</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( string p_strKey )
        {		
			// The key is passed as a string. Any conversion to the column's real type happens in
			// the data layer.
			int result = 0;
			result = dal.Delete(p_strKey);
		   return result;
        }
		
		 /// <summary> 
		/// Delete a Voucher into the database
		/// </summary> 
		/// <param name="p_strWhere">The New where string</param>
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( string p_strWhere ,params SqlParameter[] paras)
        {		
			// The where text is passed on as given. A call with only a where string binds to this
			// overload with an empty parameter array. Caller values should go through SqlParameter
			// objects, not be joined into the text.
			int result = 0;
            result = dal.Delete(p_strWhere,paras);
            return result;
        }	
		
		/// <summary> 
		/// Delete a Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		public int Delete(TransactionManager trans, Shop.Model.Voucher entity )
        {
			// Same as the entity delete, but inside the caller's transaction.
			int result = 0;
            result = dal.Delete(trans, entity);
            return result;
        }
		/// <summary> 
		/// Delete a Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>		
		public int Delete(TransactionManager trans,string p_strKey)
        {		
			// Deletes by key inside the caller's transaction. The key is not checked here.
			int result = 0;
            result = dal.Delete(trans,p_strKey);
		   return result;
        }		
		 /// <summary> 
		/// Delete a Voucher into the database
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strWhere">The New where string</param>
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(TransactionManager trans, string p_strWhere ,params SqlParameter[] paras)
        {		
			// Deletes by condition inside the caller's transaction, with the where text passed on
			// unchanged.
			int result = 0;
            result = dal.Delete(trans, p_strWhere,paras);
            return result;
        }		
		/// <summary> 
		/// Delete List of Voucher into the database.
		/// </summary> 
        /// <param name="entity">The List Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(List<Shop.Model.Voucher> entityList )
        {
			// All entities in the list are deleted in a single data layer call. The return value
			// is the total count the data layer reports.
			int result = 0;
            result = dal.Delete(entityList);
            return result;
        }
		
		/// <summary> 
		/// Delete List of Voucher into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The List Voucher entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(TransactionManager trans,List<Shop.Model.Voucher> entityList)
        {
			int result = 0;
            result = dal.Delete(trans, entityList);
            return result;
        }
		#endregion
		#region Clear
		/// <summary> 
		/// Clear a Voucher
		/// </summary> 
		/// <returns>A count of the number of rows affected</returns>
		public int Clear()
		{
			// Forwards to the data layer's Clear with no condition. The returned count is whatever
			// the data layer reports for that operation.
			int result = 0;
			result = dal.Clear();
			return result;
		}
		/// <summary> 
		/// Clear a Voucher
		/// </summary>
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <returns>A count of the number of rows affected</returns>
		public int Clear(TransactionManager trans)
		{
			// Clear inside the caller's transaction, so it can be rolled back along with the
			// caller's other work.
			int result = 0;
			result = dal.Clear(trans);
			return result;
		}
		#endregion
		
		#region GetAll
		  /// <summary> 
	    /// Returns a List<Voucher> collection with all items
	    ///</summary>
	    public void GetAll(List<Shop.Model.Voucher> entityList)
        {            
			// An empty where and an empty order by stand for "no filter" and "no ordering". Null
			// is passed for the parameters because none are needed. Results go into the caller's
			// list, and this method does not clear that list first.
			dal.Find( entityList,"", "",null);         
        }
		  /// <summary> 
	    /// Returns a List<Voucher> collection with all items
	    ///</summary>
	    public void GetAll(List<Shop.Model.Voucher> entityList,string orderBy)
        {            
			// Same as GetAll without ordering, except that orderBy is passed on as raw text.
			dal.Find( entityList,"", orderBy,null);         
        }
	    /// <summary> 
	    /// Returns a List<Voucher> collection with all items
	    ///</summary>	  
	    public void GetAll(TransactionManager trans,List<Shop.Model.Voucher> entityList)
        {
			// Reads every row through the caller's transaction, so rows the caller has changed but
			// not yet committed are read on the same connection.
			dal.Find(trans, entityList,"", "",null);           
        }
		  /// <summary> 
	    /// Returns a List<Voucher> collection with all items
	    ///</summary>	  
	    public void GetAll(TransactionManager trans,List<Shop.Model.Voucher> entityList,string orderBy)
        {
			dal.Find(trans, entityList,"", orderBy,null);           
        }
		#endregion
		#region Find
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(Shop.Model.Voucher entity,string p_strWhere)
        {
            // A call with just an entity and a string binds to this overload, not the params one,
            // so the data layer gets null here rather than an empty array.
            dal.Find(entity,p_strWhere,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(Shop.Model.Voucher entity,string p_strWhere ,params SqlParameter[] paras)
        {
            // The data layer fills the given entity from the matching row. The method returns
            // nothing, so the caller cannot tell from the return value whether any row matched.
            dal.Find(entity,p_strWhere ,paras);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(List<Shop.Model.Voucher> entityList,string p_strWhere)
        {
            // No ordering is requested, so the order of the rows is not fixed.
            dal.Find(entityList,p_strWhere,"",null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(List<Shop.Model.Voucher> entityList,string p_strWhere,string orderBy)
        {
            dal.Find(entityList,p_strWhere,orderBy,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(List<Shop.Model.Voucher> entityList,string p_strWhere ,params SqlParameter[] paras)
        {
            // An empty order by is passed so that only the parameters are added.
            dal.Find(entityList,p_strWhere ,"",paras);
        }
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(List<Shop.Model.Voucher> entityList,string p_strWhere ,string orderBy,params SqlParameter[] paras)
        {
            // The full form that the other list Find overloads build on: where, order by and
            // parameters all passed through unchanged.
            dal.Find(entityList,p_strWhere ,orderBy,paras);
        }
	
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, Shop.Model.Voucher entity,string p_strWhere)
        {
            // Passes null for the parameters, inside the caller's transaction.
            dal.Find(trans, entity,p_strWhere,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, Shop.Model.Voucher entity,string p_strWhere ,params SqlParameter[] paras)
        {
            dal.Find(trans, entity,p_strWhere ,paras);
        }
		
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, List<Shop.Model.Voucher> entityList,string p_strWhere)
        {
            // Reads into the list through the caller's transaction, with no ordering.
            dal.Find(trans, entityList,p_strWhere,"",null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, List<Shop.Model.Voucher> entityList,string p_strWhere,string orderBy)
        {
            dal.Find(trans, entityList,p_strWhere ,orderBy,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, List<Shop.Model.Voucher> entityList,string p_strWhere ,params SqlParameter[] paras)
        {
            dal.Find(trans, entityList,p_strWhere ,"",paras);
        }	
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, List<Shop.Model.Voucher> entityList,string p_strWhere ,string orderBy,params SqlParameter[] paras)
        {
            // The full transactional list form. Every argument is passed straight on.
            dal.Find(trans, entityList,p_strWhere,orderBy ,paras);
        }
		#endregion
		#region GetDataTable
		/// <summary> 
		/// get all data by where contition
		/// </summary> 		
        /// <param name="p_strWhere">The where contiton</param> 
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable(string p_strWhere)
        {		
			// A new table is created on each call and filled by the data layer, so a caller never
			// shares a table with another call. No order by and null parameters are passed.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,"",null);
		   return dt;
        }
       /// <summary> 
		/// get all data by where contition
		/// </summary> 		
        /// <param name="p_strWhere">The where contiton</param> 
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable(string p_strWhere ,string p_strOrderBy)
        {		
			// Like the where-only form, but the order by text is passed on as given.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy ,null);
		   return dt;
        }
	   /// <summary> 
		/// get all data by where contition
		/// </summary> 	
		/// <param name="p_strWhere">The where contiton</param> 
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>a datatable</returns>
	  public DataTable GetDataTable( string p_strWhere ,params SqlParameter[] paras)
        {		
			// No ordering. Parameters are passed so the where text can refer to them by name.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,"",paras);
		   return dt;
        }
	
	  /// <summary> 
		/// order by with parameter
		/// </summary> 	
		/// <param name="p_strWhere">The where contiton</param> 
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>a datatable</returns>
	  public DataTable GetDataTable(DataTable p_dt, string p_strWhere ,string p_strOrderBy,params SqlParameter[] paras)
        {		
			// The rows go into p_dt, or a new table created here when p_dt is null, and that table is
			// what gets returned.
			DataTable dt = p_dt ?? new  DataTable();
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy,paras);
		   return dt;
        }
	
		/// <summary> 
		/// get all data by where contition
		/// </summary> 		
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable()
        {		
			// An empty where and an empty order by read the whole table, unfiltered and unordered.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, "","",null);
		   return dt;
        }
		#endregion
		#region GetPageDataTable
	 	
		/// <summary> 
		/// Get a New DataTable 
		/// </summary>
		/// <param name="p_strTableName">The New table name</param>
		/// <param name="p_strFields">The New fields</param>
        /// <param name="p_strKey">The New Key</param> 
		/// <param name="p_strWhere">Thew new where condition</param>
		/// <param name="p_iCurrentPage">current page</param>
		/// <param name="p_iPageSize">The New size</param>
		/// <param name="p_dt">The New datatable</param>
		/// <param name="p_iTotalRows">The out </param>
		/// <returns>a datatable</returns>
	public void  GetPageDataTable( string p_strTableName
								  ,string p_strFields
								  ,string p_strKey
								  ,string p_strWhere
								  ,int p_iCurrentPage
								  ,int p_iPageSize
								  ,DataTable p_dt
								  ,out int p_iTotalRows)
		{
			// The rows are written into the caller's p_dt and the total count comes back in
			// p_iTotalRows. Table name, fields, key and where text all reach the data layer as raw
			// strings.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		
		/// <summary> 
		/// Get a New DataTable 
		/// </summary>		
		/// <param name="p_strWhere">The New where contiton</param> 
        /// <param name="p_iPageSize">The New Size</param> 
  		/// <param name="p_iCurrentPage">The New current page</param> 
		/// <param name="p_iTotalRows">The Out Total rows</param> 
		/// <param name="p_strOrder">The New order by condition</param> 
		/// <returns>a datatable</returns>
	public DataTable GetPageDataTable(string p_strWhere
								,int p_iPageSize
								,int p_iCurPage
								,out int p_iTotalRows
								,string p_strOrder)
		{
			// The table returned is the data layer's own, which replaces the one created on the
			// line before. The count in p_iTotalRows is set by the data layer, since out forces an
			// assignment.
			DataTable dt = new DataTable();
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
		   return dt;
		}
		#endregion
		#region FillDataTable
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 		
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <returns>a DataTable value</returns>
	public DataTable FillDataTable(string p_strSql)
        {		
			// The result is the data layer's table, and the one created here is replaced. Null is
			// passed for the parameters.
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }
		
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <returns>a DataTable value</returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {		
			// Runs the SQL text through the caller's transaction.
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 		
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a DataTable value</returns>
	public DataTable FillDataTable(string p_strSql,params SqlParameter[] paras)
        {		
			// A call with only SQL text binds to the single-argument overload. This one is picked
			// when at least one parameter is given, or an array is passed explicitly.
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql,paras);
            return dt;
        }
		
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a DataTable value</returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql,params SqlParameter[] paras)
        {		
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql,paras);
            return dt;
        }
		#endregion
		#region ExecuteNonQuery
		/// <summary> 
		/// Execute a SQL string  
		/// </summary>         
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(string cmdText)
        {		
			// Returns the data layer's count for the SQL text. Null is passed for the parameters.
			int result = 0;
			result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }		
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary>         
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {		
			// Runs the SQL text with the given parameters and returns the data layer's count
			// unchanged.
			int result = 0;
			result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }	
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {		
			// The command runs inside the caller's transaction and is final only when the caller
			// commits.
			int result = 0;
			result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }		
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {		
			int result = 0;
			result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }
		#endregion	
		
		#region ExecuteScalar
	/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 		
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>The first column of the first row in the resultset. </returns>
	public object ExecuteScalar(string cmdText)
        {		
			// The value comes back as object, so the caller has to cast it. The starting null is
			// overwritten by the data layer's result.
			object result = null;
			result = dal.ExecuteScalar(cmdText, null);
            return result;
        }
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 		
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>The first column of the first row in the resultset. </returns>
	public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {		
			object result = null;
			result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }
		
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>The first column of the first row in the resultset. </returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
        {		
			// Reads a single value through the caller's transaction.
			object result = null;
			result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>The first column of the first row in the resultset. </returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {		
			object result = null;
			result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }
		     #endregion
		#region IsExist
	   /// <summary> 
		/// Check if a Voucher info  is exists
		/// </summary> 		
		/// <param name="strWhere">The where condition</param>
		/// <returns>return true if exists, else return false</returns>
	 public bool IsExist(string strWhere)
        {
			// The true or false comes straight from the data layer. Null is passed for the
			// parameters.
			bool result = false;
			result = dal.IsExist(strWhere, null);
		   return result;
	   }
		/// <summary> 
		/// Check if a Voucher info  is exists
		/// </summary> 		
		/// <param name="strWhere">The where condition</param>
		/// <param name="cmdParms">The parameter's array</param>
		/// <returns>return true if exists, else return false</returns> 	
		public bool IsExist(string strWhere,params SqlParameter[] paras)
        {
			// Existence check with a parameterized where condition.
			bool result = false;
			result = dal.IsExist(strWhere,paras);
		   return result;
	   }
		       /// <summary> 
		/// Check if a Voucher info  is exists
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="strWhere">The where condition</param>
		/// <returns>return true if exists, else return false</returns>
	 public bool IsExist(TransactionManager trans,string strWhere)
        {
			// The check runs inside the caller's transaction, so it sees that transaction's
			// uncommitted changes.
			bool result = false;
			result = dal.IsExist(trans,strWhere, null);
		   return result;
	   }
		/// <summary> 
		/// Check if a Voucher info  is exists
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="strWhere">The where condition</param>
		/// <param name="cmdParms">The parameter's array</param>
		/// <returns>return true if exists, else return false</returns> 	
		public bool IsExist(TransactionManager trans,string strWhere,params SqlParameter[] paras)
        {
			bool result = false;
			result = dal.IsExist(trans,strWhere,paras);
		   return result;
	   }
		#endregion
	}
} 
