/*
 * Reads and writes SmtpSet records in the shop_smtpSet table, which is keyed by sendType, and
 * sends every statement through SqlHelper. Most operations come in two forms: one runs on its own,
 * and one passes a TransactionManager's Trans to SqlHelper with CommandType.Text. The list
 * overloads loop over the entities and issue one statement per entity. Column values always travel
 * as SqlParameters, but where and order-by fragments from callers are spliced into the SQL text as
 * written. Null parameter values are turned into DBNull before each call, and database errors are
 * rethrown as DALException with a message that carries the SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// Has no fields, so instances keep no state between calls and every method builds its own SQL
	/// text and parameter array. The column order sendType, yourEmail, yourName, smptServer,
	/// smptPort, smptUser, smptPwd is repeated in the insert, select and FillEntity code, and those
	/// copies must stay in step.
	/// </summary>
	public class SmtpSetDAL:ISmtpSet
	{
		#region --Insert--
		
		/// <summary>
		/// Inserts a row that includes the sendType key. It returns whatever
		/// SqlHelper.ExecuteNonQuery reports, and any failure reaches the caller as a DALException
		/// rather than the original exception type.
		/// </summary>
		public int Insert(SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql =new StringBuilder();
strSql.Append("insert into shop_smtpSet(");            strSql.Append("sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
strSql.Append(")");
			strSql.Append(" values (");
						strSql.Append("@sendType,@yourEmail,@yourName,@smptServer,@smptPort,@smptUser,@smptPwd)");			
			// Only yourName is sent as NVarChar. The other six values go as VarChar, so characters
			// outside the server's code page are not kept in those columns. The parameters bind by
			// name, so this array's order matters only for the index-based assignments that
			// follow.
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
			// All seven values come straight from the entity with no checks. SmptPort is handled
			// as a string throughout, so a port such as 25 is stored as the text "25".
			parameters[0].Value = entity.SendType;			parameters[1].Value = entity.YourEmail;			parameters[2].Value = entity.YourName;			parameters[3].Value = entity.SmptServer;			parameters[4].Value = entity.SmptPort;			parameters[5].Value = entity.SmptUser;			parameters[6].Value = entity.SmptPwd;												
			// ADO.NET treats a SqlParameter whose Value is null as not supplied and rejects the
			// command. Swapping in DBNull.Value sends SQL NULL for that column instead.
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				iReturn=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                // The new message joins the original exception message and the full SQL text.
                // Parameter values are not part of it, so passwords are not copied into the
                // message. The original exception object is not passed on, so only its Message
                // text survives.
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString(); 
                throw new DALException(throwStr);
			}
            return iReturn;
		}

        /// <summary>
        /// Builds a fresh StringBuilder and a fresh parameter array for each entity, because a
        /// SqlParameter cannot belong to two commands' parameter collections at once. An empty list
        /// runs nothing and returns 0. If the third entity fails, the first two rows are already
        /// written and nothing here undoes them.
        /// </summary>
        public int Insert(System.Collections.Generic.List<SmtpSet> entityList){
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_smtpSet(");
                strSql.Append("sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@sendType,@yourEmail,@yourName,@smptServer,@smptPort,@smptUser,@smptPwd)");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
                parameters[0].Value = entity.SendType; parameters[1].Value = entity.YourEmail; parameters[2].Value = entity.YourName; parameters[3].Value = entity.SmptServer; parameters[4].Value = entity.SmptPort; parameters[5].Value = entity.SmptUser; parameters[6].Value = entity.SmptPwd;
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
                    // Counts successful calls and ignores the row count from SqlHelper. For three
                    // entities that all succeed, the result is 3.
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }

		
		/// <summary>
		/// Same insert as the single-entity version, except that the command runs under
		/// p_trans.Trans. p_trans must be non-null with a usable Trans, or the call fails and the
		/// failure is wrapped as a DALException.
		/// </summary>
		public int Insert(TransactionManager p_trans, SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql =new StringBuilder();
strSql.Append("insert into shop_smtpSet(");            strSql.Append("sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
strSql.Append(")");
			strSql.Append(" values (");
						strSql.Append("@sendType,@yourEmail,@yourName,@smptServer,@smptPort,@smptUser,@smptPwd)");			
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
			parameters[0].Value = entity.SendType;			parameters[1].Value = entity.YourEmail;			parameters[2].Value = entity.YourName;			parameters[3].Value = entity.SmptServer;			parameters[4].Value = entity.SmptPort;			parameters[5].Value = entity.SmptUser;			parameters[6].Value = entity.SmptPwd;												
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				// This SqlHelper overload takes the transaction and an explicit CommandType.Text,
				// unlike the two-argument form the non-transactional methods use.
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString(); 
                throw new DALException(throwStr);
			}
            return iReturn;
		}

        /// <summary>
        /// All inserts in the list share the caller's transaction. When one fails, the DALException
        /// leaves the earlier inserts pending in that transaction, and committing or rolling back
        /// is left to whoever owns p_trans.
        /// </summary>
        public int Insert(TransactionManager p_trans, System.Collections.Generic.List<SmtpSet> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_smtpSet(");
                strSql.Append("sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@sendType,@yourEmail,@yourName,@smptServer,@smptPort,@smptUser,@smptPwd)");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
                parameters[0].Value = entity.SendType; parameters[1].Value = entity.YourEmail; parameters[2].Value = entity.YourName; parameters[3].Value = entity.SmptServer; parameters[4].Value = entity.SmptPort; parameters[5].Value = entity.SmptUser; parameters[6].Value = entity.SmptPwd;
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
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }
		#endregion 

		#region --Update--
		
		/// <summary>
		/// sendType appears only in the where clause, so it identifies the row and can never be
		/// changed by an update. The other six columns are always overwritten, so a null property
		/// clears its column to NULL. If no row has that sendType, nothing changes and SqlHelper's
		/// count reflects that.
		/// </summary>
		public int Update(SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
// Each set item except the last ends with a comma, and the where clause begins with a space. A
// column added to this list has to keep that pattern, or the SQL will not parse.
strSql.Append("update  shop_smtpSet set ");			strSql.Append("yourEmail=@yourEmail,");			strSql.Append("yourName=@yourName,");			strSql.Append("smptServer=@smptServer,");			strSql.Append("smptPort=@smptPort,");			strSql.Append("smptUser=@smptUser,");			strSql.Append("smptPwd=@smptPwd");			         strSql.Append(" where sendType=@sendType ");
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
			parameters[0].Value = entity.SendType;			parameters[1].Value = entity.YourEmail;			parameters[2].Value = entity.YourName;			parameters[3].Value = entity.SmptServer;			parameters[4].Value = entity.SmptPort;			parameters[5].Value = entity.SmptUser;			parameters[6].Value = entity.SmptPwd;												
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
	
			try
			{
				iReturn=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;		
		}

        /// <summary>
        /// Returns the number of update statements that ran without error, not the number of rows
        /// changed. For a list of three where one sendType matches no row, the result is still 3.
        /// </summary>
        public int Update(System.Collections.Generic.List<SmtpSet> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_smtpSet set ");
                strSql.Append("yourEmail=@yourEmail,"); strSql.Append("yourName=@yourName,"); strSql.Append("smptServer=@smptServer,"); strSql.Append("smptPort=@smptPort,"); strSql.Append("smptUser=@smptUser,"); strSql.Append("smptPwd=@smptPwd");
                strSql.Append(" where sendType=@sendType ");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
                parameters[0].Value = entity.SendType; parameters[1].Value = entity.YourEmail; parameters[2].Value = entity.YourName; parameters[3].Value = entity.SmptServer; parameters[4].Value = entity.SmptPort; parameters[5].Value = entity.SmptUser; parameters[6].Value = entity.SmptPwd;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The per-entity row count is discarded here, so a caller cannot tell from the
                    // result which entities actually matched.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }

		
		/// <summary>
		/// Transactional form of the single update. Its return value is SqlHelper's result, unlike
		/// the list form, which counts calls.
		/// </summary>
		public int Update(TransactionManager p_trans, SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
strSql.Append("update  shop_smtpSet set ");			strSql.Append("yourEmail=@yourEmail,");			strSql.Append("yourName=@yourName,");			strSql.Append("smptServer=@smptServer,");			strSql.Append("smptPort=@smptPort,");			strSql.Append("smptUser=@smptUser,");			strSql.Append("smptPwd=@smptPwd");			         strSql.Append(" where sendType=@sendType ");
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
			parameters[0].Value = entity.SendType;			parameters[1].Value = entity.YourEmail;			parameters[2].Value = entity.YourName;			parameters[3].Value = entity.SmptServer;			parameters[4].Value = entity.SmptPort;			parameters[5].Value = entity.SmptUser;			parameters[6].Value = entity.SmptPwd;												
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
	
			try
			{
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;		
		}

        /// <summary>
        /// Loops like the non-transactional list update, but every statement joins p_trans, so a
        /// mid-list failure leaves the earlier updates uncommitted inside that transaction.
        /// </summary>
        public int Update(TransactionManager p_trans, System.Collections.Generic.List<SmtpSet> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_smtpSet set ");
                strSql.Append("yourEmail=@yourEmail,"); strSql.Append("yourName=@yourName,"); strSql.Append("smptServer=@smptServer,"); strSql.Append("smptPort=@smptPort,"); strSql.Append("smptUser=@smptUser,"); strSql.Append("smptPwd=@smptPwd");
                strSql.Append(" where sendType=@sendType ");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", SqlDbType.VarChar),				new SqlParameter("@yourEmail", SqlDbType.VarChar),				new SqlParameter("@yourName", SqlDbType.NVarChar),				new SqlParameter("@smptServer", SqlDbType.VarChar),				new SqlParameter("@smptPort", SqlDbType.VarChar),				new SqlParameter("@smptUser", SqlDbType.VarChar),				new SqlParameter("@smptPwd", SqlDbType.VarChar)																	};
                parameters[0].Value = entity.SendType; parameters[1].Value = entity.YourEmail; parameters[2].Value = entity.YourName; parameters[3].Value = entity.SmptServer; parameters[4].Value = entity.SmptPort; parameters[5].Value = entity.SmptUser; parameters[6].Value = entity.SmptPwd;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }
		#endregion 	

		#region --Delete--
		
		/// <summary>
		/// Uses only the entity's SendType. The other properties do not affect which row is
		/// deleted.
		/// </summary>
		public int Delete(SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");			
			strSql.Append(" where sendType= @sendType ");
			// This constructor infers the SQL type from the value. If SendType is null, the loop
			// below sends NULL, and under default ANSI_NULLS the comparison sendType = NULL
			// matches no row.
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", entity.SendType)			};	

			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				iReturn=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
	    }
		
		
		/// <summary>
		/// Deletes by raw key text. The result is 0 when no row carries that sendType.
		/// </summary>
		public int Delete(string p_strKey){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");			
			strSql.Append(" where sendType= @sendType ");
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", p_strKey)			};		

			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				iReturn=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
		}
		
		
		public int Delete(string p_strWhere, params SqlParameter[] parameters){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");
			strSql.Append(" where " + p_strWhere);		
			
			// A caller can pass an explicit null for the params array, so the array is checked
			// before it is walked. The null is then passed to SqlHelper unchanged.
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
				iReturn=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
	    }

		
		/// <summary>
		/// Transactional form of delete-by-entity. It reads only SendType from the entity.
		/// </summary>
		public int Delete(TransactionManager p_trans, SmtpSet entity){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");			
			strSql.Append(" where sendType= @sendType ");
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", entity.SendType)			};	

			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
	    }
		
		
		/// <summary>
		/// Transactional form of delete-by-key. The statement matches the non-transactional one
		/// exactly.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strKey){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");			
			strSql.Append(" where sendType= @sendType ");
			SqlParameter[] parameters = {
				new SqlParameter("@sendType", p_strKey)			};		

			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}

            try
            {
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
		}
		
		
		/// <summary>
		/// Transactional form of the free-form delete. The same rules apply: the condition text is
		/// spliced in as written and is always preceded by " where ".
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters){
						int iReturn = 0;						
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_smtpSet ");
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
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch(Exception e)
            {
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return iReturn;
	    }

        /// <summary>
        /// Deletes one row per entity by its SendType and returns how many statements ran,
        /// including those that matched no row. An empty list returns 0.
        /// </summary>
        public int Delete(System.Collections.Generic.List<SmtpSet> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_smtpSet ");
                strSql.Append(" where sendType= @sendType ");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", entity.SendType)			};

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
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Transactional list delete. The first failure throws, and deletes already issued stay in
        /// p_trans until the caller ends it.
        /// </summary>
        public int Delete(TransactionManager p_trans, System.Collections.Generic.List<SmtpSet> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql = null;
            foreach (SmtpSet entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_smtpSet ");
                strSql.Append(" where sendType= @sendType ");
                SqlParameter[] parameters = {
				new SqlParameter("@sendType", entity.SendType)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception e)
                {
                    string throwStr = String.Empty;
                    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(throwStr);
                }
            }
            return iReturn;
        }

		
		/// <summary>
		/// A delete with no where clause, so every row in shop_smtpSet is removed. The result is
		/// whatever row count SqlHelper reports.
		/// </summary>
		public int Clear(){
			int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_smtpSet ");
			try
			{
				// The cast gives the null a type, so the call binds to SqlHelper's SqlParameter[]
				// overload with no parameters.
				iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
			}
			catch(Exception e)
            {
                String throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString(); 
                throw new DALException(throwStr);
			}
			return iReturn;
		}

		
		/// <summary>
		/// Removes all rows under the caller's transaction, so the emptied table only becomes
		/// permanent if that transaction commits.
		/// </summary>
		public int Clear(TransactionManager p_trans){
			int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_smtpSet ");
			try
			{
				iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
			}
			catch(Exception e)
            {
                String throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString(); 
                throw new DALException(throwStr);
			}
			return iReturn;
		}

		#endregion

		#region --Select Entity--

		
		/// <summary>
		/// Calls Read exactly once and copies the first row, ignoring any further rows. The reader
		/// must hold at least one row; Find checks HasRows before calling this. Columns are read by
		/// ordinal 0 to 6, so the select column order decides which property gets which value.
		/// </summary>
		public void FillEntity(SmtpSet entity,SqlDataReader rd){
			rd.Read();
			// DBNull becomes an empty string, and any other value is trimmed. A stored port of
			// "587  " comes back as "587". GetString needs every one of these columns to be a
			// string type.
			entity.SendType= rd[0]== System.DBNull.Value?"":rd.GetString(0).Trim();			entity.YourEmail= rd[1]== System.DBNull.Value?"":rd.GetString(1).Trim();			entity.YourName= rd[2]== System.DBNull.Value?"":rd.GetString(2).Trim();			entity.SmptServer= rd[3]== System.DBNull.Value?"":rd.GetString(3).Trim();			entity.SmptPort= rd[4]== System.DBNull.Value?"":rd.GetString(4).Trim();			entity.SmptUser= rd[5]== System.DBNull.Value?"":rd.GetString(5).Trim();			entity.SmptPwd= rd[6]== System.DBNull.Value?"":rd.GetString(6).Trim();					
		}

		
		/// <summary>
		/// Adds one new SmtpSet to the caller's list for each row. Items already in the list are
		/// kept, and an empty reader adds nothing.
		/// </summary>
		public void FillEntity(System.Collections.Generic.List<SmtpSet> entityList, SqlDataReader rd)
		{
			while(rd.Read())
			{
				SmtpSet entity=new SmtpSet();
				entity.SendType= rd[0]== System.DBNull.Value?"":rd.GetString(0).Trim();				entity.YourEmail= rd[1]== System.DBNull.Value?"":rd.GetString(1).Trim();				entity.YourName= rd[2]== System.DBNull.Value?"":rd.GetString(2).Trim();				entity.SmptServer= rd[3]== System.DBNull.Value?"":rd.GetString(3).Trim();				entity.SmptPort= rd[4]== System.DBNull.Value?"":rd.GetString(4).Trim();				entity.SmptUser= rd[5]== System.DBNull.Value?"":rd.GetString(5).Trim();				entity.SmptPwd= rd[6]== System.DBNull.Value?"":rd.GetString(6).Trim();								
				entityList.Add(entity);
			}
		}

		
		/// <summary>
		/// Loads the first matching row into the caller's existing entity object. The entity is
		/// filled in place because the method returns nothing.
		/// </summary>
		public void Find(SmtpSet entity, string p_strWhere, params SqlParameter[] parameters){
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
			strSql.Append(" from shop_smtpSet");			
			// Only an empty string leaves out the where clause, so "" selects every row and the
			// first row returned is used.
			if(p_strWhere!=""){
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, the method returns early and the caller's entity keeps whatever
                // values it already had.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                    return;
                }

                this.FillEntity(entity, rd);
            }
            catch (Exception e)
            {

                entity = null;
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
            }
            finally
            {
                // Runs on every path, including the early return and the rethrow, so the reader
                // opened by SqlHelper is always closed.
                if (rd != null)
                    rd.Close();
            }
		}		


		
		/// <summary>
		/// Appends every matching row to the caller's list, ordered by p_strOrderBy when one is
		/// given.
		/// </summary>
		public void Find(System.Collections.Generic.List<SmtpSet> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters){
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
			strSql.Append(" from shop_smtpSet");			
			if(p_strWhere!=""){
				strSql.Append(" where " + p_strWhere);
			}
			// The order-by text is spliced in as written, for example "sendType desc". An empty
			// string leaves the server's row order unspecified.
			if(p_strOrderBy!=""){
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // An empty result returns with the caller's list exactly as it was passed in.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                    return;
                }

                this.FillEntity(entityList, rd);
            }
            catch (Exception e)
            {

                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
		}	


		
		/// <summary>
		/// Transactional form of the single-entity Find. The SELECT runs under p_trans.Trans, so it
		/// can see rows written earlier in that same transaction.
		/// </summary>
		public void Find(TransactionManager p_trans, SmtpSet entity, string p_strWhere, params SqlParameter[] parameters){
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
			strSql.Append(" from shop_smtpSet");			
			if(p_strWhere!=""){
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
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                    return;
                }
                this.FillEntity(entity, rd);
            }
            catch (Exception e)
            {

                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
		}		


		
		/// <summary>
		/// Transactional form of the list Find. It uses the same where and order-by splicing as the
		/// non-transactional version.
		/// </summary>
		public void Find(TransactionManager p_trans, System.Collections.Generic.List<SmtpSet> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters){
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd");			
			strSql.Append(" from shop_smtpSet");			
			if(p_strWhere!=""){
				strSql.Append(" where " + p_strWhere);
			}
			if(p_strOrderBy!=""){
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
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                    return;
                }

                this.FillEntity(entityList, rd);
            }
            catch (Exception e)
            {

                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
		}	


		#endregion
		
		#region --Select DataTable--
		

		
		/// <summary>
		/// Fills the caller's DataTable with the selected columns. Unlike Find, this method treats
		/// both null and "" as having no where or order-by clause.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql=string.Empty;
			strSql="select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd from shop_smtpSet";
			if(p_strWhere!=null && p_strWhere!="")
				strSql=strSql+" where "+p_strWhere;
			if(p_strOrderBy!=null && p_strOrderBy!="")
				strSql=strSql+" order by "+p_strOrderBy;			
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
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            { 
                string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
            }				
					}
		
		
		
		/// <summary>
		/// Not tied to shop_smtpSet. The table name, field list, key and condition all pass
		/// straight to SqlHelper.FillPageDataTable, which builds the paging SQL itself.
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,
						int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
            p_iTotalRows = 0;
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt,out p_iTotalRows);
            }
            catch (Exception e)
            {
                // p_iTotalRows is an out parameter, so setting it here leaves the caller's
                // variable at 0 even though an exception follows.
                p_iTotalRows = 0;
                string throwStr = String.Empty;
                // The SQL is built inside SqlHelper, so this message carries only the exception
                // text.
                throwStr = "异常信息：" + e.Message;
                throw new DALException(throwStr);
            }
		
			
		}
		
		/// <summary>
		/// Returns one page of shop_smtpSet rows and reports the total number of matching rows
		/// through p_iTotalRows. Pages are numbered from 1.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, 
				out int p_iTotalRows, string p_strOrder)
		{
			string strGetListSQL=string.Empty;
			string strGetCountSQL=string.Empty;
			int i=0;
			DataTable dt=new DataTable();
			// The number of rows to skip before the page starts. For page 3 with 10 rows per page,
			// i = (3-1)*10 = 20.
			i=(p_iCurPage-1)*p_iPageSize;
			strGetListSQL="select sendType,yourEmail,yourName,smptServer,smptPort,smptUser,smptPwd";
			strGetListSQL+=" from shop_smtpSet";
			// The count query takes the same where clause but no order by, so p_iTotalRows counts
			// every matching row, not just the current page.
			strGetCountSQL="select count(1) ";
			strGetCountSQL+=" from shop_smtpSet ";
			if (p_strWhere!="" && p_strWhere!=null)
			{
				strGetListSQL=strGetListSQL+" where "+p_strWhere;
				strGetCountSQL+=" where " + p_strWhere;
			}
			if(p_strOrder !="" && p_strOrder!=null)
				strGetListSQL=strGetListSQL+" order by "+p_strOrder;
			// No parameters reach either query, so p_strWhere has to be complete literal SQL with
			// no @placeholders.
			SqlParameter[] parameters = null;
			try
			{
				dt=SqlHelper.FillPageDataTable(strGetListSQL,i,p_iPageSize, parameters);
			}
			catch(Exception e)
			{	
				dt=null;
				string throwStr = String.Empty;
                throwStr = "异常信息:" + e.Message + ";SQL语句:" + strGetListSQL.ToString();
                throw new DALException(throwStr);
			}
			// Runs after the page query and outside the try, so a failure here surfaces unwrapped.
			// The ?? 0 turns a null result into 0 before the int cast.
			p_iTotalRows =(int)(SqlHelper.ExecuteScalar(strGetCountSQL, new SqlParameter[0]) ?? 0) ;
			return dt;	
		
		
		}

		
		/// <summary>
		/// Runs any SQL text the caller gives, not only against shop_smtpSet, and returns the
		/// result in a new DataTable.
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters){
			DataTable dt=new DataTable();
			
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
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(throwStr);
			}
            return dt;
		}
			
		
		/// <summary>
		/// Transactional form of FillDataTable. The new table is filled by a query running under
		/// p_trans.Trans.
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters){
			DataTable dt=new DataTable();			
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
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(throwStr);
			}
            return dt;
		}

		#endregion		

		#region --Common--
		
		/// <summary>
		/// Runs caller-supplied SQL that returns no rows and passes back SqlHelper's result. The
		/// SQL text itself is used as given.
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters){
			int iReturn=0;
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
				iReturn=SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(throwStr);
			}
            return iReturn;
		}
		
		/// <summary>
		/// Transactional form of ExecuteNonQuery. Here the command type is fixed to Text, so
		/// stored-procedure names are not run as procedures.
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			int iReturn=0;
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
				iReturn=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(throwStr);
			}
            return iReturn;
		}
		
		/// <summary>
		/// Passes SqlHelper's scalar result back as an object, unconverted, so the caller casts it
		/// to the type the query yields.
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters){
			object objReturn=null;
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
				objReturn=SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch(Exception e)
			{
				string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(throwStr);
			}
            return objReturn;
		}
		
		/// <summary>
		/// Transactional form of ExecuteScalar, with the same object result.
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters){
			object objReturn=null;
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
				objReturn=SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(Exception e)
			{
				string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(throwStr);
			}
            return objReturn;
		}

		
		/// <summary>
		/// Counts matching rows and reports whether there is at least one. A null or empty strWhere
		/// checks whether the table has any rows at all.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters){
			bool bReturn=false;
			int iReturn=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_smtpSet");
			if(strWhere != null && strWhere != "")
				strSql.Append(" where "+strWhere);
			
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
				// count(1) returns an int in SQL Server, so the unboxing cast matches. Any
				// positive count gives true.
				iReturn =(int) SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if (iReturn>0)
					bReturn = true;
				else
					bReturn = false;
			}
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return bReturn;
		}
		
		
		/// <summary>
		/// Same existence check as the form above, but run inside the caller's transaction with a
		/// table hint.
		/// </summary>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters){
			bool bReturn=false;
			int iReturn=0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table. Inside a transaction, SQL
			// Server holds that lock until the transaction ends, so other sessions cannot read or
			// write shop_smtpSet until p_trans commits or rolls back.
			strSql.Append("select count(1) from shop_smtpSet WITH (TABLOCKX)");
			if(strWhere != null && strWhere != "")
				strSql.Append(" where "+strWhere);
			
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
				iReturn =(int) SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
				if (iReturn>0)
					bReturn = true;
				else
					bReturn = false;
			}
			catch(Exception e)
            {
			    string throwStr = String.Empty;
			    throwStr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(throwStr);
			}
            return bReturn;
		}
		#endregion
	}
}
