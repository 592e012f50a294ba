/*
 * Reads and writes rows of the shop_senderInfo table, which holds a GUIDCode key and eleven sender
 * columns (origin city, sender, address parts, phones, zip, company name and a default flag).
 * SenderInfoDAL has no fields, so each call builds its SQL text and SqlParameter array locally.
 * The methods that reach the database mostly follow one pattern: replace null parameter values
 * with DBNull, pass the statement to SqlHelper, and rethrow any failure as a DALException that
 * carries the error message and the SQL text. Most operations come in two forms: one that runs
 * through SqlHelper without a transaction argument, and one that runs on the Trans property of a
 * TransactionManager the caller owns. The Find methods open a reader and hand it to FillEntity;
 * other methods return DataTables, scalars or counts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
	/// <summary>
	/// 对SenderInfo表的数据库操作
	/// {3AD636AF-472B-4409-8EC2-1C5603337254}
	/// </summary>
	public class SenderInfoDAL : ISenderInfo
	{

		#region 添加记录 --------------------------------------------------------

		/// <summary>
		/// 添加一条记录
		/// {A52B0E3E-6D70-4dab-8278-4250A8C0B3F3}
        /// </summary>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns> 
		public int Insert(SenderInfo entity)
		{
			// Starts at 0 and is replaced by the count that SqlHelper.ExecuteNonQuery reports. For
			// this single-row VALUES insert, that count is 1 when the insert succeeds.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();
			// GUIDCode is not in the column list, so its value comes from the table's own
			// definition. entity.GUIDCode is neither sent nor written back by this method.
			sqlStr.Append("insert into shop_senderInfo(");			
            sqlStr.Append("fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
			sqlStr.Append(")");
			sqlStr.Append(" values (");
            sqlStr.Append("@fromCity,@sender,@senderAddress,@senderCountry,@senderProvince,@senderCity,@senderTel,@senderMobil,@senderZip,@companyName,@isDefault)");	
						
			// The array order fixes the indexes used just below: 0 is @fromCity and 10 is
			// @isDefault. Codes, phones and zip go as VarChar, names and addresses as NVarChar,
			// and the flag as Bit. Adding a column means changing the column list, the placeholder
			// list, this array and the index assignments together.
			SqlParameter[] parameters={
									  new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
			// Each value is copied straight from the entity without validation. Any length or
			// format limits are enforced only by the database, and a violation surfaces as a
			// DALException.
			parameters[0].Value = entity.FromCity;
			parameters[1].Value = entity.Sender;
			parameters[2].Value = entity.SenderAddress;
			parameters[3].Value = entity.SenderCountry;
			parameters[4].Value = entity.SenderProvince;
			parameters[5].Value = entity.SenderCity;
			parameters[6].Value = entity.SenderTel;
			parameters[7].Value = entity.SenderMobil;
			parameters[8].Value = entity.SenderZip;
			parameters[9].Value = entity.CompanyName;
			parameters[10].Value = entity.IsDefault;

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                // SqlClient treats a parameter whose Value is null as not supplied, and the
                // command then fails. DBNull.Value sends SQL NULL instead, so a null string
                // property is stored as NULL rather than raising an error.
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            // Only the database call is inside the try. A null entity therefore fails earlier,
            // while the parameter values are being read, and that exception is not wrapped.
            try
            {
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                // The message is the driver's error text followed by the statement with its @
                // placeholders, not the bound values. Only this string reaches the DALException
                // constructor.
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }
			
			// The value is the helper's affected-row count, not a new key.
			return iRowCount;				     	 
		}

		/// <summary>
		/// 添加一条记录
		/// {A52B0E3E-6D70-4dab-8278-4250A8C0B3F3}
        /// </summary>
        /// <param name="entityList">实体类集合</param>
        /// <returns>影响行数</returns> 
        public int Insert(List<SenderInfo> entityList)
        {
            // Counts statements that completed without throwing; it does not add up the helper's
            // affected-row counts. For example, three entities that all succeed return 3. An empty
            // list returns 0 without touching the database, and a null list throws in the foreach
            // outside any try.
            int iRowCount = 0;

            foreach (SenderInfo entity in entityList)
            {

                // Each entity gets its own statement text and parameter array, so no value carries
                // over from the previous entity's command.
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("insert into shop_senderInfo(");
                sqlStr.Append("fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
                sqlStr.Append(")");
                sqlStr.Append(" values (");
                sqlStr.Append("@fromCity,@sender,@senderAddress,@senderCountry,@senderProvince,@senderCity,@senderTel,@senderMobil,@senderZip,@companyName,@isDefault)");

                SqlParameter[] parameters = {
									  new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.FromCity;
                parameters[1].Value = entity.Sender;
                parameters[2].Value = entity.SenderAddress;
                parameters[3].Value = entity.SenderCountry;
                parameters[4].Value = entity.SenderProvince;
                parameters[5].Value = entity.SenderCity;
                parameters[6].Value = entity.SenderTel;
                parameters[7].Value = entity.SenderMobil;
                parameters[8].Value = entity.SenderZip;
                parameters[9].Value = entity.CompanyName;
                parameters[10].Value = entity.IsDefault;

                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The helper's return value is ignored here; the increment on the next line
                    // does the counting instead.
                    SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
                    iRowCount++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    // Throwing ends the loop. Entities after the failing one are never sent, and
                    // statements already executed for earlier entities are not reversed by this
                    // method.
                    throw new DALException(msg);
                }
            }
            return iRowCount;
        }

		/// <summary>
		/// 添加一条记录
		/// {A52B0E3E-6D70-4dab-8278-4250A8C0B3F3}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns> 
		public int Insert(TransactionManager p_trans,SenderInfo entity)
		{
			// Same statement as the non-transactional single insert, but it runs on p_trans.Trans,
			// so the row belongs to the caller's transaction. Committing or rolling back is left
			// to whoever owns p_trans.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();
			sqlStr.Append("insert into shop_senderInfo(");			
            sqlStr.Append("fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
			sqlStr.Append(")");
			sqlStr.Append(" values (");
            sqlStr.Append("@fromCity,@sender,@senderAddress,@senderCountry,@senderProvince,@senderCity,@senderTel,@senderMobil,@senderZip,@companyName,@isDefault)");	
						
			SqlParameter[] parameters={
									  new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
			parameters[0].Value = entity.FromCity;
			parameters[1].Value = entity.Sender;
			parameters[2].Value = entity.SenderAddress;
			parameters[3].Value = entity.SenderCountry;
			parameters[4].Value = entity.SenderProvince;
			parameters[5].Value = entity.SenderCity;
			parameters[6].Value = entity.SenderTel;
			parameters[7].Value = entity.SenderMobil;
			parameters[8].Value = entity.SenderZip;
			parameters[9].Value = entity.CompanyName;
			parameters[10].Value = entity.IsDefault;

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            try
            {
                // p_trans.Trans is read inside the try. A null p_trans therefore surfaces as a
                // DALException, not as a bare NullReferenceException.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }
			
			return iRowCount;				     	 
		}

		/// <summary>
		/// 添加一条记录
		/// {A52B0E3E-6D70-4dab-8278-4250A8C0B3F3}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entityList">实体类集合</param>
        /// <returns>影响行数</returns> 
        public int Insert(TransactionManager p_trans, List<SenderInfo> entityList)
        {
            // All statements in the loop share p_trans. After a DALException partway through, the
            // caller can roll back the transaction and discard the rows this batch already
            // inserted.
            int iRowCount = 0;

            foreach (SenderInfo entity in entityList)
            {

                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("insert into shop_senderInfo(");
                sqlStr.Append("fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
                sqlStr.Append(")");
                sqlStr.Append(" values (");
                sqlStr.Append("@fromCity,@sender,@senderAddress,@senderCountry,@senderProvince,@senderCity,@senderTel,@senderMobil,@senderZip,@companyName,@isDefault)");

                SqlParameter[] parameters = {
									  new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.FromCity;
                parameters[1].Value = entity.Sender;
                parameters[2].Value = entity.SenderAddress;
                parameters[3].Value = entity.SenderCountry;
                parameters[4].Value = entity.SenderProvince;
                parameters[5].Value = entity.SenderCity;
                parameters[6].Value = entity.SenderTel;
                parameters[7].Value = entity.SenderMobil;
                parameters[8].Value = entity.SenderZip;
                parameters[9].Value = entity.CompanyName;
                parameters[10].Value = entity.IsDefault;

                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The result is a count of entities handled, as in the non-transactional list
                    // insert, and stops at the first failure.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
                    iRowCount++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    throw new DALException(msg);
                }
            }
            return iRowCount;
        }

		#endregion


		#region 更新记录 --------------------------------------------------------

		/// <summary>
		/// 更新一条记录
		/// {2483C8EF-636E-4c22-A02A-B55D2C0D5EF9}
        /// </summary>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns>
        public int Update(SenderInfo entity)
		{
			// Overwrites all eleven data columns of the row whose GUIDCode matches
			// entity.GUIDCode, so a null property becomes NULL in that row. The helper's count is
			// 1 when the key exists and 0 when it does not; a missing key does not raise an error.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();

			sqlStr.Append("update  shop_senderInfo set ");
			sqlStr.Append("fromCity=@fromCity,");
			sqlStr.Append("sender=@sender,");
			sqlStr.Append("senderAddress=@senderAddress,");
			sqlStr.Append("senderCountry=@senderCountry,");
			sqlStr.Append("senderProvince=@senderProvince,");
			sqlStr.Append("senderCity=@senderCity,");
			sqlStr.Append("senderTel=@senderTel,");
			sqlStr.Append("senderMobil=@senderMobil,");
			sqlStr.Append("senderZip=@senderZip,");
			sqlStr.Append("companyName=@companyName,");
			sqlStr.Append("isDefault=@isDefault");
			// The trailing space lets the statement be extended safely; the WHERE clause is the
			// only filter, so an unmatched key updates nothing.
			sqlStr.Append(" where GUIDCode=@GUIDCode ");
						
			// @GUIDCode sits at index 0, so every data parameter here is one index higher than in
			// Insert: @fromCity is 1 and @isDefault is 11.
			SqlParameter[] parameters={
									  new SqlParameter("@GUIDCode", SqlDbType.Decimal)
									  ,new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
			// The key is bound as Decimal, matching the GetDecimal read in FillEntity.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.FromCity;
			parameters[2].Value = entity.Sender;
			parameters[3].Value = entity.SenderAddress;
			parameters[4].Value = entity.SenderCountry;
			parameters[5].Value = entity.SenderProvince;
			parameters[6].Value = entity.SenderCity;
			parameters[7].Value = entity.SenderTel;
			parameters[8].Value = entity.SenderMobil;
			parameters[9].Value = entity.SenderZip;
			parameters[10].Value = entity.CompanyName;
			parameters[11].Value = entity.IsDefault;

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            try
            {
                // The affected-row count is returned unchanged, so a caller can check for 0 to
                // detect a key that matched nothing.
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }
			
			return iRowCount;	
		}	

		/// <summary>
		/// 更新一条记录
		/// {2483C8EF-636E-4c22-A02A-B55D2C0D5EF9}
        /// </summary>
        /// <param name="entityList">实体类集合</param>
        /// <returns>影响行数</returns>
        public int Update(List<SenderInfo> entityList)
        {
            // Counts statements that ran without error, not rows changed. For example, three
            // entities where one key matches no row still return 3, although only two rows were
            // updated.
            int iRowCount = 0;

            foreach (SenderInfo entity in entityList)
            {

                StringBuilder sqlStr = new StringBuilder();

                sqlStr.Append("update  shop_senderInfo set ");
                sqlStr.Append("fromCity=@fromCity,");
                sqlStr.Append("sender=@sender,");
                sqlStr.Append("senderAddress=@senderAddress,");
                sqlStr.Append("senderCountry=@senderCountry,");
                sqlStr.Append("senderProvince=@senderProvince,");
                sqlStr.Append("senderCity=@senderCity,");
                sqlStr.Append("senderTel=@senderTel,");
                sqlStr.Append("senderMobil=@senderMobil,");
                sqlStr.Append("senderZip=@senderZip,");
                sqlStr.Append("companyName=@companyName,");
                sqlStr.Append("isDefault=@isDefault");
                sqlStr.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
									  new SqlParameter("@GUIDCode", SqlDbType.Decimal)
									  ,new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.FromCity;
                parameters[2].Value = entity.Sender;
                parameters[3].Value = entity.SenderAddress;
                parameters[4].Value = entity.SenderCountry;
                parameters[5].Value = entity.SenderProvince;
                parameters[6].Value = entity.SenderCity;
                parameters[7].Value = entity.SenderTel;
                parameters[8].Value = entity.SenderMobil;
                parameters[9].Value = entity.SenderZip;
                parameters[10].Value = entity.CompanyName;
                parameters[11].Value = entity.IsDefault;

                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The per-statement affected count is not inspected, which is why unmatched
                    // keys still add to the total.
                    SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
                    iRowCount++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    // The first failure stops the loop; updates already sent for earlier entities
                    // remain in place as far as this method is concerned.
                    throw new DALException(msg);
                }
            }
            return iRowCount;
        }
	
		/// <summary>
		/// 更新一条记录
		/// {2483C8EF-636E-4c22-A02A-B55D2C0D5EF9}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns>
        public int Update(TransactionManager p_trans, SenderInfo entity)
		{
			// Same UPDATE as the single non-transactional version, executed on p_trans.Trans so it
			// commits or rolls back with the caller's transaction.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();

			sqlStr.Append("update  shop_senderInfo set ");
			sqlStr.Append("fromCity=@fromCity,");
			sqlStr.Append("sender=@sender,");
			sqlStr.Append("senderAddress=@senderAddress,");
			sqlStr.Append("senderCountry=@senderCountry,");
			sqlStr.Append("senderProvince=@senderProvince,");
			sqlStr.Append("senderCity=@senderCity,");
			sqlStr.Append("senderTel=@senderTel,");
			sqlStr.Append("senderMobil=@senderMobil,");
			sqlStr.Append("senderZip=@senderZip,");
			sqlStr.Append("companyName=@companyName,");
			sqlStr.Append("isDefault=@isDefault");
			sqlStr.Append(" where GUIDCode=@GUIDCode ");
						
			SqlParameter[] parameters={
									  new SqlParameter("@GUIDCode", SqlDbType.Decimal)
									  ,new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.FromCity;
			parameters[2].Value = entity.Sender;
			parameters[3].Value = entity.SenderAddress;
			parameters[4].Value = entity.SenderCountry;
			parameters[5].Value = entity.SenderProvince;
			parameters[6].Value = entity.SenderCity;
			parameters[7].Value = entity.SenderTel;
			parameters[8].Value = entity.SenderMobil;
			parameters[9].Value = entity.SenderZip;
			parameters[10].Value = entity.CompanyName;
			parameters[11].Value = entity.IsDefault;

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            try
            {
                // Returns the helper's affected-row count; 0 means no row within the transaction's
                // view has this GUIDCode.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }
			
			return iRowCount;	
		}	

		/// <summary>
		/// 更新一条记录
		/// {2483C8EF-636E-4c22-A02A-B55D2C0D5EF9}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entityList">实体类集合</param>
        /// <returns>影响行数</returns>
        public int Update(TransactionManager p_trans, List<SenderInfo> entityList)
        {
            // Each entity's UPDATE runs on the same transaction. The return value counts executed
            // statements, so it can exceed the number of rows actually changed.
            int iRowCount = 0;

            foreach (SenderInfo entity in entityList)
            {

                StringBuilder sqlStr = new StringBuilder();

                sqlStr.Append("update  shop_senderInfo set ");
                sqlStr.Append("fromCity=@fromCity,");
                sqlStr.Append("sender=@sender,");
                sqlStr.Append("senderAddress=@senderAddress,");
                sqlStr.Append("senderCountry=@senderCountry,");
                sqlStr.Append("senderProvince=@senderProvince,");
                sqlStr.Append("senderCity=@senderCity,");
                sqlStr.Append("senderTel=@senderTel,");
                sqlStr.Append("senderMobil=@senderMobil,");
                sqlStr.Append("senderZip=@senderZip,");
                sqlStr.Append("companyName=@companyName,");
                sqlStr.Append("isDefault=@isDefault");
                sqlStr.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
									  new SqlParameter("@GUIDCode", SqlDbType.Decimal)
									  ,new SqlParameter("@fromCity", SqlDbType.VarChar)
									  ,new SqlParameter("@sender", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderAddress", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCountry", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderProvince", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderCity", SqlDbType.NVarChar)
									  ,new SqlParameter("@senderTel", SqlDbType.VarChar)
									  ,new SqlParameter("@senderMobil", SqlDbType.VarChar)
									  ,new SqlParameter("@senderZip", SqlDbType.VarChar)
									  ,new SqlParameter("@companyName", SqlDbType.NVarChar)
									  ,new SqlParameter("@isDefault", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.FromCity;
                parameters[2].Value = entity.Sender;
                parameters[3].Value = entity.SenderAddress;
                parameters[4].Value = entity.SenderCountry;
                parameters[5].Value = entity.SenderProvince;
                parameters[6].Value = entity.SenderCity;
                parameters[7].Value = entity.SenderTel;
                parameters[8].Value = entity.SenderMobil;
                parameters[9].Value = entity.SenderZip;
                parameters[10].Value = entity.CompanyName;
                parameters[11].Value = entity.IsDefault;

                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The helper's count is ignored and the counter advances once per successful
                    // call.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
                    iRowCount++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    throw new DALException(msg);
                }
            }
            return iRowCount;
        }
	
		#endregion


		#region 删除记录 --------------------------------------------------------

		/// <summary>
		/// 删除一条记录
		/// {96AD5CB6-5F10-436c-8F55-9F655F9ED7FB}
		/// </summary>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns>
        public int Delete(SenderInfo entity)
		{
			// Only entity.GUIDCode is used; every other property of the entity is ignored. The
			// helper reports 1 when the row existed and 0 when it did not.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();
			sqlStr.Append("delete  shop_senderInfo ");
			sqlStr.Append(" where GUIDCode= @GUIDCode ");

			// This constructor infers the SqlDbType from the runtime type of the value, so a
			// decimal GUIDCode is sent as Decimal without an explicit type.
			SqlParameter[] parameters={
									  new SqlParameter("@GUIDCode",entity.GUIDCode)};

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            try
            {
                // A delete that matches nothing is not an error; it simply returns 0.
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }

			return iRowCount;
		}
		
		/// <summary>
		/// 删除一条记录
		/// {96AD5CB6-5F10-436c-8F55-9F655F9ED7FB}
		/// </summary>
		/// <param name="p_strKey">删除条件，主键</param>
        /// <returns>影响行数</returns>
		public int Delete(string p_strKey)
		{
			// Removes the row whose key equals p_strKey. The string is sent as an NVarChar
			// parameter, and because decimal ranks above nvarchar in SQL Server's type precedence,
			// the server converts it to a number for the comparison.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();
			sqlStr.Append("delete  shop_senderInfo ");
			sqlStr.Append(" where GUIDCode= @GUIDCode ");

			// A p_strKey that is not numeric makes that conversion fail on the server; the error
			// comes back as a DALException.
			SqlParameter[] parameters={
									  new SqlParameter("@GUIDCode",p_strKey)};

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
	        {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
	        }

            try
            {
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }

			return iRowCount;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		/// <param name="p_strWhere">删除条件Where部分</param>
		/// <param name="parameters">参数</param>
        /// <returns>影响行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching the caller's condition. The returned count may be 0, 1 or
            // many, depending on how many rows the condition selects.
            int iRowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("delete  shop_senderInfo ");
            // p_strWhere goes in as raw SQL text after " where ". Any @name it mentions must have
            // a matching entry in parameters.
            sqlStr.Append(" where " + p_strWhere);

            //把参数中为NULL的替换成DBNull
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
                // The parameters array is passed on as-is, including when it is null because the
                // caller passed no parameters or an explicit null.
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }

            return iRowCount;
        }

        /// <summary>
        /// 删除一条记录
        /// {96AD5CB6-5F10-436c-8F55-9F655F9ED7FB}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entity">实体SenderInfoInfo</param>
        /// <returns>影响行数</returns>
        public int Delete(TransactionManager p_trans, SenderInfo entity)
        {
            // Transactional form of the entity delete. Only GUIDCode is read, and the row is
            // removed within p_trans.Trans.
            int iRowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("delete  shop_senderInfo ");
            sqlStr.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters = {
									  new SqlParameter("@GUIDCode",entity.GUIDCode)};

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }

            try
            {
                // Within the transaction, the deleted row stays visible to other sessions or is
                // locked, depending on isolation, until the caller commits or rolls back.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }

            return iRowCount;
        }

        /// <summary>
        /// 删除一条记录
        /// {96AD5CB6-5F10-436c-8F55-9F655F9ED7FB}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="p_strKey">删除条件，主键</param>
        /// <returns>影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional form of the key delete. The string key still goes through the
            // server-side numeric conversion described for the non-transactional version.
            int iRowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("delete  shop_senderInfo ");
            sqlStr.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters = {
									  new SqlParameter("@GUIDCode",p_strKey)};

            //把参数中为NULL的替换成DBNull
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns 0 when no row in the transaction's view has that key.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }

            return iRowCount;

        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="p_strWhere">删除条件Where部分</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes rows matching the caller-written condition inside p_trans.Trans. The return
            // value is the number of rows the condition removed.
            int iRowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("delete  shop_senderInfo ");
            sqlStr.Append(" where " + p_strWhere);

            //把参数中为NULL的替换成DBNull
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
                // Parameters named in p_strWhere must all be present in parameters, since they are
                // bound only from that array.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }

            return iRowCount;
		}

        /// <summary>
        /// 删除多条条记录
        /// {F3B6D6A4-D11A-49e8-9BBC-950126ABFA93}
        /// </summary>
        /// <param name="entityList">返回集合</param>
        /// <returns>影响行数</returns>
        public int Delete(List<SenderInfo> entityList)
        {
            // Returns the number of entities whose DELETE ran without an exception, not the number
            // of rows removed. For example, two entities where one key is absent return 2.
            int rows = 0;

            foreach (SenderInfo entity in entityList)
            {

                int iRowCount = 0;
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("delete  shop_senderInfo ");
                sqlStr.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
										   new SqlParameter("@GUIDCode", entity.GUIDCode)};
                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Every statement runs separately, and nothing here groups them into one
                    // transaction.
                    iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), parameters);
                    rows++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    // A failure stops the loop; earlier deletes in the batch have already been
                    // executed.
                    throw new DALException(msg);
                }
            }
            return rows;
        }

        /// <summary>
        /// 删除多条条记录
        /// {F3B6D6A4-D11A-49e8-9BBC-950126ABFA93}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entityList">返回集合</param>
        /// <returns>影响行数</returns>
        public int Delete(TransactionManager p_trans, List<SenderInfo> entityList)
        {
            // Transactional batch delete. A caller can roll back p_trans after a DALException to
            // restore rows removed by earlier iterations.
            int rows = 0;

            foreach (SenderInfo entity in entityList)
            {

                int iRowCount = 0;
                StringBuilder sqlStr = new StringBuilder();
                sqlStr.Append("delete  shop_senderInfo ");
                sqlStr.Append(" where GUIDCode= @GUIDCode ");

                SqlParameter[] parameters = {
										   new SqlParameter("@GUIDCode", entity.GUIDCode)};
                //把参数中为NULL的替换成DBNull
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Only successful calls advance rows; the helper's own count is not added up.
                    iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
                    rows++;
                }
                catch (Exception ex)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                    throw new DALException(msg);
                }
            }
            return rows;
        }

		/// <summary>
		/// 清空数据表中数据
		/// {37CFAFC8-6C6C-48e2-AEBF-FC85CED64828}
		/// </summary>
		/// <returns>影响行数</returns>
		public int Clear()
		{
			// Issues a DELETE with no WHERE clause, so every row in shop_senderInfo is removed.
			// The return value is the number of rows deleted, 0 on an empty table.
			int iRowCount = 0;
			StringBuilder sqlStr=new StringBuilder();
			sqlStr.Append("delete shop_senderInfo ");

            try
            {
                // No parameters are needed, so null is passed to the helper as the parameter
                // array.
                iRowCount = SqlHelper.ExecuteNonQuery(sqlStr.ToString(), null);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString(); 
                throw new DALException(msg);
            }
			return iRowCount;
		}

        /// <summary>
        /// 清空数据表中数据
        /// {37CFAFC8-6C6C-48e2-AEBF-FC85CED64828}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <returns>影响行数</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Removes all rows within p_trans.Trans. The table appears empty to this transaction,
            // and the deletion becomes permanent only when the caller commits.
            int iRowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("delete shop_senderInfo ");

            try
            {
                // The helper's count of deleted rows is returned as-is.
                iRowCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sqlStr.ToString(), null);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            return iRowCount;
        }

		#endregion

		#region 查找记录 --------------------------------------------------------

		/// <summary>
		/// 数据读取器填充实体
		/// {3DBB284D-A8A4-4e17-B64F-1E80A1E7AE68}
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="rd">数据读取器</param>
        public void FillEntity(SenderInfo entity, SqlDataReader rd)
        {
            // Advances the reader itself, so the reader must be positioned before the first row,
            // as a freshly executed one is. Only the first row is consumed, and any further rows
            // are ignored. The Find methods call this only after HasRows, because the indexers
            // throw when Read returns false.
            rd.Read();
            // Column indexes follow the SELECT list used in the Find methods: 0 is GUIDCode
            // through 11 isDefault. Reordering that list breaks every line here. A NULL key
            // becomes 0.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // String columns become "" when NULL and are trimmed otherwise, so a stored "ab  "
            // arrives as "ab".
            entity.FromCity = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.Sender = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.SenderAddress = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.SenderCountry = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.SenderProvince = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            entity.SenderCity = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
            entity.SenderTel = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
            entity.SenderMobil = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
            entity.SenderZip = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
            entity.CompanyName = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
            // A NULL flag reads as false, so callers cannot tell an unset flag from an explicit
            // false.
            entity.IsDefault = rd[11] == DBNull.Value ? false : rd.GetBoolean(11);
        }
       
		/// <summary>
		/// 数据读取器填充实体
		/// {2D84FCFD-5662-487b-81A6-9B217A4E6247}
		/// </summary>
		/// <param name="entityList">实体集合</param>
		/// <param name="rd">数据读取器</param>
        public void FillEntity(List<SenderInfo> entityList, SqlDataReader rd)
        {
            // Reads rows until Read returns false, producing one new SenderInfo per row.
            while (rd.Read())
            {
                // A fresh object per row keeps entries independent; the list never holds the same
                // instance twice.
                SenderInfo entity = new SenderInfo();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.FromCity = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.Sender = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.SenderAddress = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.SenderCountry = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.SenderProvince = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.SenderCity = rd[6] == DBNull.Value ? "" : rd.GetString(6).Trim();
                entity.SenderTel = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.SenderMobil = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
                entity.SenderZip = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.CompanyName = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.IsDefault = rd[11] == DBNull.Value ? false : rd.GetBoolean(11);
                // Rows are appended without clearing the list first. A list that already holds 2
                // items and a reader with 3 rows ends with 5 items.
                entityList.Add(entity);
            }
        }

		/// <summary>
		/// 填充实体类
		/// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
		/// </summary>
		/// <param name="entity">SenderInfoInfo实体类</param>
        /// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数</param>
        public void Find(SenderInfo entity, string p_strWhere, params SqlParameter[] parameters)
        {
            //查询获取sqldatareader
            SqlDataReader rd = null;
            // Fills the caller's SenderInfo in place from the first row matching p_strWhere. No
            // ORDER BY is added, so when several rows match, this query does not determine which
            // one comes first.
            StringBuilder sqlStr = new StringBuilder();

            // This column order is the contract FillEntity reads by index; keep the two in step.
            sqlStr.Append("select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
            sqlStr.Append(" from shop_senderInfo");
            // An empty string means no filter, so the first row of the whole table is used.
            if (p_strWhere != "")
            {
                sqlStr.Append(" where " + p_strWhere);
            }

            //把参数中为NULL的替换成DBNull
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
                // The reader is obtained through SqlHelper with the bound parameters; it stays
                // open until the finally block.
                rd = SqlHelper.ExecuteReader(sqlStr.ToString(), parameters);
                // With no rows, FillEntity is not called and none of the entity's properties are
                // written.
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
                entity = null;

                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            finally
            {
                //把读取器关闭
                if (rd != null)
                {
                    // Runs on success and on failure. rd is still null if ExecuteReader itself
                    // threw, hence the check.
                    rd.Close();
                }
            }

        }

		/// <summary>
		/// 填充实体类集
		/// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
		/// </summary>
		/// <param name="entityList">存储实体类集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字符串</param>
		/// <param name="parameters">参数</param>
        public void Find(List<SenderInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {

            //查询获取sqldatareader
            SqlDataReader rd = null;
            // Appends every matching row to entityList, optionally filtered by p_strWhere and
            // sorted by p_strOrderBy.
            StringBuilder sqlStr = new StringBuilder();

            sqlStr.Append("select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
            sqlStr.Append(" from shop_senderInfo");
            if (p_strWhere != "")
            {
                sqlStr.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is inserted as raw SQL after " order by ", for example "senderCity
            // desc". An empty string leaves the database's row order unspecified.
            if (p_strOrderBy != "")
            {
                sqlStr.Append(" order by " + p_strOrderBy);
            }

            //把参数中为NULL的替换成DBNull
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
                rd = SqlHelper.ExecuteReader(sqlStr.ToString(), parameters);
                // With no rows, FillEntity is skipped and the caller's list keeps exactly the
                // items it had before the call.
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
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            finally
            {
                //把读取器关闭
                if (rd != null)
                {
                    // The reader is closed before the method returns, so the list is fully loaded
                    // by then.
                    rd.Close();
                }
            }
        }

		/// <summary>
		/// 填充实体类
		/// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
		/// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entity">SenderInfoInfo实体类</param>
        /// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, SenderInfo entity, string p_strWhere, params SqlParameter[] parameters)
        {
            //查询获取sqldatareader
            SqlDataReader rd = null;
            // Transactional form of the single-entity Find. The SELECT runs on p_trans.Trans, so
            // it can see rows this transaction has written but not yet committed.
            StringBuilder sqlStr = new StringBuilder();

            sqlStr.Append("select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
            sqlStr.Append(" from shop_senderInfo");
            if (p_strWhere != "")
            {
                sqlStr.Append(" where " + p_strWhere);
            }

            //把参数中为NULL的替换成DBNull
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
                // The reader shares the transaction's connection. Closing it in finally frees that
                // connection for the caller's next command, since a connection without multiple
                // active result sets allows only one open reader.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Fills only the first returned row, as in the non-transactional version.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            finally
            {
                //把读取器关闭
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

		/// <summary>
		/// 填充实体类集
		/// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
		/// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="entityList">存储实体类集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字符串</param>
		/// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<SenderInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {

            //查询获取sqldatareader
            SqlDataReader rd = null;
            // Transactional form of the list Find; rows are appended to entityList in the order
            // p_strOrderBy gives.
            StringBuilder sqlStr = new StringBuilder();

            sqlStr.Append("select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault");
            sqlStr.Append(" from shop_senderInfo");
            if (p_strWhere != "")
            {
                sqlStr.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                sqlStr.Append(" order by " + p_strOrderBy);
            }

            //把参数中为NULL的替换成DBNull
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
                // The query runs under the caller's transaction, so its locks and visibility
                // follow that transaction's isolation level.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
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
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            finally
            {
                //把读取器关闭
                if (rd != null)
                {
                    // Closing the reader here is required before the same connection can run
                    // another statement in the transaction.
                    rd.Close();
                }
            }
        }

		/// <summary>
		/// 获取表全部数据
		/// {2FA6AB0A-B701-40e2-AFC2-5FC0A4F1E794}
		/// </summary>
		/// <param name="p_dt">表的字段内容</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序字符串</param>
		/// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the same twelve-column SELECT as the Find methods but hands the result to a
            // caller-supplied DataTable.
            string sqlStr = string.Empty;
            sqlStr = "select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault from shop_senderInfo";
            // Both null and "" skip the WHERE clause here, unlike the Find methods, which check
            // only for "".
            if (p_strWhere != null && p_strWhere != "")
            {
                sqlStr = sqlStr + " where " + p_strWhere;
            }
            // The ORDER BY clause is added only when p_strOrderBy has text, following the same
            // null-or-empty rule as the filter.
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                sqlStr = sqlStr + " order by " + p_strOrderBy;
            }

            //把参数中为NULL的替换成DBNull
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
                // p_dt is filled by the helper; this method returns nothing, so the caller reads
                // the rows from its own table.
                SqlHelper.FillDataTable(sqlStr, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
        }

		/// <summary>
		/// 分页查询- 填充DataTable
		/// {0019475F-3246-457e-8DDF-5FBC3A67E2E7}
		/// </summary>
		/// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段名（多个字段中间用","间隔）</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">查询条件(不要where)</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页显示数量</param>
		/// <param name="p_dt">数据集</param>
		/// <param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Delegates all paging to SqlHelper. The table name, field list, key, filter, page
            // number and page size are passed through unchanged, and the helper also produces the
            // total row count.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // On failure, the total is set to 0 before the exception is rethrown.
                p_iTotalRows = 0;

                string msg = string.Empty;
                // No SQL text is built in this method, so the message holds only the helper's
                // error text.
                msg = "异常信息：" + ex.Message;
                throw new DALException(msg);
            }
        }

        /// <summary>
		/// 分页查询- 返回DataTable
		/// {0019475F-3246-457e-8DDF-5FBC3A67E2E7}
		/// </summary>
        /// <param name="p_strWhere">查询条件(不要where)</param>
		/// <param name="p_iPageSize">每页显示记录个数</param>
		/// <param name="p_iCurPage">当前页数</param>
		/// <param name="p_iTotalRows">返回查询结果总记录数</param>
        /// <param name="p_strOrder">排序规则</param>
        /// <returns>返回的DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of rows and, through p_iTotalRows, the number of rows matching
            // p_strWhere across all pages.
            string sqlStr = string.Empty;
            string cntSql = string.Empty;
            int iStartRow = 0;
            DataTable dt = new DataTable();


            // Converts a 1-based page number into the number of rows to skip. For example, page 3
            // with 20 rows per page gives (3 - 1) * 20 = 40, and page 1 gives 0.
            iStartRow = (p_iCurPage - 1) * p_iPageSize;

            sqlStr = "select GUIDCode,fromCity,sender,senderAddress,senderCountry,senderProvince,senderCity,senderTel,senderMobil,senderZip,companyName,isDefault";
            sqlStr += " from shop_senderInfo";

            // The count query shares the filter but not the sort, since ordering does not change
            // how many rows match.
            cntSql = "select count(1) ";
            cntSql += " from shop_senderInfo ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                sqlStr = sqlStr + " where " + p_strWhere;
                cntSql = cntSql + " where " + p_strWhere;
            }
            // The ORDER BY clause is added only to the page query; without it, rows are split
            // across pages in whatever order the database returns them.
            if (p_strOrder != "" && p_strOrder != null)
            {
                sqlStr = sqlStr + " order by " + p_strOrder;
            }

            // No parameters are bound for either query, so p_strWhere has to contain literal
            // values and cannot refer to @ names.
            SqlParameter[] parameters = null;

            //获取DataTable
            try
            {
                // The helper receives the full SELECT, the rows to skip and the page size, and
                // returns the page as a new DataTable.
                dt = SqlHelper.FillPageDataTable(sqlStr, iStartRow, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;

                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }

            //获取总数量
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(cntSql) ?? 0);

            // p_iTotalRows is filled by the count query just above, which runs after the page
            // query and outside the try. A failure there therefore reaches the caller without
            // being wrapped in a DALException.
            return dt;
        }

		/// <summary>
		/// 执行查询返回DataTable
		/// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
		/// </summary>
        /// <param name="p_strSql">sql语句</param>
		/// <param name="parameters">参数</param>
        /// <returns>返回的DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL text the caller supplies and returns the result in a new DataTable. The
            // table's columns are whatever the query selects, not necessarily the sender columns.
            DataTable dt = new DataTable();


            //把参数中为NULL的替换成DBNull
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

            //获取DataTable
            try
            {
                // The helper fills dt in place, and the same object is returned.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }

            // A query that matches nothing returns a DataTable, not null.
            return dt;
        }

        /// <summary>
        /// 执行查询返回DataTable
        /// {7150AE08-04D2-4194-8623-8FA43D7B3A73}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回的DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the previous FillDataTable, but the query runs on p_trans.Trans, so it sees
            // the transaction's uncommitted changes.
            DataTable dt = new DataTable();


            //把参数中为NULL的替换成DBNull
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

            //获取DataTable
            try
            {
                // CommandType.Text makes p_strSql be treated as a statement, not a stored
                // procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }

            return dt;
        }

        #region IDAL.ISenderInfo ----------------------------------------------------------

        /// <summary>
        /// 执行Sql语句返回影响的记录数
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any non-query SQL with the usual null-to-DBNull step and returns the helper's
            // affected-row count.
            int rows = 0;

            //把参数中为NULL的替换成DBNull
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
                // cmdText is passed as-is; this method adds no table name or clause of its own.
                rows = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            // The count follows SQL Server's rules for the statement sent; with several statements
            // in cmdText, the helper's total is what is returned.
            return rows;
        }

        /// <summary>
        /// 事务中执行Sql语句返回影响的记录数
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteNonQuery; the statement runs on p_trans.Trans and
            // commits with the caller's transaction.
            int rows = 0;

            //把参数中为NULL的替换成DBNull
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
                // Any failure, including a null p_trans, is rethrown as a DALException with the
                // command text.
                rows = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return rows;
        }

        /// <summary>
        /// 获得首行首列
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>首行首列对象</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row exactly as the helper gives it, as an
            // object. Casting and handling null or DBNull is left to the caller.
            object value = null;

            //把参数中为NULL的替换成DBNull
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
                // Only the database call is guarded; the null-replacement loop above runs before
                // it.
                value = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            // The value is not converted, so a count comes back as a boxed int and a text column
            // as a string.
            return value;
        }

        /// <summary>
        /// 事务中获得首行首列
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>首行首列对象</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar; the query runs on p_trans.Trans.
            object value = null;

            //把参数中为NULL的替换成DBNull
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
                // Results reflect rows written earlier in the same transaction.
                value = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return value;
        }

        /// <summary>
        /// 功能描述是否存在那些记录，有返回true,没有返回false
        /// {a88f38be-8d11-4556-954a-4a73086ff071}
        /// </summary>
        /// <param name="strWhere">查询条件(不要where)</param>
		/// <param name="parameters">参数</param>
        /// <returns>true和false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts the rows matching strWhere and reports whether there is at least one. For
            // example, 2 matching rows give RowCount 2 and true, while 0 gives false. A null or
            // empty strWhere counts the whole table.
            bool isExist = false;
            int RowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            // count(1) counts rows, not values, so NULLs in any column do not affect the result.
            sqlStr.Append("select count(1) from shop_senderInfo");
            if (strWhere != null && strWhere != "")
            {
                sqlStr.Append(" where " + strWhere);
            }

            //把参数中为NULL的替换成DBNull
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
                // COUNT returns a SQL int, which arrives boxed as an Int32, so the direct cast
                // matches the value the helper returns.
                RowCount = (int)SqlHelper.ExecuteScalar(sqlStr.ToString(), parameters);
                // Any positive count means a match exists; the exact number is discarded.
                if (RowCount > 0)
                {
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            return isExist;
        }

        /// <summary>
        /// 功能描述是否存在那些记录，有返回true,没有返回false
        /// {a88f38be-8d11-4556-954a-4a73086ff071}
        /// </summary>
        /// <param name="p_trans">传入的SqlTransaction类型的参数</param>
        /// <param name="strWhere">查询条件(不要where)</param>
		/// <param name="parameters">参数</param>
        /// <returns>true和false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check. Unlike the non-transactional version, it adds a table
            // lock hint to the count.
            bool isExist = false;
            int RowCount = 0;
            StringBuilder sqlStr = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive lock on the whole table. SQL Server keeps
            // exclusive locks until the transaction ends, so other sessions that use this table
            // wait until the caller commits or rolls back.
            sqlStr.Append("select count(1) from shop_senderInfo WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                sqlStr.Append(" where " + strWhere);
            }

            //把参数中为NULL的替换成DBNull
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
                // The count runs on p_trans.Trans, so the lock belongs to the caller's
                // transaction.
                RowCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sqlStr.ToString(), parameters);
                if (RowCount > 0)
                {
                    // As in the non-transactional version, any count above zero yields true.
                    isExist = true;
                }
                else
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Empty;
                msg = "异常信息:" + ex.Message + ";SQL语句:" + sqlStr.ToString();
                throw new DALException(msg);
            }
            return isExist;
        }

        #endregion 

        #endregion

    }
}
