/*
 * Maps Shop.Model.Order objects to rows of the shop_order table and back, and exposes a set of
 * general SQL helpers, all built on the static SqlHelper. Write methods assemble fixed INSERT,
 * UPDATE or DELETE text with named parameters, swap null values for DBNull, and run either
 * standalone or on the SqlTransaction held by a TransactionManager. Read methods select the same
 * 44 columns in one fixed order, and FillEntity copies them into Order properties by column
 * ordinal. So the SELECT column order, the parameter array order and the property assignments must
 * change together. Every database failure is rethrown as a DALException whose text includes the
 * SQL statement.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{

	/// <summary>
	/// 数据访问类:Order
	/// </summary>
	public class OrderDAL : IOrder
	{
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.Order entity)
		{
			// Writes one new shop_order row from every Order property and returns whatever
			// SqlHelper.ExecuteNonQuery hands back in r. No key is generated here, so the caller
			// must set OrderID beforehand. A duplicate key or any other rejection by the database
			// happens inside the try below and reaches the caller as DALException. The statement
			// text and parameter array are local to this call, so concurrent callers share no
			// state through this method.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_order(");
			// The column list and the VALUES placeholder list must keep the same order and the
			// same count of 44. SQL Server pairs columns with values by position, while each
			// placeholder binds to its SqlParameter by name. Inserting a column in one list but
			// not the other shifts every later value into the wrong column or fails with a count
			// mismatch.
			strSql.Append("orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@orderID,@memberID,@firstName,@middleName,@lastName,@Country,@state,@city,@address,@phone,@zip,@EMail,@firstNameBill,@middleNameBill,@lastNameBill,@countryBill,@stateBill,@cityBill,@addressBill,@phoneBill,@zipBill,@EMailBill,@deliveryID,@paymentID,@carriageSum,@productsSum,@adjustSum,@taxSum,@insuranceFee,@handlingCharge,@voucherID,@couponSum,@orderDate,@appointDate,@orderIP,@orderIPLocation,@isNew,@orderStatus,@payStatus,@isTrash,@shippingStatus,@orderTags,@notePad,@remark)");
			// Every SqlParameter fixes its SqlDbType instead of letting ADO.NET infer it from the
			// value. Money parameters take the decimal sums, Bit takes the bool flags, and Int
			// takes the status codes. appointDate is sent as VarChar text, not as a date. No sizes
			// are given, so the provider sizes variable-length parameters from each value. Text
			// bound as VarChar, such as phone, zip, EMail or orderIP, is converted to the column's
			// code page, unlike the NVarChar name and address fields.
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
			// parameters[k] is the k-th entry of the initializer above, so each index here must
			// name the property for that same entry. For example, parameters[24] is @carriageSum
			// and receives CarriageSum, and parameters[32] is @orderDate and receives OrderDate. A
			// new column needs a matching slot in the column list, the placeholder list, the
			// initializer and this block.
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.FirstName;
			parameters[3].Value = entity.MiddleName;
			parameters[4].Value = entity.LastName;
			parameters[5].Value = entity.Country;
			parameters[6].Value = entity.State;
			parameters[7].Value = entity.City;
			parameters[8].Value = entity.Address;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.FirstNameBill;
			parameters[13].Value = entity.MiddleNameBill;
			parameters[14].Value = entity.LastNameBill;
			parameters[15].Value = entity.CountryBill;
			parameters[16].Value = entity.StateBill;
			parameters[17].Value = entity.CityBill;
			parameters[18].Value = entity.AddressBill;
			parameters[19].Value = entity.PhoneBill;
			parameters[20].Value = entity.ZipBill;
			parameters[21].Value = entity.EMailBill;
			parameters[22].Value = entity.DeliveryID;
			parameters[23].Value = entity.PaymentID;
			parameters[24].Value = entity.CarriageSum;
			parameters[25].Value = entity.ProductsSum;
			parameters[26].Value = entity.AdjustSum;
			parameters[27].Value = entity.TaxSum;
			parameters[28].Value = entity.InsuranceFee;
			parameters[29].Value = entity.HandlingCharge;
			parameters[30].Value = entity.VoucherID;
			parameters[31].Value = entity.CouponSum;
			parameters[32].Value = entity.OrderDate;
			parameters[33].Value = entity.AppointDate;
			parameters[34].Value = entity.OrderIP;
			parameters[35].Value = entity.OrderIPLocation;
			parameters[36].Value = entity.IsNew;
			parameters[37].Value = entity.OrderStatus;
			parameters[38].Value = entity.PayStatus;
			parameters[39].Value = entity.IsTrash;
			parameters[40].Value = entity.ShippingStatus;
			parameters[41].Value = entity.OrderTags;
			parameters[42].Value = entity.NotePad;
			parameters[43].Value = entity.Remark;

			// ADO.NET treats a parameter whose Value is a C# null as not supplied, and the command
			// then fails for a missing parameter. DBNull.Value sends SQL NULL instead. For
			// example, an Order whose MiddleName is null stores NULL in middleName rather than
			// raising an error.
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				// r takes the helper's return value unchanged. The method adds no check that
				// exactly one row was written.
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				// The DALException carries only text: the original exception's Message joined with
				// the full SQL statement. The original exception object, its type and its stack
				// trace are not attached, and parameter values do not appear in the message.
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// 增加一批数据
		/// </summary>
		public int Insert(System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Inserts each order with its own INSERT statement and counts statements rather than
			// reading the helper's per-call result. An empty list returns 0 without touching the
			// database. The first failing entity throws at once, so later entities are never
			// attempted. This method does nothing to undo the inserts that already ran before the
			// failure.
			int r=0;
			foreach (Shop.Model.Order entity in entityList)
			{
				// The SQL text and a fresh parameter array are rebuilt for every entity. No
				// SqlParameter object is shared between iterations, so each statement stands on
				// its own.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_order(");
				strSql.Append("orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@orderID,@memberID,@firstName,@middleName,@lastName,@Country,@state,@city,@address,@phone,@zip,@EMail,@firstNameBill,@middleNameBill,@lastNameBill,@countryBill,@stateBill,@cityBill,@addressBill,@phoneBill,@zipBill,@EMailBill,@deliveryID,@paymentID,@carriageSum,@productsSum,@adjustSum,@taxSum,@insuranceFee,@handlingCharge,@voucherID,@couponSum,@orderDate,@appointDate,@orderIP,@orderIPLocation,@isNew,@orderStatus,@payStatus,@isTrash,@shippingStatus,@orderTags,@notePad,@remark)");
				SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
				// Same index-to-property mapping as the single-row Insert. Both blocks must change
				// together with the initializer above.
				parameters[0].Value = entity.OrderID;
				parameters[1].Value = entity.MemberID;
				parameters[2].Value = entity.FirstName;
				parameters[3].Value = entity.MiddleName;
				parameters[4].Value = entity.LastName;
				parameters[5].Value = entity.Country;
				parameters[6].Value = entity.State;
				parameters[7].Value = entity.City;
				parameters[8].Value = entity.Address;
				parameters[9].Value = entity.Phone;
				parameters[10].Value = entity.Zip;
				parameters[11].Value = entity.EMail;
				parameters[12].Value = entity.FirstNameBill;
				parameters[13].Value = entity.MiddleNameBill;
				parameters[14].Value = entity.LastNameBill;
				parameters[15].Value = entity.CountryBill;
				parameters[16].Value = entity.StateBill;
				parameters[17].Value = entity.CityBill;
				parameters[18].Value = entity.AddressBill;
				parameters[19].Value = entity.PhoneBill;
				parameters[20].Value = entity.ZipBill;
				parameters[21].Value = entity.EMailBill;
				parameters[22].Value = entity.DeliveryID;
				parameters[23].Value = entity.PaymentID;
				parameters[24].Value = entity.CarriageSum;
				parameters[25].Value = entity.ProductsSum;
				parameters[26].Value = entity.AdjustSum;
				parameters[27].Value = entity.TaxSum;
				parameters[28].Value = entity.InsuranceFee;
				parameters[29].Value = entity.HandlingCharge;
				parameters[30].Value = entity.VoucherID;
				parameters[31].Value = entity.CouponSum;
				parameters[32].Value = entity.OrderDate;
				parameters[33].Value = entity.AppointDate;
				parameters[34].Value = entity.OrderIP;
				parameters[35].Value = entity.OrderIPLocation;
				parameters[36].Value = entity.IsNew;
				parameters[37].Value = entity.OrderStatus;
				parameters[38].Value = entity.PayStatus;
				parameters[39].Value = entity.IsTrash;
				parameters[40].Value = entity.ShippingStatus;
				parameters[41].Value = entity.OrderTags;
				parameters[42].Value = entity.NotePad;
				parameters[43].Value = entity.Remark;

				// Null-to-DBNull swap for this entity's values only, done before its statement
				// runs.
				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// The helper's return value is discarded here. Only the absence of an
					// exception counts as success for this entity.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
					// r++ sits after the call inside the try, so it runs only when the statement
					// did not throw. On a normal return r therefore always equals
					// entityList.Count. If the third of five orders fails, the DALException
					// propagates and the partial count of 2 is never returned.
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					// The message names the SQL text, but not which entity in the list failed.
					// Every iteration produces identical SQL text.
					throw new DALException(strEx);
				}
			}
			return r;
		}
		/// <summary>
		/// transaction - 增加一条数据
		/// </summary>
		public int Insert(TransactionManager p_trans,Shop.Model.Order entity)
		{
			// Same INSERT as Insert(entity), but it runs on p_trans.Trans with CommandType.Text.
			// The new row therefore belongs to the caller's transaction and is committed or rolled
			// back together with the other work in it. A null p_trans causes a
			// NullReferenceException when Trans is read inside the try, and that exception is
			// wrapped as DALException as well.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_order(");
			strSql.Append("orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@orderID,@memberID,@firstName,@middleName,@lastName,@Country,@state,@city,@address,@phone,@zip,@EMail,@firstNameBill,@middleNameBill,@lastNameBill,@countryBill,@stateBill,@cityBill,@addressBill,@phoneBill,@zipBill,@EMailBill,@deliveryID,@paymentID,@carriageSum,@productsSum,@adjustSum,@taxSum,@insuranceFee,@handlingCharge,@voucherID,@couponSum,@orderDate,@appointDate,@orderIP,@orderIPLocation,@isNew,@orderStatus,@payStatus,@isTrash,@shippingStatus,@orderTags,@notePad,@remark)");
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.FirstName;
			parameters[3].Value = entity.MiddleName;
			parameters[4].Value = entity.LastName;
			parameters[5].Value = entity.Country;
			parameters[6].Value = entity.State;
			parameters[7].Value = entity.City;
			parameters[8].Value = entity.Address;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.FirstNameBill;
			parameters[13].Value = entity.MiddleNameBill;
			parameters[14].Value = entity.LastNameBill;
			parameters[15].Value = entity.CountryBill;
			parameters[16].Value = entity.StateBill;
			parameters[17].Value = entity.CityBill;
			parameters[18].Value = entity.AddressBill;
			parameters[19].Value = entity.PhoneBill;
			parameters[20].Value = entity.ZipBill;
			parameters[21].Value = entity.EMailBill;
			parameters[22].Value = entity.DeliveryID;
			parameters[23].Value = entity.PaymentID;
			parameters[24].Value = entity.CarriageSum;
			parameters[25].Value = entity.ProductsSum;
			parameters[26].Value = entity.AdjustSum;
			parameters[27].Value = entity.TaxSum;
			parameters[28].Value = entity.InsuranceFee;
			parameters[29].Value = entity.HandlingCharge;
			parameters[30].Value = entity.VoucherID;
			parameters[31].Value = entity.CouponSum;
			parameters[32].Value = entity.OrderDate;
			parameters[33].Value = entity.AppointDate;
			parameters[34].Value = entity.OrderIP;
			parameters[35].Value = entity.OrderIPLocation;
			parameters[36].Value = entity.IsNew;
			parameters[37].Value = entity.OrderStatus;
			parameters[38].Value = entity.PayStatus;
			parameters[39].Value = entity.IsTrash;
			parameters[40].Value = entity.ShippingStatus;
			parameters[41].Value = entity.OrderTags;
			parameters[42].Value = entity.NotePad;
			parameters[43].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				// A SqlTransaction is bound to a single connection, so every statement meant to
				// share this transaction must be handed the same p_trans.Trans. The helper takes
				// that transaction rather than opening a separate command context.
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 增加一批数据
		/// </summary>
		public int Insert(TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Runs one INSERT per order inside the caller's transaction. On the first failure it
			// throws and leaves the earlier inserts pending in p_trans. A rollback by the caller
			// removes all of them, while a commit keeps those that succeeded. On a normal return r
			// equals entityList.Count.
			int r=0;
			foreach (Shop.Model.Order entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_order(");
				strSql.Append("orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@orderID,@memberID,@firstName,@middleName,@lastName,@Country,@state,@city,@address,@phone,@zip,@EMail,@firstNameBill,@middleNameBill,@lastNameBill,@countryBill,@stateBill,@cityBill,@addressBill,@phoneBill,@zipBill,@EMailBill,@deliveryID,@paymentID,@carriageSum,@productsSum,@adjustSum,@taxSum,@insuranceFee,@handlingCharge,@voucherID,@couponSum,@orderDate,@appointDate,@orderIP,@orderIPLocation,@isNew,@orderStatus,@payStatus,@isTrash,@shippingStatus,@orderTags,@notePad,@remark)");
				SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
				parameters[0].Value = entity.OrderID;
				parameters[1].Value = entity.MemberID;
				parameters[2].Value = entity.FirstName;
				parameters[3].Value = entity.MiddleName;
				parameters[4].Value = entity.LastName;
				parameters[5].Value = entity.Country;
				parameters[6].Value = entity.State;
				parameters[7].Value = entity.City;
				parameters[8].Value = entity.Address;
				parameters[9].Value = entity.Phone;
				parameters[10].Value = entity.Zip;
				parameters[11].Value = entity.EMail;
				parameters[12].Value = entity.FirstNameBill;
				parameters[13].Value = entity.MiddleNameBill;
				parameters[14].Value = entity.LastNameBill;
				parameters[15].Value = entity.CountryBill;
				parameters[16].Value = entity.StateBill;
				parameters[17].Value = entity.CityBill;
				parameters[18].Value = entity.AddressBill;
				parameters[19].Value = entity.PhoneBill;
				parameters[20].Value = entity.ZipBill;
				parameters[21].Value = entity.EMailBill;
				parameters[22].Value = entity.DeliveryID;
				parameters[23].Value = entity.PaymentID;
				parameters[24].Value = entity.CarriageSum;
				parameters[25].Value = entity.ProductsSum;
				parameters[26].Value = entity.AdjustSum;
				parameters[27].Value = entity.TaxSum;
				parameters[28].Value = entity.InsuranceFee;
				parameters[29].Value = entity.HandlingCharge;
				parameters[30].Value = entity.VoucherID;
				parameters[31].Value = entity.CouponSum;
				parameters[32].Value = entity.OrderDate;
				parameters[33].Value = entity.AppointDate;
				parameters[34].Value = entity.OrderIP;
				parameters[35].Value = entity.OrderIPLocation;
				parameters[36].Value = entity.IsNew;
				parameters[37].Value = entity.OrderStatus;
				parameters[38].Value = entity.PayStatus;
				parameters[39].Value = entity.IsTrash;
				parameters[40].Value = entity.ShippingStatus;
				parameters[41].Value = entity.OrderTags;
				parameters[42].Value = entity.NotePad;
				parameters[43].Value = entity.Remark;

				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// Each statement joins p_trans, so later entities in the loop can already see
					// the rows inserted by earlier ones.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(strEx);
				}
			}
			return r;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Shop.Model.Order entity)
		{
			// Overwrites all 43 non-key columns of the row whose orderID equals entity.OrderID.
			// Every property is written, so an Order loaded partly or built by hand replaces
			// stored values with whatever it holds, and null strings become NULL. When no row has
			// that orderID, nothing changes and no exception is raised. r then holds the helper's
			// result for a statement that matched nothing.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			// orderID appears only in the WHERE clause and never in SET, so Update cannot change
			// an order's key. Editing OrderID on the object instead makes the statement target a
			// different row.
			strSql.Append("update  shop_order set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("firstName=@firstName,");
			strSql.Append("middleName=@middleName,");
			strSql.Append("lastName=@lastName,");
			strSql.Append("Country=@Country,");
			strSql.Append("state=@state,");
			strSql.Append("city=@city,");
			strSql.Append("address=@address,");
			strSql.Append("phone=@phone,");
			strSql.Append("zip=@zip,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("firstNameBill=@firstNameBill,");
			strSql.Append("middleNameBill=@middleNameBill,");
			strSql.Append("lastNameBill=@lastNameBill,");
			strSql.Append("countryBill=@countryBill,");
			strSql.Append("stateBill=@stateBill,");
			strSql.Append("cityBill=@cityBill,");
			strSql.Append("addressBill=@addressBill,");
			strSql.Append("phoneBill=@phoneBill,");
			strSql.Append("zipBill=@zipBill,");
			strSql.Append("EMailBill=@EMailBill,");
			strSql.Append("deliveryID=@deliveryID,");
			strSql.Append("paymentID=@paymentID,");
			strSql.Append("carriageSum=@carriageSum,");
			strSql.Append("productsSum=@productsSum,");
			strSql.Append("adjustSum=@adjustSum,");
			strSql.Append("taxSum=@taxSum,");
			strSql.Append("insuranceFee=@insuranceFee,");
			strSql.Append("handlingCharge=@handlingCharge,");
			strSql.Append("voucherID=@voucherID,");
			strSql.Append("couponSum=@couponSum,");
			strSql.Append("orderDate=@orderDate,");
			strSql.Append("appointDate=@appointDate,");
			strSql.Append("orderIP=@orderIP,");
			strSql.Append("orderIPLocation=@orderIPLocation,");
			strSql.Append("isNew=@isNew,");
			strSql.Append("orderStatus=@orderStatus,");
			strSql.Append("payStatus=@payStatus,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("shippingStatus=@shippingStatus,");
			strSql.Append("orderTags=@orderTags,");
			strSql.Append("notePad=@notePad,");
			// The last SET item carries no trailing comma. A column added after remark needs a
			// comma added to this line, or the statement will not parse.
			strSql.Append("remark=@remark");
			strSql.Append(" where orderID=@orderID ");
			// These are the same 44 parameters as Insert, including @orderID, which here feeds
			// only the WHERE clause. Binding is by name, so @orderID at index 0 need not match its
			// place at the end of the SQL text.
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
			// Same mapping as in Insert. The statement's WHERE clause uses the value placed in
			// index 0.
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.FirstName;
			parameters[3].Value = entity.MiddleName;
			parameters[4].Value = entity.LastName;
			parameters[5].Value = entity.Country;
			parameters[6].Value = entity.State;
			parameters[7].Value = entity.City;
			parameters[8].Value = entity.Address;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.FirstNameBill;
			parameters[13].Value = entity.MiddleNameBill;
			parameters[14].Value = entity.LastNameBill;
			parameters[15].Value = entity.CountryBill;
			parameters[16].Value = entity.StateBill;
			parameters[17].Value = entity.CityBill;
			parameters[18].Value = entity.AddressBill;
			parameters[19].Value = entity.PhoneBill;
			parameters[20].Value = entity.ZipBill;
			parameters[21].Value = entity.EMailBill;
			parameters[22].Value = entity.DeliveryID;
			parameters[23].Value = entity.PaymentID;
			parameters[24].Value = entity.CarriageSum;
			parameters[25].Value = entity.ProductsSum;
			parameters[26].Value = entity.AdjustSum;
			parameters[27].Value = entity.TaxSum;
			parameters[28].Value = entity.InsuranceFee;
			parameters[29].Value = entity.HandlingCharge;
			parameters[30].Value = entity.VoucherID;
			parameters[31].Value = entity.CouponSum;
			parameters[32].Value = entity.OrderDate;
			parameters[33].Value = entity.AppointDate;
			parameters[34].Value = entity.OrderIP;
			parameters[35].Value = entity.OrderIPLocation;
			parameters[36].Value = entity.IsNew;
			parameters[37].Value = entity.OrderStatus;
			parameters[38].Value = entity.PayStatus;
			parameters[39].Value = entity.IsTrash;
			parameters[40].Value = entity.ShippingStatus;
			parameters[41].Value = entity.OrderTags;
			parameters[42].Value = entity.NotePad;
			parameters[43].Value = entity.Remark;

			// The null-to-DBNull swap also covers the key. A null OrderID becomes WHERE orderID =
			// NULL, which under SQL Server's default ANSI_NULLS setting matches no row, so the
			// update changes nothing.
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// The helper's return value is passed straight back to the caller.
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// 更新一批数据
		/// </summary>
		public int Update(System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Runs one UPDATE per order and counts executed statements, not changed rows. For
			// example, three orders where the second orderID exists nowhere return 3, though only
			// two rows changed. Execution stops and throws at the first failing statement, and
			// nothing here undoes the updates that already ran.
			int r=0;
			foreach (Shop.Model.Order entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_order set ");
				strSql.Append("memberID=@memberID,");
				strSql.Append("firstName=@firstName,");
				strSql.Append("middleName=@middleName,");
				strSql.Append("lastName=@lastName,");
				strSql.Append("Country=@Country,");
				strSql.Append("state=@state,");
				strSql.Append("city=@city,");
				strSql.Append("address=@address,");
				strSql.Append("phone=@phone,");
				strSql.Append("zip=@zip,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("firstNameBill=@firstNameBill,");
				strSql.Append("middleNameBill=@middleNameBill,");
				strSql.Append("lastNameBill=@lastNameBill,");
				strSql.Append("countryBill=@countryBill,");
				strSql.Append("stateBill=@stateBill,");
				strSql.Append("cityBill=@cityBill,");
				strSql.Append("addressBill=@addressBill,");
				strSql.Append("phoneBill=@phoneBill,");
				strSql.Append("zipBill=@zipBill,");
				strSql.Append("EMailBill=@EMailBill,");
				strSql.Append("deliveryID=@deliveryID,");
				strSql.Append("paymentID=@paymentID,");
				strSql.Append("carriageSum=@carriageSum,");
				strSql.Append("productsSum=@productsSum,");
				strSql.Append("adjustSum=@adjustSum,");
				strSql.Append("taxSum=@taxSum,");
				strSql.Append("insuranceFee=@insuranceFee,");
				strSql.Append("handlingCharge=@handlingCharge,");
				strSql.Append("voucherID=@voucherID,");
				strSql.Append("couponSum=@couponSum,");
				strSql.Append("orderDate=@orderDate,");
				strSql.Append("appointDate=@appointDate,");
				strSql.Append("orderIP=@orderIP,");
				strSql.Append("orderIPLocation=@orderIPLocation,");
				strSql.Append("isNew=@isNew,");
				strSql.Append("orderStatus=@orderStatus,");
				strSql.Append("payStatus=@payStatus,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("shippingStatus=@shippingStatus,");
				strSql.Append("orderTags=@orderTags,");
				strSql.Append("notePad=@notePad,");
				strSql.Append("remark=@remark");
				strSql.Append(" where orderID=@orderID ");
				SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
				parameters[0].Value = entity.OrderID;
				parameters[1].Value = entity.MemberID;
				parameters[2].Value = entity.FirstName;
				parameters[3].Value = entity.MiddleName;
				parameters[4].Value = entity.LastName;
				parameters[5].Value = entity.Country;
				parameters[6].Value = entity.State;
				parameters[7].Value = entity.City;
				parameters[8].Value = entity.Address;
				parameters[9].Value = entity.Phone;
				parameters[10].Value = entity.Zip;
				parameters[11].Value = entity.EMail;
				parameters[12].Value = entity.FirstNameBill;
				parameters[13].Value = entity.MiddleNameBill;
				parameters[14].Value = entity.LastNameBill;
				parameters[15].Value = entity.CountryBill;
				parameters[16].Value = entity.StateBill;
				parameters[17].Value = entity.CityBill;
				parameters[18].Value = entity.AddressBill;
				parameters[19].Value = entity.PhoneBill;
				parameters[20].Value = entity.ZipBill;
				parameters[21].Value = entity.EMailBill;
				parameters[22].Value = entity.DeliveryID;
				parameters[23].Value = entity.PaymentID;
				parameters[24].Value = entity.CarriageSum;
				parameters[25].Value = entity.ProductsSum;
				parameters[26].Value = entity.AdjustSum;
				parameters[27].Value = entity.TaxSum;
				parameters[28].Value = entity.InsuranceFee;
				parameters[29].Value = entity.HandlingCharge;
				parameters[30].Value = entity.VoucherID;
				parameters[31].Value = entity.CouponSum;
				parameters[32].Value = entity.OrderDate;
				parameters[33].Value = entity.AppointDate;
				parameters[34].Value = entity.OrderIP;
				parameters[35].Value = entity.OrderIPLocation;
				parameters[36].Value = entity.IsNew;
				parameters[37].Value = entity.OrderStatus;
				parameters[38].Value = entity.PayStatus;
				parameters[39].Value = entity.IsTrash;
				parameters[40].Value = entity.ShippingStatus;
				parameters[41].Value = entity.OrderTags;
				parameters[42].Value = entity.NotePad;
				parameters[43].Value = entity.Remark;

				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// The per-statement result, which would show whether a row matched, is dropped
					// here.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
					// Reached only when the statement did not throw. On a normal return r equals
					// entityList.Count.
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(strEx);
				}
			}
			return r;
		}

		/// <summary>
		/// transaction - 更新一条数据
		/// </summary>
		public int Update(TransactionManager p_trans,Shop.Model.Order entity)
		{
			// Transactional form of Update(entity). The statement runs on p_trans.Trans, so later
			// statements in that transaction see the change, and it becomes permanent only when
			// the caller commits. The updated row stays locked against other writers until the
			// transaction ends.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_order set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("firstName=@firstName,");
			strSql.Append("middleName=@middleName,");
			strSql.Append("lastName=@lastName,");
			strSql.Append("Country=@Country,");
			strSql.Append("state=@state,");
			strSql.Append("city=@city,");
			strSql.Append("address=@address,");
			strSql.Append("phone=@phone,");
			strSql.Append("zip=@zip,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("firstNameBill=@firstNameBill,");
			strSql.Append("middleNameBill=@middleNameBill,");
			strSql.Append("lastNameBill=@lastNameBill,");
			strSql.Append("countryBill=@countryBill,");
			strSql.Append("stateBill=@stateBill,");
			strSql.Append("cityBill=@cityBill,");
			strSql.Append("addressBill=@addressBill,");
			strSql.Append("phoneBill=@phoneBill,");
			strSql.Append("zipBill=@zipBill,");
			strSql.Append("EMailBill=@EMailBill,");
			strSql.Append("deliveryID=@deliveryID,");
			strSql.Append("paymentID=@paymentID,");
			strSql.Append("carriageSum=@carriageSum,");
			strSql.Append("productsSum=@productsSum,");
			strSql.Append("adjustSum=@adjustSum,");
			strSql.Append("taxSum=@taxSum,");
			strSql.Append("insuranceFee=@insuranceFee,");
			strSql.Append("handlingCharge=@handlingCharge,");
			strSql.Append("voucherID=@voucherID,");
			strSql.Append("couponSum=@couponSum,");
			strSql.Append("orderDate=@orderDate,");
			strSql.Append("appointDate=@appointDate,");
			strSql.Append("orderIP=@orderIP,");
			strSql.Append("orderIPLocation=@orderIPLocation,");
			strSql.Append("isNew=@isNew,");
			strSql.Append("orderStatus=@orderStatus,");
			strSql.Append("payStatus=@payStatus,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("shippingStatus=@shippingStatus,");
			strSql.Append("orderTags=@orderTags,");
			strSql.Append("notePad=@notePad,");
			strSql.Append("remark=@remark");
			strSql.Append(" where orderID=@orderID ");
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.FirstName;
			parameters[3].Value = entity.MiddleName;
			parameters[4].Value = entity.LastName;
			parameters[5].Value = entity.Country;
			parameters[6].Value = entity.State;
			parameters[7].Value = entity.City;
			parameters[8].Value = entity.Address;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.FirstNameBill;
			parameters[13].Value = entity.MiddleNameBill;
			parameters[14].Value = entity.LastNameBill;
			parameters[15].Value = entity.CountryBill;
			parameters[16].Value = entity.StateBill;
			parameters[17].Value = entity.CityBill;
			parameters[18].Value = entity.AddressBill;
			parameters[19].Value = entity.PhoneBill;
			parameters[20].Value = entity.ZipBill;
			parameters[21].Value = entity.EMailBill;
			parameters[22].Value = entity.DeliveryID;
			parameters[23].Value = entity.PaymentID;
			parameters[24].Value = entity.CarriageSum;
			parameters[25].Value = entity.ProductsSum;
			parameters[26].Value = entity.AdjustSum;
			parameters[27].Value = entity.TaxSum;
			parameters[28].Value = entity.InsuranceFee;
			parameters[29].Value = entity.HandlingCharge;
			parameters[30].Value = entity.VoucherID;
			parameters[31].Value = entity.CouponSum;
			parameters[32].Value = entity.OrderDate;
			parameters[33].Value = entity.AppointDate;
			parameters[34].Value = entity.OrderIP;
			parameters[35].Value = entity.OrderIPLocation;
			parameters[36].Value = entity.IsNew;
			parameters[37].Value = entity.OrderStatus;
			parameters[38].Value = entity.PayStatus;
			parameters[39].Value = entity.IsTrash;
			parameters[40].Value = entity.ShippingStatus;
			parameters[41].Value = entity.OrderTags;
			parameters[42].Value = entity.NotePad;
			parameters[43].Value = entity.Remark;

			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// The transaction overload of the helper is used, with CommandType.Text because
				// the statement is ad hoc SQL rather than a stored procedure name.
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 更新一批数据
		/// </summary>
		public int Update(TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Runs every UPDATE on the same transaction, in list order. If the same OrderID
			// appears twice, the later entry's values win. A failure throws with the earlier
			// updates still pending in p_trans, and the caller's rollback or commit decides their
			// fate.
			int r=0;
			foreach (Shop.Model.Order entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_order set ");
				strSql.Append("memberID=@memberID,");
				strSql.Append("firstName=@firstName,");
				strSql.Append("middleName=@middleName,");
				strSql.Append("lastName=@lastName,");
				strSql.Append("Country=@Country,");
				strSql.Append("state=@state,");
				strSql.Append("city=@city,");
				strSql.Append("address=@address,");
				strSql.Append("phone=@phone,");
				strSql.Append("zip=@zip,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("firstNameBill=@firstNameBill,");
				strSql.Append("middleNameBill=@middleNameBill,");
				strSql.Append("lastNameBill=@lastNameBill,");
				strSql.Append("countryBill=@countryBill,");
				strSql.Append("stateBill=@stateBill,");
				strSql.Append("cityBill=@cityBill,");
				strSql.Append("addressBill=@addressBill,");
				strSql.Append("phoneBill=@phoneBill,");
				strSql.Append("zipBill=@zipBill,");
				strSql.Append("EMailBill=@EMailBill,");
				strSql.Append("deliveryID=@deliveryID,");
				strSql.Append("paymentID=@paymentID,");
				strSql.Append("carriageSum=@carriageSum,");
				strSql.Append("productsSum=@productsSum,");
				strSql.Append("adjustSum=@adjustSum,");
				strSql.Append("taxSum=@taxSum,");
				strSql.Append("insuranceFee=@insuranceFee,");
				strSql.Append("handlingCharge=@handlingCharge,");
				strSql.Append("voucherID=@voucherID,");
				strSql.Append("couponSum=@couponSum,");
				strSql.Append("orderDate=@orderDate,");
				strSql.Append("appointDate=@appointDate,");
				strSql.Append("orderIP=@orderIP,");
				strSql.Append("orderIPLocation=@orderIPLocation,");
				strSql.Append("isNew=@isNew,");
				strSql.Append("orderStatus=@orderStatus,");
				strSql.Append("payStatus=@payStatus,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("shippingStatus=@shippingStatus,");
				strSql.Append("orderTags=@orderTags,");
				strSql.Append("notePad=@notePad,");
				strSql.Append("remark=@remark");
				strSql.Append(" where orderID=@orderID ");
				SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@Country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@firstNameBill", SqlDbType.NVarChar),
					new SqlParameter("@middleNameBill", SqlDbType.NVarChar),
					new SqlParameter("@lastNameBill", SqlDbType.NVarChar),
					new SqlParameter("@countryBill", SqlDbType.NVarChar),
					new SqlParameter("@stateBill", SqlDbType.NVarChar),
					new SqlParameter("@cityBill", SqlDbType.NVarChar),
					new SqlParameter("@addressBill", SqlDbType.NVarChar),
					new SqlParameter("@phoneBill", SqlDbType.VarChar),
					new SqlParameter("@zipBill", SqlDbType.VarChar),
					new SqlParameter("@EMailBill", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@paymentID", SqlDbType.VarChar),
					new SqlParameter("@carriageSum", SqlDbType.Money),
					new SqlParameter("@productsSum", SqlDbType.Money),
					new SqlParameter("@adjustSum", SqlDbType.Money),
					new SqlParameter("@taxSum", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@handlingCharge", SqlDbType.Money),
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@couponSum", SqlDbType.Money),
					new SqlParameter("@orderDate", SqlDbType.DateTime),
					new SqlParameter("@appointDate", SqlDbType.VarChar),
					new SqlParameter("@orderIP", SqlDbType.VarChar),
					new SqlParameter("@orderIPLocation", SqlDbType.NVarChar),
					new SqlParameter("@isNew", SqlDbType.Bit),
					new SqlParameter("@orderStatus", SqlDbType.Int),
					new SqlParameter("@payStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@shippingStatus", SqlDbType.Int),
					new SqlParameter("@orderTags", SqlDbType.NText),
					new SqlParameter("@notePad", SqlDbType.NText),
					new SqlParameter("@remark", SqlDbType.NText)};
				parameters[0].Value = entity.OrderID;
				parameters[1].Value = entity.MemberID;
				parameters[2].Value = entity.FirstName;
				parameters[3].Value = entity.MiddleName;
				parameters[4].Value = entity.LastName;
				parameters[5].Value = entity.Country;
				parameters[6].Value = entity.State;
				parameters[7].Value = entity.City;
				parameters[8].Value = entity.Address;
				parameters[9].Value = entity.Phone;
				parameters[10].Value = entity.Zip;
				parameters[11].Value = entity.EMail;
				parameters[12].Value = entity.FirstNameBill;
				parameters[13].Value = entity.MiddleNameBill;
				parameters[14].Value = entity.LastNameBill;
				parameters[15].Value = entity.CountryBill;
				parameters[16].Value = entity.StateBill;
				parameters[17].Value = entity.CityBill;
				parameters[18].Value = entity.AddressBill;
				parameters[19].Value = entity.PhoneBill;
				parameters[20].Value = entity.ZipBill;
				parameters[21].Value = entity.EMailBill;
				parameters[22].Value = entity.DeliveryID;
				parameters[23].Value = entity.PaymentID;
				parameters[24].Value = entity.CarriageSum;
				parameters[25].Value = entity.ProductsSum;
				parameters[26].Value = entity.AdjustSum;
				parameters[27].Value = entity.TaxSum;
				parameters[28].Value = entity.InsuranceFee;
				parameters[29].Value = entity.HandlingCharge;
				parameters[30].Value = entity.VoucherID;
				parameters[31].Value = entity.CouponSum;
				parameters[32].Value = entity.OrderDate;
				parameters[33].Value = entity.AppointDate;
				parameters[34].Value = entity.OrderIP;
				parameters[35].Value = entity.OrderIPLocation;
				parameters[36].Value = entity.IsNew;
				parameters[37].Value = entity.OrderStatus;
				parameters[38].Value = entity.PayStatus;
				parameters[39].Value = entity.IsTrash;
				parameters[40].Value = entity.ShippingStatus;
				parameters[41].Value = entity.OrderTags;
				parameters[42].Value = entity.NotePad;
				parameters[43].Value = entity.Remark;

				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// Shares p_trans.Trans with every other iteration, so all updates live or die
					// with the caller's transaction.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(strEx);
				}
			}
			return r;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.Order entity)
		{
			// Removes the row keyed by entity.OrderID. No other property of the object is read. r
			// holds the helper's result, so a missing key returns without an exception.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where orderID= @orderID ");
			// This uses the name-and-value constructor, so the SqlDbType is inferred from the
			// value: a string becomes NVarChar. Insert and Update instead declare @orderID as
			// VarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", entity.OrderID)			};
			// Even a one-element array goes through the null swap. A null OrderID becomes orderID
			// = NULL, which deletes nothing under default ANSI_NULLS instead of failing.
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			// Same DELETE as Delete(entity), but the key is taken directly as a string. The method
			// deletes at most the rows whose orderID equals p_strKey exactly.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where orderID= @orderID ");
			// The type is inferred from p_strKey as NVarChar, as in Delete(entity).
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", p_strKey)			};
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			// Deletes every row that matches p_strWhere, which is appended verbatim after " where
			// ". Any @names in it bind by name to the entries of parameters. Unlike Find, there is
			// no empty check, so p_strWhere must be a non-empty predicate, or the statement fails
			// to parse and surfaces as DALException. For example, "memberID=@m" with one parameter
			// @m removes all of that member's orders in one statement.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where " + p_strWhere);
            // A params array still arrives as null when the caller passes null explicitly, so the
            // guard comes before iterating. A call with no extra arguments yields an empty array
            // instead.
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
				// The parameters are passed on as received, whether null, empty or filled, so the
				// predicate text and the parameter names must agree.
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,Shop.Model.Order entity)
		{
			// Transactional form of Delete(entity). The removed row stays locked until p_trans
			// ends, and a rollback restores it.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where orderID= @orderID ");
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", entity.OrderID)			};
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				// Runs on the caller's transaction connection with CommandType.Text.
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			// Deletes by key inside p_trans and is otherwise identical to Delete(string). The
			// inferred NVarChar type applies here as well.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where orderID= @orderID ");
			SqlParameter[] parameters = {
					new SqlParameter("@orderID", p_strKey)			};
			foreach (SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
		{
			// Deletes by predicate inside the caller's transaction, with the same requirement that
			// p_strWhere is non-empty. All matching rows go in one statement, so a rollback
			// restores all of them together.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_order ");
			strSql.Append(" where " + p_strWhere);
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
				// Parameter names inside p_strWhere must match the names in parameters, because
				// nothing here checks them.
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}

		/// <summary>
		/// 删除一批数据
		/// </summary>
		public int Delete(System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Deletes orders one statement at a time by OrderID. r increments after every call
			// that returns normally, so on a normal return r equals entityList.Count even when
			// some keys matched no row. A failure stops the loop, and the deletions already run
			// stay in effect as far as this method is concerned.
			int r = 0;
			foreach (Shop.Model.Order entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_order ");
				strSql.Append(" where orderID= @orderID ");
				SqlParameter[] parameters = {
						new SqlParameter("@orderID", entity.OrderID)			};
				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// The per-statement result is ignored, so a key that matched nothing still
					// counts.
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(strEx);
				}
			}
			return r;
		}
		/// <summary>
		/// transaction - 删除一批数据
		/// </summary>
		public int Delete(TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.Order> entityList)
		{
			// Per-entity deletes inside the caller's transaction. If the caller rolls back after a
			// DALException, every deletion already made in this loop is undone.
			int r = 0;
			foreach (Shop.Model.Order entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_order ");
				strSql.Append(" where orderID= @orderID ");
				SqlParameter[] parameters = {
						new SqlParameter("@orderID", entity.OrderID)			};
				foreach (SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// Every iteration uses the same p_trans.Trans, so all of the deletes share one
					// transaction.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
					r++;
				}
				catch(System.Exception ex)
				{
					string strEx=string.Empty;
					strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(strEx);
				}
			}
			return r;
		}

		/// <summary>
		/// 清除所有数据
		/// </summary>
		public int Clear()
		{
			// Removes every row of shop_order with an unfiltered DELETE. null is passed as the
			// parameter array because the text has no placeholders. This is an ordinary logged
			// DELETE, not TRUNCATE, so run through the transactional overload it can be rolled
			// back.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_order ");
			
			try
			{
				// r takes the helper's result for the whole table in one statement.
				r=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction - 清除所有数据
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			// Transactional Clear. The deleted rows stay locked until p_trans ends, and rolling
			// back restores the whole table's contents.
			int r = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_order ");
			
			try
			{
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// Copies one reader row into an Order that the caller already holds. It advances the
		/// reader exactly once and never checks the result, so the caller must ensure a row exists;
		/// the Find methods test HasRows first. Any further rows are left unread. Columns are read
		/// by ordinal, so ordinal k must be the k-th column of the SELECT lists in this file.
		/// Reordering one side without the other puts values into the wrong properties or makes the
		/// typed getters throw InvalidCastException.
		/// </summary>
		public void FillEntity(Shop.Model.Order entity,SqlDataReader rd)
		{
			// When Read returns false, the first rd[0] access below throws, because there is no
			// current row.
			rd.Read();
			// Each string column maps NULL to the empty string and trims every other value. For
			// example, a stored ' A1 ' reads back as 'A1', and a later Update writes that trimmed
			// text. So NULL and an empty stored string cannot be told apart after loading.
			entity.OrderID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
			entity.MemberID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.FirstName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			entity.MiddleName = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			entity.LastName = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			entity.Country = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
			entity.State = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
			entity.City = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
			entity.Address = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
			entity.Phone = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
			entity.Zip = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
			entity.EMail = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
			entity.FirstNameBill = rd[12] == DBNull.Value ? "" : rd.GetString(12).Trim();
			entity.MiddleNameBill = rd[13] == DBNull.Value ? "" : rd.GetString(13).Trim();
			entity.LastNameBill = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
			entity.CountryBill = rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim();
			entity.StateBill = rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim();
			entity.CityBill = rd[17] == DBNull.Value ? "" : rd.GetString(17).Trim();
			entity.AddressBill = rd[18] == DBNull.Value ? "" : rd.GetString(18).Trim();
			entity.PhoneBill = rd[19] == DBNull.Value ? "" : rd.GetString(19).Trim();
			entity.ZipBill = rd[20] == DBNull.Value ? "" : rd.GetString(20).Trim();
			entity.EMailBill = rd[21] == DBNull.Value ? "" : rd.GetString(21).Trim();
			entity.DeliveryID = rd[22] == DBNull.Value ? "" : rd.GetString(22).Trim();
			entity.PaymentID = rd[23] == DBNull.Value ? "" : rd.GetString(23).Trim();
			// Money columns come back as decimal through GetDecimal, and NULL reads as 0. A stored
			// NULL sum and a stored zero sum are therefore indistinguishable once loaded.
			entity.CarriageSum = rd[24] == DBNull.Value ? 0 : rd.GetDecimal(24);
			entity.ProductsSum = rd[25] == DBNull.Value ? 0 : rd.GetDecimal(25);
			entity.AdjustSum = rd[26] == DBNull.Value ? 0 : rd.GetDecimal(26);
			entity.TaxSum = rd[27] == DBNull.Value ? 0 : rd.GetDecimal(27);
			entity.InsuranceFee = rd[28] == DBNull.Value ? 0 : rd.GetDecimal(28);
			entity.HandlingCharge = rd[29] == DBNull.Value ? 0 : rd.GetDecimal(29);
			// voucherID is text like the other id columns. An order without a voucher loads an
			// empty VoucherID, whether the stored value was NULL or empty.
			entity.VoucherID = rd[30] == DBNull.Value ? "" : rd.GetString(30).Trim();
			entity.CouponSum = rd[31] == DBNull.Value ? 0 : rd.GetDecimal(31);
			// A NULL orderDate becomes a fixed early sentinel date parsed from the literal, not
			// DateTime.MinValue. Code that tests for a missing date must compare against that same
			// sentinel. Saving the object back writes the sentinel into orderDate instead of NULL.
			entity.OrderDate = rd[32] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(32);
			// appointDate is stored and read as text, so no date conversion or validation happens
			// for it here.
			entity.AppointDate = rd[33] == DBNull.Value ? "" : rd.GetString(33).Trim();
			entity.OrderIP = rd[34] == DBNull.Value ? "" : rd.GetString(34).Trim();
			entity.OrderIPLocation = rd[35] == DBNull.Value ? "" : rd.GetString(35).Trim();
			// A NULL bit reads as false for both IsNew and IsTrash, and NULL status ints read as
			// 0. A status that was never set therefore looks the same as an explicit 0.
			entity.IsNew = rd[36] == DBNull.Value ? false : rd.GetBoolean(36);
			entity.OrderStatus = rd[37] == DBNull.Value ? 0 : rd.GetInt32(37);
			entity.PayStatus = rd[38] == DBNull.Value ? 0 : rd.GetInt32(38);
			entity.IsTrash = rd[39] == DBNull.Value ? false : rd.GetBoolean(39);
			entity.ShippingStatus = rd[40] == DBNull.Value ? 0 : rd.GetInt32(40);
			// The NText columns are read with GetString like the short text columns and trimmed
			// the same way.
			entity.OrderTags = rd[41] == DBNull.Value ? "" : rd.GetString(41).Trim();
			entity.NotePad = rd[42] == DBNull.Value ? "" : rd.GetString(42).Trim();
			entity.Remark = rd[43] == DBNull.Value ? "" : rd.GetString(43).Trim();
		}
		/// <summary>
		/// Reads every remaining row, creating a new Order for each with the same ordinal mapping
		/// and NULL defaults as the single-row overload, and appends it to entityList. Existing
		/// list entries are kept, so a list that is not empty ends up with its old items followed
		/// by the new ones. An exhausted or empty reader adds nothing.
		/// </summary>
		public void FillEntity(System.Collections.Generic.List<Shop.Model.Order> entityList, SqlDataReader rd)
		{
			while(rd.Read())
			{
				// A fresh Order is created per row. Reusing one instance would leave every list
				// entry pointing at the last row's values.
				Shop.Model.Order entity = new Shop.Model.Order();
		entity.OrderID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
		entity.MemberID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
		entity.FirstName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
		entity.MiddleName = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
		entity.LastName = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
		entity.Country = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
		entity.State = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
		entity.City = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
		entity.Address = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
		entity.Phone = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
		entity.Zip = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
		entity.EMail = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
		entity.FirstNameBill = rd[12] == DBNull.Value ? "" : rd.GetString(12).Trim();
		entity.MiddleNameBill = rd[13] == DBNull.Value ? "" : rd.GetString(13).Trim();
		entity.LastNameBill = rd[14] == DBNull.Value ? "" : rd.GetString(14).Trim();
		entity.CountryBill = rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim();
		entity.StateBill = rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim();
		entity.CityBill = rd[17] == DBNull.Value ? "" : rd.GetString(17).Trim();
		entity.AddressBill = rd[18] == DBNull.Value ? "" : rd.GetString(18).Trim();
		entity.PhoneBill = rd[19] == DBNull.Value ? "" : rd.GetString(19).Trim();
		entity.ZipBill = rd[20] == DBNull.Value ? "" : rd.GetString(20).Trim();
		entity.EMailBill = rd[21] == DBNull.Value ? "" : rd.GetString(21).Trim();
		entity.DeliveryID = rd[22] == DBNull.Value ? "" : rd.GetString(22).Trim();
		entity.PaymentID = rd[23] == DBNull.Value ? "" : rd.GetString(23).Trim();
		entity.CarriageSum = rd[24] == DBNull.Value ? 0 : rd.GetDecimal(24);
		entity.ProductsSum = rd[25] == DBNull.Value ? 0 : rd.GetDecimal(25);
		entity.AdjustSum = rd[26] == DBNull.Value ? 0 : rd.GetDecimal(26);
		entity.TaxSum = rd[27] == DBNull.Value ? 0 : rd.GetDecimal(27);
		entity.InsuranceFee = rd[28] == DBNull.Value ? 0 : rd.GetDecimal(28);
		entity.HandlingCharge = rd[29] == DBNull.Value ? 0 : rd.GetDecimal(29);
		entity.VoucherID = rd[30] == DBNull.Value ? "" : rd.GetString(30).Trim();
		entity.CouponSum = rd[31] == DBNull.Value ? 0 : rd.GetDecimal(31);
		entity.OrderDate = rd[32] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(32);
		entity.AppointDate = rd[33] == DBNull.Value ? "" : rd.GetString(33).Trim();
		entity.OrderIP = rd[34] == DBNull.Value ? "" : rd.GetString(34).Trim();
		entity.OrderIPLocation = rd[35] == DBNull.Value ? "" : rd.GetString(35).Trim();
		entity.IsNew = rd[36] == DBNull.Value ? false : rd.GetBoolean(36);
		entity.OrderStatus = rd[37] == DBNull.Value ? 0 : rd.GetInt32(37);
		entity.PayStatus = rd[38] == DBNull.Value ? 0 : rd.GetInt32(38);
		entity.IsTrash = rd[39] == DBNull.Value ? false : rd.GetBoolean(39);
		entity.ShippingStatus = rd[40] == DBNull.Value ? 0 : rd.GetInt32(40);
		entity.OrderTags = rd[41] == DBNull.Value ? "" : rd.GetString(41).Trim();
		entity.NotePad = rd[42] == DBNull.Value ? "" : rd.GetString(42).Trim();
		entity.Remark = rd[43] == DBNull.Value ? "" : rd.GetString(43).Trim();
				// Appended in reader order, which follows the ORDER BY clause when the calling
				// Find supplied one.
				entityList.Add(entity);
			}
		}
		/// <summary>
		/// Loads the first row matching p_strWhere into the Order the caller passed in. The caller
		/// creates the instance and reads its properties afterwards, since nothing is returned.
		/// When no row matches, FillEntity is not called, and the caller's object keeps whatever
		/// values it had before the call.
		/// </summary>
		public void Find(Shop.Model.Order entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			// This column order fixes the ordinals 0 to 43 that FillEntity reads. For example,
			// carriageSum is ordinal 24, read with GetDecimal(24), and orderDate is ordinal 32,
			// read with GetDateTime(32).
			strSql.Append("select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(" from shop_order");
			// Only the empty string omits the filter. A null p_strWhere passes this test and
			// appends " where " with nothing after it, and that text fails to parse.
			if (p_strWhere != "")
			{
				// p_strWhere is inserted verbatim. Its @placeholders are bound by name from
				// parameters.
				strSql.Append(" where " + p_strWhere);
			}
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
				// ExecuteReader hands back an open reader that must be closed. The finally block
				// below closes it whether filling succeeds or throws.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				// HasRows is checked first so that FillEntity's unchecked Read never runs on an
				// empty result. With several matching rows only the first is copied, and with no
				// ORDER BY which row comes first is up to SQL Server.
				if (rd == null || !rd.HasRows)
				{
				    entity = null;
				}
				else
				{
				    // FillEntity writes into the same object the caller holds, which is how the
				    // result reaches the caller.
				    FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				entity = null;
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			finally
			{
				// The reader is closed in finally so it is released even after an exception in
				// FillEntity, such as a cast failure from a changed column type.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		/// <summary>
		/// Appends every row matching p_strWhere to the caller's list, sorted when p_strOrderBy is
		/// given. When nothing matches, the caller's list is left exactly as it was passed. A
		/// caller that needs only this query's results must therefore pass an empty list.
		/// </summary>
		public void Find(System.Collections.Generic.List<Shop.Model.Order> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(" from shop_order");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// The same empty-string-only test as for the filter. A null p_strOrderBy would append
			// " order by " with nothing after it and fail to parse.
			if (p_strOrderBy != "")
			{
			    // p_strOrderBy is inserted verbatim, so it may list several columns with ASC or
			    // DESC, such as "orderDate desc, orderID".
			    strSql.Append(" order by " + p_strOrderBy);
			}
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
				// The reader covers the full result, and FillEntity drains it completely before
				// the finally block closes it.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				if (rd == null || !rd.HasRows)
				{
				    entityList = null;
				}
				else
				{
				    FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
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
		/// transaction
		/// </summary>
		public void Find(TransactionManager p_trans,Shop.Model.Order entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Same single-row lookup, run on p_trans.Trans, so it sees rows written earlier in
			// that uncommitted transaction. Without MARS, a connection allows only one open
			// reader, so the finally block closes this reader before the next command on the
			// transaction can run.
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(" from shop_order");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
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
				// The transaction overload is used so the read runs on the transaction's own
				// connection.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if (rd == null || !rd.HasRows)
				{
				    entity = null;
				}
				else
				{
				    FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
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
		/// transaction
		/// </summary>
		public void Find(TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.Order> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// List lookup inside the caller's transaction. It appends rows, including ones written
			// earlier in p_trans, to the caller's list, with the same handling of empty filter and
			// sort strings as the non-transaction overload.
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark");
			strSql.Append(" from shop_order");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (p_strOrderBy != "")
			{
			    strSql.Append(" order by " + p_strOrderBy);
			}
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
				// The reader stays open on the transaction's connection until the finally block
				// closes it. The transaction's next command depends on that.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if (rd == null || !rd.HasRows)
				{
				    entityList = null;
				}
				else
				{
				    FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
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
		/// Fills the caller's DataTable with the 44 columns, optionally filtered and sorted. Unlike
		/// Find, both null and empty strings omit the clause here. The table's column names follow
		/// the SELECT list, so consumers address columns by those database names, not by Order
		/// property names.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string p_strSql=string.Empty;
			p_strSql="select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark from shop_order";
			// Null is tested before the comparison with the empty string, so a null filter simply
			// leaves out the WHERE clause.
			if (p_strWhere != null && p_strWhere != "")
			{
				p_strSql=p_strSql + " where " + p_strWhere;
			}
			if (p_strOrderBy != null && p_strOrderBy != "")
			{
				p_strSql=p_strSql + " order by " + p_strOrderBy;
			}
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
				// Filling goes through the caller's DataTable instance, so nothing is returned.
				SqlHelper.FillDataTable(p_strSql,p_dt,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strEx);
			}
		}
		#region 分页方法
		/// <summary>
		/// [分页存储过程]获取一个分页的DataTable(查询表名、查询字段、关键字、查询条件、当前页、每页大小、数据表、总记录)
		/// <param name="p_strTableName">查询表名</param>
		/// <param name="p_strFields">查询字段</param>
		/// <param name="p_strKey">关键字(必须确保唯一性,比如：自动增长ID，否则导致数据统计不出来)</param>
		/// <param name="p_strWhere">查询条件(不含Where,如果为空,即为查询所有数据)</param>
		/// <param name="p_iCurrentPage">当前页(大于0)</param>
		/// <param name="p_iPageSize">每页大小(大于0)</param>
		/// <param name="p_dt">数据表</param>
		/// <param name="p_iTotalRows">总记录(out参数)</param>
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// Paging for any table, not just shop_order, is handed to SqlHelper.FillPageDataTable
			// with the caller's table name, field list, key and filter. No SQL is built here.
			// According to the parameter notes, p_strKey must be unique, and page number and page
			// size must be greater than zero, for pages and totals to come out right.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
			}
			catch(Exception ex)
			{
				// An out parameter aliases the caller's variable, so this 0 is already visible to
				// the caller when the DALException propagates. This message carries only the
				// exception text, with no SQL statement.
				p_iTotalRows=0;
				string p_strEx=string.Empty;
				p_strEx=("异常信息：" + ex.Message);
				throw new DALException(p_strEx);
			}
		}
		/// <summary>
		/// [SQL分页]
		/// </summary>	
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			// Builds a SELECT over shop_order and a matching count(1) query, lets SqlHelper cut
			// out one page, and then counts the total. No SqlParameter list is accepted, so
			// p_strWhere has to carry literal values rather than @placeholders.
			string p_strSql=string.Empty;
			string p_strCount=string.Empty;
			int p_iStartIndex=0;
			DataTable p_dt=new DataTable();
			// Zero-based offset of the first row on the requested page. Page 3 with size 20 gives
			// (3-1)*20 = 40, which covers rows 41 to 60 of the ordered result, and page 1 gives 0.
			// Pages are numbered from 1, and page 0 would produce a negative offset of -20.
			p_iStartIndex=(p_iCurPage - 1) * p_iPageSize;
			p_strSql="select orderID,memberID,firstName,middleName,lastName,Country,state,city,address,phone,zip,EMail,firstNameBill,middleNameBill,lastNameBill,countryBill,stateBill,cityBill,addressBill,phoneBill,zipBill,EMailBill,deliveryID,paymentID,carriageSum,productsSum,adjustSum,taxSum,insuranceFee,handlingCharge,voucherID,couponSum,orderDate,appointDate,orderIP,orderIPLocation,isNew,orderStatus,payStatus,isTrash,shippingStatus,orderTags,notePad,remark";
			p_strSql+=" from shop_order";
			// count(1) counts every row that passes the same filter, ignoring paging, so
			// p_iTotalRows is the size of the whole result. For example, 45 matches with a page
			// size of 20 means three pages, the last holding 5 rows.
			p_strCount="select count(1) ";
			p_strCount+=" from shop_order ";
			if (p_strWhere != "" && p_strWhere != null)
			{
				p_strSql=p_strSql + " where " + p_strWhere;
				// The count query gets the same WHERE text as the row query, so the total and the
				// pages always describe the same set of rows.
				p_strCount=p_strCount + " where " + p_strWhere;
			}
			// ORDER BY goes only into the row query, since the count needs none. Without
			// p_strOrder, SQL Server returns rows in no defined order, so which rows land on a
			// given page is not fixed.
			if (p_strOrder != "" && p_strOrder != null)
			{
				p_strSql=p_strSql + " order by " + p_strOrder;
			}
			// The parameter array is explicitly null, so no parameters ever reach the page query.
			SqlParameter[] parameters=null;
			try
			{
				// The helper's returned table replaces the empty DataTable created above.
				p_dt=SqlHelper.FillPageDataTable(p_strSql,p_iStartIndex,p_iPageSize,parameters);
			}
			catch(System.Exception ex)
			{
				p_dt=null;
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strEx);
			}
			// The count runs after the try block, so an error here reaches the caller as the
			// original exception rather than as DALException. The ?? 0 covers a null scalar. A
			// non-null result is unboxed with (int), which matches the int type of count.
			p_iTotalRows=(int)(SqlHelper.ExecuteScalar(p_strCount) ?? 0);
			return p_dt;
		}
		#endregion
		
		#region ADO.NET
		/// <summary>
		/// (ADO.NET) DataTable
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs arbitrary caller SQL, not limited to shop_order, and returns the rows in a
			// DataTable created fresh for each call. On failure the table is not returned, and the
			// DALException carries the SQL text.
			DataTable p_dt=new DataTable();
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
				// The local table is filled in place by the helper and then returned.
				SqlHelper.FillDataTable(p_strSql,p_dt,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strEx);
			}
			return p_dt;
		}
		/// <summary>
		/// (ADO.NET) Transaction - FillDataTable
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// Transactional form of FillDataTable. It reads on p_trans.Trans, so it sees that
			// transaction's uncommitted changes and can be used to inspect data mid-transaction.
			DataTable p_dt=new DataTable();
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
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,p_dt,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strEx);
			}
			return p_dt;
		}
		/// <summary>
		/// (ADO.NET) ExecuteNonQuery
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// General-purpose statement runner for any SQL text. It returns the helper's result
			// unchanged. The same DBNull swap applies, so callers may leave parameter values null
			// to mean SQL NULL.
			int r=0;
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
				r=SqlHelper.ExecuteNonQuery(cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// (ADO.NET) Transaction - ExecuteNonQuery
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			// Transactional statement runner. The statement's effects join p_trans and follow its
			// commit or rollback.
			int r=0;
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
				r=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// (ADO.NET) ExecuteScalar
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the helper's scalar result as an object, without any cast. Callers convert
			// it themselves; IsExist below shows the direct (int) unboxing used for count queries.
			object r=null;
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
				r=SqlHelper.ExecuteScalar(cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// (ADO.NET) Transaction - ExecuteScalar
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			// Transactional scalar query. Like the other transaction methods, it requires a
			// non-null p_trans whose Trans is still open.
			object r=null;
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
				r=SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(strEx);
			}
			return r;
		}
		#endregion
		#region 方法集
		/// <summary>
		/// 存在一条或多条数据(true 存在，false 不存在)
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Tells whether any shop_order row matches strWhere by running count(1) and testing rm
			// > 0. With a null or empty strWhere, it asks whether the table holds any row at all.
			// For example, "memberID=@m" with 3 matching orders gives rm = 3 and true, and with
			// none gives 0 and false.
			bool r = false;
			int rm = 0;
			StringBuilder strSql=new StringBuilder();
			// count(1) counts every row that passes the filter, whatever its column values, so
			// NULLs in any column do not affect the result.
			strSql.Append("select count(1) from shop_order");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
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
				// The scalar is unboxed directly to int. That works because SQL Server's count
				// returns int. A cast failure here is caught and reported as DALException with the
				// SQL text.
				rm=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if(rm>0)
				{
					r=true;
				}
				else
				{
					r=false;
				}
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		/// <summary>
		/// transaction 存在一条或多条数据(true 存在，false 不存在)
		/// </summary>
		public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
		{
			// The same test, run inside p_trans. The TABLOCKX hint takes an exclusive lock on the
			// whole shop_order table that lasts until the transaction commits or rolls back. Most
			// other sessions reading or writing the table wait for that time. So no other
			// transaction can add a matching row between this check and the caller's later writes
			// in the same transaction.
			bool r = false;
			int rm = 0;
			StringBuilder strSql=new StringBuilder();
			// The hint sits directly after the table name and before any WHERE clause, so the
			// filter does not narrow the lock: the whole table is locked even when only one row
			// matches.
			strSql.Append("select count(1) from shop_order WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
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
				// Running on p_trans.Trans ties the lock's lifetime to that transaction rather
				// than to this single statement.
				rm=(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rm>0)
				{
					r=true;
				}
				else
				{
					r=false;
				}
			}
			catch(System.Exception ex)
			{
				string strEx=string.Empty;
				strEx="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strEx);
			}
			return r;
		}
		#endregion

		#endregion
	}
}
