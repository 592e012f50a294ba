/*
 * Reads and writes rows of the shop_addressBook table for the AddressBook model through the static
 * SqlHelper, building each statement as SQL text and passing entity values as SqlParameter
 * objects. Most operations come in pairs: one runs through SqlHelper without a transaction, the
 * other takes a TransactionManager and runs on its Trans, leaving commit and rollback to whoever
 * owns it. The Find overloads select thirteen columns in a fixed order, and FillEntity maps them
 * back by position, so the select lists and FillEntity must change together. Most methods swap
 * null parameter values for DBNull and rethrow database errors as DALException, with the message
 * and the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:AddressBook
	/// </summary>
	public class AddressBookDAL:Shop.IDAL.IAddressBook
	{
        #region 添加
        /// <summary>
        /// Inserts one address row built from every AddressBook property except GUIDCode, which the
        /// statement never supplies, so that column's value comes from the table itself. It returns
        /// whatever count SqlHelper.ExecuteNonQuery reports.
        /// </summary>
        public int Insert(Shop.Model.AddressBook entity)
		{
            int r = 0;
            // The statement text is rebuilt on every call. Each column name here must line up with
            // a placeholder in the values list and with a parameter in the array below, or the
            // server rejects the insert.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_addressBook(");
			strSql.Append("memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@memberID,@country,@state,@city,@address,@firstName,@middleName,@lastName,@phone,@zip,@EMail,@isDefault)");

			// The array positions are fixed: index 0 is memberID through index 11 for isDefault,
			// and the assignments below depend on them. Names and addresses are NVarChar so they
			// keep non-ASCII text, while memberID, phone, zip and EMail are VarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
			// Each index must match the parameter declared at the same position. Inserting a new
			// column in the middle of the array shifts every later index, so the assignments must
			// be renumbered with it.
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.Country;
			parameters[2].Value = entity.State;
			parameters[3].Value = entity.City;
			parameters[4].Value = entity.Address;
			parameters[5].Value = entity.FirstName;
			parameters[6].Value = entity.MiddleName;
			parameters[7].Value = entity.LastName;
			parameters[8].Value = entity.Phone;
			parameters[9].Value = entity.Zip;
			parameters[10].Value = entity.EMail;
			// The IsDefault value is sent as a Bit, which SQL Server stores as 0 or 1.
			parameters[11].Value = entity.IsDefault;

            // ADO.NET does not send a parameter whose Value is null, so the command would fail
            // with an unsupplied parameter. Replacing null with DBNull.Value stores SQL NULL
            // instead, so any entity string left unset becomes a NULL column.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			// Runs through SqlHelper's non-transactional overload, so the row does not join any
			// TransactionManager the caller may have open.
			try
			{
                //执行
                r=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                // Only the exception's message text and the statement reach the caller, not the
                // parameter values. To see which data failed, the caller must keep the entity it
                // passed in.
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            return r;
		}

        /// <summary>
        /// 批量添加记录。
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns>成功笔数</returns>
        public int Insert(List<Shop.Model.AddressBook> entityList)
        {
            // Inserts each entity with its own statement and counts how many went through. Each
            // statement runs on its own with no enclosing transaction, so a failure on the third
            // of five entities leaves the first two inserted and throws DALException before any
            // count is returned.
            int iSucCount = 0;

            foreach (Shop.Model.AddressBook entity in entityList)
            {
                // A new builder and a new parameter array are made for each entity, so no
                // SqlParameter object from an earlier command is reused for the next one.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_addressBook(");
                strSql.Append("memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@country,@state,@city,@address,@firstName,@middleName,@lastName,@phone,@zip,@EMail,@isDefault)");

                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.Country;
                parameters[2].Value = entity.State;
                parameters[3].Value = entity.City;
                parameters[4].Value = entity.Address;
                parameters[5].Value = entity.FirstName;
                parameters[6].Value = entity.MiddleName;
                parameters[7].Value = entity.LastName;
                parameters[8].Value = entity.Phone;
                parameters[9].Value = entity.Zip;
                parameters[10].Value = entity.EMail;
                parameters[11].Value = entity.IsDefault;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counted only after ExecuteNonQuery returns, so the counter never includes a
                    // failing entity. Because any failure throws, a normal return always equals
                    // entityList.Count.
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            // An empty list runs no statements and returns 0. A null list throws a
            // NullReferenceException from the foreach, which is not wrapped in DALException.
            return iSucCount;
        }

		/// <summary>
		/// Same insert as the first overload, but it runs on p_trans.Trans with CommandType.Text,
		/// so the new row is visible only inside that transaction until the caller commits it. This
		/// method never commits or rolls back.
		/// </summary>
		public int Insert(Common.Utility.TransactionManager p_trans, Shop.Model.AddressBook entity)
		{
            int r = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_addressBook(");
			strSql.Append("memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@memberID,@country,@state,@city,@address,@firstName,@middleName,@lastName,@phone,@zip,@EMail,@isDefault)");

			SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.Country;
			parameters[2].Value = entity.State;
			parameters[3].Value = entity.City;
			parameters[4].Value = entity.Address;
			parameters[5].Value = entity.FirstName;
			parameters[6].Value = entity.MiddleName;
			parameters[7].Value = entity.LastName;
			parameters[8].Value = entity.Phone;
			parameters[9].Value = entity.Zip;
			parameters[10].Value = entity.EMail;
			parameters[11].Value = entity.IsDefault;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            return r;
		}

        /// <summary>
        /// Inserts every entity inside the caller's transaction. If one insert throws, the earlier
        /// rows are still pending in p_trans; the caller decides whether to roll them back. As in
        /// the non-transactional batch, a normal return always equals the list's count.
        /// </summary>
        public int Insert(Common.Utility.TransactionManager p_trans, List<Shop.Model.AddressBook> entityList)
        {
            int iSucCount = 0;
            foreach (Shop.Model.AddressBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_addressBook(");
                strSql.Append("memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@country,@state,@city,@address,@firstName,@middleName,@lastName,@phone,@zip,@EMail,@isDefault)");

                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.Country;
                parameters[2].Value = entity.State;
                parameters[3].Value = entity.City;
                parameters[4].Value = entity.Address;
                parameters[5].Value = entity.FirstName;
                parameters[6].Value = entity.MiddleName;
                parameters[7].Value = entity.LastName;
                parameters[8].Value = entity.Phone;
                parameters[9].Value = entity.Zip;
                parameters[10].Value = entity.EMail;
                parameters[11].Value = entity.IsDefault;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            return iSucCount;
        }

		#endregion

        #region 更新
        /// <summary>
        /// Rewrites every column of the row whose GUIDCode equals entity.GUIDCode, including
        /// memberID and isDefault. Unset strings on the entity become NULL through the DBNull step,
        /// so a partly filled entity overwrites stored values.
        /// </summary>
        public int Update(Shop.Model.AddressBook entity)
		{
            int r = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_addressBook set ");			
			strSql.Append("memberID=@memberID,");
			strSql.Append("country=@country,");
			strSql.Append("state=@state,");
			strSql.Append("city=@city,");
			strSql.Append("address=@address,");
			strSql.Append("firstName=@firstName,");
			strSql.Append("middleName=@middleName,");
			strSql.Append("lastName=@lastName,");
			strSql.Append("phone=@phone,");
			strSql.Append("zip=@zip,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("isDefault=@isDefault");
			// The key column itself is never updated. It only selects the row, so GUIDCode is not
			// among the SET columns.
			strSql.Append(" where GUIDCode=@GUIDCode ");

			// GUIDCode comes first here even though it is last in the SQL text. Parameters bind by
			// name, not by position, so this order only has to agree with the index assignments
			// below.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
			// Unlike Insert, index 0 here is GUIDCode, so every other field sits one index higher
			// than in the insert arrays. Copying assignment lines between the two methods without
			// shifting the indexes would swap columns.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.State;
			parameters[4].Value = entity.City;
			parameters[5].Value = entity.Address;
			parameters[6].Value = entity.FirstName;
			parameters[7].Value = entity.MiddleName;
			parameters[8].Value = entity.LastName;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.IsDefault;

            // GUIDCode is included in the null check too, though a null key would give WHERE
            // GUIDCode = NULL, which matches no row under SQL Server's default ANSI_NULLS setting.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                //执行
                r = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            // Returns SqlHelper's result unchanged. For an UPDATE through ExecuteNonQuery this is
            // normally the affected row count, so 0 signals that no row had the given GUIDCode.
            return r;
		}

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns>成功笔数</returns>
        public int Update(List<Shop.Model.AddressBook> entityList)
        {
            // Counts statements that ran, not rows that changed. An entity whose GUIDCode matches
            // nothing still increments the count. For example, three entities of which one has an
            // unknown key return 3.
            int iSucCount = 0;
            foreach (Shop.Model.AddressBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_addressBook set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("country=@country,");
                strSql.Append("state=@state,");
                strSql.Append("city=@city,");
                strSql.Append("address=@address,");
                strSql.Append("firstName=@firstName,");
                strSql.Append("middleName=@middleName,");
                strSql.Append("lastName=@lastName,");
                strSql.Append("phone=@phone,");
                strSql.Append("zip=@zip,");
                strSql.Append("EMail=@EMail,");
                strSql.Append("isDefault=@isDefault");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.Country;
                parameters[3].Value = entity.State;
                parameters[4].Value = entity.City;
                parameters[5].Value = entity.Address;
                parameters[6].Value = entity.FirstName;
                parameters[7].Value = entity.MiddleName;
                parameters[8].Value = entity.LastName;
                parameters[9].Value = entity.Phone;
                parameters[10].Value = entity.Zip;
                parameters[11].Value = entity.EMail;
                parameters[12].Value = entity.IsDefault;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Reached only if the update did not throw, which is why a normal return
                    // equals the list's length.
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            return iSucCount;
        }

		/// <summary>
		/// The transactional form of the single-row update: it runs on p_trans.Trans and leaves
		/// commit or rollback to the caller.
		/// </summary>
		public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.AddressBook entity)
		{
            int r = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_addressBook set ");			
			strSql.Append("memberID=@memberID,");
			strSql.Append("country=@country,");
			strSql.Append("state=@state,");
			strSql.Append("city=@city,");
			strSql.Append("address=@address,");
			strSql.Append("firstName=@firstName,");
			strSql.Append("middleName=@middleName,");
			strSql.Append("lastName=@lastName,");
			strSql.Append("phone=@phone,");
			strSql.Append("zip=@zip,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("isDefault=@isDefault");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MemberID;
			parameters[2].Value = entity.Country;
			parameters[3].Value = entity.State;
			parameters[4].Value = entity.City;
			parameters[5].Value = entity.Address;
			parameters[6].Value = entity.FirstName;
			parameters[7].Value = entity.MiddleName;
			parameters[8].Value = entity.LastName;
			parameters[9].Value = entity.Phone;
			parameters[10].Value = entity.Zip;
			parameters[11].Value = entity.EMail;
			parameters[12].Value = entity.IsDefault;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
				string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            return r;
		}

        /// <summary>
        /// Updates each entity inside the caller's transaction. The first failure throws and leaves
        /// earlier updates pending in p_trans, for the caller to commit or roll back.
        /// </summary>
        public int Update(Common.Utility.TransactionManager p_trans, List<Shop.Model.AddressBook> entityList)
        {
            int iSucCount= 0;
            foreach (Shop.Model.AddressBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_addressBook set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("country=@country,");
                strSql.Append("state=@state,");
                strSql.Append("city=@city,");
                strSql.Append("address=@address,");
                strSql.Append("firstName=@firstName,");
                strSql.Append("middleName=@middleName,");
                strSql.Append("lastName=@lastName,");
                strSql.Append("phone=@phone,");
                strSql.Append("zip=@zip,");
                strSql.Append("EMail=@EMail,");
                strSql.Append("isDefault=@isDefault");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@country", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@firstName", SqlDbType.NVarChar),
					new SqlParameter("@middleName", SqlDbType.NVarChar),
					new SqlParameter("@lastName", SqlDbType.NVarChar),
					new SqlParameter("@phone", SqlDbType.VarChar),
					new SqlParameter("@zip", SqlDbType.VarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.Country;
                parameters[3].Value = entity.State;
                parameters[4].Value = entity.City;
                parameters[5].Value = entity.Address;
                parameters[6].Value = entity.FirstName;
                parameters[7].Value = entity.MiddleName;
                parameters[8].Value = entity.LastName;
                parameters[9].Value = entity.Phone;
                parameters[10].Value = entity.Zip;
                parameters[11].Value = entity.EMail;
                parameters[12].Value = entity.IsDefault;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            return iSucCount;
        }

		#endregion

        #region 删除
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Shop.Model.AddressBook entity)
		{
            // Removes the row with this entity's GUIDCode; the other properties are ignored.
            int r = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_addressBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			// This constructor infers the SQL type from the runtime value, so the key is sent with
			// whatever type entity.GUIDCode has, rather than the explicit Decimal used in Update.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                //执行
                r = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            return r;
		}

        /// <summary>
        /// 根据Guid删除一条记录
        /// </summary>
        /// <param name="p_strKey"></param>
        public int Delete(string p_strKey)
        {
            // The key arrives as a string, so the inferred parameter type is a string type and the
            // comparison with GUIDCode relies on the server converting it. Text that cannot
            // convert makes the server raise an error, which is wrapped in DALException. Because a
            // single string argument binds to this overload rather than the params form below,
            // Delete("x") always means delete by key.
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_addressBook ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            // A null p_strKey leaves the parameter Value null. The loop below turns it into
            // DBNull, and the WHERE clause then matches no rows.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                //执行
                r = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return r;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_strWhere">Where条件</param>
        /// <param name="parameters">参数</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching a caller-written condition. p_strWhere is placed after "
            // where " word for word, so it must be valid T-SQL, and any @names in it must match
            // the supplied parameters. An empty string produces a bare WHERE and a syntax error.
            // To call this overload with only a condition, pass an explicit empty array or null,
            // otherwise the key overload above is chosen.
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_addressBook ");
            strSql.Append(" where " + p_strWhere);

            // Required because a caller can pass null explicitly for a params array; foreach over
            // null would throw.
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
                //执行
                r = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            // This is the count SqlHelper reports, which may cover many rows, unlike the key-based
            // deletes.
            return r;
        }

        /// <summary>
        /// Deletes the entity's row by GUIDCode inside the caller's transaction, so the row
        /// disappears for other sessions only once p_trans commits.
        /// </summary>
        public int Delete(TransactionManager p_trans, Shop.Model.AddressBook entity)
		{
            int r = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_addressBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}

            return r;
		}

        /// <summary>
        /// The transactional form of the delete by string key. The same binding rule applies:
        /// (p_trans, "text") picks this overload, not the condition-based one below.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_addressBook ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return r;
        }

        /// <summary>
        /// Condition-based delete inside p_trans. The where text is inserted word for word, as in
        /// the non-transactional form, and the caller's transaction owns the outcome.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_addressBook ");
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
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return r;
        }

        /// <summary>
        /// 批量删除。
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(List<Shop.Model.AddressBook> entityList)
        {
            // Deletes one row per entity, matched by GUIDCode. The result counts statements that
            // ran, so entities whose rows are already gone still count. Each delete runs on its
            // own with no enclosing transaction, so a failure part way leaves the earlier deletes
            // done.
            int iSucCount = 0;
            foreach (Shop.Model.AddressBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_addressBook ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            return iSucCount;
        }

        /// <summary>
        /// The batch delete inside p_trans. A failing entity throws and leaves the earlier deletes
        /// uncommitted in the caller's transaction.
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Shop.Model.AddressBook> entityList)
        {
            int iSucCount = 0;
            foreach (Shop.Model.AddressBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_addressBook ");
                strSql.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    //执行
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iSucCount++;
                }
                catch (Exception ex)
                {
                    string errMsg = string.Empty;
                    errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errMsg);
                }
            }

            return iSucCount;
        }

        public int Clear()
        {
            // Deletes every row of the table, since the statement has no WHERE clause. Null is
            // passed as the parameter array because there are no placeholders.
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_addressBook ");

            try
            {
                //执行
                r = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return r;
        }

        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside p_trans. Until the caller commits, other sessions' access
            // to the deleted rows depends on the server's locking, and a rollback restores them.
            int r = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_addressBook ");

            try
            {
                //执行
                r = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return r;
        }
		#endregion

        #region 获取数据
        public void FillEntity(Shop.Model.AddressBook entity, SqlDataReader rd)
		{
            // Advances the reader once without checking the result. The caller must have confirmed
            // the reader has rows, as the Find overloads do with HasRows. Otherwise the field
            // reads below throw because there is no current row.
            rd.Read();
			// Reads by position, so column 0 must be GUIDCode, matching the select lists in Find.
			// A NULL key becomes 0.
			entity.GUIDCode = (rd[0] != DBNull.Value) ? rd.GetDecimal(0) : 0;
			// NULL text columns become empty strings and stored text is trimmed. A value saved as
			// " A1 " reads back as "A1", and a NULL reads back as "", which a later Update writes
			// back as an empty string rather than NULL.
			entity.MemberID = (rd[1] != DBNull.Value) ? rd.GetString(1).Trim() : "";
			entity.Country = (rd[2] != DBNull.Value) ? rd.GetString(2).Trim() : "";
			entity.State = (rd[3] != DBNull.Value) ? rd.GetString(3).Trim() : "";
			entity.City = (rd[4] != DBNull.Value) ? rd.GetString(4).Trim() : "";
			entity.Address = (rd[5] != DBNull.Value) ? rd.GetString(5).Trim() : "";
			entity.FirstName = (rd[6] != DBNull.Value) ? rd.GetString(6).Trim() : "";
			entity.MiddleName = (rd[7] != DBNull.Value) ? rd.GetString(7).Trim() : "";
			entity.LastName = (rd[8] != DBNull.Value) ? rd.GetString(8).Trim() : "";
			entity.Phone = (rd[9] != DBNull.Value) ? rd.GetString(9).Trim() : "";
			entity.Zip = (rd[10] != DBNull.Value) ? rd.GetString(10).Trim() : "";
			entity.EMail = (rd[11] != DBNull.Value) ? rd.GetString(11).Trim() : "";
			// A NULL isDefault reads as false, so entities loaded from the table cannot tell NULL
			// apart from 0.
			entity.IsDefault = (rd[12] != DBNull.Value) ? rd.GetBoolean(12) : false;
		}

        public void FillEntity(List<Shop.Model.AddressBook> entityList, SqlDataReader rd)
        {
            // Walks the remaining rows from the reader's current position and adds one new entity
            // per row. It appends to entityList without clearing it, so items already in the list
            // stay in front of the results.
            while (rd.Read())
            {
                Shop.Model.AddressBook entity = new Shop.Model.AddressBook();
                entity.GUIDCode = (rd[0] != DBNull.Value) ? rd.GetDecimal(0) : 0;
                entity.MemberID = (rd[1] != DBNull.Value) ? rd.GetString(1).Trim() : "";
                entity.Country = (rd[2] != DBNull.Value) ? rd.GetString(2).Trim() : "";
                entity.State = (rd[3] != DBNull.Value) ? rd.GetString(3).Trim() : "";
                entity.City = (rd[4] != DBNull.Value) ? rd.GetString(4).Trim() : "";
                entity.Address = (rd[5] != DBNull.Value) ? rd.GetString(5).Trim() : "";
                entity.FirstName = (rd[6] != DBNull.Value) ? rd.GetString(6).Trim() : "";
                entity.MiddleName = (rd[7] != DBNull.Value) ? rd.GetString(7).Trim() : "";
                entity.LastName = (rd[8] != DBNull.Value) ? rd.GetString(8).Trim() : "";
                entity.Phone = (rd[9] != DBNull.Value) ? rd.GetString(9).Trim() : "";
                entity.Zip = (rd[10] != DBNull.Value) ? rd.GetString(10).Trim() : "";
                entity.EMail = (rd[11] != DBNull.Value) ? rd.GetString(11).Trim() : "";
                entity.IsDefault = (rd[12] != DBNull.Value) ? rd.GetBoolean(12) : false;

                // entityList must not be null here, or Add throws.
                entityList.Add(entity);
            }
        }

		public void Find(Shop.Model.AddressBook entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Loads the first row that matches p_strWhere into the caller's entity; any further
			// matching rows are left unread. Without a where clause the first row the server
			// returns is used, and the order is not defined because no ORDER BY is added.
			SqlDataReader rd=null;

            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
            strSql.Append(" from shop_addressBook");

			// Only the empty string skips the clause. A null p_strWhere is not empty, so it yields
			// " where " with nothing after it, and the server rejects the statement.
			if(p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere );
			}

            // Parameters are cleaned before the call because SqlHelper receives them as they are.
            // The check guards against a params array passed as explicit null.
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

                // If no row matches, FillEntity is not called, so the caller's entity keeps
                // whatever values it already had. Callers must check those values themselves to
                // tell that nothing was found.
                if(rd==null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{
					// Fills the object the caller passed in; no new entity is created.
					FillEntity(entity, rd);
				}
			}
			catch(Exception ex)
			{
				entity = null;
				
				string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);		
			}
			finally
			{
				// The reader is closed in finally, so it is released whether filling succeeds, the
				// query throws, or nothing matched.
				if (rd != null)
				{
					rd.Close();
				}
			}	
		}

        /// <summary>
        /// 根据条件查询，返回实体对象集合
        /// </summary>
        /// <param name="p_strWhere">查询条件字符串（无where）</param>
        /// <param name="p_strOrderBy">排序字符串</param>
        /// <param name="entityList">实体集合</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(List<Shop.Model.AddressBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to the caller's list, in p_strOrderBy order when it is
            // given. The caller must pass an existing list, since FillEntity adds to it; an empty
            // result leaves the list as it was.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
            strSql.Append(" from shop_addressBook");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // p_strOrderBy is inserted as written, for example "lastName, firstName desc". As with
            // the where text, null is not treated as empty and produces a bare ORDER BY.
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // Neither a null reader nor a reader without rows touches the caller's list, so an
                // empty list after the call means no match, if it was empty before.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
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
        /// The single-entity Find run on p_trans.Trans, so it sees rows that transaction has
        /// inserted or changed but not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.AddressBook entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
            strSql.Append(" from shop_addressBook");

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
                // The reader stays open on the transaction's connection until the finally block
                // closes it, so FillEntity is the only work done on that connection in between.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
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
        /// The list Find run inside p_trans. Results are appended to entityList in the requested
        /// order, and uncommitted changes made through the same transaction are included.
        /// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.AddressBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault");
            strSql.Append(" from shop_addressBook");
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
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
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
		/// Fills a DataTable supplied by the caller with the same thirteen columns. Unlike Find, it
		/// treats both null and empty where and order strings as absent, so passing null here
		/// returns the whole table.
		/// </summary>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
            string strSql = string.Empty;

			strSql="select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault from shop_addressBook";
			if(p_strWhere!=null && p_strWhere!="")
			{
				strSql=strSql+" where "+p_strWhere;
			}
			if(p_strOrderBy!=null && p_strOrderBy!="")
			{
				strSql=strSql+" order by "+p_strOrderBy;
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
				// The caller's table receives the rows in place. Whether existing rows are kept or
				// replaced depends on SqlHelper.FillDataTable.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);					
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();					
				throw new DALException(errMsg);				
			}
		}

        #region 不可删除，WEB框架有用到
        /// <summary>
        /// 填装数据表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">条件（无WHERE）</param>
        /// <param name="p_iCurrentPage">跳转页：0:为首页；1：为下一页；-1：为末页</param>
        /// <param name="p_iPageSize">页容量</param>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_iTotalRows">总笔数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
           
            // Hands the whole paging request to SqlHelper.FillPageDataTable. The table name, field
            // list, key and where text all pass through unchanged, and the meaning of
            // p_iCurrentPage is set by that helper.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // Sets the total to 0 before rethrowing, so the out value is defined even on the
                // failure path.
                p_iTotalRows = 0;
                string errMsg = string.Empty;

                errMsg = "异常信息：" + ex.Message;
                throw new DALException(errMsg);
            }

        }

        #endregion
        /// <summary>
        /// Returns one page of rows in p_strOrder order and, through p_iTotalRows, the count of all
        /// rows matching p_strWhere. Pages are numbered from 1. The where text is used without
        /// parameters, so any values in it must be written into the text itself.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty,strCountSql=string.Empty;
            int iStartRow = 0;
            DataTable dt = new DataTable();

            // Turns the 1-based page number into a zero-based starting row offset. For page 3 with
            // 20 rows per page, (3 - 1) * 20 = 40, so rows 41 to 60 are requested. Page 1 gives 0,
            // and page 0 gives -20.
            iStartRow = (p_iCurPage - 1) * p_iPageSize;


            strSql = "select GUIDCode,memberID,country,state,city,address,firstName,middleName,lastName,phone,zip,EMail,isDefault";
            strSql += " from shop_addressBook";

            // A separate count statement gives the total for the pager. It shares the FROM and
            // WHERE parts of the data query but has no ORDER BY, which a count does not need.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_addressBook ";


            // The same where text goes into both statements, so the total counts exactly the rows
            // the pages are drawn from.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are ever passed, so placeholders such as @memberID in p_strWhere
            // cannot be bound and would fail on the server.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper returns a new DataTable here, replacing the empty one created above;
                // how it applies the offset and the ORDER BY is up to that helper.
                dt = SqlHelper.FillPageDataTable(strSql, iStartRow, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;

                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);		
            }

            // The count runs after the page has loaded and outside the try, so a failure here
            // reaches the caller as the raw exception rather than DALException. The ?? 0 gives a
            // total of 0 when ExecuteScalar returns null. Otherwise the count(1) result is unboxed
            // as int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[]{})??0);
            
            return dt;
        }

        /// <summary>
        /// Runs any caller-written SQL and returns the rows in a new DataTable. Nothing ties it to
        /// shop_addressBook, so the result shape is whatever p_strSql selects.
        /// </summary>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
        {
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
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }

            return dt;
        }

        /// <summary>
        /// The arbitrary-SQL fill run on p_trans.Trans, so the query sees that transaction's
        /// uncommitted work.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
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
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text ,p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errMsg);
            }

            return dt;
        }

        /// <summary>
        /// Runs any caller-written statement outside a transaction and returns SqlHelper's count.
        /// Null parameter values become DBNull first, as in the table-specific methods.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int r = 0;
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
                r = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return r;
        }

        /// <summary>
        /// Runs caller-written SQL on p_trans.Trans; the caller's transaction decides whether its
        /// effects are kept.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int r = 0;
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
                r=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return r;
        }

        /// <summary>
        /// Returns the first column of the first row from caller-written SQL as an object, for the
        /// caller to cast. The error message carries the command text, as in the other wrappers.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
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
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return result;
        }

        /// <summary>
        /// The scalar query run inside p_trans, which sees changes that transaction has not
        /// committed.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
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
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errMsg);
            }

            return result;
        }

		/// <summary>
		/// Reports whether at least one row matches strWhere, using count(1). A null or empty
		/// condition counts the whole table, so the result is true whenever the table has any rows.
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			bool IsExist=false;
			int iResult=0;
			
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from shop_addressBook");

			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where "+strWhere);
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
                // count(1) comes back as a boxed int, so the direct cast works. For example, 2
                // matching rows give 2, which is above 0, so the method returns true, while 0
                // gives false.
                iResult=(int)(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));

                if (iResult > 0)
                {
                    IsExist= true;
                }
                else
                {
                    IsExist= false;
                }
			}
			catch(Exception ex)
			{
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(errMsg);	
			}

			return IsExist;
		}

        /// <summary>
        /// The transactional existence check. It runs on p_trans.Trans and adds a table lock hint,
        /// which the plain overload does not.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool IsExist = false;
            int iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table. Inside a transaction that lock
            // is held until p_trans commits or rolls back, so other sessions' reads and writes on
            // shop_addressBook wait until then. A check followed by an insert in the same
            // transaction cannot then be interleaved with another session's insert.
            strSql.Append("select count(1) from shop_addressBook WITH (TABLOCKX)");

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
                // Counts matching rows under that lock; any count above 0 returns true, as in the
                // plain overload.
                iResult = (int)(SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters));

                if (iResult > 0)
                {
                    IsExist = true;
                }
                else
                {
                    IsExist = false;
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Empty;
                errMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errMsg);
            }

            return IsExist;
        }
        #endregion

    }
}
