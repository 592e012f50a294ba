/*
 * Maps the shop_SmsQueue table to SmsQueue objects and implements ISmsQueue on top of the static
 * SqlHelper class. Most data-access methods do the same four things: build the SQL as text, turn
 * null parameter values into DBNull.Value, call SqlHelper inside a try block, and rethrow any
 * failure as a DALException that carries the original message and the SQL text. Most operations
 * come in pairs. One version runs on its own; the other takes a TransactionManager, runs on
 * p_trans.Trans and leaves commit and rollback to the caller. The Find methods rely on FillEntity,
 * which reads columns by position, so the select lists and the ordinals in FillEntity must keep
 * the same column order.
 */
#region Using Directives
using System;


using System.Data;

using System.Data.SqlClient;

using Shop.DAL;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
using System.Collections.Generic;
using System.Text;
#endregion 

namespace Shop.DAL { 
	/// <summary>
	/// 类名：SmsQueueDAL
	/// </summary>
	public class SmsQueueDAL : ISmsQueue
	{ 
		#region ISmsQueue 成员

        #region Insert

        /// <summary>
		/// 向数据库表增加一条新记录。
		/// </summary>
		///<param name="entity">实体类</param>
		public int Insert(SmsQueue entity)
		{
			// Holds whatever SqlHelper.ExecuteNonQuery returns; it stays 0 only if that call
			// returns 0, because any failure leaves the method by throwing.
			int val = 0;
			StringBuilder strSql = new StringBuilder();
			// GUIDCode is not in the column list, so whatever entity.GUIDCode holds is ignored and
			// the key comes from the table itself.
			strSql.Append("insert into shop_SmsQueue(");
			strSql.Append("smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@smsTitle,@smsContent,@receiptorMobi,@memberID,@creator,@createDate,@emailStatus,@isTrash)");
			 
			// The array order fixes the meaning of each index below: prams[0] is @smsTitle through
			// prams[7] is @isTrash. Inserting a parameter in the middle shifts every assignment
			// that follows it.
			SqlParameter[] prams =
			{
				new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				new SqlParameter("@smsContent", SqlDbType.NVarChar),
				new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				new SqlParameter("@memberID", SqlDbType.VarChar),
				new SqlParameter("@creator", SqlDbType.VarChar),
				new SqlParameter("@createDate", SqlDbType.DateTime),
				new SqlParameter("@emailStatus", SqlDbType.Int),
				new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Each index must match the parameter declared at the same position above. The names
			// only tie the values to the placeholders in the SQL text, not to these indexes.
			prams[0].Value = entity.SmsTitle;
			prams[1].Value = entity.SmsContent;
			prams[2].Value = entity.ReceiptorMobi;
			prams[3].Value = entity.MemberID;
			prams[4].Value = entity.Creator;
			prams[5].Value = entity.CreateDate;
			prams[6].Value = entity.EmailStatus;
			prams[7].Value = entity.IsTrash;
		 
			// A SqlParameter whose Value is null counts as not supplied in ADO.NET, so the command
			// would fail. DBNull.Value sends a SQL NULL instead; for example, a null Creator is
			// stored as NULL in the creator column.
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				// The return value is handed back to the caller unchanged.
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
			
				// Only the message text of the original exception goes into DALException, together
				// with the full SQL, so the failing statement can be seen from the message alone.
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}

        /// <summary>
        /// 向数据库表增加新记录列表。
        /// </summary>
        ///<param name="entityList">实体类列表</param>
        public int Insert(List<SmsQueue> entityList)
        {
            // Counts statements that ran without throwing, not rows reported by the database.
            int val = 0;
            StringBuilder strSql;

            // An empty list makes no database call and returns 0. A null list throws at the
            // foreach, before any try block, so that exception is not turned into a DALException.
            foreach (SmsQueue entity in entityList)
            {

                // Each entity gets a new builder and a new parameter array. A SqlParameter can
                // belong to only one command's parameter collection at a time, so reusing the
                // array across commands would fail.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_SmsQueue(");
                strSql.Append("smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@smsTitle,@smsContent,@receiptorMobi,@memberID,@creator,@createDate,@emailStatus,@isTrash)");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				    new SqlParameter("@smsContent", SqlDbType.NVarChar),
				    new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				    new SqlParameter("@memberID", SqlDbType.VarChar),
				    new SqlParameter("@creator", SqlDbType.VarChar),
				    new SqlParameter("@createDate", SqlDbType.DateTime),
				    new SqlParameter("@emailStatus", SqlDbType.Int),
				    new SqlParameter("@isTrash", SqlDbType.Bit)};
                prams[0].Value = entity.SmsTitle;
                prams[1].Value = entity.SmsContent;
                prams[2].Value = entity.ReceiptorMobi;
                prams[3].Value = entity.MemberID;
                prams[4].Value = entity.Creator;
                prams[5].Value = entity.CreateDate;
                prams[6].Value = entity.EmailStatus;
                prams[7].Value = entity.IsTrash;

                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), prams);
                    // The counter goes up once for each statement that did not throw. For three
                    // entities the result is 3, whatever each ExecuteNonQuery call returned.
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    // The first failure ends the loop. Statements for earlier entities have
                    // already been sent, each as a separate call, and the count so far is lost
                    // with the exception.
                    throw new DALException(ExceptionStr);
                }
            }

            return val;
        }
		
		/// <summary>
		/// 向数据库表增加一条新记录。
		/// </summary>
		///<param name="p_trans">事务管理器</param>
		///<param name="entity">实体类</param>
		public int Insert(TransactionManager p_trans,SmsQueue entity)
		{
			// Same statement as the non-transactional Insert, but it runs on the caller's
			// transaction, so the new row only becomes permanent if the caller commits p_trans.
			int val = 0;
			StringBuilder strSql= new StringBuilder();
			strSql.Append("insert into shop_SmsQueue(");
			strSql.Append("smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@smsTitle,@smsContent,@receiptorMobi,@memberID,@creator,@createDate,@emailStatus,@isTrash)");
			 
			SqlParameter[] prams =
			{
				new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				new SqlParameter("@smsContent", SqlDbType.NVarChar),
				new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				new SqlParameter("@memberID", SqlDbType.VarChar),
				new SqlParameter("@creator", SqlDbType.VarChar),
				new SqlParameter("@createDate", SqlDbType.DateTime),
				new SqlParameter("@emailStatus", SqlDbType.Int),
				new SqlParameter("@isTrash", SqlDbType.Bit)};		 
			prams[0].Value = entity.SmsTitle;
			prams[1].Value = entity.SmsContent;
			prams[2].Value = entity.ReceiptorMobi;
			prams[3].Value = entity.MemberID;
			prams[4].Value = entity.Creator;
			prams[5].Value = entity.CreateDate;
			prams[6].Value = entity.EmailStatus;
			prams[7].Value = entity.IsTrash;
		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				// The CommandType.Text overload of SqlHelper is used with p_trans.Trans. A null
				// p_trans raises its NullReferenceException inside this try block, so it also
				// comes out as a DALException.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}

        /// <summary>
        /// 向数据库表增加一条新记录。
        /// </summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entityList">实体类</param>
        public int Insert(TransactionManager p_trans, List<SmsQueue> entityList)
        {
            // All entities are inserted on the same transaction. If the second of three entities
            // fails, the first insert is still pending in p_trans, and the caller's commit or
            // rollback decides whether it stays.
            int val = 0;
            StringBuilder strSql;

            foreach (SmsQueue entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_SmsQueue(");
                strSql.Append("smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@smsTitle,@smsContent,@receiptorMobi,@memberID,@creator,@createDate,@emailStatus,@isTrash)");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				    new SqlParameter("@smsContent", SqlDbType.NVarChar),
				    new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				    new SqlParameter("@memberID", SqlDbType.VarChar),
				    new SqlParameter("@creator", SqlDbType.VarChar),
				    new SqlParameter("@createDate", SqlDbType.DateTime),
				    new SqlParameter("@emailStatus", SqlDbType.Int),
				    new SqlParameter("@isTrash", SqlDbType.Bit)};
                prams[0].Value = entity.SmsTitle;
                prams[1].Value = entity.SmsContent;
                prams[2].Value = entity.ReceiptorMobi;
                prams[3].Value = entity.MemberID;
                prams[4].Value = entity.Creator;
                prams[5].Value = entity.CreateDate;
                prams[6].Value = entity.EmailStatus;
                prams[7].Value = entity.IsTrash;


                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The return value of this call is discarded; the count below depends only on
                    // whether the call threw.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), prams);
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(ExceptionStr);
                }
            }

            return val;
        }

        #endregion Insert

        #region Update
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		///<param name="entity">实体类</param>
		public int Update(SmsQueue entity)
		{
			// Rewrites every stored column of the row identified by entity.GUIDCode, creator and
			// createDate included, so the entity must carry the full current state, not just the
			// changed fields.
			int val = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_SmsQueue set ");
			strSql.Append("smsTitle=@smsTitle,");
			strSql.Append("smsContent=@smsContent,");
			strSql.Append("receiptorMobi=@receiptorMobi,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("emailStatus=@emailStatus,");
			strSql.Append("isTrash=@isTrash");			
			// Rows are matched only on GUIDCode. If no row has that key, nothing changes and no
			// exception is raised here.
			strSql.Append(" where GUIDCode=@GUIDCode ");			
			 
			// @GUIDCode comes first in the array but last in the SQL text. SqlClient binds
			// parameters by name, so the array order only matters for the index assignments below.
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				new SqlParameter("@smsContent", SqlDbType.NVarChar),
				new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				new SqlParameter("@memberID", SqlDbType.VarChar),
				new SqlParameter("@creator", SqlDbType.VarChar),
				new SqlParameter("@createDate", SqlDbType.DateTime),
				new SqlParameter("@emailStatus", SqlDbType.Int),
				new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Indexes are shifted by one compared with Insert because prams[0] holds the key.
			// prams[8] is therefore @isTrash.
			prams[0].Value = entity.GUIDCode;
			prams[1].Value = entity.SmsTitle;
			prams[2].Value = entity.SmsContent;
			prams[3].Value = entity.ReceiptorMobi;
			prams[4].Value = entity.MemberID;
			prams[5].Value = entity.Creator;
			prams[6].Value = entity.CreateDate;
			prams[7].Value = entity.EmailStatus;
			prams[8].Value = entity.IsTrash;
		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				// Passes SqlHelper's return value through, so a caller can compare it with 0 to
				// see whether the key matched anything.
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        ///<param name="entityList">实体类</param>
        public int Update(List<SmsQueue> entityList)
        {
            // Issues one UPDATE per entity, each as a separate call with no shared transaction.
            int val = 0;
            
            StringBuilder strSql;
           
            foreach (SmsQueue entity in entityList)
            {
                // A new builder and parameter array for each entity, for the same reason as in the
                // list Insert: a parameter cannot sit in two commands' collections.
                strSql = new StringBuilder();
                strSql.Append("update  shop_SmsQueue set ");
                strSql.Append("smsTitle=@smsTitle,");
                strSql.Append("smsContent=@smsContent,");
                strSql.Append("receiptorMobi=@receiptorMobi,");
                strSql.Append("memberID=@memberID,");
                strSql.Append("creator=@creator,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("emailStatus=@emailStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				    new SqlParameter("@smsContent", SqlDbType.NVarChar),
				    new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				    new SqlParameter("@memberID", SqlDbType.VarChar),
				    new SqlParameter("@creator", SqlDbType.VarChar),
				    new SqlParameter("@createDate", SqlDbType.DateTime),
				    new SqlParameter("@emailStatus", SqlDbType.Int),
				    new SqlParameter("@isTrash", SqlDbType.Bit)};
                prams[0].Value = entity.GUIDCode;
                prams[1].Value = entity.SmsTitle;
                prams[2].Value = entity.SmsContent;
                prams[3].Value = entity.ReceiptorMobi;
                prams[4].Value = entity.MemberID;
                prams[5].Value = entity.Creator;
                prams[6].Value = entity.CreateDate;
                prams[7].Value = entity.EmailStatus;
                prams[8].Value = entity.IsTrash;


                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), prams);
                    // Counts executed statements rather than matched rows. Two entities whose
                    // GUIDCode values match no row still produce a result of 2.
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    // The exception stops the loop. Entities updated earlier in the list stay as
                    // they were sent.
                    throw new DALException(ExceptionStr);
                }
            }

            return val;
        }
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		///<param name="p_trans">事务管理器</param>
		///<param name="entity">实体类</param>
		public int Update(TransactionManager p_trans,SmsQueue entity)
		{
			// Transactional form of the single Update. The changed row remains subject to the
			// caller's commit or rollback of p_trans.
			int val = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_SmsQueue set ");
			strSql.Append("smsTitle=@smsTitle,");
			strSql.Append("smsContent=@smsContent,");
			strSql.Append("receiptorMobi=@receiptorMobi,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("emailStatus=@emailStatus,");
			strSql.Append("isTrash=@isTrash");			
			strSql.Append(" where GUIDCode=@GUIDCode ");			
			 
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				new SqlParameter("@smsContent", SqlDbType.NVarChar),
				new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				new SqlParameter("@memberID", SqlDbType.VarChar),
				new SqlParameter("@creator", SqlDbType.VarChar),
				new SqlParameter("@createDate", SqlDbType.DateTime),
				new SqlParameter("@emailStatus", SqlDbType.Int),
				new SqlParameter("@isTrash", SqlDbType.Bit)};
			prams[0].Value = entity.GUIDCode;
			prams[1].Value = entity.SmsTitle;
			prams[2].Value = entity.SmsContent;
			prams[3].Value = entity.ReceiptorMobi;
			prams[4].Value = entity.MemberID;
			prams[5].Value = entity.Creator;
			prams[6].Value = entity.CreateDate;
			prams[7].Value = entity.EmailStatus;
			prams[8].Value = entity.IsTrash;
		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				// A null p_trans fails inside this try block and is therefore reported as a
				// DALException.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        ///<param name="p_trans">事务管理器</param>
        ///<param name="entityList">实体类</param>
        public int Update(TransactionManager p_trans, List<SmsQueue> entityList)
        {
            // Every entity is updated on the one transaction from p_trans, so the caller can roll
            // back the whole batch when DALException is thrown partway through.
            int val = 0;
          
            StringBuilder strSql;
            

            foreach (SmsQueue entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_SmsQueue set ");
                strSql.Append("smsTitle=@smsTitle,");
                strSql.Append("smsContent=@smsContent,");
                strSql.Append("receiptorMobi=@receiptorMobi,");
                strSql.Append("memberID=@memberID,");
                strSql.Append("creator=@creator,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("emailStatus=@emailStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@smsTitle", SqlDbType.NVarChar),
				    new SqlParameter("@smsContent", SqlDbType.NVarChar),
				    new SqlParameter("@receiptorMobi", SqlDbType.VarChar),
				    new SqlParameter("@memberID", SqlDbType.VarChar),
				    new SqlParameter("@creator", SqlDbType.VarChar),
				    new SqlParameter("@createDate", SqlDbType.DateTime),
				    new SqlParameter("@emailStatus", SqlDbType.Int),
				    new SqlParameter("@isTrash", SqlDbType.Bit)};
                prams[0].Value = entity.GUIDCode;
                prams[1].Value = entity.SmsTitle;
                prams[2].Value = entity.SmsContent;
                prams[3].Value = entity.ReceiptorMobi;
                prams[4].Value = entity.MemberID;
                prams[5].Value = entity.Creator;
                prams[6].Value = entity.CreateDate;
                prams[7].Value = entity.EmailStatus;
                prams[8].Value = entity.IsTrash;


                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), prams);
                    // The increment happens only after the call returns, so a throwing update is
                    // not counted.
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(ExceptionStr);
                }
            }

            return val;
        }

        #endregion Update

        #region Delete
		
		///<param name="entity">实体类</param>
		public int Delete(SmsQueue entity)
		{
			// Only entity.GUIDCode is used; the entity's other fields have no effect on which row
			// is removed.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			 
			// This constructor infers the parameter type from the value instead of declaring it as
			// Update does, so the key goes out with whatever type entity.GUIDCode has.
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", entity.GUIDCode)					};

		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
				
		///<param name="p_strKey">关键字ID</param>
		public int Delete(string p_strKey)
		{
			// Deletes by key given as text. The result is whatever SqlHelper returns for the
			// DELETE.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			 
			// The type is inferred from the string, so the key is sent as a string and SQL Server
			// has to convert it to compare with GUIDCode. A null key becomes DBNull.Value, and
			// GUIDCode = NULL matches no row under standard null comparison.
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", p_strKey)					};
		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
		
		///<param name="p_strWhere">带参数的where语句</param>
        ///<param name="parameters">参数列表</param> 
		public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
			// Deletes every row that matches a caller-supplied condition.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			// p_strWhere is placed after the keyword exactly as given and must be a complete
			// condition whose @names match the parameters. An empty string leaves a bare where,
			// which fails and surfaces as DALException.
			strSql.Append(" where "+p_strWhere);
			 
			
			// params arrives as an empty array when the caller passes no arguments, and as null
			// only when null is passed explicitly; both cases skip the loop.
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
		
		///<param name="p_trans">事务管理器</param>
		///<param name="entity">实体类</param>
		public int Delete(TransactionManager p_trans, SmsQueue entity)
		{
			// Transactional delete by entity. Only entity.GUIDCode is read.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			 
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", entity.GUIDCode)					};

		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				// The delete stays pending in p_trans until the caller commits or rolls back.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
				
		///<param name="p_trans">事务管理器</param>
		///<param name="p_strKey">关键字ID</param> 
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			// Transactional delete by string key; the key is handled as in Delete(string).
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			 
			SqlParameter[] prams =
			{
				new SqlParameter("@GUIDCode", p_strKey)					};

		
			
			foreach (SqlParameter param in prams)
			{
				if(param.Value == null)
				{
					param.Value = DBNull.Value;
				}
			}
			
			try
			{
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),prams);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}

		///<param name="p_trans">事务管理器</param>
		///<param name="p_strWhere">带参数的where语句</param>
        ///<param name="parameters">参数列表</param> 
		public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
		{
			// Transactional delete with a caller-supplied condition. p_strWhere has the same
			// requirements as in the non-transactional version.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_SmsQueue ");
			strSql.Append(" where "+p_strWhere);
			 
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// Caller-supplied parameter objects are passed on directly, and their null Values
				// have already been replaced with DBNull.Value. That replacement is visible to the
				// caller afterwards.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				
				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
		
		///<param name="entityList">实体类列表</param>
		public int Delete(List<SmsQueue> entityList)
		{
			// Deletes each entity by its GUIDCode with a separate call per entity. An empty list
			// returns 0 without touching the database.
			int val = 0;
			
			StringBuilder strSql;

			foreach (SmsQueue entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_SmsQueue ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@GUIDCode", entity.GUIDCode)					};



                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), prams);
                    // Counts executed DELETE statements, so entities whose key no longer exists
                    // still add 1.
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(ExceptionStr);
                }
            }
			
			return val;
		}

        ///<param name="p_trans">事务管理器</param> 
        ///<param name="entityList">实体类列表</param>
        public int Delete(TransactionManager p_trans, List<SmsQueue> entityList)
        {
            // Batch delete on one transaction. If an entity fails, the earlier deletes stay
            // pending in p_trans and the caller decides their fate.
            int val = 0;
            
            StringBuilder strSql;

            foreach (SmsQueue entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_SmsQueue ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] prams =
			    {
				    new SqlParameter("@GUIDCode", entity.GUIDCode)					};



                foreach (SqlParameter param in prams)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each statement runs on the same p_trans.Trans, so all of them share the
                    // caller's transaction scope.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), prams);
                    val++;
                }
                catch (Exception Err)
                {
                    string ExceptionStr = string.Empty;

                    ExceptionStr = "异常信息:" + Err.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(ExceptionStr);
                }
            }

            return val;
        }

        #endregion Delete

        #region Clear
		
		/// <summary>
		/// 清空一个表
		/// </summary>
		public int Clear()
		{
			// Removes all rows of shop_SmsQueue with an unconditional DELETE. The result is
			// whatever SqlHelper returns for that statement.
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_SmsQueue ");
			
			try
			{
				// null is passed explicitly because the statement has no placeholders.
				val = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();

				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
		
		/// <summary>
		/// 清空一个表
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		public int Clear(TransactionManager p_trans)
		{
			int val = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_SmsQueue ");
			
			try
			{
				// Inside a transaction the cleared rows can still be restored if the caller rolls
				// back p_trans.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), null);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();

				throw new DALException(ExceptionStr);
			}	
			
			return val;
		}
		#endregion Clear


		#region FillEntity

        /// <summary>
        /// 实体类赋值
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(SmsQueue entity, SqlDataReader rd)
        {   
           // Fills the given entity from one row: it calls Read once and uses the first row. The
           // caller must make sure the reader has a row, as Find does by checking HasRows; any
           // further rows are ignored.
           rd.Read();
            
            // Ordinals 0 to 8 follow the column order of the select lists in Find. NULL columns
            // get defaults: 0 for GUIDCode and EmailStatus, an empty string for text, false for
            // IsTrash.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Text values are trimmed, so a stored value with surrounding spaces such as "  Hi  "
            // comes back as "Hi". Saving that entity again writes the trimmed form.
            entity.SmsTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.SmsContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.ReceiptorMobi = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.MemberID = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.Creator = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            // A NULL createDate becomes 1901-01-01, so callers can tell a missing date by that
            // value rather than by null.
            entity.CreateDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
            entity.EmailStatus = rd[7] == DBNull.Value? 0:  rd.GetInt32(7);
            entity.IsTrash = rd[8] == DBNull.Value? false:  rd.GetBoolean(8);
        }

        /// <summary>
        /// 实体类赋值
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(List<SmsQueue> entityList, SqlDataReader rd)
        {
            // Reads until the reader runs out and appends one new SmsQueue per row. Existing items
            // in entityList are kept, so calling twice with the same list adds the rows twice.
            while (rd.Read())
            {
                SmsQueue entity = new SmsQueue();
	
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.SmsTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.SmsContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.ReceiptorMobi = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.MemberID = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.Creator = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.CreateDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.EmailStatus = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
                entity.IsTrash = rd[8] == DBNull.Value ? false : rd.GetBoolean(8);

                // Each row is added in reader order, which follows any order by clause the caller
                // gave Find.
                entityList.Add(entity);
            }
        }

        #endregion FillEntity

        #region Find
		
		/// <summary>
		/// 从数据库检索数据，返回实体。
		/// </summary>
		///<param name="entity">实体类</param>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>

		public void Find(SmsQueue entity,string p_strWhere,params SqlParameter[] parameters)
		{
			// Looks up one record and copies its columns into the caller's entity object.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
			strSql.Append(" from shop_SmsQueue");
			
			// Only the empty string means no filter here. To omit the condition, pass "", because
			// a null p_strWhere is not equal to "" and takes this branch.
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// The reader stays open until the finally block, because FillEntity reads from it
				// inside this try.
				rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);

                // FillEntity is called only when there is at least one row, so its single Read
                // lands on the first row. With no match the entity's fields are left as the caller
                // set them.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(Exception Err)
			{
                entity = null;
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			finally
			{
				// Closing in finally releases the reader on success, on no rows and on exceptions
				// alike.
				if (rd != null)
				{
					rd.Close();
				}
			}
							
		}
		
		/// <summary>
		/// 从数据库检索数据，返回实体列表。
		/// </summary>
		///<param name="entityList">实体列表</param>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="p_strOrderBy">排序语句</param> 
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>
		public void Find(List<SmsQueue> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Loads all matching records into the caller's list. The optional where and order by
			// texts are appended as given.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
			strSql.Append(" from shop_SmsQueue");
			 
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			
			// As with p_strWhere, only "" skips the clause; the order by text must be a valid
			// column list such as "createDate desc".
			if(p_strOrderBy != "")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{				
				// The select lists the same nine columns in the order the FillEntity ordinals
				// expect.
				rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Matching rows are appended to the list passed in, so the caller sees them
                    // through its own reference.
                    FillEntity(entityList, rd);
                }
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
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
		/// 从数据库检索数据，返回实体。
		/// </summary>
		///<param name="p_trans">事务管理器</param>
		///<param name="entity">实体类</param>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param> 	
		public void Find(TransactionManager p_trans, SmsQueue entity,string p_strWhere,params SqlParameter[] parameters)
		{
			// Transactional single-record lookup. The select runs on p_trans.Trans, so it sees
			// changes made earlier in the same transaction.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
			strSql.Append(" from shop_SmsQueue");
			
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// A null p_trans fails inside this try block and becomes a DALException. The
				// finally block then finds rd still null and skips Close.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity =null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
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
		/// 从数据库检索数据，返回实体列表。
		/// </summary>
		///<param name="p_trans">事务管理器</param>
		///<param name="entityList">实体列表</param>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="p_strOrderBy">排序语句</param> 
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>
		public void Find(TransactionManager p_trans, List<SmsQueue> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Transactional list lookup with the same where and order by rules as the
			// non-transactional version.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash");
		 
			strSql.Append(" from shop_SmsQueue");
			 
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			
			if(p_strOrderBy != "")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// The reader is opened on the caller's transaction and closed in finally before
				// control returns.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);

                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			finally
			{
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		#endregion Find
		
		#region GetDataTable
		/// <summary>
		/// 从数据库检索数据，返回数据表(DataTable)。
		/// </summary>
		///<param name="p_dt">数据表</param>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="p_strOrderBy">排序语句</param> 
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Fills the caller-supplied DataTable rather than creating one, so columns and rows
			// are added to whatever p_dt already holds.
			string strSQL = string.Empty;
			strSQL="select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash from shop_SmsQueue";
			
			// Unlike Find, this method treats both null and "" as no condition.
			if(p_strWhere != null && p_strWhere !="")
			{
				strSQL=strSQL  + " where "  + p_strWhere;
			}
			
			if(p_strOrderBy != null && p_strOrderBy !="")
			{
				strSQL=strSQL + " order by " + p_strOrderBy;
			}
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The same nine columns are selected, but FillEntity is not used; column names in
				// p_dt come from the select list.
				SqlHelper.FillDataTable(strSQL, p_dt, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSQL.ToString();
				throw new DALException(ExceptionStr);
			}
		}
		#endregion GetDataTable
		
		#region GetPageDataTable
		/// <summary>
		/// 从数据库检索分页数据，返回数据表(DataTable)。
		/// </summary>
		///<param name="p_strTableName">表名</param>
		///<param name="p_strFields">检索字段</param>
		///<param name="p_strKey">关键字集</param>
		///<param name="p_strWhere">查询条件</param>
		///<param name="p_iCurrentPage">当前页</param>
		///<param name="p_iPageSize">每页大小(行数)</param>
		///<param name="p_dt">数据表</param>
		///<param name="p_iTotalRows">总行数</param>
		public void GetPageDataTable(string p_strTableName,
										string p_strFields,
										string p_strKey,
										string p_strWhere, 
										int p_iCurrentPage, 
										int p_iPageSize,
										DataTable p_dt,
										out int p_iTotalRows)
		{			
			try
			{
				// Pure delegation: table name, field list, key, condition and paging values go
				// straight to SqlHelper.FillPageDataTable, which sets p_iTotalRows and fills p_dt.
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}   
			catch(Exception Err)
			{
				// The message here has no SQL text because this method builds none itself.
				p_iTotalRows = 0;
				string ExceptionStr = string.Empty;
				ExceptionStr = "异常信息：" + Err.Message;
				throw new DALException(ExceptionStr);
			}
		}
		
		/// <summary>
		/// 从数据库检索分页数据，返回数据表(DataTable)，并返回输出参数
		/// </summary>
		///<param name="p_strWhere">带参数的where语句</param>
		///<param name="p_iPageSize">页面大小(行数)</param>
		///<param name="p_iCurPage">当前页</param>
		///<param name="p_iTotalRows">总行数</param>
		///<param name="p_strOrder">排序语句</param>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			// Returns one page of rows and reports the total row count for the same condition
			// through p_iTotalRows.
			string strSql = string.Empty;
			string strSQLCount = string.Empty;
			int iFirstRow = 0;
			DataTable p_dt = new DataTable();

			// p_iCurPage starts at 1. For example, page 3 with 20 rows per page gives iFirstRow =
			// (3 - 1) * 20 = 40, and page 1 gives 0.
			iFirstRow = (p_iCurPage - 1)*p_iPageSize;
	
			strSql = "select GUIDCode,smsTitle,smsContent,receiptorMobi,memberID,creator,createDate,emailStatus,isTrash";
			strSql += " from shop_SmsQueue";
			
			// The count query shares the where condition but has no order by, so p_iTotalRows
			// covers all matching rows, not just the page.
			strSQLCount="select count(1) ";
			strSQLCount += " from shop_SmsQueue ";

			
			// The same condition is appended to both queries so that the page and the total
			// describe the same set of rows.
			if(p_strWhere != "" && p_strWhere != null)
			{
				strSql = strSql + " where " + p_strWhere;
				strSQLCount = strSQLCount + " where " + p_strWhere;
			}
			
			if(p_strOrder != "" && p_strOrder != null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
	
			// No parameters are passed, so p_strWhere must use literal values rather than @names.
			SqlParameter[] parameters = null;
			try
			{	
				// The offset and page size go to SqlHelper, which returns the page as a new
				// DataTable in place of the empty one created above.
				p_dt = SqlHelper.FillPageDataTable(strSql, iFirstRow, p_iPageSize, parameters);
			}
			catch(Exception Err)
			{
			    p_dt = null;		
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			// The count runs after the page query and outside the try block, so an exception from
			// it is not converted to DALException. The (int) cast unboxes the value returned for
			// count(1).
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSQLCount));
			return p_dt;
		}
		#endregion GetPageDataTable

		#region FillDataTable
		
		/// <summary>
		/// 从数据库检索数据，返回数据表(DataTable)。
		/// </summary>
		///<param name="p_strSql">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			// Runs any query text the caller gives, not only queries against shop_SmsQueue, and
			// returns the result in a new DataTable.
			DataTable p_dt = new DataTable();

			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// The DataTable is created here and filled by SqlHelper, so the caller always gets
				// a fresh table unless an exception is thrown.
				SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ p_strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			return p_dt;
		}		
		
		/// <summary>
		/// 从数据库检索数据，返回数据表(DataTable)。
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		///<param name="p_strSql">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
		{
			// Transactional form of FillDataTable; the query runs on p_trans.Trans and so sees
			// uncommitted changes from the same transaction.
			DataTable p_dt = new DataTable();

			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text, p_strSql, p_dt, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ p_strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			return p_dt;
		}

		#endregion FillDataTable

		#region ExecuteNonQuery
		
		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		///<param name="cmdText">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Runs arbitrary non-query SQL and returns SqlHelper's result. Errors are wrapped with
			// the command text.
			int val = 0;
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// cmdText is used as given; any @names in it must have matching entries in
				// parameters.
				val = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ cmdText;
				throw new DALException(ExceptionStr);
			}
			
			return val;
		}		
		
		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		///<param name="cmdText">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Transactional pass-through for non-query SQL; the caller controls commit and
			// rollback.
			int val = 0;
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// A null p_trans is caught here and rethrown as DALException.
				val = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ cmdText;
				throw new DALException(ExceptionStr);
			}
			
			return val;
		}
		
		#endregion ExecuteNonQuery
		
		#region	ExecuteScalar
		
		/// <summary>
		/// 执行查询返回结果集中的第一行第一列
		/// </summary>
		///<param name="cmdText">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the first column of the first row as an object, exactly as SqlHelper returns
			// it. Callers cast it themselves.
			object val = null;
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// The result is passed through without conversion, so any database NULL or missing
				// row comes back in whatever form SqlHelper gives.
				val = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ cmdText;
				throw new DALException(ExceptionStr);
			}
			
			return val;
		}

		/// <summary>
		/// 执行查询返回结果集中的第一行第一列
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		///<param name="cmdText">查询语句</param>
		///<param name="parameters">SQL查询语句中用到的SqlParameter参数列表</param>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Transactional form of ExecuteScalar, reading within p_trans.
			object val = null;
			
			if(parameters != null)
			{
				foreach (SqlParameter param in parameters)
				{
					if(param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				val = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ cmdText;
				throw new DALException(ExceptionStr);
			}
			
			return val;
		}
		#endregion  ExecuteScalar
		
		#region DataExists

		/// <summary>
		/// 判断满足Where条件的记录是否存在
		/// </summary>
		///<param name="strWhere">带参数的where的语句</param>
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{   
			// Answers true when at least one row matches strWhere. With a null or empty condition
			// it checks whether the table has any rows at all.
			bool isExist = false;
			int iCount = 0;

			StringBuilder strSql=new StringBuilder();
			
			// count(1) counts matching rows. The result is compared with zero below rather than
			// returned.
			strSql.Append("select count(1) from shop_SmsQueue");
			
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
			
			try
			{
				// The (int) cast unboxes the count; any positive count, such as 3, gives true.
				iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				
				if(iCount >0)
				{
					isExist = true;
				}
				else
				{
					isExist = false;
				}
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			
			return isExist;
		}
		
		
		/// <summary>
		/// 判断满足Where条件的记录是否存在
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		///<param name="strWhere">带参数的where的语句</param>
		///<param name="parameters">where语句中用到的SqlParameter参数列表</param>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			// Same check as IsExist, but run inside the caller's transaction with a table lock.
			bool isExist = false;
			int iCount = 0;

			StringBuilder strSql=new StringBuilder();
			
			// TABLOCKX makes SQL Server take an exclusive lock on the whole table. Inside the
			// caller's transaction the lock lasts until it commits or rolls back, so other
			// sessions cannot insert a matching row between this check and the caller's later
			// writes.
			strSql.Append("select count(1) from shop_SmsQueue WITH (TABLOCKX)");
			
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
			
			try
			{
				// A null p_trans fails inside this try block and is therefore reported as a
				// DALException.
				iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				
				if(iCount >0)
				{
					isExist = true;
				}
				else
				{
					isExist = false;
				}
			}
			catch(Exception Err)
			{
				string ExceptionStr = string.Empty;
				ExceptionStr ="异常信息:" + Err.Message + ";SQL语句:"+ strSql.ToString();
				throw new DALException(ExceptionStr);
			}
			
			return isExist;
		}
		#endregion DataExists

        #endregion ISmsQueue 成员
	} 
} 
