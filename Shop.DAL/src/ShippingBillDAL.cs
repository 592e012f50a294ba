/*
 * Reads and writes rows of the shop_shippingBill table through SQL text, mapping its nineteen
 * columns to ShippingBill properties in one fixed order. Most methods build a statement in a
 * StringBuilder or string, turn null parameter values into DBNull, and hand the text to SqlHelper.
 * Nearly every method has a twin that takes a TransactionManager and passes its Trans to SqlHelper
 * instead. Reader-based finds feed rows into the two FillEntity overloads, which read columns by
 * position and so depend on the SELECT column order. Errors caught in the try blocks are rethrown
 * as DALException with the message and, in most methods, the SQL text; no method here commits or
 * rolls back a transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using Common.Utility;
using Shop.Model;
using Shop.IDAL;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:ShippingBillDAL
	/// </summary> 
	public class ShippingBillDAL:IShippingBill
	{
	
		#region  新增记录
		
		/// <summary>
		/// 新增记录
		/// </summary> 
		public int Insert(ShippingBill entity)
		{
			// Holds the affected-row count that SqlHelper reports. A failed statement throws
			// rather than returning, so the count reaches the caller only on success.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_shippingBill(");
			// The column list and the placeholder list below must name the same nineteen columns
			// in the same order. Adding a column means editing both strings, the parameter array,
			// the index assignments and both FillEntity overloads.
			strSql.Append("shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@shippBillID,@receiptor,@receiptorAdd,@receiptorEmail,@receiptorMobi,@receiptorTell,@receiptorZip,@orderID,@deliveryID,@shippingFee,@insuranceFee,@deliveryBillID,@shippingDate,@receiptDate,@isReceipt,@bookDate,@remark,@isTrash,@isComplete)");
			
			// Each parameter is given an explicit SqlDbType that matches its column: VarChar for
			// codes and phone or zip fields, NVarChar for name and address, Money for the two
			// fees, DateTime for the three dates, Bit for the three flags and NText for the
			// remark. Values are bound by name, so array order matters only for the index-based
			// assignments that follow.
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@receiptor", SqlDbType.NVarChar),
					new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
					new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
					new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
					new SqlParameter("@receiptorTell", SqlDbType.VarChar),
					new SqlParameter("@receiptorZip", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingDate", SqlDbType.DateTime),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)};
					// Indices 0 to 18 pair one for one with the array entries above. Moving an
					// array entry without moving these lines puts a value into the wrong
					// parameter, such as a fee into @orderID.
					parameters[0].Value = entity.ShippBillID;
					parameters[1].Value = entity.Receiptor;
					parameters[2].Value = entity.ReceiptorAdd;
					parameters[3].Value = entity.ReceiptorEmail;
					parameters[4].Value = entity.ReceiptorMobi;
					parameters[5].Value = entity.ReceiptorTell;
					parameters[6].Value = entity.ReceiptorZip;
					parameters[7].Value = entity.OrderID;
					parameters[8].Value = entity.DeliveryID;
					parameters[9].Value = entity.ShippingFee;
					parameters[10].Value = entity.InsuranceFee;
					parameters[11].Value = entity.DeliveryBillID;
					parameters[12].Value = entity.ShippingDate;
					parameters[13].Value = entity.ReceiptDate;
					parameters[14].Value = entity.IsReceipt;
					parameters[15].Value = entity.BookDate;
					parameters[16].Value = entity.Remark;
					parameters[17].Value = entity.IsTrash;
					parameters[18].Value = entity.IsComplete;

			// SqlClient treats a parameter whose Value is null as not supplied, and the command
			// fails. Null properties, such as an unset Remark, are therefore swapped for
			// DBNull.Value so that SQL NULL is stored.
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				// This overload runs the statement without any TransactionManager, so the insert
				// is sent on its own.
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				// The rethrown DALException carries only the original message text plus the full
				// SQL. It does not carry the original exception object or the parameter values.
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			// For this single-row VALUES insert, the count is the one row that SqlHelper reports
			// as inserted.
			return iRec;
		}
		
		
		/// <summary>
		/// 批量新增记录
		/// </summary> 
		public int Insert(List<ShippingBill> entityList)
		{
			// Counts the entities whose insert ran without throwing. With an empty list the loop
			// never runs and 0 is returned.
			int iRec = 0;
			
			// Each entity gets its own statement text and a freshly built parameter array, and the
			// statements are sent one at a time. If the third of five throws, the first two have
			// already run and are not undone here, and the method throws instead of returning 2.
			foreach(ShippingBill entity in entityList)
			{
			
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_shippingBill(");
				strSql.Append("shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@shippBillID,@receiptor,@receiptorAdd,@receiptorEmail,@receiptorMobi,@receiptorTell,@receiptorZip,@orderID,@deliveryID,@shippingFee,@insuranceFee,@deliveryBillID,@shippingDate,@receiptDate,@isReceipt,@bookDate,@remark,@isTrash,@isComplete)");
				
				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", SqlDbType.VarChar),
						new SqlParameter("@receiptor", SqlDbType.NVarChar),
						new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
						new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
						new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
						new SqlParameter("@receiptorTell", SqlDbType.VarChar),
						new SqlParameter("@receiptorZip", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@deliveryID", SqlDbType.VarChar),
						new SqlParameter("@shippingFee", SqlDbType.Money),
						new SqlParameter("@insuranceFee", SqlDbType.Money),
						new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
						new SqlParameter("@shippingDate", SqlDbType.DateTime),
						new SqlParameter("@receiptDate", SqlDbType.DateTime),
						new SqlParameter("@isReceipt", SqlDbType.Bit),
						new SqlParameter("@bookDate", SqlDbType.DateTime),
						new SqlParameter("@remark", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit),
						new SqlParameter("@isComplete", SqlDbType.Bit)};
						parameters[0].Value = entity.ShippBillID;
						parameters[1].Value = entity.Receiptor;
						parameters[2].Value = entity.ReceiptorAdd;
						parameters[3].Value = entity.ReceiptorEmail;
						parameters[4].Value = entity.ReceiptorMobi;
						parameters[5].Value = entity.ReceiptorTell;
						parameters[6].Value = entity.ReceiptorZip;
						parameters[7].Value = entity.OrderID;
						parameters[8].Value = entity.DeliveryID;
						parameters[9].Value = entity.ShippingFee;
						parameters[10].Value = entity.InsuranceFee;
						parameters[11].Value = entity.DeliveryBillID;
						parameters[12].Value = entity.ShippingDate;
						parameters[13].Value = entity.ReceiptDate;
						parameters[14].Value = entity.IsReceipt;
						parameters[15].Value = entity.BookDate;
						parameters[16].Value = entity.Remark;
						parameters[17].Value = entity.IsTrash;
						parameters[18].Value = entity.IsComplete;

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					// The row count from SqlHelper is ignored. iRec rises by one for each
					// statement that completed, so on success the total equals the list length.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					// Throwing here leaves the rest of the list unprocessed, and the count built
					// up so far is not returned.
					throw( new DALException(strErrMsg) );
				}
				
			}

			return iRec;
		}
		
		
		/// <summary>
		/// 在事务中新增记录
		/// </summary> 
		public int Insert(TransactionManager p_trans, ShippingBill entity)
		{
			// Same statement and parameter mapping as the plain Insert. The only difference is
			// that it runs on the caller's transaction.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_shippingBill(");
			strSql.Append("shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@shippBillID,@receiptor,@receiptorAdd,@receiptorEmail,@receiptorMobi,@receiptorTell,@receiptorZip,@orderID,@deliveryID,@shippingFee,@insuranceFee,@deliveryBillID,@shippingDate,@receiptDate,@isReceipt,@bookDate,@remark,@isTrash,@isComplete)");
			
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@receiptor", SqlDbType.NVarChar),
					new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
					new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
					new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
					new SqlParameter("@receiptorTell", SqlDbType.VarChar),
					new SqlParameter("@receiptorZip", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingDate", SqlDbType.DateTime),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)};
					parameters[0].Value = entity.ShippBillID;
					parameters[1].Value = entity.Receiptor;
					parameters[2].Value = entity.ReceiptorAdd;
					parameters[3].Value = entity.ReceiptorEmail;
					parameters[4].Value = entity.ReceiptorMobi;
					parameters[5].Value = entity.ReceiptorTell;
					parameters[6].Value = entity.ReceiptorZip;
					parameters[7].Value = entity.OrderID;
					parameters[8].Value = entity.DeliveryID;
					parameters[9].Value = entity.ShippingFee;
					parameters[10].Value = entity.InsuranceFee;
					parameters[11].Value = entity.DeliveryBillID;
					parameters[12].Value = entity.ShippingDate;
					parameters[13].Value = entity.ReceiptDate;
					parameters[14].Value = entity.IsReceipt;
					parameters[15].Value = entity.BookDate;
					parameters[16].Value = entity.Remark;
					parameters[17].Value = entity.IsTrash;
					parameters[18].Value = entity.IsComplete;

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				// Passing p_trans.Trans puts the insert inside the caller's transaction. Whether
				// the row persists depends on the caller's later commit or rollback, which this
				// class never issues.
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中批量新增记录
		/// </summary> 
		public int Insert(TransactionManager p_trans, List<ShippingBill> entityList)
		{
			int iRec = 0;
			
			// All inserts share one transaction. After a DALException, a caller that rolls back
			// can discard the rows inserted before the failing one.
			foreach(ShippingBill entity in entityList)
			{
			
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_shippingBill(");
				strSql.Append("shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@shippBillID,@receiptor,@receiptorAdd,@receiptorEmail,@receiptorMobi,@receiptorTell,@receiptorZip,@orderID,@deliveryID,@shippingFee,@insuranceFee,@deliveryBillID,@shippingDate,@receiptDate,@isReceipt,@bookDate,@remark,@isTrash,@isComplete)");
				
				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", SqlDbType.VarChar),
						new SqlParameter("@receiptor", SqlDbType.NVarChar),
						new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
						new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
						new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
						new SqlParameter("@receiptorTell", SqlDbType.VarChar),
						new SqlParameter("@receiptorZip", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@deliveryID", SqlDbType.VarChar),
						new SqlParameter("@shippingFee", SqlDbType.Money),
						new SqlParameter("@insuranceFee", SqlDbType.Money),
						new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
						new SqlParameter("@shippingDate", SqlDbType.DateTime),
						new SqlParameter("@receiptDate", SqlDbType.DateTime),
						new SqlParameter("@isReceipt", SqlDbType.Bit),
						new SqlParameter("@bookDate", SqlDbType.DateTime),
						new SqlParameter("@remark", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit),
						new SqlParameter("@isComplete", SqlDbType.Bit)};
						parameters[0].Value = entity.ShippBillID;
						parameters[1].Value = entity.Receiptor;
						parameters[2].Value = entity.ReceiptorAdd;
						parameters[3].Value = entity.ReceiptorEmail;
						parameters[4].Value = entity.ReceiptorMobi;
						parameters[5].Value = entity.ReceiptorTell;
						parameters[6].Value = entity.ReceiptorZip;
						parameters[7].Value = entity.OrderID;
						parameters[8].Value = entity.DeliveryID;
						parameters[9].Value = entity.ShippingFee;
						parameters[10].Value = entity.InsuranceFee;
						parameters[11].Value = entity.DeliveryBillID;
						parameters[12].Value = entity.ShippingDate;
						parameters[13].Value = entity.ReceiptDate;
						parameters[14].Value = entity.IsReceipt;
						parameters[15].Value = entity.BookDate;
						parameters[16].Value = entity.Remark;
						parameters[17].Value = entity.IsTrash;
						parameters[18].Value = entity.IsComplete;

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					// As in the non-transactional batch, success is counted per statement and the
					// per-statement row count is discarded.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw( new DALException(strErrMsg) );
				}
				
			}

			return iRec;
		}
	
		#endregion
		
		#region  更新记录
		
		/// <summary>
		/// 更新记录
		/// </summary> 
		public int Update(ShippingBill entity)
		{
			// Holds the affected-row count for the key match, which is 0 or more.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			// Every non-key column is overwritten from the entity; there is no partial update. A
			// null string property therefore becomes NULL in the table through the DBNull swap,
			// rather than keeping the stored value.
			strSql.Append("update  shop_shippingBill set ");			
			strSql.Append("receiptor=@receiptor,");
			strSql.Append("receiptorAdd=@receiptorAdd,");
			strSql.Append("receiptorEmail=@receiptorEmail,");
			strSql.Append("receiptorMobi=@receiptorMobi,");
			strSql.Append("receiptorTell=@receiptorTell,");
			strSql.Append("receiptorZip=@receiptorZip,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("deliveryID=@deliveryID,");
			strSql.Append("shippingFee=@shippingFee,");
			strSql.Append("insuranceFee=@insuranceFee,");
			strSql.Append("deliveryBillID=@deliveryBillID,");
			strSql.Append("shippingDate=@shippingDate,");
			strSql.Append("receiptDate=@receiptDate,");
			strSql.Append("isReceipt=@isReceipt,");
			strSql.Append("bookDate=@bookDate,");
			strSql.Append("remark=@remark,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("isComplete=@isComplete");
			// shippBillID appears only in the WHERE clause, so this method cannot change a key. An
			// entity whose key matches no row updates nothing.
			strSql.Append(" where shippBillID=@shippBillID ");
			// The array keeps the insert layout, with @shippBillID first even though it comes last
			// in the SQL. Names, not positions, tie each value to its placeholder.
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@receiptor", SqlDbType.NVarChar),
					new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
					new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
					new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
					new SqlParameter("@receiptorTell", SqlDbType.VarChar),
					new SqlParameter("@receiptorZip", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingDate", SqlDbType.DateTime),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)};
					parameters[0].Value = entity.ShippBillID;
					parameters[1].Value = entity.Receiptor;
					parameters[2].Value = entity.ReceiptorAdd;
					parameters[3].Value = entity.ReceiptorEmail;
					parameters[4].Value = entity.ReceiptorMobi;
					parameters[5].Value = entity.ReceiptorTell;
					parameters[6].Value = entity.ReceiptorZip;
					parameters[7].Value = entity.OrderID;
					parameters[8].Value = entity.DeliveryID;
					parameters[9].Value = entity.ShippingFee;
					parameters[10].Value = entity.InsuranceFee;
					parameters[11].Value = entity.DeliveryBillID;
					parameters[12].Value = entity.ShippingDate;
					parameters[13].Value = entity.ReceiptDate;
					parameters[14].Value = entity.IsReceipt;
					parameters[15].Value = entity.BookDate;
					parameters[16].Value = entity.Remark;
					parameters[17].Value = entity.IsTrash;
					parameters[18].Value = entity.IsComplete;

			// Nulls become DBNull here as in Insert. This is what lets an empty property clear a
			// column.
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				// Returns 1 when the key exists and 0 when it does not. A missing row does not
				// raise an exception.
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		
		/// <summary>
		/// 批量更新记录
		/// </summary> 
		public int Update(List<ShippingBill> entityList)
		{
			int iRec = 0;

			// Unlike the single Update, a key that matches no row still adds 1, because only the
			// absence of an exception is counted. For example, three entities of which one key is
			// unknown return 3.
			foreach(ShippingBill entity in entityList)
			{
			
				// The SET list is rebuilt for each entity, with the same text as the single-row
				// Update. A change to the columns must be made in all four Update overloads.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_shippingBill set ");
				strSql.Append("receiptor=@receiptor,");
				strSql.Append("receiptorAdd=@receiptorAdd,");
				strSql.Append("receiptorEmail=@receiptorEmail,");
				strSql.Append("receiptorMobi=@receiptorMobi,");
				strSql.Append("receiptorTell=@receiptorTell,");
				strSql.Append("receiptorZip=@receiptorZip,");
				strSql.Append("orderID=@orderID,");
				strSql.Append("deliveryID=@deliveryID,");
				strSql.Append("shippingFee=@shippingFee,");
				strSql.Append("insuranceFee=@insuranceFee,");
				strSql.Append("deliveryBillID=@deliveryBillID,");
				strSql.Append("shippingDate=@shippingDate,");
				strSql.Append("receiptDate=@receiptDate,");
				strSql.Append("isReceipt=@isReceipt,");
				strSql.Append("bookDate=@bookDate,");
				strSql.Append("remark=@remark,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isComplete=@isComplete");
				strSql.Append(" where shippBillID=@shippBillID ");
				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", SqlDbType.VarChar),
						new SqlParameter("@receiptor", SqlDbType.NVarChar),
						new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
						new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
						new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
						new SqlParameter("@receiptorTell", SqlDbType.VarChar),
						new SqlParameter("@receiptorZip", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@deliveryID", SqlDbType.VarChar),
						new SqlParameter("@shippingFee", SqlDbType.Money),
						new SqlParameter("@insuranceFee", SqlDbType.Money),
						new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
						new SqlParameter("@shippingDate", SqlDbType.DateTime),
						new SqlParameter("@receiptDate", SqlDbType.DateTime),
						new SqlParameter("@isReceipt", SqlDbType.Bit),
						new SqlParameter("@bookDate", SqlDbType.DateTime),
						new SqlParameter("@remark", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit),
						new SqlParameter("@isComplete", SqlDbType.Bit)};
						parameters[0].Value = entity.ShippBillID;
						parameters[1].Value = entity.Receiptor;
						parameters[2].Value = entity.ReceiptorAdd;
						parameters[3].Value = entity.ReceiptorEmail;
						parameters[4].Value = entity.ReceiptorMobi;
						parameters[5].Value = entity.ReceiptorTell;
						parameters[6].Value = entity.ReceiptorZip;
						parameters[7].Value = entity.OrderID;
						parameters[8].Value = entity.DeliveryID;
						parameters[9].Value = entity.ShippingFee;
						parameters[10].Value = entity.InsuranceFee;
						parameters[11].Value = entity.DeliveryBillID;
						parameters[12].Value = entity.ShippingDate;
						parameters[13].Value = entity.ReceiptDate;
						parameters[14].Value = entity.IsReceipt;
						parameters[15].Value = entity.BookDate;
						parameters[16].Value = entity.Remark;
						parameters[17].Value = entity.IsTrash;
						parameters[18].Value = entity.IsComplete;

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw( new DALException(strErrMsg) );
				}
			}

			return iRec;
		}
		
		
		/// <summary>
		/// 在事务中更新记录
		/// </summary> 
		public int Update(TransactionManager p_trans, ShippingBill entity)
		{
			// Same SET list and mapping as Update(entity), but run on the caller's transaction.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_shippingBill set ");
			strSql.Append("receiptor=@receiptor,");
			strSql.Append("receiptorAdd=@receiptorAdd,");
			strSql.Append("receiptorEmail=@receiptorEmail,");
			strSql.Append("receiptorMobi=@receiptorMobi,");
			strSql.Append("receiptorTell=@receiptorTell,");
			strSql.Append("receiptorZip=@receiptorZip,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("deliveryID=@deliveryID,");
			strSql.Append("shippingFee=@shippingFee,");
			strSql.Append("insuranceFee=@insuranceFee,");
			strSql.Append("deliveryBillID=@deliveryBillID,");
			strSql.Append("shippingDate=@shippingDate,");
			strSql.Append("receiptDate=@receiptDate,");
			strSql.Append("isReceipt=@isReceipt,");
			strSql.Append("bookDate=@bookDate,");
			strSql.Append("remark=@remark,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("isComplete=@isComplete");
			strSql.Append(" where shippBillID=@shippBillID ");
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@receiptor", SqlDbType.NVarChar),
					new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
					new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
					new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
					new SqlParameter("@receiptorTell", SqlDbType.VarChar),
					new SqlParameter("@receiptorZip", SqlDbType.VarChar),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@shippingFee", SqlDbType.Money),
					new SqlParameter("@insuranceFee", SqlDbType.Money),
					new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
					new SqlParameter("@shippingDate", SqlDbType.DateTime),
					new SqlParameter("@receiptDate", SqlDbType.DateTime),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@isComplete", SqlDbType.Bit)};
					parameters[0].Value = entity.ShippBillID;
					parameters[1].Value = entity.Receiptor;
					parameters[2].Value = entity.ReceiptorAdd;
					parameters[3].Value = entity.ReceiptorEmail;
					parameters[4].Value = entity.ReceiptorMobi;
					parameters[5].Value = entity.ReceiptorTell;
					parameters[6].Value = entity.ReceiptorZip;
					parameters[7].Value = entity.OrderID;
					parameters[8].Value = entity.DeliveryID;
					parameters[9].Value = entity.ShippingFee;
					parameters[10].Value = entity.InsuranceFee;
					parameters[11].Value = entity.DeliveryBillID;
					parameters[12].Value = entity.ShippingDate;
					parameters[13].Value = entity.ReceiptDate;
					parameters[14].Value = entity.IsReceipt;
					parameters[15].Value = entity.BookDate;
					parameters[16].Value = entity.Remark;
					parameters[17].Value = entity.IsTrash;
					parameters[18].Value = entity.IsComplete;

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				// Later reads made through the same p_trans see this update before the caller
				// commits.
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中批量更新记录
		/// </summary> 
		public int Update(TransactionManager p_trans, List<ShippingBill> entityList)
		{
			int iRec = 0;

			// Each entity's update joins the caller's transaction. A failure throws part-way, with
			// earlier updates still pending in that transaction.
			foreach(ShippingBill entity in entityList)
			{
			
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_shippingBill set ");
				strSql.Append("receiptor=@receiptor,");
				strSql.Append("receiptorAdd=@receiptorAdd,");
				strSql.Append("receiptorEmail=@receiptorEmail,");
				strSql.Append("receiptorMobi=@receiptorMobi,");
				strSql.Append("receiptorTell=@receiptorTell,");
				strSql.Append("receiptorZip=@receiptorZip,");
				strSql.Append("orderID=@orderID,");
				strSql.Append("deliveryID=@deliveryID,");
				strSql.Append("shippingFee=@shippingFee,");
				strSql.Append("insuranceFee=@insuranceFee,");
				strSql.Append("deliveryBillID=@deliveryBillID,");
				strSql.Append("shippingDate=@shippingDate,");
				strSql.Append("receiptDate=@receiptDate,");
				strSql.Append("isReceipt=@isReceipt,");
				strSql.Append("bookDate=@bookDate,");
				strSql.Append("remark=@remark,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isComplete=@isComplete");
				strSql.Append(" where shippBillID=@shippBillID ");
				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", SqlDbType.VarChar),
						new SqlParameter("@receiptor", SqlDbType.NVarChar),
						new SqlParameter("@receiptorAdd", SqlDbType.NVarChar),
						new SqlParameter("@receiptorEmail", SqlDbType.VarChar),
						new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
						new SqlParameter("@receiptorTell", SqlDbType.VarChar),
						new SqlParameter("@receiptorZip", SqlDbType.VarChar),
						new SqlParameter("@orderID", SqlDbType.VarChar),
						new SqlParameter("@deliveryID", SqlDbType.VarChar),
						new SqlParameter("@shippingFee", SqlDbType.Money),
						new SqlParameter("@insuranceFee", SqlDbType.Money),
						new SqlParameter("@deliveryBillID", SqlDbType.VarChar),
						new SqlParameter("@shippingDate", SqlDbType.DateTime),
						new SqlParameter("@receiptDate", SqlDbType.DateTime),
						new SqlParameter("@isReceipt", SqlDbType.Bit),
						new SqlParameter("@bookDate", SqlDbType.DateTime),
						new SqlParameter("@remark", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit),
						new SqlParameter("@isComplete", SqlDbType.Bit)};
						parameters[0].Value = entity.ShippBillID;
						parameters[1].Value = entity.Receiptor;
						parameters[2].Value = entity.ReceiptorAdd;
						parameters[3].Value = entity.ReceiptorEmail;
						parameters[4].Value = entity.ReceiptorMobi;
						parameters[5].Value = entity.ReceiptorTell;
						parameters[6].Value = entity.ReceiptorZip;
						parameters[7].Value = entity.OrderID;
						parameters[8].Value = entity.DeliveryID;
						parameters[9].Value = entity.ShippingFee;
						parameters[10].Value = entity.InsuranceFee;
						parameters[11].Value = entity.DeliveryBillID;
						parameters[12].Value = entity.ShippingDate;
						parameters[13].Value = entity.ReceiptDate;
						parameters[14].Value = entity.IsReceipt;
						parameters[15].Value = entity.BookDate;
						parameters[16].Value = entity.Remark;
						parameters[17].Value = entity.IsTrash;
						parameters[18].Value = entity.IsComplete;

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					// The count again reflects statements that completed, not rows matched.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw( new DALException(strErrMsg) );
				}
			}

			return iRec;
		}
	
		#endregion
		
		#region  删除记录
		
		/// <summary>
		/// 删除记录
		/// </summary> 
		public int Delete(ShippingBill entity)
		{
			// Holds the number of rows deleted for the entity's key.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			// Only the entity's ShippBillID is used. Every other field is ignored when choosing
			// the row.
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where shippBillID= @shippBillID ");

			// The two-argument SqlParameter constructor infers the parameter type from the value,
			// here the key string. A null key leaves Value null, and the loop below switches it to
			// DBNull.
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", entity.ShippBillID)			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				// Returns how many rows were removed: 0 when the key is unknown, which does not
				// throw.
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// Deletes by key string alone, for callers that have the shippBillID but no entity. Apart
		/// from that it behaves like Delete(entity).
		/// </summary>
		public int Delete(string p_strKey)
		{
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where shippBillID= @shippBillID ");

			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID",p_strKey)			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		
		public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where " + p_strWhere);
			
			// The params array is null only when the caller passes null explicitly. With no extra
			// arguments it is an empty array and the loop does nothing.
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中删除记录
		/// </summary> 
		public int Delete(TransactionManager p_trans, ShippingBill entity)
		{
			// Key-based delete inside the caller's transaction. The row stays recoverable until
			// the caller commits.
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where shippBillID= @shippBillID ");

			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", entity.ShippBillID)			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// Transactional counterpart of Delete(p_strKey), with the same single-parameter key match.
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where shippBillID= @shippBillID ");

			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID",p_strKey)			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		
		
		/// <summary>
		/// Transactional counterpart of the condition-based delete. The same rules apply to
		/// p_strWhere and parameters.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strWhere,params SqlParameter[] parameters)
		{
			int iRec = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingBill ");
			strSql.Append(" where " + p_strWhere);
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// With TransactionManager supplied, a rollback by the caller restores every row
				// this condition removed.
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 批量删除记录
		/// </summary> 
		public int Delete(List<ShippingBill> entityList)
		{
			int iRec = 0;

			// Each entity is deleted by key in its own statement. As in the batch update, an
			// unknown key still adds 1, because the count tracks completed statements.
			foreach(ShippingBill entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_shippingBill ");
				strSql.Append(" where shippBillID= @shippBillID ");

				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", entity.ShippBillID)			};

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					// Without a transaction, rows deleted before a failing entity are not restored
					// by this method.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw( new DALException(strErrMsg) );
				}
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中批量删除记录
		/// </summary> 
		public int Delete(TransactionManager p_trans, List<ShippingBill> entityList)
		{
			int iRec = 0;

			// The deletes all run in the caller's transaction, so a rollback after an exception
			// part-way undoes the earlier ones too.
			foreach(ShippingBill entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_shippingBill ");
				strSql.Append(" where shippBillID= @shippBillID ");

				SqlParameter[] parameters = {
						new SqlParameter("@shippBillID", entity.ShippBillID)			};

				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iRec++;
				}
				catch(Exception ex)
				{
					string strErrMsg = string.Empty;
					strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
					throw( new DALException(strErrMsg) );
				}
			}

			return iRec;
		}
		
		/// <summary>
		/// 清空
		/// </summary> 
		public int Clear()
		{
			// Reports how many rows the unconditional delete removed. An already empty table gives
			// 0.
			int iRec = 0;

			StringBuilder strSql=new StringBuilder();
			// There is no WHERE clause, so every row of shop_shippingBill is removed.
			strSql.Append("delete shop_shippingBill ");
			try
			{
				// null is passed as the parameter list because the statement has no placeholders.
				iRec = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中清空
		/// </summary> 
		public int Clear(TransactionManager p_trans)
		{
			int iRec = 0;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_shippingBill ");
			try
			{
				// Inside a transaction, the whole-table delete stays reversible until the caller
				// commits.
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
	
		#endregion
		
		#region 获取数据实体

		
		/// <summary>
		/// 读取数据阅读器（DataReader）内容到实体中 
		/// </summary> 
		public void FillEntity(ShippingBill entity, SqlDataReader rd)
		{
			// Advances to the first row and maps only that row. Find calls this only after HasRows
			// is true, so a row exists on that path; any further rows are ignored.
			rd.Read();
			// Ordinals 0 to 18 follow the column order of the SELECT in the Find methods.
			// Reordering that list without changing these indexes would load the wrong field, or
			// throw InvalidCastException, for example from GetDecimal on a text column.
			entity.ShippBillID  = rd[0]==System.DBNull.Value?"":rd.GetString(0).Trim();
			// Strings come back trimmed, so trailing padding from fixed-width columns is dropped.
			// NULL loads as an empty string, so a loaded entity cannot tell NULL from an empty
			// value.
			entity.Receiptor  = rd[1]==System.DBNull.Value?"":rd.GetString(1).Trim();
			entity.ReceiptorAdd  = rd[2]==System.DBNull.Value?"":rd.GetString(2).Trim();
			entity.ReceiptorEmail  = rd[3]==System.DBNull.Value?"":rd.GetString(3).Trim();
			entity.ReceiptorMobi  = rd[4]==System.DBNull.Value?"":rd.GetString(4).Trim();
			entity.ReceiptorTell  = rd[5]==System.DBNull.Value?"":rd.GetString(5).Trim();
			entity.ReceiptorZip  = rd[6]==System.DBNull.Value?"":rd.GetString(6).Trim();
			entity.OrderID  = rd[7]==System.DBNull.Value?"":rd.GetString(7).Trim();
			entity.DeliveryID  = rd[8]==System.DBNull.Value?"":rd.GetString(8).Trim();
			// A NULL fee loads as 0 and cannot be told apart from a stored zero fee.
			entity.ShippingFee  = rd[9]==System.DBNull.Value?0:rd.GetDecimal(9);
			entity.InsuranceFee  = rd[10]==System.DBNull.Value?0:rd.GetDecimal(10);
			entity.DeliveryBillID  = rd[11]==System.DBNull.Value?"":rd.GetString(11).Trim();
			// A NULL date loads as 1901-01-01. If the entity is saved again, Insert and Update
			// send that date back instead of NULL, since they write whatever the property holds.
			entity.ShippingDate  = rd[12]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(12);
			entity.ReceiptDate  = rd[13]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(13);
			// A NULL bit loads as false.
			entity.IsReceipt  = rd[14]==System.DBNull.Value?false:rd.GetBoolean(14);
			entity.BookDate  = rd[15]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(15);
			entity.Remark  = rd[16]==System.DBNull.Value?"":rd.GetString(16).Trim();
			entity.IsTrash  = rd[17]==System.DBNull.Value?false:rd.GetBoolean(17);
			entity.IsComplete  = rd[18]==System.DBNull.Value?false:rd.GetBoolean(18);
		}
		
		/// <summary>
		/// 读取数据阅读器（DataReader）内容到实体列表中 
		/// </summary> 
		public void FillEntity(List<ShippingBill> entityList, SqlDataReader rd)
		{
			// Loops until Read returns false and appends one new entity per row. Entries already
			// in the list are kept, so a reused list builds up results, and a reader with no rows
			// adds nothing.
			while(rd.Read())
			{
				// A new object is created for each row, so the list never holds the same instance
				// twice.
				ShippingBill entity = new ShippingBill();
				
				entity.ShippBillID  = rd[0]==System.DBNull.Value?"":rd.GetString(0).Trim();
				entity.Receiptor  = rd[1]==System.DBNull.Value?"":rd.GetString(1).Trim();
				entity.ReceiptorAdd  = rd[2]==System.DBNull.Value?"":rd.GetString(2).Trim();
				entity.ReceiptorEmail  = rd[3]==System.DBNull.Value?"":rd.GetString(3).Trim();
				entity.ReceiptorMobi  = rd[4]==System.DBNull.Value?"":rd.GetString(4).Trim();
				entity.ReceiptorTell  = rd[5]==System.DBNull.Value?"":rd.GetString(5).Trim();
				entity.ReceiptorZip  = rd[6]==System.DBNull.Value?"":rd.GetString(6).Trim();
				entity.OrderID  = rd[7]==System.DBNull.Value?"":rd.GetString(7).Trim();
				entity.DeliveryID  = rd[8]==System.DBNull.Value?"":rd.GetString(8).Trim();
				entity.ShippingFee  = rd[9]==System.DBNull.Value?0:rd.GetDecimal(9);
				entity.InsuranceFee  = rd[10]==System.DBNull.Value?0:rd.GetDecimal(10);
				entity.DeliveryBillID  = rd[11]==System.DBNull.Value?"":rd.GetString(11).Trim();
				entity.ShippingDate  = rd[12]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(12);
				entity.ReceiptDate  = rd[13]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(13);
				entity.IsReceipt  = rd[14]==System.DBNull.Value?false:rd.GetBoolean(14);
				entity.BookDate  = rd[15]==System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(15);
				entity.Remark  = rd[16]==System.DBNull.Value?"":rd.GetString(16).Trim();
				entity.IsTrash  = rd[17]==System.DBNull.Value?false:rd.GetBoolean(17);
				entity.IsComplete  = rd[18]==System.DBNull.Value?false:rd.GetBoolean(18);
				
				// Rows are appended in reader order, which is the ORDER BY order when the query
				// has one.
				entityList.Add(entity);
			}			
		}
		
		#endregion
		
		#region  查找记录
		
		/// <summary>
		/// 查找记录
		/// </summary> 
		public void Find(ShippingBill entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// This column order is the contract that FillEntity reads by ordinal.
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(" from shop_shippingBill");
			
			// Only an empty string skips the WHERE clause. For example, "orderID=@orderID" with a
			// matching parameter yields "... from shop_shippingBill where orderID=@orderID".
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// SqlHelper returns an open reader. The finally block closes it on every path,
				// including when FillEntity throws.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
			
				// The row check comes before FillEntity, so FillEntity's single Read only runs
				// when a row exists. When several rows match, only the first is loaded into
				// entity.
				if(rd == null || rd.HasRows==false)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch(Exception ex)
			{
				entity = null;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
			finally
			{
				// rd is still null if ExecuteReader itself threw, hence the guard before Close.
				if(rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 查找记录
		/// </summary> 
		public void Find(List<ShippingBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The same column order as the single-row Find, because the list overload of
			// FillEntity reads the same ordinals.
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(" from shop_shippingBill");
			
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}
			
			// p_strOrderBy, for example "bookDate desc", is added after WHERE and sets the order
			// in which rows are appended. Without it SQL Server promises no row order.
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
			
				// When no rows come back, the list the caller passed in keeps its current
				// contents.
				if(rd == null || rd.HasRows==false)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 在事务中查找记录
		/// </summary> 
		public void Find(TransactionManager p_trans, ShippingBill entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Same query shape as Find(entity, ...), sent on the caller's transaction.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(" from shop_shippingBill");
			
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// Reading through p_trans.Trans lets the query see rows this same transaction has
				// written but not yet committed.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			
				if(rd == null || rd.HasRows==false)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 在事务中查找记录
		/// </summary> 
		public void Find(TransactionManager p_trans, List<ShippingBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Transactional list query. FillEntity appends rows in the same way as the
			// non-transactional overload.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete");
			strSql.Append(" from shop_shippingBill");
			
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}
			
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// The reader shares the transaction's connection, so it is closed in finally
				// before the caller can send further commands on that transaction.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			
				if(rd == null || rd.HasRows==false)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}
		
		#endregion
		
		#region  查找数据集
		
		/// <summary>
		/// 查找数据集
		/// </summary> 
		public void GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Builds the query as a plain string and fills a DataTable the caller supplies, rather
			// than mapping rows to entities.
			string strSql = string.Empty;
			
			strSql="select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete";
			strSql+=" from shop_shippingBill";
			
			// Unlike Find, both null and empty strings skip the clause here.
			if(p_strWhere!=null && p_strWhere!="")
			{
				strSql=strSql + " where " + p_strWhere;
			}
			if(p_strOrderBy!=null && p_strOrderBy!="")
			{
				strSql=strSql + " order by " + p_strOrderBy ;
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// SqlHelper fills p_dt, which the caller owns and passes in. The method returns
				// nothing, so results are read from that table.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
		}
		
		/// <summary>
		/// 查找分页数据集
		/// </summary> 
		public void GetPageDataTable(string p_strTableName, 
									string p_strFields, 
									string p_strKey, 
									string p_strWhere, 
									int p_iCurrentPage, 
									int p_iPageSize, 
									DataTable p_dt, 
									out int p_iTotalRows)
		{
			// Passes every paging argument straight to SqlHelper.FillPageDataTable, which fills
			// p_dt and reports the total matching rows. Table name, field list and key all come
			// from the caller, so this overload is not limited to shop_shippingBill.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName, 
									p_strFields, 
									p_strKey, 
									p_strWhere, 
									p_iCurrentPage, 
									p_iPageSize, 
									p_dt, 
									out p_iTotalRows);
			}
			catch(Exception ex)
			{
				// The total is reset to 0 before rethrowing. The message has no SQL part because
				// this method builds none.
				p_iTotalRows = 0;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息：" + ex.Message;
				throw( new DALException(strErrMsg) );
			}
		}
		
		/// <summary>
		/// 查找分页数据集
		/// </summary> 
		public DataTable GetPageDataTable(string p_strWhere, 
										int p_iPageSize, 
										int p_iCurPage, 
										out int p_iTotalRows, 
										string p_strOrder)
		{
			string strSql = string.Empty;
			string strCountSql = string.Empty;
			int iStartIndex = 0;
			DataTable dt = new DataTable();
			
			// Turns a one-based page number into a zero-based row offset. Page 1 with size 20
			// gives 0; page 3 with size 20 gives (3-1)*20 = 40, so rows 41 to 60 are asked for.
			iStartIndex = (p_iCurPage-1)*p_iPageSize;
			strSql = "select shippBillID,receiptor,receiptorAdd,receiptorEmail,receiptorMobi,receiptorTell,receiptorZip,orderID,deliveryID,shippingFee,insuranceFee,deliveryBillID,shippingDate,receiptDate,isReceipt,bookDate,remark,isTrash,isComplete";
			strSql += " from shop_shippingBill";

			// The count query uses the same table and WHERE text but no ORDER BY. The total
			// therefore covers every matching row, not just the current page.
			strCountSql = "select count(1) ";
			strCountSql += " from shop_shippingBill ";

			if(p_strWhere!="" && p_strWhere!=null)
			{
				strSql= strSql + " where " + p_strWhere ;
				strCountSql = strCountSql + " where " + p_strWhere ;
			}
			 
			// The ordering applies only to the page query. The rows chosen for a page depend on
			// it.
			if(p_strOrder!="" && p_strOrder!=null)
			{
				strSql = strSql + " order by " + p_strOrder ;
			}
			
			// No parameters are passed, so p_strWhere cannot use @placeholders in this overload.
			// Any values must already be written into the text.
			SqlParameter[] parameters = null;
			
			try
			{
				// SqlHelper receives the full ordered query together with the offset and page
				// size, and returns a new table holding that page.
				dt = SqlHelper.FillPageDataTable(strSql,iStartIndex,p_iPageSize,parameters);
			}
			catch(Exception ex)
			{
				dt = null;
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
			
			// The count is a separate statement that runs after the page is fetched. A null scalar
			// becomes 0 through ??, and the int cast works because count(1) yields an int.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
			 
			 return dt;
		}
		
		/// <summary>
		/// 用sql语句取数据集
		/// </summary> 
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			// Runs caller-supplied query text and returns its rows in a new DataTable. The columns
			// follow that query, not this table's layout.
			DataTable dt = new DataTable();

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(p_strSql, dt, parameters);
				// The freshly filled table is returned only when SqlHelper finished without an
				// exception.
				return dt;
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
		}
		
		/// <summary>
		/// 在事务中用sql语句取数据集
		/// </summary> 
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
		{
			// Transactional form of FillDataTable. The query sees uncommitted work done in
			// p_trans.
			DataTable dt = new DataTable();

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
				return dt;
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw( new DALException(strErrMsg) );
			}
		}
		
		/// <summary>
		/// 执行SQL命令
		/// </summary> 
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Passes arbitrary caller SQL through with the same null handling and error wrapping
			// as the table-specific methods, and returns SqlHelper's affected-row count.
			int iRec = 0;
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 在事务中执行SQL命令
		/// </summary> 
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Arbitrary statement on the caller's transaction. Its effects stay pending until the
			// caller commits.
			int iRec = 0;
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				iRec = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw( new DALException(strErrMsg) );
			}

			return iRec;
		}
		
		/// <summary>
		/// 执行SQL命令，返回首行首列对象
		/// </summary> 
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the first column of the first row exactly as SqlHelper gives it. Nothing is
			// converted, so callers cast the object themselves.
			object result = null;
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				result = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw( new DALException(strErrMsg) );
			}
			
			return result;
		}
		
		/// <summary>
		/// 在事务中执行SQL命令，返回首行首列对象
		/// </summary> 
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Transactional scalar query. The result reflects uncommitted changes made earlier in
			// p_trans.
			object result = null;
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw( new DALException(strErrMsg) );
			}

			return result;
		}
		
		#endregion
		
		#region  存在性及计数

		
		/// <summary>
		/// 是否存在
		/// </summary> 
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Counts matching rows and reports whether the count is above zero. A condition that
			// matches 3 rows gives iCount 3 and true; one that matches none gives 0 and false.
			bool blnIsExist = false;
			int iCount = 0 ;
			StringBuilder strSql=new StringBuilder();

			// count(1) returns an int, which is what the unboxing cast to int below relies on.
			strSql.Append("select count(1) from shop_shippingBill");
            // Both null and empty conditions check the whole table, so the result is true whenever
            // the table has any row.
            if(strWhere != null && strWhere != "")
            {
			    strSql.Append(" where " + strWhere);
            }
            
            if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// The scalar is unboxed directly to int, so the query must stay a count that
				// returns int.
				iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				
				if(iCount > 0)
				{
    				blnIsExist = true;
				}
				else
				{
				    blnIsExist = false;
				}
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return blnIsExist;
		}
		
		/// <summary>
		/// 在事务中是否存在
		/// </summary> 
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool blnIsExist = false;
			int iCount = 0 ;
			StringBuilder strSql=new StringBuilder();

			// WITH (TABLOCKX) takes an exclusive lock on the whole table for this read inside the
			// caller's transaction, and other sessions wait on the table while that lock is held.
			// A check followed by an insert in the same transaction can then run without another
			// session adding a matching row in between.
			strSql.Append("select count(1) from shop_shippingBill WITH (TABLOCKX)");
            if(strWhere != null && strWhere != "")
            {
    		    strSql.Append(" where " + strWhere);
            }
            
            if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				// The count goes through p_trans.Trans, so it includes rows this transaction has
				// inserted but not yet committed.
				iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				
				if(iCount > 0)
				{
    				blnIsExist = true;
				}
				else
				{
				    blnIsExist = false;
				}
			}
			catch(Exception ex)
			{
				string strErrMsg = string.Empty;
				strErrMsg = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw( new DALException(strErrMsg) );
			}

			return blnIsExist;
		}
		
		#endregion
	}
}
