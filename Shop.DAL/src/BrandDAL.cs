/*
 * Maps Brand objects to rows of the shop_brand table in SQL Server and back, sending every
 * statement through the static SqlHelper class. Write methods build insert, update or delete text
 * with named parameters, turn null values into DBNull, run the command, and wrap any failure in a
 * DALException whose message joins the original message with the SQL text. Read methods select the
 * same eleven columns in a fixed order and pass the open SqlDataReader to FillEntity, which copies
 * columns by position, so the select lists and FillEntity must change together. Most operations
 * come in pairs: one version runs on its own, and the other runs inside the caller's
 * TransactionManager, which this class never commits or rolls back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// Implements IBrand and has no fields, so one instance can be shared. Every call builds its
    /// own command text and parameter array, and no state carries over between calls.
    /// </summary>
    public class BrandDAL : IBrand
    {
        #region Method 增加 修改 删除

        /// <summary>
        /// Inserts one brand and returns the affected-row count from SqlHelper.ExecuteNonQuery,
        /// which is 1 for a successful single-row insert. brandID is not generated here; the caller
        /// must supply it in entity.BrandID.
        /// </summary>
        public int Insert(Brand entity)
        {
            int iRet = 0;
            // The statement is kept in a StringBuilder so that the same text can be both executed
            // and quoted in the error message of the catch block.
            StringBuilder sbSql = new StringBuilder();

            #region insert

            // The column list, the placeholder list and the parameter array must name the same
            // eleven fields. Placeholders bind by name, so their order in the SQL does not have to
            // match the array. Only the array indexes used in the assignments below must match the
            // array.
            sbSql.Append("insert into shop_brand(");
            sbSql.Append("brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(")");
            sbSql.Append(" values (");
            sbSql.Append("@brandID,@brandName,@brandAlias,@brandImg,@brandImg2,@brandWebsite,@isRecommend,@brandDetails,@orderIndex,@isDisplay,@isTrash)");

            #endregion

            // Each parameter has a fixed type rather than one inferred from its value: VarChar for
            // the ID, image and website fields, NVarChar for name and alias, NText for details,
            // Bit for the three flags and Int for orderIndex.
            SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
            // Index n must receive the property for the nth declared parameter. If a parameter is
            // added in the middle of the array, every later index shifts and must be renumbered.
            parameters[0].Value = entity.BrandID;
            parameters[1].Value = entity.BrandName;
            parameters[2].Value = entity.BrandAlias;
            parameters[3].Value = entity.BrandImg;
            parameters[4].Value = entity.BrandImg2;
            parameters[5].Value = entity.BrandWebsite;
            parameters[6].Value = entity.IsRecommend;
            parameters[7].Value = entity.BrandDetails;
            parameters[8].Value = entity.OrderIndex;
            parameters[9].Value = entity.IsDisplay;
            parameters[10].Value = entity.IsTrash;

            // ADO.NET treats a parameter whose Value is a CLR null as not supplied, and the server
            // would report it as missing. DBNull.Value sends SQL NULL instead. This loop writes
            // into the parameter objects themselves before execution.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                // Any exception raised while executing, including a connection failure, is caught
                // and rethrown as DALException. Only the original exception's message text is
                // carried over, joined with the SQL statement.
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        /// <summary>
        /// Inserts the brands one statement at a time and returns how many statements completed
        /// without an exception. An empty list returns 0 and never reaches the database. The first
        /// failure throws out of the loop, so later entities are never attempted. Rows inserted
        /// before the failure are not removed by this method.
        /// </summary>
        public int Insert(List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                // A new command text and a new parameter array are built for each entity, so no
                // parameter objects are shared between executions.
                StringBuilder sbSql = new StringBuilder();

                #region insert

                sbSql.Append("insert into shop_brand(");
                sbSql.Append("brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
                sbSql.Append(")");
                sbSql.Append(" values (");
                sbSql.Append("@brandID,@brandName,@brandAlias,@brandImg,@brandImg2,@brandWebsite,@isRecommend,@brandDetails,@orderIndex,@isDisplay,@isTrash)");

                #endregion

                SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
                parameters[0].Value = entity.BrandID;
                parameters[1].Value = entity.BrandName;
                parameters[2].Value = entity.BrandAlias;
                parameters[3].Value = entity.BrandImg;
                parameters[4].Value = entity.BrandImg2;
                parameters[5].Value = entity.BrandWebsite;
                parameters[6].Value = entity.IsRecommend;
                parameters[7].Value = entity.BrandDetails;
                parameters[8].Value = entity.OrderIndex;
                parameters[9].Value = entity.IsDisplay;
                parameters[10].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    // Counts one per completed statement and ignores the row count that
                    // ExecuteNonQuery returns. The counter is only reached when the call returns
                    // normally.
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

         /// <summary>
         /// Performs the same insert as the single-entity overload, but executes it on
         /// p_trans.Trans. The row therefore becomes permanent only when the caller commits that
         /// transaction, and it is discarded on rollback. p_trans is dereferenced without a check,
         /// so it must not be null.
         /// </summary>
         public int Insert(TransactionManager p_trans, Brand entity)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();

            #region insert

            sbSql.Append("insert into shop_brand(");
            sbSql.Append("brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(")");
            sbSql.Append(" values (");
            sbSql.Append("@brandID,@brandName,@brandAlias,@brandImg,@brandImg2,@brandWebsite,@isRecommend,@brandDetails,@orderIndex,@isDisplay,@isTrash)");

            #endregion

            SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
            parameters[0].Value = entity.BrandID;
            parameters[1].Value = entity.BrandName;
            parameters[2].Value = entity.BrandAlias;
            parameters[3].Value = entity.BrandImg;
            parameters[4].Value = entity.BrandImg2;
            parameters[5].Value = entity.BrandWebsite;
            parameters[6].Value = entity.IsRecommend;
            parameters[7].Value = entity.BrandDetails;
            parameters[8].Value = entity.OrderIndex;
            parameters[9].Value = entity.IsDisplay;
            parameters[10].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                // This is the transaction overload of SqlHelper.ExecuteNonQuery. CommandType.Text
                // marks the string as SQL text rather than a stored procedure name.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        /// <summary>
        /// Transactional batch insert in which every statement joins p_trans. If a later entity
        /// throws, the caller can roll back and discard the earlier inserts from this batch too.
        /// Like the non-transactional list overload, it returns the number of completed statements.
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                StringBuilder sbSql = new StringBuilder();

                #region insert

                sbSql.Append("insert into shop_brand(");
                sbSql.Append("brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
                sbSql.Append(")");
                sbSql.Append(" values (");
                sbSql.Append("@brandID,@brandName,@brandAlias,@brandImg,@brandImg2,@brandWebsite,@isRecommend,@brandDetails,@orderIndex,@isDisplay,@isTrash)");

                #endregion

                SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
                parameters[0].Value = entity.BrandID;
                parameters[1].Value = entity.BrandName;
                parameters[2].Value = entity.BrandAlias;
                parameters[3].Value = entity.BrandImg;
                parameters[4].Value = entity.BrandImg2;
                parameters[5].Value = entity.BrandWebsite;
                parameters[6].Value = entity.IsRecommend;
                parameters[7].Value = entity.BrandDetails;
                parameters[8].Value = entity.OrderIndex;
                parameters[9].Value = entity.IsDisplay;
                parameters[10].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

         /// <summary>
         /// Overwrites every non-key column of the row whose brandID equals entity.BrandID. A
         /// caller changing one field must therefore load the whole entity first, or the other
         /// columns receive whatever the entity currently holds. Returns the affected-row count.
         /// </summary>
         public int Update(Brand entity)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();

            #region update

            // brandID appears only in the where clause, so this statement can never change a
            // brand's key; it only selects the row to change.
            sbSql.Append("update  shop_brand set ");
            sbSql.Append("brandName=@brandName,");
            sbSql.Append("brandAlias=@brandAlias,");
            sbSql.Append("brandImg=@brandImg,");
            sbSql.Append("brandImg2=@brandImg2,");
            sbSql.Append("brandWebsite=@brandWebsite,");
            sbSql.Append("isRecommend=@isRecommend,");
            sbSql.Append("brandDetails=@brandDetails,");
            sbSql.Append("orderIndex=@orderIndex,");
            sbSql.Append("isDisplay=@isDisplay,");
            sbSql.Append("isTrash=@isTrash");
            sbSql.Append(" where brandID=@brandID ");

            #endregion

            // Uses the same eleven parameters as Insert, but here @brandID is the row selector. A
            // null BrandID becomes NULL, and under the default ANSI null comparison "brandID =
            // NULL" matches nothing, so no row is changed.
            SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
            parameters[0].Value = entity.BrandID;
            parameters[1].Value = entity.BrandName;
            parameters[2].Value = entity.BrandAlias;
            parameters[3].Value = entity.BrandImg;
            parameters[4].Value = entity.BrandImg2;
            parameters[5].Value = entity.BrandWebsite;
            parameters[6].Value = entity.IsRecommend;
            parameters[7].Value = entity.BrandDetails;
            parameters[8].Value = entity.OrderIndex;
            parameters[9].Value = entity.IsDisplay;
            parameters[10].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                // When no row has the given ID, the result is 0 and no exception is raised. A
                // caller that must detect a missing brand has to check this value.
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        /// <summary>
        /// Updates each brand with its own statement and returns the number of statements run. A
        /// brand whose ID matches no row still adds 1 to the result. The first exception stops the
        /// loop, and the remaining entities are skipped.
        /// </summary>
        public int Update(List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                StringBuilder sbSql = new StringBuilder();

                #region update

                sbSql.Append("update  shop_brand set ");
                sbSql.Append("brandName=@brandName,");
                sbSql.Append("brandAlias=@brandAlias,");
                sbSql.Append("brandImg=@brandImg,");
                sbSql.Append("brandImg2=@brandImg2,");
                sbSql.Append("brandWebsite=@brandWebsite,");
                sbSql.Append("isRecommend=@isRecommend,");
                sbSql.Append("brandDetails=@brandDetails,");
                sbSql.Append("orderIndex=@orderIndex,");
                sbSql.Append("isDisplay=@isDisplay,");
                sbSql.Append("isTrash=@isTrash");
                sbSql.Append(" where brandID=@brandID ");

                #endregion

                SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
                parameters[0].Value = entity.BrandID;
                parameters[1].Value = entity.BrandName;
                parameters[2].Value = entity.BrandAlias;
                parameters[3].Value = entity.BrandImg;
                parameters[4].Value = entity.BrandImg2;
                parameters[5].Value = entity.BrandWebsite;
                parameters[6].Value = entity.IsRecommend;
                parameters[7].Value = entity.BrandDetails;
                parameters[8].Value = entity.OrderIndex;
                parameters[9].Value = entity.IsDisplay;
                parameters[10].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

         /// <summary>
         /// Transactional single update with the same SQL and return value as the non-transactional
         /// one. The change stays pending until the caller commits p_trans.
         /// </summary>
         public int Update(TransactionManager p_trans, Brand entity)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();

            #region update

            sbSql.Append("update  shop_brand set ");
            sbSql.Append("brandName=@brandName,");
            sbSql.Append("brandAlias=@brandAlias,");
            sbSql.Append("brandImg=@brandImg,");
            sbSql.Append("brandImg2=@brandImg2,");
            sbSql.Append("brandWebsite=@brandWebsite,");
            sbSql.Append("isRecommend=@isRecommend,");
            sbSql.Append("brandDetails=@brandDetails,");
            sbSql.Append("orderIndex=@orderIndex,");
            sbSql.Append("isDisplay=@isDisplay,");
            sbSql.Append("isTrash=@isTrash");
            sbSql.Append(" where brandID=@brandID ");

            #endregion

            SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
            parameters[0].Value = entity.BrandID;
            parameters[1].Value = entity.BrandName;
            parameters[2].Value = entity.BrandAlias;
            parameters[3].Value = entity.BrandImg;
            parameters[4].Value = entity.BrandImg2;
            parameters[5].Value = entity.BrandWebsite;
            parameters[6].Value = entity.IsRecommend;
            parameters[7].Value = entity.BrandDetails;
            parameters[8].Value = entity.OrderIndex;
            parameters[9].Value = entity.IsDisplay;
            parameters[10].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                // Runs on the caller's transaction. Rows changed here stay locked by that
                // transaction until it ends.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        /// <summary>
        /// Transactional batch update that counts completed statements. When a DALException is
        /// thrown partway through, the earlier updates remain pending in p_trans, and the caller
        /// decides whether to commit or roll them back.
        /// </summary>
        public int Update(TransactionManager p_trans, List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                StringBuilder sbSql = new StringBuilder();

                #region update

                sbSql.Append("update  shop_brand set ");
                sbSql.Append("brandName=@brandName,");
                sbSql.Append("brandAlias=@brandAlias,");
                sbSql.Append("brandImg=@brandImg,");
                sbSql.Append("brandImg2=@brandImg2,");
                sbSql.Append("brandWebsite=@brandWebsite,");
                sbSql.Append("isRecommend=@isRecommend,");
                sbSql.Append("brandDetails=@brandDetails,");
                sbSql.Append("orderIndex=@orderIndex,");
                sbSql.Append("isDisplay=@isDisplay,");
                sbSql.Append("isTrash=@isTrash");
                sbSql.Append(" where brandID=@brandID ");

                #endregion

                SqlParameter[] parameters ={
					new SqlParameter("@brandID",SqlDbType.VarChar),
					new SqlParameter("@brandName",SqlDbType.NVarChar),
					new SqlParameter("@brandAlias",SqlDbType.NVarChar),
					new SqlParameter("@brandImg",SqlDbType.VarChar),
					new SqlParameter("@brandImg2",SqlDbType.VarChar),
					new SqlParameter("@brandWebsite",SqlDbType.VarChar),
					new SqlParameter("@isRecommend",SqlDbType.Bit),
					new SqlParameter("@brandDetails",SqlDbType.NText),
					new SqlParameter("@orderIndex",SqlDbType.Int),
					new SqlParameter("@isDisplay",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit)
                                         };
                parameters[0].Value = entity.BrandID;
                parameters[1].Value = entity.BrandName;
                parameters[2].Value = entity.BrandAlias;
                parameters[3].Value = entity.BrandImg;
                parameters[4].Value = entity.BrandImg2;
                parameters[5].Value = entity.BrandWebsite;
                parameters[6].Value = entity.IsRecommend;
                parameters[7].Value = entity.BrandDetails;
                parameters[8].Value = entity.OrderIndex;
                parameters[9].Value = entity.IsDisplay;
                parameters[10].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

         /// <summary>
         /// Deletes the row keyed by entity.BrandID; no other property of the entity is read.
         /// Returns the affected-row count, which is 0 when the key is absent.
         /// </summary>
         public int Delete(Brand entity)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            // T-SQL allows DELETE without the FROM keyword, so "delete shop_brand" is a complete
            // statement here. The key match uses the same brandID column as Update.
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where brandID= @brandID ");

            // This two-argument SqlParameter constructor infers the SQL type from the value's
            // runtime type. Insert and Update instead declare VarChar explicitly.
            SqlParameter[] parameters ={
					   new SqlParameter("@brandID",entity.BrandID)			};

            // If BrandID is null, the parameter's Value is null and is replaced with DBNull here.
            // The delete then compares brandID with NULL and removes nothing.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// Same delete as the entity overload, but the key string is passed directly, so no Brand
        /// object is needed.
        /// </summary>
        public int Delete(string p_strKey)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where brandID= @brandID ");

            SqlParameter[] parameters ={
					   new SqlParameter("@brandID",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// p_strWhere is appended verbatim after " where ", so it must be a complete SQL condition.
        /// Values belong in parameters and are referenced by their @-names inside the condition.
        /// There is no empty check: an empty condition leaves a bare "where" that the server
        /// rejects. Clear is the method that removes every row.
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where " + p_strWhere);

            // A null parameters array is allowed for a condition that needs no values. The null
            // check only guards the DBNull loop, and the array is still passed on to SqlHelper
            // unchanged.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

         /// <summary>
         /// Transactional delete by entity key. The row is removed only when the caller commits
         /// p_trans.
         /// </summary>
         public int Delete(TransactionManager p_trans, Brand entity)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where brandID= @brandID ");

            SqlParameter[] parameters ={
					   new SqlParameter("@brandID",entity.BrandID)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// Transactional delete by key string, with the same null-key behaviour as the
        /// non-transactional version.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where brandID= @brandID ");

            SqlParameter[] parameters ={
					   new SqlParameter("@brandID",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// Transactional delete by a raw condition. The same rules for p_strWhere and parameters
        /// apply as in the non-transactional version, but the rows removed can still be restored by
        /// rolling back p_trans.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete  shop_brand ");
            sbSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        /// <summary>
        /// Deletes the brands one by one by ID and returns the number of statements run. An entity
        /// whose ID was not found still counts, so the result does not equal the number of rows
        /// removed.
        /// </summary>
        public int Delete(List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("delete  shop_brand ");
                sbSql.Append(" where brandID= @brandID ");

                SqlParameter[] parameters ={
					   new SqlParameter("@brandID",entity.BrandID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

        /// <summary>
        /// Transactional batch delete that counts statements the same way. After a failure, the
        /// caller's rollback restores every row this loop had already deleted.
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Brand> entityList)
        {
            int iRet = 0;
            foreach (Brand entity in entityList)
            {
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append("delete  shop_brand ");
                sbSql.Append(" where brandID= @brandID ");

                SqlParameter[] parameters ={
					   new SqlParameter("@brandID",entity.BrandID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iRet;
        }

        /// <summary>
        /// Removes every row of shop_brand with a delete that has no where clause, and returns the
        /// number of rows removed. null is passed as the parameter array because the statement has
        /// no placeholders.
        /// </summary>
        public int Clear()
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete shop_brand ");

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(sbSql.ToString(), null);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }

        /// <summary>
        /// Same as Clear, but runs inside p_trans, so the caller can undo the whole deletion with a
        /// rollback.
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete shop_brand ");

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), null);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return iRet;
        }
        #endregion

        #region Method 获取实体

        /// <summary>
        /// Copies the first row of an already executed reader into the caller's entity. Read is
        /// called once without checking its result, so the caller must first confirm that rows
        /// exist, as Find does with HasRows. Columns are read by ordinal 0 to 10, which must match
        /// the select lists in Find.
        /// </summary>
        public void FillEntity(Brand entity, SqlDataReader rd)
        {
            rd.Read();
            // A NULL string column becomes an empty string, and a non-null value is trimmed, so a
            // stored "abc  " comes back as "abc". GetString requires a character column; a column
            // of any other type throws InvalidCastException.
            entity.BrandID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.BrandName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.BrandAlias = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.BrandImg = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.BrandImg2 = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.BrandWebsite = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            // A NULL flag reads as false. Because && short-circuits, GetBoolean runs only when the
            // value is not DBNull, which would otherwise throw.
            entity.IsRecommend = rd[6] != DBNull.Value && rd.GetBoolean(6);
            entity.BrandDetails = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
            // A NULL orderIndex becomes 0, so a missing order and an explicit 0 look the same to
            // callers.
            entity.OrderIndex = rd[8] == DBNull.Value ? (int)0 : rd.GetInt32(8);
            entity.IsDisplay = rd[9] != DBNull.Value && rd.GetBoolean(9);
            entity.IsTrash = rd[10] != DBNull.Value && rd.GetBoolean(10);
        }

        /// <summary>
        /// Reads all remaining rows and appends one new Brand per row to entityList. Items already
        /// in the list are kept, so the caller passes an empty list to get only the query result. A
        /// reader with no rows leaves the list unchanged.
        /// </summary>
        public void FillEntity(List<Brand> entityList, SqlDataReader rd)
        {
            while (rd.Read())
            {
                Brand entity = new Brand();
                entity.BrandID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.BrandName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.BrandAlias = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.BrandImg = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.BrandImg2 = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.BrandWebsite = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.IsRecommend = rd[6] != DBNull.Value && rd.GetBoolean(6);
                entity.BrandDetails = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.OrderIndex = rd[8] == DBNull.Value ? (int)0 : rd.GetInt32(8);
                entity.IsDisplay = rd[9] != DBNull.Value && rd.GetBoolean(9);
                entity.IsTrash = rd[10] != DBNull.Value && rd.GetBoolean(10);
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// Loads at most one brand matching p_strWhere into the caller's entity object, filling it
        /// in place rather than returning it. An empty condition selects the whole table, and
        /// because no order is applied, FillEntity takes whichever row the server returns first.
        /// </summary>
        public void Find(Brand entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(" from shop_brand");
            // Only the empty string skips the where clause. Any other value is appended verbatim
            // as the condition.
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(sbSql.ToString(), parameters);
                // HasRows is checked before FillEntity because FillEntity reads without testing
                // Read's result. When no row matches, FillEntity is not called and the entity
                // keeps the values it had.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                entity = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // The reader is closed on both success and failure. FillEntity must finish its
                // work before this point, because a closed reader can no longer be read.
                if (rd != null) rd.Close();
            }
        }

        /// <summary>
        /// Appends every matching brand to entityList, optionally sorted by p_strOrderBy, which is
        /// inserted as raw SQL after " order by " (for example "orderIndex asc"). An empty string
        /// for either argument skips that clause.
        /// </summary>
        public void Find(List<Brand> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(" from shop_brand");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                sbSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // When no row matches, FillEntity is skipped and entityList is left as it was
                // passed in.
                rd = SqlHelper.ExecuteReader(sbSql.ToString(), parameters);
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
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }

        /// <summary>
        /// Transactional single find. Because it reads through p_trans.Trans, it sees rows that
        /// were inserted or changed earlier in the same transaction but not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, Brand entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(" from shop_brand");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }
        /// <summary>
        /// Transactional list find with the same where and order-by handling as the
        /// non-transactional overload. Rows are appended to the caller's list.
        /// </summary>
        public void Find(TransactionManager p_trans, List<Brand> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append("select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash");
            sbSql.Append(" from shop_brand");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                sbSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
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
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }
        #endregion

        #region Method 获取数据集

        /// <summary>
        /// Fills the caller's DataTable with the eleven brand columns as raw data, instead of
        /// building Brand objects as Find does. Unlike Find, this method skips the where and
        /// order-by clauses for null as well as for empty strings.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;

            strSql = "select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash from shop_brand";
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // SqlHelper.FillDataTable fills p_dt in place, which is why this method returns
                // nothing.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// Hands every argument unchanged to SqlHelper.FillPageDataTable. Nothing in this method
        /// refers to shop_brand, so the table read is whatever p_strTableName names.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out  p_iTotalRows);
            }
            catch (Exception e)
            {
                // p_iTotalRows is set to 0 before rethrowing. The message carries no SQL text
                // because no SQL is built in this method.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + e.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// Returns one page of brands together with the total count of matching rows. The page
        /// query and the count query share the same where text, so the count covers all pages, not
        /// only the returned one.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string sqlCount = string.Empty;
            int minindex = 0;
            DataTable p_dt = new DataTable();
            // Offset of the first row of the requested page, with pages numbered from 1. Page 1
            // gives 0, and page 3 with a page size of 20 gives (3 - 1) * 20 = 40. A page number of
            // 0 yields a negative offset.
            minindex = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select brandID,brandName,brandAlias,brandImg,brandImg2,brandWebsite,isRecommend,brandDetails,orderIndex,isDisplay,isTrash";
            strSql += " from shop_brand";
            // The count query gets no order by clause, because ordering does not change a count.
            sqlCount = "select count(1) ";
            sqlCount += " from shop_brand ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                sqlCount = sqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // Neither query receives any parameters, so p_strWhere must write its values inline
            // rather than refer to @-placeholders.
            SqlParameter[] parameters = null;

            try
            {
                // FillPageDataTable receives the already ordered query and the offset. The order
                // of rows within a page comes only from p_strOrder; without it, rows follow
                // whatever order the server returns.
                p_dt = SqlHelper.FillPageDataTable(strSql, minindex, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                p_dt = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }

            // The count runs after the page fetch and outside the try block, so a failure here
            // reaches the caller as SqlHelper's own exception rather than DALException. The ?? 0
            // covers a null result, and the cast unboxes the int that count(1) returns.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(sqlCount) ?? 0);
            return p_dt;
        }
        #endregion

        #region Method 执行SQL

        /// <summary>
        /// Runs caller-supplied SQL and returns its result set in a new DataTable. The SQL is not
        /// limited to shop_brand.
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
                // The table is returned only from inside the try block, so a failure never yields
                // a partly filled table; the caller gets a DALException instead.
                return dt;
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
        }
        /// <summary>
        /// Transactional variant of FillDataTable. The query runs on p_trans.Trans and sees that
        /// transaction's uncommitted work.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
                return dt;
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
        }
        /// <summary>
        /// Executes caller-supplied text and returns SqlHelper's affected-row count. The DBNull
        /// loop changes the caller's own SqlParameter objects, so a null Value comes back as
        /// DBNull.Value after the call.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iRet = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }

            return iRet;
        }
        /// <summary>
        /// Transactional pass-through for caller-supplied statements. Nothing is committed here.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iRet = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }

            return iRet;
        }
        /// <summary>
        /// Returns the first column of the first row exactly as SqlHelper gives it, with no
        /// conversion, so callers must cast the result themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object objRet = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                objRet = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return objRet;
        }
        /// <summary>
        /// Transactional variant of ExecuteScalar, with the same unconverted result.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object objRet = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                objRet = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return objRet;
        }
        #endregion

        #region Method 存在性 IsExist（声明了事物）

        /// <summary>
        /// Counts matching rows with count(1) and reports whether there is at least one. A null or
        /// empty condition asks whether the table holds any row at all.
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bRet = false;
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select count(1) from shop_brand");
            if (strWhere != null && strWhere != "")
            {
                sbSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // The unboxing cast fits count(1), which SQL Server returns as int. Any count of 1
                // or more gives true.
                iRet = (int)SqlHelper.ExecuteScalar(sbSql.ToString(), parameters);
                if (iRet > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return bRet;
        }

        /// <summary>
        /// Transactional existence check. TABLOCKX takes an exclusive lock on the whole table, and
        /// inside a transaction that lock is held until commit or rollback. No other session can
        /// then insert a matching row between this check and a later insert in the same
        /// transaction, but every other session that needs shop_brand waits for that time.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bRet = false;
            int iRet = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select count(1) from shop_brand WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                sbSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                if (iRet > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception e)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + e.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(strErr);
            }
            return bRet;
        }
        #endregion

    }
}
