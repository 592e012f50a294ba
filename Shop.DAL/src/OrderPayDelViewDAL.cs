/*
 * Reads rows from the OrderPayDelView view and either maps them onto OrderPayDelView entities or
 * returns them as DataTables, and also runs caller-supplied SQL for updates, scalars and existence
 * checks. The Find overloads build a fixed 48-column select, add the caller's where and order-by
 * text, open a reader through SqlHelper and pass it to a FillEntity overload that maps columns by
 * position. Each overload also comes in a TransactionManager form that runs the same SQL on
 * p_trans.Trans. Before any call, null parameter values are replaced with DBNull.Value. Any
 * failure inside a wrapped call is rethrown as a DALException that carries the error message and,
 * where available, the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
    /// <summary>
    /// <para>摘要：数据访问层。 视图 OrderPayDelView 的数据访问类：DAL。</para>
    /// </summary>

	public class OrderPayDelViewDAL : Shop.IDAL.IOrderPayDelView
    {
        //此部分用来填充实体：
        #region 此部分用来填充实体

        /// <summary>
        /// 读取数据，并且填充实体。
        /// </summary>
        /// <param name="entity">需要填充的实体</param>
        /// <param name="rd">数据库读取器</param>
        public void FillEntity(OrderPayDelView entity, SqlDataReader rd)
        {
            // Moves to the first row without checking the return value, so the caller must already
            // know a row exists; the Find overloads check HasRows first. Any rows after the first
            // are left unread.
            rd.Read();
            // Columns are read by ordinal, so indexes 0 to 47 must match the order of the select
            // lists in the Find methods exactly; reordering either side puts values into the wrong
            // properties or throws InvalidCastException. Null strings become "" and values are
            // trimmed, so a char column holding "A100  " yields "A100".
            entity.OrderID             =     rd[0]  == System.DBNull.Value ? ""                 : rd.GetString(0).Trim();
            entity.MemberID            =     rd[1]  == System.DBNull.Value ? ""                 : rd.GetString(1).Trim();
            entity.DeliveryID          =     rd[2]  == System.DBNull.Value ? ""                 : rd.GetString(2).Trim();
            entity.PaymentID           =     rd[3]  == System.DBNull.Value ? ""                 : rd.GetString(3).Trim();
            // Null money columns become 0, so callers cannot tell a missing amount from a real
            // zero.
            entity.CarriageSum         =     rd[4]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(4);
            entity.ProductsSum         =     rd[5]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(5);
            entity.AdjustSum           =     rd[6]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(6);
            entity.TaxSum              =     rd[7]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(7);
            entity.InsuranceFee        =     rd[8]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(8);
            entity.HandlingCharge      =     rd[9]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(9);
            entity.CouponSum           =     rd[10] == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(10);
            // A null order date becomes the 1901-01-01 sentinel. Code that checks for "no date"
            // must compare against that value rather than against DateTime.MinValue.
            entity.OrderDate           =     rd[11] == System.DBNull.Value ? DateTime.Parse("1901-01-01")         : rd.GetDateTime(11);
            // AppointDate is read with GetString, so the view column must be a character type; a
            // datetime column here would throw InvalidCastException.
            entity.AppointDate         =     rd[12] == System.DBNull.Value ? ""                 : rd.GetString(12).Trim();
            entity.OrderIP             =     rd[13] == System.DBNull.Value ? ""                 : rd.GetString(13).Trim();
            entity.OrderIPLocation     =     rd[14] == System.DBNull.Value ? ""                 : rd.GetString(14).Trim();
            // A null flag becomes false, so a row with a null IsTrash is treated as not trashed.
            entity.IsNew               =     rd[15] == System.DBNull.Value ? false              : rd.GetBoolean(15);
            // Null status codes become 0, which makes them indistinguishable from a stored status
            // of 0.
            entity.OrderStatus         =     rd[16] == System.DBNull.Value ? 0                  : rd.GetInt32(16);
            entity.PayStatus           =     rd[17] == System.DBNull.Value ? 0                  : rd.GetInt32(17);
            entity.IsTrash             =     rd[18] == System.DBNull.Value ? false              : rd.GetBoolean(18);
            entity.ShippingStatus      =     rd[19] == System.DBNull.Value ? 0                  : rd.GetInt32(19);
            entity.OrderTags           =     rd[20] == System.DBNull.Value ? ""                 : rd.GetString(20).Trim();
            entity.DeliveryName        =     rd[21] == System.DBNull.Value ? ""                 : rd.GetString(21).Trim();
            entity.PaymentName         =     rd[22] == System.DBNull.Value ? ""                 : rd.GetString(22).Trim();
            entity.GrossAmount         =     rd[23] == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(23);
            entity.NotePad             =     rd[24] == System.DBNull.Value ? ""                 : rd.GetString(24).Trim();
            entity.Remark              =     rd[25] == System.DBNull.Value ? ""                 : rd.GetString(25).Trim();
            entity.FirstName           =     rd[26] == System.DBNull.Value ? ""                 : rd.GetString(26).Trim();
            entity.LastName            =     rd[27] == System.DBNull.Value ? ""                 : rd.GetString(27).Trim();
            entity.Country             =     rd[28] == System.DBNull.Value ? ""                 : rd.GetString(28).Trim();
            entity.State               =     rd[29] == System.DBNull.Value ? ""                 : rd.GetString(29).Trim();
            entity.City                =     rd[30] == System.DBNull.Value ? ""                 : rd.GetString(30).Trim();
            entity.Address             =     rd[31] == System.DBNull.Value ? ""                 : rd.GetString(31).Trim();
            entity.Phone               =     rd[32] == System.DBNull.Value ? ""                 : rd.GetString(32).Trim();
            entity.Zip                 =     rd[33] == System.DBNull.Value ? ""                 : rd.GetString(33).Trim();
            entity.MemberEmail         =     rd[34] == System.DBNull.Value ? ""                 : rd.GetString(34).Trim();
            entity.MiddleName          =     rd[35] == System.DBNull.Value ? ""                 : rd.GetString(35).Trim();
            entity.EMail               =     rd[36] == System.DBNull.Value ? ""                 : rd.GetString(36).Trim();
            entity.FirstNameBill       =     rd[37] == System.DBNull.Value ? ""                 : rd.GetString(37).Trim();
            entity.MiddleNameBill      =     rd[38] == System.DBNull.Value ? ""                 : rd.GetString(38).Trim();
            entity.LastNameBill        =     rd[39] == System.DBNull.Value ? ""                 : rd.GetString(39).Trim();
            entity.CountryBill         =     rd[40] == System.DBNull.Value ? ""                 : rd.GetString(40).Trim();
            entity.StateBill           =     rd[41] == System.DBNull.Value ? ""                 : rd.GetString(41).Trim();
            entity.CityBill            =     rd[42] == System.DBNull.Value ? ""                 : rd.GetString(42).Trim();
            entity.AddressBill         =     rd[43] == System.DBNull.Value ? ""                 : rd.GetString(43).Trim();
            entity.PhoneBill           =     rd[44] == System.DBNull.Value ? ""                 : rd.GetString(44).Trim();
            entity.ZipBill             =     rd[45] == System.DBNull.Value ? ""                 : rd.GetString(45).Trim();
            entity.EMailBill           =     rd[46] == System.DBNull.Value ? ""                 : rd.GetString(46).Trim();
            // VoucherID is the last ordinal (47), which gives 48 columns. Adding a column means
            // editing every select list and both FillEntity overloads together.
            entity.VoucherID           =     rd[47] == System.DBNull.Value ? ""                 : rd.GetString(47).Trim();
        }

        /// <summary>
        /// 读取数据，并且填充实体集。
        /// </summary>
        /// <param name="entityList">需要填充的实体集</param>
        /// <param name="rd">数据库读取器</param>
        public void FillEntity(List<OrderPayDelView> entityList, SqlDataReader rd)
        {
            // Reads each remaining row until Read returns false. When there are no rows, the list
            // is left untouched.
            while (rd.Read())
            {
                // A new entity is created for each row so that list items do not share state.
                OrderPayDelView entity = new OrderPayDelView();
                // This mapping repeats the single-row overload column for column. Both must change
                // together.
                entity.OrderID             =     rd[0]  == System.DBNull.Value ? ""                 : rd.GetString(0).Trim();
                entity.MemberID            =     rd[1]  == System.DBNull.Value ? ""                 : rd.GetString(1).Trim();
                entity.DeliveryID          =     rd[2]  == System.DBNull.Value ? ""                 : rd.GetString(2).Trim();
                entity.PaymentID           =     rd[3]  == System.DBNull.Value ? ""                 : rd.GetString(3).Trim();
                entity.CarriageSum         =     rd[4]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(4);
                entity.ProductsSum         =     rd[5]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(5);
                entity.AdjustSum           =     rd[6]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(6);
                entity.TaxSum              =     rd[7]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(7);
                entity.InsuranceFee        =     rd[8]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(8);
                entity.HandlingCharge      =     rd[9]  == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(9);
                entity.CouponSum           =     rd[10] == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(10);
                entity.OrderDate           =     rd[11] == System.DBNull.Value ? DateTime.Parse("1901-01-01")         : rd.GetDateTime(11);
                entity.AppointDate         =     rd[12] == System.DBNull.Value ? ""                 : rd.GetString(12).Trim();
                entity.OrderIP             =     rd[13] == System.DBNull.Value ? ""                 : rd.GetString(13).Trim();
                entity.OrderIPLocation     =     rd[14] == System.DBNull.Value ? ""                 : rd.GetString(14).Trim();
                entity.IsNew               =     rd[15] == System.DBNull.Value ? false              : rd.GetBoolean(15);
                entity.OrderStatus         =     rd[16] == System.DBNull.Value ? 0                  : rd.GetInt32(16);
                entity.PayStatus           =     rd[17] == System.DBNull.Value ? 0                  : rd.GetInt32(17);
                entity.IsTrash             =     rd[18] == System.DBNull.Value ? false              : rd.GetBoolean(18);
                entity.ShippingStatus      =     rd[19] == System.DBNull.Value ? 0                  : rd.GetInt32(19);
                entity.OrderTags           =     rd[20] == System.DBNull.Value ? ""                 : rd.GetString(20).Trim();
                entity.DeliveryName        =     rd[21] == System.DBNull.Value ? ""                 : rd.GetString(21).Trim();
                entity.PaymentName         =     rd[22] == System.DBNull.Value ? ""                 : rd.GetString(22).Trim();
                entity.GrossAmount         =     rd[23] == System.DBNull.Value ? (decimal)0         : rd.GetDecimal(23);
                entity.NotePad             =     rd[24] == System.DBNull.Value ? ""                 : rd.GetString(24).Trim();
                entity.Remark              =     rd[25] == System.DBNull.Value ? ""                 : rd.GetString(25).Trim();
                entity.FirstName           =     rd[26] == System.DBNull.Value ? ""                 : rd.GetString(26).Trim();
                entity.LastName            =     rd[27] == System.DBNull.Value ? ""                 : rd.GetString(27).Trim();
                entity.Country             =     rd[28] == System.DBNull.Value ? ""                 : rd.GetString(28).Trim();
                entity.State               =     rd[29] == System.DBNull.Value ? ""                 : rd.GetString(29).Trim();
                entity.City                =     rd[30] == System.DBNull.Value ? ""                 : rd.GetString(30).Trim();
                entity.Address             =     rd[31] == System.DBNull.Value ? ""                 : rd.GetString(31).Trim();
                entity.Phone               =     rd[32] == System.DBNull.Value ? ""                 : rd.GetString(32).Trim();
                entity.Zip                 =     rd[33] == System.DBNull.Value ? ""                 : rd.GetString(33).Trim();
                entity.MemberEmail         =     rd[34] == System.DBNull.Value ? ""                 : rd.GetString(34).Trim();
                entity.MiddleName          =     rd[35] == System.DBNull.Value ? ""                 : rd.GetString(35).Trim();
                entity.EMail               =     rd[36] == System.DBNull.Value ? ""                 : rd.GetString(36).Trim();
                entity.FirstNameBill       =     rd[37] == System.DBNull.Value ? ""                 : rd.GetString(37).Trim();
                entity.MiddleNameBill      =     rd[38] == System.DBNull.Value ? ""                 : rd.GetString(38).Trim();
                entity.LastNameBill        =     rd[39] == System.DBNull.Value ? ""                 : rd.GetString(39).Trim();
                entity.CountryBill         =     rd[40] == System.DBNull.Value ? ""                 : rd.GetString(40).Trim();
                entity.StateBill           =     rd[41] == System.DBNull.Value ? ""                 : rd.GetString(41).Trim();
                entity.CityBill            =     rd[42] == System.DBNull.Value ? ""                 : rd.GetString(42).Trim();
                entity.AddressBill         =     rd[43] == System.DBNull.Value ? ""                 : rd.GetString(43).Trim();
                entity.PhoneBill           =     rd[44] == System.DBNull.Value ? ""                 : rd.GetString(44).Trim();
                entity.ZipBill             =     rd[45] == System.DBNull.Value ? ""                 : rd.GetString(45).Trim();
                entity.EMailBill           =     rd[46] == System.DBNull.Value ? ""                 : rd.GetString(46).Trim();
                entity.VoucherID           =     rd[47] == System.DBNull.Value ? ""                 : rd.GetString(47).Trim();
            // Rows are appended after whatever the caller's list already holds. For example, a
            // list with 2 items and a 3-row result ends with 5 items.
            entityList.Add(entity);
            }
        }
        #endregion
        //此部分用于查询返回数据集：
        #region 此部分用于查询返回数据集

        /// <summary>
        /// 根据条件查询，返回数据实体集合
        /// </summary>
        /// <param name="entity">需填充的实体集</param>
	    /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters"> SqlParameter参数数组</param>
        public void Find(OrderPayDelView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Starts as null so the finally block can tell whether a reader was ever opened.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
            // The order of this select list defines the ordinals that FillEntity reads.
            strSql.Append("select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID");
            strSql.Append(" from OrderPayDelView");
            // An empty string means no filter. The where text is appended verbatim without the
            // keyword, and it names its parameters itself, e.g. "orderID=@id" together with a
            // SqlParameter named "@id".
            if(p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     // SqlClient treats a parameter whose Value is null as not supplied, whereas
                     // DBNull.Value sends SQL NULL. The caller's SqlParameter objects are changed
                     // in place.
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			  try
				{						
					// Runs without a transaction; the transactional overload below runs the same
					// query on p_trans.Trans.
					rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
					// The HasRows check protects the unchecked Read in FillEntity. When nothing
					// matches, FillEntity is not called and the caller's entity keeps whatever
					// values it already had.
					if (rd == null || !rd.HasRows)
					{	
						entity = null;
					}
					else
					{
						// Only the first matching row fills the entity, even if the where clause
						// matches several.
						FillEntity(entity, rd);
					}
				}
				catch (Exception e)
				{
				    entity = null;
                    string strErr = string.Empty;
					// Only the message of the original exception is kept, combined with the full
					// SQL text so the failing statement can be seen from the DALException.
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
				}
				finally
				{
					// Closes the reader on success, when no rows are found and when an exception
					// occurs. The reader is null only if ExecuteReader itself threw.
					if (rd != null)
					{
						rd.Close();
					}
				}					
        }
        /// <summary>
        /// 根据条件查询，返回数据实体集合
        /// </summary>
        /// <param name="entityList">需填充的实体集</param>
	    /// <param name="p_strWhere">查询条件</param>
	    /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters"> SqlParameter参数数组</param>
        public void Find(List<OrderPayDelView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
           // This is the list form of Find: it fills the caller's list with every matching row and
           // can add ordering.
           SqlDataReader rd=null;
           StringBuilder strSql=new StringBuilder();
            strSql.Append("select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID");
            strSql.Append(" from OrderPayDelView");
            if(p_strWhere != "")
            {
                strSql.Append(" where "+ p_strWhere);
            }
            // The order by clause is appended after the where clause, as SQL requires. An empty
            // string leaves the order to the server, and text such as "orderDate desc" is inserted
            // verbatim.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			  try
				{						
					rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
					// When no rows match, FillEntity is not called and the caller's list stays as
					// it was.
					if (rd == null || !rd.HasRows)
					{	
						entityList = null;
					}
					else
					{
						// All matching rows are added in the order the server returns them.
						FillEntity(entityList, rd);
					}
				}
				catch (Exception e)
				{
                    string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
				}
				finally
				{
					if (rd != null)
					{
						rd.Close();
					}
				}					
        }
        /// <summary>
        /// 根据条件查询，返回数据实体
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">需填充的实体</param>
	    /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters"> SqlParameter参数数组</param>
        public void Find(TransactionManager p_trans, OrderPayDelView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Behaves like the first Find, but the query runs on the caller's transaction, so it
            // sees changes made earlier in that transaction.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID");
            strSql.Append(" from OrderPayDelView");
            if(p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			  try
				{						
					// CommandType.Text is passed because the command is the SQL string built
					// above, not a procedure name.
					rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					if (rd == null || !rd.HasRows)
					{	
						entity = null;
					}
					else
					{
						// As in the non-transactional form, only the first row is mapped.
						FillEntity(entity, rd);
					}
				}
				catch (Exception e)
				{
                    string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
				}
				finally
				{
					if (rd != null)
					{
						rd.Close();
					}
				}					
        }

        /// <summary>
        /// 根据条件查询，返回数据实体集合
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">需填充的实体集</param>
	    /// <param name="p_strWhere">查询条件</param>
	    /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters"> SqlParameter参数数组</param>
        public void Find(TransactionManager p_trans, List<OrderPayDelView> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // This is the list form inside a transaction; it follows the same where, order-by and
            // parameter rules as the non-transactional list Find.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID");
            strSql.Append(" from OrderPayDelView");
            if(p_strWhere != "")
            {
                strSql.Append(" where "+ p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			 try
				{						
					// The reader runs on p_trans.Trans, and it is closed in finally before control
					// returns to the caller's transaction.
					rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					if (rd == null || !rd.HasRows)
					{	
						entityList = null;
					}
					else
					{
						FillEntity(entityList, rd);
					}
				}
				catch (Exception e)
				{
                    string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
				}
				finally
				{
					if (rd != null)
					{
						rd.Close();
					}
				}					
        }
        #endregion
        //此部分用于查询返回DataSet：
		#region 此部分用于查询返回DataSet
		/// <summary>
        /// 根据条件把数据填充到DataTable(外部传DataTable)
        /// </summary>
        /// <param name="p_dt">数据集</param>
	    /// <param name="p_strWhere">查询条件</param>
	    /// <param name="p_strOrderBy">排序条件</param> 
        /// <param name="parameters"> SqlParameter参数数组</param>       
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			// Uses the same 48-column select as Find, but returns the rows as DataRows instead of
			// mapping them to entities.
			string strSql=string.Empty;
			strSql="select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID from OrderPayDelView";
			// Unlike Find, this check accepts both null and empty as "no filter".
			if(p_strWhere != null && p_strWhere != "")
			{
				strSql=strSql+" where "+p_strWhere;
			}
            // The same null-or-empty rule applies to the order by text.
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			try
			{
                // The caller owns the DataTable; nothing is returned and the rows arrive through
                // p_dt.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch(Exception e)
			{
				string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 返回满足条件的页列表(外部传DataTable)
		/// </summary>
		/// <param name="p_strTableName">视图或表名称</param>
		/// <param name="p_strFields">要查询的字段，可以用"*"</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">查询条件[不带where]</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">要绑定的表</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
		    // The out count starts at 0. The table name, field list, key and where text are passed
		    // straight through, so this overload can page any table or view, not only
		    // OrderPayDelView.
		    p_iTotalRows = 0;
            try
            {
                // The helper fills p_dt with the requested page and sets the total row count.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strErr = string.Empty;
                // No SQL text is added here because the statement is built inside the helper.
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 返回满足条件的页列表
        /// </summary>
        /// <param name="p_strWhere">查询条件[不带where]</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        /// <param name="p_strOrder">排序</param>
        ///<returns>1.返回分页数据记录  2.返回总行数p_iTotalRows</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strcount = string.Empty;
            int iFirstRec = 0;
            DataTable resultdatatable=new DataTable();
            // Turns a 1-based page number into a 0-based row offset. For example, page 3 with a
            // page size of 20 gives (3-1)*20 = 40, so the page starts at the 41st row.
            iFirstRec = (p_iCurPage - 1) * p_iPageSize;
            #region 构造SQL语句
            strSql = "select orderID,memberID,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,deliveryName,paymentName,grossAmount,notePad,remark,firstName,lastName,Country,state,city,address,phone,zip,memberEmail,middleName,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,voucherID";
            strSql += " from OrderPayDelView";
            
            // The count query shares the where clause but has no order by, because ordering does
            // not change the count. It counts every matching row, not just this page; 45 matching
            // rows with a page size of 20 means 3 pages.
            strcount = "select count(1) ";
            strcount += " from OrderPayDelView ";
            if (p_strWhere != "" && p_strWhere!=null)
            {
                strSql = strSql + " where " + p_strWhere;
                strcount = strcount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            #endregion
            // No parameters are passed, so the where text must be self-contained SQL with no @
            // placeholders.
            SqlParameter[] parameters = null;            		
			try
			{
			    // The helper returns up to p_iPageSize rows starting at offset iFirstRec of the
			    // ordered query.
			    resultdatatable = SqlHelper.FillPageDataTable(strSql, iFirstRec, p_iPageSize, parameters);
			}
			catch(Exception e)
			{
                resultdatatable = null;
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
			}
    
			// The total is fetched in a separate call after the page, outside the try block, so a
			// failure here reaches the caller without being wrapped in DALException. Rows changed
			// between the two calls can make the count differ from what the page reflects.
			p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strcount));
            return resultdatatable;
		}
		#endregion
		//此部分用于执行自定义的包含查询语句的SQL语句：
		#region 此部分用于执行自定义的包含查询语句的SQL语句
		/// <summary>
        /// 执行指定的sql返回DataTable
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
           // A fresh table is created on each call, so results never mix with earlier calls.
           DataTable dt=new DataTable(); 
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }             
            try
            {
                 // The caller's SQL runs as given, without a transaction.
                 SqlHelper.FillDataTable(p_strSql, dt, parameters);
			}  
			catch(Exception e)
            {
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                    throw new DALException(strErr);
   			}
            // The table is returned even when it has no rows.
            return dt;
        }
        /// <summary>
        /// 执行自定义的包含查询语句的SQL语句返回DataTable
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">SqlParameter参数数组</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the previous overload, but the statement runs on the caller's transaction.
            DataTable dt=new DataTable();
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }            		
			  try
			    {
                    // Passing p_trans.Trans lets the query read uncommitted changes made earlier
                    // in the same transaction.
                    SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
				}  
			   catch(Exception e)
               {
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                    throw new DALException(strErr);
			   }
		     return dt;
        }

        #endregion

        //执行Insert/delete/update/ 以及获得自动增长类的当前增长ID或得到某列的最大值：

		#region 执行Insert/delete/update/ 以及获得自动增长类的当前增长ID或得到返回第一行第一列的值
        /// <summary>
        /// 执行SQL语句返回受影响的行（指定的连接字符串数据库）
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">SqlParameter参数数组</param>  
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
		{
			// The result stays 0 only if the helper throws, and in that case the method rethrows
			// instead of returning it.
			int result=0;
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }             
			 try
			    {
					// Returns the affected-row count that SqlHelper reports for the statement.
					result=SqlHelper.ExecuteNonQuery(cmdText,parameters);
				}
				catch(Exception e)
				{
                    string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                    throw new DALException(strErr);
				}
				return result;
		 }

         /// <summary>
         /// 执行SQL语句返回受影响的行（带事务）
         /// </summary>
         /// <param name="p_trans">事务</param>
         /// <param name="cmdText">sql语句</param>
         /// <param name="parameters">SqlParameter参数数组</param>  
         /// <returns>返回int型</returns>
         public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
         {
             // This transactional overload lets inserts, updates and deletes be committed or
             // rolled back together with the caller's other work.
             int result = 0;
             //添加参数,设置默认参数为DBNull.Value
             if (parameters != null)
             {
                 foreach (SqlParameter parameter in parameters)
                 {
                     if (parameter.Value == null)
                     {
                         parameter.Value = DBNull.Value;
                     }
                 }
             }
             try
             {
                 // CommandType.Text means cmdText is run as a SQL batch.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
             }
			 catch (Exception e)
             {
                 string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                    throw new DALException(strErr);
			 }
             return result;
         }
        /// <summary>
        /// 执行SQL语句,返回指定类型（指定的连接字符串数据库）
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">SqlParameter参数数组</param> 
        /// <returns>指定类型</returns>   
		public Object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
		{
			// The result is returned as an untyped object, so the caller must convert it, e.g.
			// Convert.ToInt32 for a count.
			Object val = null;
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }             
			 try
			    {
					// The value from SqlHelper is passed back unchanged, without any conversion.
					val = SqlHelper.ExecuteScalar(cmdText, parameters);
			    }
				catch(Exception e)
			    {
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                    throw new DALException(strErr);
			    }
				return val; 
		}

         /// <summary>
         /// 执行SQL语句,返回指定类型（带事务）
         /// </summary>
         /// <param name="p_trans">事务</param>
         /// <param name="cmdText">sql语句</param>
         /// <param name="parameters">SqlParameter参数数组</param> 
         /// <returns>指定类型</returns>   
         public Object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
         {
             // Same as the previous overload, but the scalar query runs on the caller's
             // transaction.
             Object val = null;
             //添加参数,设置默认参数为DBNull.Value
             if (parameters != null)
             {
                 foreach (SqlParameter parameter in parameters)
                 {
                     if (parameter.Value == null)
                     {
                         parameter.Value = DBNull.Value;
                     }
                 }
             }
             try
             {
                 // The value from the transaction is returned unchanged for the caller to convert.
                 val = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
             }
			 catch (Exception e)
             {
                 string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                    throw new DALException(strErr);
			 }
			 return val; 
         }
	    /// <summary>
        /// 判断记录是否存在（常规）
        /// </summary>
        /// <param name="strWhere">判断记录是否存在的查询条件</param> 
        /// <param name="parameters">SqlParameter参数数组</param> 
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
		    // Reports whether at least one row of OrderPayDelView matches the condition.
		    bool result=false;
           int cmdresult;  
           StringBuilder strSql=new StringBuilder();
            // count(1) counts the matching rows; null and empty where text both mean the whole
            // view is counted.
            strSql.Append("select count(1) from OrderPayDelView");
            if (strWhere!= null && strWhere !="")
            {
                strSql.Append(" where " + strWhere);
            }
             //添加参数,设置默认参数为DBNull.Value
             if (parameters != null)
             {
                     foreach (SqlParameter parameter in parameters)
                     {
                         if (parameter.Value == null)
                         {
                            parameter.Value = DBNull.Value;
                         }
                     }
                 }             
			 try
			    {
					// count returns a SQL int, so the boxed value unboxes directly to int. For
					// example, 3 matching rows give true and 0 give false.
					cmdresult=(int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				    if (cmdresult > 0)
					{
						result=true;
					}
					else
					{
						result =false;
					}
				}
				catch (Exception e)
			    {
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
			    }
			    return result;
        }

        /// <summary>
        /// 判断记录是否存在（带事务）
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="strWhere">判断记录是否存在的查询条件</param> 
        /// <param name="parameters">SqlParameter参数数组</param> 
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX asks SQL Server for an exclusive table lock. Inside the caller's
            // transaction that lock is held until the transaction ends, so other sessions touching
            // the underlying tables wait meanwhile.
            strSql.Append("select count(1) from OrderPayDelView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            //添加参数,设置默认参数为DBNull.Value
            if (parameters != null)
            {
                 foreach (SqlParameter parameter in parameters)
                 {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The count runs on p_trans.Trans, so the lock and the result both belong to the
                // caller's transaction.
                cmdresult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
		    catch (Exception e)
			{
                string strErr = string.Empty;
					strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
			}
			return result;
        } 
		#endregion
    }
}
