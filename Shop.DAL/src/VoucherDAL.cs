/*
 * Maps Voucher objects to rows of the shop_voucher table and back, passing every statement to
 * SqlHelper as text with named parameters. Most operations come in two overloads: one that lets
 * SqlHelper manage the connection, and one that takes a TransactionManager and runs on its Trans
 * so the work joins the caller's open transaction. Each method follows the same steps: build the
 * SQL, replace null parameter values with DBNull.Value, execute, and on any exception throw a
 * DALException carrying the driver message and the SQL text. Reads pass an open SqlDataReader to
 * FillEntity, which reads columns by ordinal, so the select lists in the Find methods and the
 * ordinals in FillEntity must stay in the same order. Batch overloads run one statement per entity
 * and count the entities they process.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
     /// <summary>
     /// 数据访问类:shop_voucher
     /// </summary>
     public class VoucherDAL:IVoucher
     {	
        #region IADD接口方法
		/// <summary>
		/// 插入一条记录
		/// </summary>
		public int Insert(Voucher entity)
		{ 
            // Holds the affected-row count returned by SqlHelper; the method returns it unchanged,
            // and a failure throws instead of returning.
            int _out=0;           
            StringBuilder strSql=new StringBuilder();
            // The column list and the value placeholders must keep the same order and the same
            // count of 14; the parameter array below is bound by name, so only the index
            // assignments depend on its order.
            strSql.Append("insert into shop_voucher(");
			strSql.Append("voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@voucherID,@voucherSum,@leastBuySum,@memberID,@creator,@createDate,@expiredDate,@IP,@IPLocation2,@IPLocation,@voucherStatus,@remark,@orderID,@isTrash)");
			// Explicit SqlDbType values set the server types: Money for the two amounts, DateTime
			// for both dates, NText for remark, NVarChar for the two location fields and Bit for
			// isTrash. No Size is set, so SqlClient infers each length from the value it is given.
			SqlParameter[] parameters = {					
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			// Indexes 0 to 13 follow the array built just above; adding a parameter in the middle
			// shifts every later index, so the array and these assignments must be changed
			// together.
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				// ADO.NET treats a parameter whose Value is null as not supplied and the command
				// fails, while DBNull.Value sends SQL NULL; so a null string property such as
				// Remark is stored as NULL rather than causing an error.
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			// Only the execution sits inside the try; building the SQL text and the parameters
			// happens before it and is not wrapped.
			try
            {
			    // This overload takes no transaction, so SqlHelper supplies the connection and the
			    // insert stands on its own.
			    _out=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);								
			
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                // The logged SQL text holds only the @ placeholders, never the parameter values,
                // so the message shows which statement failed but not the data that was sent.
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            // The server normally reports one affected row for a single-row insert.
            return _out;
		} 
		
		/// <summary>
		/// 插入一批记录
		/// </summary>
		public int Insert(List<Voucher> entityList)
		{  
             // Counts entities whose statement returned without throwing; it is not the server's
             // affected-row total.
             int _out=0;            
            // A null list throws NullReferenceException before any SQL runs, and an empty list
            // returns 0 without touching the database.
            foreach(Voucher entity in entityList)
			{
            // A new builder and a new parameter array are created on each pass, so no SqlParameter
            // object is shared between two commands.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_voucher(");
			strSql.Append("voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@voucherID,@voucherSum,@leastBuySum,@memberID,@creator,@createDate,@expiredDate,@IP,@IPLocation2,@IPLocation,@voucherStatus,@remark,@orderID,@isTrash)");
			SqlParameter[] parameters = {					
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			try
            {
			    // Each entity costs one round trip. This method opens no transaction, so rows
			    // written before a failing entity are not undone here: with five entities and a
			    // failure on the third, two rows have already been sent and no count is returned.
			    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);				
				// Incremented only after the call returns, so a five-item list that runs without
				// error returns 5.
				_out++;			
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            // Equals entityList.Count whenever the loop completes.
            return _out;
            
		}	
		

        /// <summary>
        /// 在事务中执行插入一条记录
        /// </summary>
        public int Insert(TransactionManager p_trans,Voucher entity)
        {
            // Same statement as the plain single insert; only the execution path differs.
            int _out = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_voucher(");
			strSql.Append("voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@voucherID,@voucherSum,@leastBuySum,@memberID,@creator,@createDate,@expiredDate,@IP,@IPLocation2,@IPLocation,@voucherStatus,@remark,@orderID,@isTrash)");
			SqlParameter[] parameters = {					
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			try
            {
                // p_trans.Trans puts the insert inside the caller's transaction, so commit or
                // rollback is the caller's job. p_trans.Trans is read inside the try, so a null
                // p_trans surfaces as a DALException.
                _out = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
		}
		
     
        /// <summary>
        /// 在事务中插入一批记录
        /// </summary>
        public int Insert(TransactionManager p_trans,List<Voucher>entityList)
		{  
             // All inserts share the caller's transaction, so when one entity fails the exception
             // leaves before commit and the caller can roll back every row from this batch
             // together.
             int _out=0;            
             foreach(Voucher entity in entityList)
			{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_voucher(");
			strSql.Append("voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@voucherID,@voucherSum,@leastBuySum,@memberID,@creator,@createDate,@expiredDate,@IP,@IPLocation2,@IPLocation,@voucherStatus,@remark,@orderID,@isTrash)");
			SqlParameter[] parameters = {					
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			try
            {
                // Runs on the same transaction for every entity; the order of the list is the
                // order of the inserts.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);				
				// Counted after each statement returns, as in the plain batch insert.
				_out++;			
            }
            catch (Exception E)
            {                				
			 string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            // Equals the list size when no entity failed.
            return _out;
            
		}
       #endregion IADD接口方法
    
       #region IUPDATE接口方法
        /// <summary>
        /// 更新一条记录
        /// </summary>
        public int Update(Voucher entity)
        {
            // Holds the server's affected-row count for the single update.
            int _out = 0;           
            StringBuilder strSql=new StringBuilder();
            // Every non-key column is overwritten: a property left null on the entity is written
            // as NULL, not skipped, so the entity should be fully loaded before it is passed in.
            strSql.Append("update  shop_voucher set ");
			strSql.Append("voucherSum=@voucherSum,");
			strSql.Append("leastBuySum=@leastBuySum,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("expiredDate=@expiredDate,");
			strSql.Append("IP=@IP,");
			strSql.Append("IPLocation2=@IPLocation2,");
			strSql.Append("IPLocation=@IPLocation,");
			strSql.Append("voucherStatus=@voucherStatus,");
			strSql.Append("remark=@remark,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("isTrash=@isTrash");
			// voucherID appears only in the where clause; it picks the row and is never changed.
			// If no row has that ID the statement affects 0 rows and raises no error.
			strSql.Append(" where voucherID=@voucherID ");
			// @voucherID comes first in the array though it comes last in the SQL text; binding is
			// by name, so this order matters only for the index assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			try
            {
			    // Returns 0 when no voucher has the given ID, so a caller can use the result to
			    // detect a missing row.
			    _out=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);				
			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }
		
		
        /// <summary>
        /// 更新一批记录
        /// </summary>
        public int Update(List<Voucher> entityList)
        {
            // Counts entities processed, not rows changed.
            int _out = 0;            
            foreach(Voucher entity in entityList)
			{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_voucher set ");
			strSql.Append("voucherSum=@voucherSum,");
			strSql.Append("leastBuySum=@leastBuySum,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("expiredDate=@expiredDate,");
			strSql.Append("IP=@IP,");
			strSql.Append("IPLocation2=@IPLocation2,");
			strSql.Append("IPLocation=@IPLocation,");
			strSql.Append("voucherStatus=@voucherStatus,");
			strSql.Append("remark=@remark,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where voucherID=@voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            

			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			try
            {
			    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);				
				// Counted even when the update matched nothing: a list of three entities where one
				// ID is unknown still returns 3.
				_out++;			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            // Equals the list size when the loop completes.
            return _out;
        }	
		
        /// <summary>
        /// 更新一条记录在事务中
        /// </summary>
        public int Update(TransactionManager p_trans,Voucher entity)
        {
            // Same statement as the plain single update, run on the caller's transaction.
            int _out = 0;           
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_voucher set ");
			strSql.Append("voucherSum=@voucherSum,");
			strSql.Append("leastBuySum=@leastBuySum,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("expiredDate=@expiredDate,");
			strSql.Append("IP=@IP,");
			strSql.Append("IPLocation2=@IPLocation2,");
			strSql.Append("IPLocation=@IPLocation,");
			strSql.Append("voucherStatus=@voucherStatus,");
			strSql.Append("remark=@remark,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where voucherID=@voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			
			try
            {
                // Executes on p_trans.Trans; the change takes effect only when the caller commits.
                _out = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }
		
		
        /// <summary>
        /// 更新一批记录在事务中
        /// </summary>
        public int Update(TransactionManager p_trans,List<Voucher> entityList)
        {
            // Transactional batch update; all statements share one transaction, so a failure part
            // way lets the caller roll back the earlier updates.
            int _out = 0;            
            foreach(Voucher entity in entityList)
			{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_voucher set ");
			strSql.Append("voucherSum=@voucherSum,");
			strSql.Append("leastBuySum=@leastBuySum,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("expiredDate=@expiredDate,");
			strSql.Append("IP=@IP,");
			strSql.Append("IPLocation2=@IPLocation2,");
			strSql.Append("IPLocation=@IPLocation,");
			strSql.Append("voucherStatus=@voucherStatus,");
			strSql.Append("remark=@remark,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where voucherID=@voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID", SqlDbType.VarChar),
					new SqlParameter("@voucherSum", SqlDbType.Money),
					new SqlParameter("@leastBuySum", SqlDbType.Money),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@expiredDate", SqlDbType.DateTime),
					new SqlParameter("@IP", SqlDbType.VarChar),
					new SqlParameter("@IPLocation2", SqlDbType.NVarChar),
					new SqlParameter("@IPLocation", SqlDbType.NVarChar),
					new SqlParameter("@voucherStatus", SqlDbType.VarChar),
					new SqlParameter("@remark", SqlDbType.NText),
					new SqlParameter("@orderID", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)			};
			
			parameters[0].Value = entity.VoucherID;
			parameters[1].Value = entity.VoucherSum;
			parameters[2].Value = entity.LeastBuySum;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.ExpiredDate;
			parameters[7].Value = entity.IP;
			parameters[8].Value = entity.IPLocation2;
			parameters[9].Value = entity.IPLocation;
			parameters[10].Value = entity.VoucherStatus;
			parameters[11].Value = entity.Remark;
			parameters[12].Value = entity.OrderID;
			parameters[13].Value = entity.IsTrash;
            

			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			
			try
            {
                // One statement per entity on the shared transaction, in list order.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);				
				// Counts each update that returned, whether or not it matched a row.
				_out++;			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            // Equals the list size when no entity failed.
            return _out;
        }
	   #endregion IUPDATE接口方法
    
       #region IDELETE接口方法
        /// <summary>
        /// 删除一条记录
        /// </summary>
        public int Delete(Voucher entity)
        {
            // Holds the affected-row count: 1 when the voucher existed, 0 when it did not.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();
            // T-SQL accepts delete without FROM, so this deletes from shop_voucher.
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
			// Built with the name and value constructor, so the parameter type is inferred from
			// the value; a string VoucherID maps to NVarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID",entity.VoucherID)			};
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				// A null VoucherID becomes DBNull, and under default ANSI_NULLS voucherID = NULL
				// matches no row, so the delete affects 0 rows rather than failing.
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
            try
            {
                // Runs on a connection supplied by SqlHelper with no transaction.
                _out =SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
          		
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }

        /// <summary>
        /// 按照表的主键删除一条记录
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Deletes by key alone, without needing a Voucher object; the result is 0 or the count
            // of rows with that ID.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
		    // The key string is passed as a parameter value, so its contents are never spliced
		    // into the SQL text.
		    SqlParameter[] parameters = {
					new SqlParameter("@voucherID",p_strKey)			};
            //空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
            try
            {
                _out =SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
          		
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }

        /// <summary>
        /// 从数据库中删除满足条件的WHERE子句的数据行
        /// 注意：在实际应用中需要删除指定条件的数据行时，请先检查是否设置了查询条件
        ///       如果没有设置查询条件，则会删除表中的所有数据行
        /// </summary>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
            // Holds the number of rows the condition removed.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();  
            strSql.Append("delete  shop_voucher ");
            // p_strWhere is appended as raw SQL text and any @ names in it must match the
            // parameters passed. An empty or null condition leaves a bare where keyword, which SQL
            // Server rejects, and that error arrives as a DALException, so this method does not
            // empty the table; Clear does.
            strSql.Append(" where " + p_strWhere);
            
			//空对象参数值转换为DBNull
            if (parameters != null)
            {
                // With params, a caller passing no arguments gets an empty array; parameters is
                // null only when null is passed explicitly.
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
                // The caller's parameter objects are sent as they are, after the DBNull
                // substitution, which changes the caller's objects too.
                _out =SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
          		
            }
            catch (Exception E)
            {               
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }

        /// <summary>
        /// 在事务中删除一条记录
        /// </summary>
        public int Delete(TransactionManager p_trans,Voucher entity)
        {
            // Same key-based delete as the plain entity overload, on the caller's transaction.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID",entity.VoucherID)			};
            
			//空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			
            try
            {
                // The delete stays pending inside the transaction until the caller commits.
                _out =SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
		           			
            }
            catch (Exception E)
            {               				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }

        /// <summary>
        /// 在事务中按照表的主键删除一条记录
        /// </summary>
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Key-based delete inside the caller's transaction.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID",p_strKey)			};
            //空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
            try
            {
                // A rollback of p_trans restores the row.
                _out =SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
	           			
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
            
        }

        /// <summary>
        /// 在事务中从数据库中删除满足条件的WHERE子句的数据行
        /// 注意：在实际应用中需要删除指定条件的数据行时，请先检查是否设置了查询条件
        ///       如果没有设置查询条件，则会删除表中的所有数据行
        /// </summary>
        public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
        {
            // Condition-based delete inside the caller's transaction; the rules for p_strWhere are
            // the same as in the plain overload.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();  
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where " + p_strWhere);
            
			//空对象参数值转换为DBNull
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
                // Joining the transaction lets a mistaken condition still be undone by rolling
                // back.
                _out =SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
          		
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }
		
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public int Delete(List<Voucher> entityList)
        {
            // Counts entities processed; deleting an ID that is already gone still adds one.
            int _out=0;            
            foreach(Voucher entity in entityList)
			{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID",entity.VoucherID)			};
            //空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}	
		
            try
            {
                // One round trip per entity, with no transaction, so rows deleted before a failure
                // are not restored here.
                SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);              
                // Incremented after each statement returns; a list of four returns 4 even if two
                // IDs were already missing.
                _out++;        		
            }
            catch (Exception E)
            {                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            return _out;
       }


        /// <summary>
        /// 在事务中删除一批数据
        /// </summary>
        public int Delete(TransactionManager p_trans,List<Voucher> entityList)
        {
            // Transactional batch delete; a failure mid-list leaves the earlier deletes pending so
            // the caller can roll them back.
            int _out=0;            
            foreach(Voucher entity in entityList)
			{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_voucher ");
            strSql.Append(" where voucherID= @voucherID ");
			SqlParameter[] parameters = {
					new SqlParameter("@voucherID",entity.VoucherID)			};
            //空对象参数值转换为DBNull
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}		
			
           try
            {
                // Every delete runs on the same p_trans.Trans, in list order.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                 // Counts processed entities, not rows deleted.
                 _out++;        		
            }
            catch (Exception E)
            {                				
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            }
            return _out;
          
        }
        //删除全表
        public int Clear()
        {
            // Removes every row with no condition; the result is the number removed, 0 on an empty
            // table.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();					
			strSql.Append("delete shop_voucher ");
            try
            {
                // null is passed as the parameter set because the statement has no placeholders.
                _out = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);          		
            }
            catch (Exception ex)
            {               
                string strLog = string.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }
        //删除全表
        public int Clear(TransactionManager p_trans)
        {
            // Same full-table delete, but inside the caller's transaction so it can still be
            // rolled back.
            int _out = 0;
            StringBuilder strSql=new StringBuilder();					
			strSql.Append("delete shop_voucher ");
            try
            {
                // Until commit, the emptied table is visible only inside this transaction.
                _out = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {               
                string strLog = string.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }
       #endregion IDELETE接口方法
    
       #region ISEARCH接口方法
        /// <summary>
        /// 填充对象实体
        /// </summary>
        public void FillEntity(Voucher entity,SqlDataReader rd)
        {
            // Advances the reader exactly once and maps only the first row; any further rows are
            // ignored. The caller must know a row exists, since if Read returns false the ordinal
            // reads below throw.
            rd.Read();
			// Ordinals 0 to 13 follow the select list used by the Find methods; reordering columns
			// there must be matched here. Strings are trimmed, so a stored " V001 " comes back as
			// "V001".
			entity.VoucherID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();						
			// A NULL amount becomes 0, so a caller cannot tell NULL from a real zero.
			entity.VoucherSum = rd[1] == DBNull.Value ? 0 : rd.GetDecimal(1);						
			entity.LeastBuySum = rd[2] == DBNull.Value ? 0 : rd.GetDecimal(2);						
			entity.MemberID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();						
			entity.Creator = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();						
			// A NULL date becomes 1901-01-01, so callers see that date instead of an exception
			// when the column is empty.
			entity.CreateDate = rd[5] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(5);
						
			entity.ExpiredDate = rd[6] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(6);
						
			entity.IP = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();						
			entity.IPLocation2 = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();						
			entity.IPLocation = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();						
			entity.VoucherStatus = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();						
			entity.Remark = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();						
			entity.OrderID = rd[12] == DBNull.Value ? "" : rd.GetString(12).Trim();						
			// A NULL isTrash reads as false.
			entity.IsTrash = rd[13] == DBNull.Value ? false : rd.GetBoolean(13);			
        }
        
        /// <summary>
        /// 填充对象列表
        /// </summary>
        public void FillEntity(List<Voucher> entityList,SqlDataReader rd)
        {
          // Reads every remaining row and appends to the caller's list without clearing it, so two
          // calls on the same list add up: 3 rows, then 2 rows, gives 5 items.
          while (rd.Read())
            {
				// A new Voucher for each row keeps list items independent; reusing one object
				// would leave every item holding the last row.
				Voucher entity = new Voucher();
				entity.VoucherID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();						
				entity.VoucherSum = rd[1] == DBNull.Value ? 0 : rd.GetDecimal(1);						
				entity.LeastBuySum = rd[2] == DBNull.Value ? 0 : rd.GetDecimal(2);						
				entity.MemberID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();						
				entity.Creator = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();						
				entity.CreateDate = rd[5] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(5);
						
				entity.ExpiredDate = rd[6] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(6);
						
				entity.IP = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();						
				entity.IPLocation2 = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();						
				entity.IPLocation = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();						
				entity.VoucherStatus = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();						
				entity.Remark = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();						
				entity.OrderID = rd[12] == DBNull.Value ? "" : rd.GetString(12).Trim();						
				entity.IsTrash = rd[13] == DBNull.Value ? false : rd.GetBoolean(13);				
                // Rows are added in the order the reader returns them, which follows the query's
                // order by when one is given.
                entityList.Add(entity);
             }
        }        
        
		/// <summary>
		/// 按条件查询一条记录
		/// </summary>
        public void Find(Voucher entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close it whatever happens.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(" from shop_voucher");
            // Only the empty string skips the where clause. With no condition and no order by, the
            // row FillEntity takes is whichever the server returns first, which SQL does not
            // guarantee.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            //空对象参数值转换为DBNull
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
                // Runs the select on a connection supplied by SqlHelper; the reader stays open
                // until the finally block.
                rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // rd == null covers SqlHelper returning no reader; HasRows false keeps FillEntity
                // from being called on an empty result, where its ordinal reads would throw.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // Fills the Voucher the caller passed in, so after a match that same instance
                    // holds the row's values.
                    FillEntity(entity,rd);
                }               				
            }
            catch (Exception E)
            {             
                entity = null;
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing in finally releases the reader on success, on no rows and after an
                    // exception alike.
                    rd.Close();
                }
            }        
        }        
        

        /// <summary>
        /// 查询满足WHERE 条件的记录，可以按指定的字段排序
        /// </summary>
        public void Find(List<Voucher> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // List version of Find; matched rows are appended to the caller's list.
            SqlDataReader rd = null;          
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(" from shop_voucher");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is raw SQL text such as "createDate desc"; an empty string leaves the
            // order to the server.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            //空对象参数值转换为DBNull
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
               // Same read path as the single Find, without a transaction.
               rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // All rows go into the caller's list, whose existing items are kept.
                    FillEntity(entityList,rd);
                }                   				
            }
            catch (Exception E)
            {               
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                if (rd != null)
                {
                    // Closed here so the connection is not left with an open reader.
                    rd.Close();
                }
            }
            
            
        }

        /// <summary>
        /// 在事务中按条件查询一条记录
        /// </summary>
        public void Find(TransactionManager p_trans,Voucher entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Single-row Find run inside the caller's transaction, so it sees that transaction's
            // uncommitted changes.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(" from shop_voucher");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            //空对象参数值转换为DBNull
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
               		 // The reader opens on the transaction's connection; without MARS that
               		 // connection can run no other command until the reader is closed, so the
               		 // finally close matters before the caller's next step.
               		 rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // Fills the caller's Voucher in place, as in the plain overload.
                    FillEntity(entity,rd);
                }               				
            }
            catch (Exception E)
            {             
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                if (rd != null)
                {
                    // Frees the transaction's connection for the caller's next command.
                    rd.Close();
                }
            }        
        }        
        

        /// <summary>
        /// 在事务中查询满足WHERE 条件的记录，可以按指定的字段排序
        /// </summary>
        public void Find(TransactionManager p_trans,List<Voucher> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // List Find inside the caller's transaction; condition and order text follow the same
            // rules as the plain overload.
            SqlDataReader rd = null;          
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash");
			strSql.Append(" from shop_voucher");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            //空对象参数值转换为DBNull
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
               		// Shares the transaction's connection; the reader must be closed before more
               		// work runs on it.
               		rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // Appends every row to the caller's list.
                    FillEntity(entityList,rd);
                }                   				
            }
            catch (Exception E)
            {               
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                if (rd != null)
                {
                    // Closed in finally so a mapping error still frees the connection.
                    rd.Close();
                }
            }
            
            
        }
        
         /// <summary>
        /// 查询指定结果返回datatable
        /// </summary>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
		    // Unlike Find, this method treats null and empty strings the same for both the
		    // condition and the order.
		    string strSql=string.Empty;		    	
			strSql="select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash from shop_voucher";
			if (p_strWhere != null && p_strWhere != "")
			{
				strSql += " where " + p_strWhere;
			}
            if (p_strOrderBy != null && p_strOrderBy != "")
			{
				strSql += " order by " + p_strOrderBy;
			}
			//空对象参数值转换为DBNull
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
                // The caller's DataTable receives the result; its columns take the names from the
                // select list.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);               
            }
            catch (Exception E)
            {               
                string strLog = string.Empty;
                // strSql is already a string here; ToString returns it unchanged.
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
        }
        
         /// <summary>
        /// 分页查询指定结果返回datatable
        /// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
		   // All work is passed to SqlHelper; the table, field, key and condition arguments go in
		   // as raw text, and the row total comes back through p_iTotalRows.
		   try
            {
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);               
            }
            catch (Exception E)
            {               
                // The out value is set to 0 before the DALException is thrown; no SQL is added to
                // this message since none is built here.
                p_iTotalRows = 0;
                string strLog = string.Empty;
                strLog = "异常信息：" + E.Message;
                throw new DALException(strLog);
            }
        }
          
        /// <summary>
        /// 分页获取数据
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds two queries from the same condition: one for the requested page and one
            // counting every matching row.
            string strSql ="";
            string strCountSql="";   
            int iStart=0;
            DataTable objDs = new DataTable();
            // Pages start at 1: page 3 with a page size of 20 gives iStart = 40, so the page
            // begins after the first 40 matching rows. Page 0 would give a negative start.
            iStart=(p_iCurPage-1)*p_iPageSize;			
			strSql="select voucherID,voucherSum,leastBuySum,memberID,creator,createDate,expiredDate,IP,IPLocation2,IPLocation,voucherStatus,remark,orderID,isTrash";
            strSql+= " from shop_voucher";  
            strCountSql="select count(1) ";
			strCountSql+=" from shop_voucher ";
            
            if (p_strWhere!="" && p_strWhere!=null)
            {
                strSql = strSql+ " where " + p_strWhere;
                // The count query gets the same filter but no order by, so the total matches the
                // rows that can be paged through.
                strCountSql=strCountSql+ " where " + p_strWhere; 
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // Neither query receives parameters, so p_strWhere must carry literal values and
            // cannot use @ placeholders.
            SqlParameter[] sqlParams = null;
            try
            {
                // SqlHelper takes the ordered select plus the start offset and page size and
                // returns only that page.
                objDs = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, sqlParams);             
            }
            catch (Exception E)
            {              
                // Cleared before the DALException is thrown; the page result is not returned on
                // failure.
                objDs = null;
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }

            // Runs after the page query and outside the try, so an error here reaches the caller
            // as the original exception rather than a DALException. A null scalar becomes 0
            // through the ?? operator before the cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
           
            // Holds only the requested page; the full total is in p_iTotalRows.
            return objDs;
        }
		
		
		/// <summary>
        /// 执行记录集查询 返回DataTable数据集
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
            // Runs any complete SQL text the caller supplies, not limited to shop_voucher, and
            // returns the result in a new DataTable.
            DataTable objDt = new DataTable();
			
            //空对象参数值转换为DBNull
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
				// The table is filled by SqlHelper on a connection it supplies.
				SqlHelper.FillDataTable(p_strSql, objDt, parameters);                			
            }
            catch (Exception E)
            {             
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strLog);
            }
            // A query with no matching rows still returns a table, just an empty one.
            return objDt;			
			
        }
     
        /// <summary>
        /// 在事务中执行记录集查询 返回DataTable数据集
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
		{
            // Same as the plain FillDataTable, but the query joins the caller's transaction and
            // sees its uncommitted changes.
            DataTable objDt = new DataTable();
			
            //空对象参数值转换为DBNull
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
                // CommandType.Text tells SqlHelper to run p_strSql as a statement rather than a
                // stored procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, objDt, parameters);				
            }
            catch (Exception E)
            {           
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strLog);
            }
            return objDt;			
			
        }
		
        /// <summary>
        /// 执行语句，返回影响的记录数 
        /// </summary>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
            // Runs any statement text the caller supplies and returns the affected-row count that
            // SqlHelper reports.
            int _out = 0;
            //空对象参数值转换为DBNull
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
                // The command text is used as given; only the DBNull substitution and error
                // wrapping are added.
                _out = SqlHelper.ExecuteNonQuery(cmdText, parameters);				
			
            }
            catch (Exception E)
            {                                
                string strLog = string.Empty;
                // The caller's command text goes into the message so the failing statement can be
                // found.
                strLog = "异常信息:" + E.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }			
            return _out;
        }
     
        /// <summary>
        /// 在事务中执行语句，返回影响的记录数 
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteNonQuery; the change waits for the caller's commit.
            int _out = 0;
            //空对象参数值转换为DBNull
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
				// Executes on p_trans.Trans with CommandType.Text.
				_out = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);               				
            }
            catch (Exception E)
            {                                
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }			
            return _out;
        }        
        
        /// <summary>
        /// 执行统计查询
        /// </summary>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {
            // Returns SqlHelper's scalar result as an object; the caller casts it to the expected
            // type.
            object _out=null;
            //空对象参数值转换为DBNull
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
                // Runs on a connection supplied by SqlHelper with the caller's parameters after
                // the DBNull substitution.
                _out=SqlHelper.ExecuteScalar(cmdText, parameters);				
			
            }
            catch (Exception E)
            {                               
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return _out;
        }
     
        /// <summary>
        /// 在事务中执行统计查询
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {
            // Transactional scalar query; it sees rows this transaction has changed but not yet
            // committed.
            object _out = null;
            //空对象参数值转换为DBNull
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
				// CommandType.Text runs cmdText as a statement on the transaction's connection.
				_out = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);           
            }
            catch (Exception E)
            {                               
				string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return _out;
        }
        
        /// <summary>
        /// 记录是否存在 根据where条件
        /// </summary>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
        {
            // Answers whether any row matches by counting them, with no row data transferred.
            bool _out = false;
            int _count = 0;
            StringBuilder strSql=new StringBuilder();
            // With a null or empty condition the count covers the whole table, so the result is
            // true whenever shop_voucher has any row.
            strSql.Append("select count(1) from shop_voucher");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
             //空对象参数值转换为DBNull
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
               // count(1) returns an int in SQL Server, so the cast from the boxed scalar
               // succeeds; 3 matches give true and 0 gives false.
               _count=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
               if (_count > 0)
               {
                   _out = true;
               }
               else
               {
                   _out = false;
               }           				
            }
            catch (Exception E)
            {             
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return _out;
        }

        /// <summary>
        /// 在事务中记录是否存在 根据where条件
        /// </summary>
        public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
        {
            // Same existence check, run inside the caller's transaction and under an exclusive
            // table lock.
            bool _out = false;
            int _count = 0;
            StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, held until the transaction
			// ends, so other sessions' reads and writes on shop_voucher wait until commit or
			// rollback. A check followed by an insert in the same transaction therefore sees no
			// concurrent change in between, and the transaction should be kept short.
			strSql.Append("select count(1) from shop_voucher WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
             //空对象参数值转换为DBNull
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
                // Runs on p_trans.Trans so the lock belongs to the caller's transaction.
                _count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
               if (_count > 0)
               {
                   _out = true;
               }
               else
               {
                   _out = false;
               }           				
            }			
            catch (Exception E)
            {             
                string strLog = string.Empty;
                strLog = "异常信息:" + E.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            // true when at least one row matched the condition.
            return _out;
        }
       #endregion ISEARCH接口方法  
    }
}
