/*
 * Reads and writes rows of the shop_emailQueue table as EmailQueue objects through SqlHelper, as
 * the IEmailQueue implementation. Most operations come in two overloads: one runs the command on
 * its own, and one takes a TransactionManager and runs it on p_trans.Trans with CommandType.Text.
 * Each method builds its SQL text, binds SqlParameters, replaces null parameter values with
 * DBNull.Value, runs the command, and rethrows any failure as a DALException carrying the driver
 * message and the SQL text. Reads share one fixed select list, and FillEntity depends on its
 * column positions. Results reach the caller through an entity, list or DataTable it passes in, or
 * through a returned value or DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;




namespace Shop.DAL

 {
	
	    /// <summary>
	    /// 表Shop_EmailQueue数据层
	    /// </summary>


public class EmailQueueDAL:IEmailQueue
{




		/// <summary>
		/// 添加一条数据
		/// </summary>
        /// <param name="entity">实体</param>
		/// <returns></returns>
		public int Insert(EmailQueue entity)
		{
			// Holds the value returned by SqlHelper.ExecuteNonQuery. If that call throws, the
			// method leaves through the DALException below and never returns this 0.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			// GUIDCode is not in the column list. The inserted row's key therefore comes from the
			// table definition, entity.GUIDCode is ignored, and the new key is not written back to
			// the entity.
			strSql.Append("insert into shop_emailQueue(");
			strSql.Append("emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@emailTitle,@emailContent,@emailReceiptor,@memberID,@creator,@createDate,@emailStatus,@isTrash)");
        	
			// Parameters bind to the placeholders by name, but the value assignments below use
			// array index. Keep this array and those assignments in the same order when a column
			// is added or moved.
			SqlParameter[] parameters = {
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// No Size is set on the NVarChar and VarChar parameters, so ADO.NET sizes each one
			// from the value it is given.
			parameters[0].Value = entity.EmailTitle;
			parameters[1].Value = entity.EmailContent;
			parameters[2].Value = entity.EmailReceiptor;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.EmailStatus;
			parameters[7].Value = entity.IsTrash;

            // ADO.NET does not send a parameter whose Value is null as SQL NULL, so it is replaced
            // with DBNull.Value and the column receives NULL. A non-nullable value type such as a
            // DateTime or int boxes to a non-null object, so only reference-typed properties can
            // take this branch.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

		    // Connection errors, constraint violations and type conversion errors all become one
		    // DALException built from a string. The original exception is not passed to
		    // DALException, so its type and stack trace do not reach the caller.
		    try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
        /// <summary>
		/// 添加一批数据
		/// </summary>
        /// <param name="entityList">实体</param>
		/// <returns></returns>
		public int Insert(List<EmailQueue> entityList)
		{
            // Counts entities, not rows. Each pass issues one insert and adds 1 once SqlHelper
            // returns, and the row count SqlHelper reports is not used. An empty list returns 0
            // without touching the database, and a null list throws NullReferenceException at the
            // foreach before any SQL runs.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                // The SQL text and parameters are rebuilt for every entity so that no SqlParameter
                // is reused across commands. A SqlParameter can belong to only one parameter
                // collection at a time.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_emailQueue(");
                strSql.Append("emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@emailTitle,@emailContent,@emailReceiptor,@memberID,@creator,@createDate,@emailStatus,@isTrash)");

                SqlParameter[] parameters = {
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.EmailTitle;
                parameters[1].Value = entity.EmailContent;
                parameters[2].Value = entity.EmailReceiptor;
                parameters[3].Value = entity.MemberID;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.EmailStatus;
                parameters[7].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                // The first failing entity ends the loop with a DALException, and the count
                // reached so far is not returned. Example: with five entities and a failure on the
                // third, two inserts have already been sent as separate commands outside any
                // caller transaction, and the caller sees only the exception.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }			
			return iRet;
		}
       
        /// <summary>
		/// 添加一条数据
		/// </summary>
		/// <param name="p_trans">事务</param>
		/// <param name="entity">实体</param>
		/// <returns></returns>
		public int Insert(TransactionManager p_trans, EmailQueue entity)
		{
			// Runs the same insert as the standalone overload, but inside the caller's
			// transaction, so the row's fate follows that transaction's commit or rollback.
			// p_trans must be non-null and hold an open transaction. This method never begins,
			// commits or rolls back anything itself.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_emailQueue(");
			strSql.Append("emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@emailTitle,@emailContent,@emailReceiptor,@memberID,@creator,@createDate,@emailStatus,@isTrash)");
        	
			SqlParameter[] parameters = {
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.EmailTitle;
			parameters[1].Value = entity.EmailContent;
			parameters[2].Value = entity.EmailReceiptor;
			parameters[3].Value = entity.MemberID;
			parameters[4].Value = entity.Creator;
			parameters[5].Value = entity.CreateDate;
			parameters[6].Value = entity.EmailStatus;
			parameters[7].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
        
		    try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
        /// <summary>
		/// 添加一批数据
		/// </summary>
		/// <param name="p_trans">事务</param>
		/// <param name="entityList">实体</param>
		/// <returns></returns>
		public int Insert(TransactionManager p_trans, List<EmailQueue> entityList)
		{
            // Sends every insert on the one caller transaction. A DALException partway through
            // leaves the earlier inserts pending in that transaction, and the caller's rollback or
            // commit decides what happens to them. The return value is the number of entities
            // sent, as in the standalone batch.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_emailQueue(");
                strSql.Append("emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@emailTitle,@emailContent,@emailReceiptor,@memberID,@creator,@createDate,@emailStatus,@isTrash)");

                SqlParameter[] parameters = {
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.EmailTitle;
                parameters[1].Value = entity.EmailContent;
                parameters[2].Value = entity.EmailReceiptor;
                parameters[3].Value = entity.MemberID;
                parameters[4].Value = entity.Creator;
                parameters[5].Value = entity.CreateDate;
                parameters[6].Value = entity.EmailStatus;
                parameters[7].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }			
			return iRet;
		}

        /// <summary>
		/// 更新一条数据
		/// </summary>
        /// <param name="entity">实体</param>
		/// <returns></returns>
		public  int Update(EmailQueue entity)
		{
			// Overwrites every column except the key, including creator and createDate, with the
			// entity's current values, and writes NULL for any null string property. The row is
			// chosen by GUIDCode alone. If no row has that key, the statement still succeeds and
			// p_iRet comes back 0.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_emailQueue set ");
						strSql.Append("emailTitle=@emailTitle,");
			strSql.Append("emailContent=@emailContent,");
			strSql.Append("emailReceiptor=@emailReceiptor,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("emailStatus=@emailStatus,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			// @GUIDCode comes first in this array although it appears last in the SQL text.
			// Binding is by name, so only the index assignments below must follow this order. The
			// key is bound as Decimal, the same type FillEntity reads it back as.
			SqlParameter[] parameters = {
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Index 0 is the key, so every other value sits one index higher than in Insert.
			// Copying assignments between the two methods without shifting the indexes would put
			// each value into the wrong column.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.EmailTitle;
			parameters[2].Value = entity.EmailContent;
			parameters[3].Value = entity.EmailReceiptor;
			parameters[4].Value = entity.MemberID;
			parameters[5].Value = entity.Creator;
			parameters[6].Value = entity.CreateDate;
			parameters[7].Value = entity.EmailStatus;
			parameters[8].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

			try
            {
                p_iRet=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return p_iRet;
		}
       /// <summary>
		/// 更新一批数据
		/// </summary>
        /// <param name="entityList">实体</param>
		/// <returns></returns>
		public  int Update(List<EmailQueue> entityList)
		{
            // Issues one update per entity and counts each statement that runs, even one whose
            // GUIDCode matches no row, because SqlHelper's row count is not used. Example: keys 5,
            // 6 and an already deleted 7 return 3, although only two rows change.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                // Built fresh for each entity for the same reason as in the batch insert: a
                // SqlParameter cannot sit in two commands' collections.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_emailQueue set ");
                strSql.Append("emailTitle=@emailTitle,");
                strSql.Append("emailContent=@emailContent,");
                strSql.Append("emailReceiptor=@emailReceiptor,");
                strSql.Append("memberID=@memberID,");
                strSql.Append("creator=@creator,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("emailStatus=@emailStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;
                parameters[3].Value = entity.EmailReceiptor;
                parameters[4].Value = entity.MemberID;
                parameters[5].Value = entity.Creator;
                parameters[6].Value = entity.CreateDate;
                parameters[7].Value = entity.EmailStatus;
                parameters[8].Value = entity.IsTrash;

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
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }			
			return iRet;
		}

        /// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
		/// <returns></returns>
		public  int Update(TransactionManager p_trans,EmailQueue entity)
		{
			// Same statement and key rule as the standalone Update, run on the caller's
			// transaction. The changed row stays locked to other sessions until that transaction
			// ends.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_emailQueue set ");
						strSql.Append("emailTitle=@emailTitle,");
			strSql.Append("emailContent=@emailContent,");
			strSql.Append("emailReceiptor=@emailReceiptor,");
			strSql.Append("memberID=@memberID,");
			strSql.Append("creator=@creator,");
			strSql.Append("createDate=@createDate,");
			strSql.Append("emailStatus=@emailStatus,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			SqlParameter[] parameters = {
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.EmailTitle;
			parameters[2].Value = entity.EmailContent;
			parameters[3].Value = entity.EmailReceiptor;
			parameters[4].Value = entity.MemberID;
			parameters[5].Value = entity.Creator;
			parameters[6].Value = entity.CreateDate;
			parameters[7].Value = entity.EmailStatus;
			parameters[8].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
        
			try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return p_iRet;
		}
        /// <summary>
		/// 更新一批数据
		/// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体</param>
		/// <returns></returns> 
		public  int Update(TransactionManager p_trans,List<EmailQueue> entityList)
		{
            // Every update runs on p_trans.Trans. A DALException on one entity leaves the earlier
            // updates pending inside the caller's transaction rather than finished on their own.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_emailQueue set ");
                strSql.Append("emailTitle=@emailTitle,");
                strSql.Append("emailContent=@emailContent,");
                strSql.Append("emailReceiptor=@emailReceiptor,");
                strSql.Append("memberID=@memberID,");
                strSql.Append("creator=@creator,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("emailStatus=@emailStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NVarChar),
					new SqlParameter("@emailReceiptor", SqlDbType.VarChar),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@creator", SqlDbType.VarChar),
					new SqlParameter("@createDate", SqlDbType.DateTime),
					new SqlParameter("@emailStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;
                parameters[3].Value = entity.EmailReceiptor;
                parameters[4].Value = entity.MemberID;
                parameters[5].Value = entity.Creator;
                parameters[6].Value = entity.CreateDate;
                parameters[7].Value = entity.EmailStatus;
                parameters[8].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }			
			return iRet;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        /// <param name="entity">实体</param>
		/// <returns></returns>
		public int Delete(EmailQueue entity)
		{
			// Reads only entity.GUIDCode; no other property matters. The two-argument SqlParameter
			// constructor infers the SQL type from the runtime type of the key value.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_emailQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns the number of rows SqlHelper reports as deleted, so 0 means no row had
                // that key.
                p_iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键</param>
		/// <returns></returns>
		public int Delete(string p_strKey)
		{ 
			// The key arrives as a string, so the inferred parameter type is text, and the server
			// converts it to compare with GUIDCode. A key that cannot be converted makes the
			// server raise an error, which surfaces as DALException. A null key becomes
			// DBNull.Value, and under the default ANSI_NULLS setting "GUIDCode = NULL" matches
			// nothing, so 0 is returned.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_emailQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
        /// <summary>
        /// 删除一条数据（有条件）如某字段=@某字段 and ...
        /// </summary>
        /// <param name="p_strWhere">条件SqlParameter 名称 需与字段一致</param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is placed after " where " as raw SQL text. It must be a complete,
            // non-empty condition such as "emailStatus=@emailStatus and isTrash=@isTrash", with
            // each placeholder matched by a SqlParameter of the same name. Use Clear to remove
            // every row.
            int p_iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailQueue ");
            strSql.Append(" where " + p_strWhere);

            // With params, a caller who passes nothing gets an empty array, and an explicit null
            // is skipped by this guard. Null values are replaced on the caller's own SqlParameter
            // objects, so those objects leave this method changed.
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
                p_iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return p_iRet;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
		/// <returns></returns>
		public int Delete(TransactionManager p_trans,EmailQueue entity)
		{
			// Deletes by entity.GUIDCode on the caller's transaction, so a rollback restores the
			// row.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_emailQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
        
		    try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">事务</param>
		/// <param name="p_strKey">主键</param>
		/// <returns></returns>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{ 
			// String key on the caller's transaction; the conversion and null rules are the same
			// as in the standalone string overload.
			int p_iRet = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_emailQueue ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
        
            try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
		/// <summary>
		/// 删除一条数据（有条件）如某字段=@某字段 and ...
		/// </summary>
		/// <param name="p_trans">事务</param>
		/// <param name="p_strWhere">条件</param>
		/// <returns></returns>
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
            // Free-form condition run on the caller's transaction. The rules for the condition
            // text and its named parameters are the same as in the standalone overload.
            int p_iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailQueue ");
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
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return p_iRet;
		}
        /// <summary>
		/// 删除一批数据
		/// </summary>
        /// <param name="entityList">实体</param>
		/// <returns></returns>
		public int Delete(List<EmailQueue> entityList)
		{
            // Deletes by each entity's key in list order and counts statements, not rows. A list
            // holding the same key twice returns 2 although only one row goes, and a key that is
            // already gone still adds 1.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_emailQueue ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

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
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }			
			return iRet;
		}
        /// <summary>
        /// 删除一批数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, List<EmailQueue> entityList)
        {
            // All deletes share the caller's transaction, so a rollback after a mid-list
            // DALException restores every row this loop removed before the failure.
            int iRet = 0;
            foreach (EmailQueue entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_emailQueue ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strRet = string.Empty;
                    strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                    throw new DALException(strRet);
                }
            }
            return iRet;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <returns></returns>
        public int Clear()
        {
            // The statement has no where clause, so it removes every row of shop_emailQueue and
            // returns what SqlHelper reports. No SqlParameter array is built, so null is passed as
            // the parameter list.
            int p_iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_emailQueue ");
        
            try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return p_iRet;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <returns></returns>
        public int Clear(TransactionManager p_trans)
        {
            // The full-table delete runs inside the caller's transaction, so it can still be
            // rolled back. The locks it takes on the table's rows are held until the caller ends
            // that transaction.
            int p_iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_emailQueue ");

            try
            {
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return p_iRet;
        }
       
        /// <summary>
        /// 数据库对象传到数据实体对象
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">数据库对象</param>
        /// <returns></returns>
        public void FillEntity(EmailQueue entity,SqlDataReader rd)
        {
            // Advances the reader once and copies that single row into the caller's entity. Any
            // further rows the query returned are ignored. Example: a condition matching three
            // rows fills the entity from whichever row the server sends first.
            rd.Read();
            // Columns are read by ordinal 0 to 8, which must match the select list order used by
            // Find, GetDataTable and GetPageDataTable. Each SQL NULL becomes a fixed default
            // rather than leaving the property unset. Non-null strings are trimmed, so leading and
            // trailing spaces stored in the column never reach the entity.
            entity.GUIDCode = rd[0] == DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
            entity.EmailTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.EmailContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.EmailReceiptor = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.MemberID = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.Creator = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            // A NULL createDate becomes midnight on 1901-01-01, so a stored NULL looks the same as
            // a real timestamp at that moment.
            entity.CreateDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
            entity.EmailStatus = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
            entity.IsTrash = rd[8] == DBNull.Value ? false : rd.GetBoolean(8);
        }
        /// <summary>
        /// 数据库对象传到数据实体对象
        /// </summary>
        /// <param name="entityList">实体</param>
        /// <param name="rd">数据库对象</param>
        /// <returns></returns>
        public void FillEntity(List<EmailQueue> entityList, SqlDataReader rd)
        {
            // Creates a new EmailQueue for each remaining row and appends it without clearing
            // entityList first, so results pile onto whatever the caller already put there. A
            // reader with no rows leaves the list unchanged.
            while (rd.Read())
            {
                EmailQueue entity = new EmailQueue();
                entity.GUIDCode = rd[0] == DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
                entity.EmailTitle = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.EmailContent = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.EmailReceiptor = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.MemberID = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.Creator = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.CreateDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.EmailStatus = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
                entity.IsTrash = rd[8] == DBNull.Value ? false : rd.GetBoolean(8);
                entityList.Add(entity);
            }
        }

        /// <summary>       
        /// 通过条件如某字段=@某字段 and ...获取一个实体
        /// </summary>
        /// <param name="entity">实体</param>       
        /// <param name="p_strWhere">条件</param>
        /// <returns></returns> 
        public void Find(EmailQueue entity, string p_strWhere, params SqlParameter[] parameters)
        {            
            // Builds the shared select, adds the caller's condition and opens a reader through
            // SqlHelper.ExecuteReader. When there is at least one row, FillEntity fills the
            // caller's entity in place, and that object is how the result reaches the caller.
            SqlDataReader dr=null;
            StringBuilder strSql = new StringBuilder();
            // FillEntity reads this column order by position. Adding or reordering a column here
            // means changing both FillEntity overloads to match.
            strSql.Append("select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(" from shop_emailQueue");
            // An empty string selects every row of the table, and FillEntity then keeps only the
            // first row returned.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere+ "");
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
              // HasRows is checked before FillEntity so that Read is only attempted on a result
              // that has data.
              dr = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
              if (dr == null || !dr.HasRows)
                  entity = null;
              else                                  
                  FillEntity(entity, dr); 
            }
            catch (Exception ex)
            {
                entity = null;
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);               
            }
            finally
            {
                // Closes the reader on every path, including when the query or FillEntity throws.
                if (dr != null)
                    dr.Close();
            }
        }
        /// <summary>
        /// 通过条件如某字段=@某字段 and ...获取实体
        /// </summary>
        /// <param name="entityList">实体类</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <returns></returns> 
        public void Find(List<EmailQueue> entityList,  string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {            
            // Same query as the single-entity Find, plus an optional order by appended word for
            // word, such as "createDate desc". Rows are appended in the order the server returns
            // them, and without p_strOrderBy that order is not guaranteed.
            SqlDataReader dr = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(" from shop_emailQueue");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere+ "");
            }

            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy+ "");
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
               // Every matching row goes through the list version of FillEntity, which applies the
               // same NULL defaults and trimming as the single version.
               dr = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
               if (dr == null || !dr.HasRows)
                  entityList = null;
              else                    
                  FillEntity(entityList, dr);            
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>       
        /// 通过条件如某字段=@某字段 and ...获取一个实体
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>       
        /// <param name="p_strWhere">条件</param>
        /// <returns></returns> 
        public void Find(TransactionManager p_trans,EmailQueue entity, string p_strWhere, params SqlParameter[] parameters)
        {            
            // Runs the select on the caller's transaction, so it sees rows that transaction has
            // inserted or changed but not yet committed.
            SqlDataReader dr=null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(" from shop_emailQueue");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere+ "");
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

              // A reader open on the transaction's connection blocks other commands on that
              // connection, unless it allows multiple active result sets. The finally block closes
              // it before control returns to the caller.
              dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
              
                if (dr == null || !dr.HasRows)
                        entity = null;
                else                                      
                        FillEntity(entity, dr);               
              }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
                           
        }
        /// <summary>
        /// 通过条件如某字段=@某字段 and ...获取实体
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体类</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <returns></returns> 
        public void Find(TransactionManager p_trans,List<EmailQueue> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {            
            // List lookup on the caller's transaction, with the same where and order by handling
            // as the standalone list Find.
            SqlDataReader dr = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash");
            strSql.Append(" from shop_emailQueue");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere+ "");
            }

            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy+ "");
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
               // Rows read here include changes the caller's transaction has made but not yet
               // committed.
               dr = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
              if (dr == null || !dr.HasRows)
                  entityList = null;
              else                    
                  FillEntity(entityList, dr);          
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }          
        }
       /// <summary>       
        /// 通过条件如某字段=@某字段 and ...获取一个Table
        /// </summary>
        /// <param name="dt">Table</param>
        /// <param name="p_strWhere">条件</param>
        /// <returns></returns>	
		public void GetDataTable(DataTable p_dt, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{  
			// Builds the same select as Find and skips the where and order by clauses when their
			// text is null or empty. SqlHelper.FillDataTable then loads the result into the
			// caller's p_dt.
			string strSql = string.Empty;
			strSql = "select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash from shop_emailQueue";
			if(p_strWhere!=null && p_strWhere!="")
			{
				strSql = strSql + " where " +p_strWhere;
			}

            if (p_strOrderBy != null && p_strOrderBy != "")
			{
                strSql = strSql + " order by " + p_strOrderBy;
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
                // The DataTable is the caller's own object, so the rows arrive through p_dt rather
                // than a return value.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }
		}
        /// <summary>
        /// 获取分页Table
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">每页行数</param>
        /// <param name="dt">Table</param>
        /// <param name="p_iTotalRows">总行数</param>
        /// <returns></returns>	
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands the whole paging job, with table name, field list, key column, condition, page
            // number and page size, to SqlHelper.FillPageDataTable, which fills p_dt and sets
            // p_iTotalRows. Because the table name is a parameter, this overload is not tied to
            // shop_emailQueue.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields, p_strKey,p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strRet =string.Empty;
                // No SQL text is built in this method, so the message holds only the driver
                // message.
                strRet = "异常信息："+ex.Message+"";
                throw new DALException(strRet);
            }

        }
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds two statements from one condition: the page query, with the shared select
            // list and optional ordering, and a count(1) query for the total, which needs no
            // ordering. The page is fetched by SqlHelper.FillPageDataTable, and the total comes
            // back through p_iTotalRows.
            string strSql = string.Empty;
            string recordSql = string.Empty;
            int intStart = 0;
            DataTable dt = new DataTable();
            // Zero-based offset of the page's first row, with p_iCurPage counted from 1. Example:
            // page 3 with 20 rows per page gives (3 - 1) * 20 = 40, so rows 41 to 60 in one-based
            // terms are requested, and page 1 starts at offset 0.
            intStart = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,emailTitle,emailContent,emailReceiptor,memberID,creator,createDate,emailStatus,isTrash";
            strSql += " from shop_emailQueue";
            recordSql = "select count(1) ";
            recordSql += " from shop_emailQueue ";
            //取记录sql的条件
            if (p_strWhere != "" && p_strWhere != null)
            {
                // The same condition goes into both statements so that the total describes exactly
                // the rows being paged.
                strSql = strSql + " where " + p_strWhere + "";
                recordSql = recordSql + " where " + p_strWhere + "";
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder + "";
            }

            // Neither query binds any parameter, so p_strWhere must be plain SQL with no @
            // placeholders.
            SqlParameter[] parameters = null;
            //执行查询sql
        	try
            {
                dt = SqlHelper.FillPageDataTable(strSql, intStart, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            // The count runs after the page has been fetched and outside the try, so a failure
            // here reaches the caller as SqlHelper raises it, not as DALException.
            object obj = SqlHelper.ExecuteScalar(recordSql, new SqlParameter[]{ });
            // count(1) yields one int, which is why the direct cast works; a null result is
            // reported as 0 rows.
            p_iTotalRows = obj == null ? 0 : (int)obj;
            return dt;
        }
        /// <summary>
        /// 通过查询语句获取Table
        /// </summary>
        /// <param name="dt">Table</param>
        /// <param name="strSql">Sql语句</param>
        /// <returns></returns>	
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{  
			// Runs any select the caller supplies, not only one on shop_emailQueue, and returns a
			// new DataTable filled by SqlHelper.FillDataTable.
			DataTable dt = new DataTable();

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
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return dt;
		}
        /// <summary>
        /// 通过查询语句获取Table
        /// </summary>
        /// <param name="dt">Table</param>
        /// <param name="strSql">Sql语句</param>
        /// <returns></returns>	
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {  
			// Arbitrary select on the caller's transaction, so the returned table can include that
			// transaction's uncommitted changes.
			DataTable dt = new DataTable();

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
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString() + "";
                throw new DALException(strRet);
            }

			return dt;
		}
        /// <summary>
        /// Sql语句执行
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>		
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Passes any statement straight through. The only work added is replacing null
            // parameter values with DBNull.Value on the caller's SqlParameter objects, and
            // wrapping failures in a DALException that includes cmdText.
            int p_iRet = 0;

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
                p_iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + cmdText + "";
                throw new DALException(strRet);
            }

            return p_iRet;
        }
        /// <summary>
        /// Sql语句执行
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>	
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction version of the pass-through. cmdText always runs as CommandType.Text, so
            // a stored procedure must be called with EXEC inside the text.
            int p_iRet = 0;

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
                p_iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + cmdText + "";
                throw new DALException(strRet);
            }

            return p_iRet;
        }
        /// <summary>
        /// 获取单个对象
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>		
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the object from SqlHelper.ExecuteScalar unchanged. Casting it and checking
            // it for null or DBNull is left to the caller.
            object obj = null;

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
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + cmdText + "";
                throw new DALException(strRet);
            }

            return obj;
        }
        /// <summary>
        /// 获取单个对象
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="strSql">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>		
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Scalar query on the caller's transaction; the returned object is not converted, just
            // as in the standalone overload.
            object obj = null;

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
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + cmdText + "";
                throw new DALException(strRet);
            }

            return obj;
        }        
		/// <summary>
        /// 通过条件如某字段=@某字段 and ...判断一条数据是否存在
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>	
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Counts the matching rows and answers true for any count above zero, so 1 and 500
			// give the same answer. A null or empty condition counts the whole table, so the
			// answer becomes whether shop_emailQueue has any row at all.
			bool blnRet = false;
			int intCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_emailQueue");
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where " + strWhere+ "");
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
                // count(1) returns a single int row, so the unboxing cast matches the type
                // SqlHelper hands back for it.
                intCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (intCount > 0)
                {
                    blnRet = true;
                }
                else
                {
                    blnRet = false;
                }
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return blnRet;
		}
		/// <summary>
        /// 通过条件如某字段=@某字段 and ...判断一条数据是否存在
		/// </summary>
		/// <param name="p_trans">事务</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>	
		public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
		{
			// Existence check on the caller's transaction. The locking hint below sets it apart
			// from the standalone IsExist.
			bool blnRet = false;
			int intCount = 0;
			StringBuilder strSql=new StringBuilder();
			// WITH (TABLOCKX) takes an exclusive lock on the whole table, held until the caller's
			// transaction commits or rolls back. A later insert or update in that same transaction
			// can therefore rely on the count not changing, while every other session that touches
			// shop_emailQueue waits.
			strSql.Append("select count(1) from shop_emailQueue WITH (TABLOCKX)");
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where " + strWhere+ "");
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
                // The count is read inside the caller's transaction, so it includes rows that
                // transaction has added but not yet committed.
                intCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (intCount > 0)
                {
                    blnRet = true;
                }
                else
                {
                    blnRet = false;
                }
            }
            catch (Exception ex)
            {
                string strRet = string.Empty;
                strRet = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString() + "";
                throw new DALException(strRet);
            }

            return blnRet;
		}
}
}
