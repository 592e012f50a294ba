/*
 * Reads and writes rows of the shop_adminLog table, mapping its six columns to Shop.Model.AdminLog
 * objects through SqlHelper. Each operation builds its SQL text, turns null parameter values into
 * DBNull.Value, and runs the command through SqlHelper. It runs either on its own connection or on
 * the Trans object held by a caller's TransactionManager, and any failure is rethrown as a
 * DALException carrying the message and the SQL text. Entity queries hand their open SqlDataReader
 * to FillEntity, which reads columns by position, so every select list must keep the order
 * GUIDCode, adminID, singInIp, ipLocation, logContent, logDate. List overloads run one statement
 * per entity and return how many of those calls came back without throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// 表AdminLog的数据访问
	/// 对应实体类:Shop.Model.AdminLog
	/// 创建日期:2012-4-20 15:57:23
	/// </summary>
	public class AdminLogDAL : IAdminLog
	{
		/// <summary>
		/// The class declares no fields, so instances carry no state between calls and each method
		/// builds its own command text and parameter array from scratch.
		/// </summary>
		public AdminLogDAL()
		{}
		#region IAdminLog 成员

        /// <summary>
        /// 融于一体的数据操作数据,包含增加,修改,更新三种接口
        /// </summary>        
        ///<returns>
        ///单个型:--1为数据层没有返回(返回NULL),其他>0成功,=0失败
        ///集合型:-1为数据层没有返回(返回NULL),其他>0成功,=0失败
        ///</returns>

		#region "MoreOfOneByMergeMethod"

		#region " 增加 "
		public int Insert( Shop.Model.AdminLog entity )
		{
            // Inserts one row built from the entity and returns whatever SqlHelper.ExecuteNonQuery
            // reports; it returns 0 only if that call itself returns 0, because any exception
            // leaves through the catch block instead.
            int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			// GUIDCode is not in the column list, so the new row's GUIDCode is not taken from the
			// entity and the entity's GUIDCode is not updated after the insert.
			strSql.Append("insert into shop_adminLog(");			
            strSql.Append("adminID,singInIp,ipLocation,logContent,logDate");			
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@adminID,@singInIp,@ipLocation,@logContent,@logDate)");			
            // The array positions are relied on by the index assignments below, so a new column
            // must be added both here and at the matching parameters[n] line; SqlClient binds the
            // values to the SQL by name.
            SqlParameter[]  parameters =			{					
					        new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};		
									
            parameters[0].Value = entity.AdminID;					
            parameters[1].Value = entity.SingInIp;					
            parameters[2].Value = entity.IpLocation;					
            parameters[3].Value = entity.LogContent;					
            parameters[4].Value = entity.LogDate;
            // ADO.NET does not send a parameter whose Value is a plain C# null, so each null
            // property is swapped for DBNull.Value to store SQL NULL instead of failing for a
            // missing parameter.
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                // This overload opens no transaction of its own, so the insert stands on its own
                // even if a later call by the same caller fails.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                // Only the exception's Message goes into the new DALException, together with the
                // SQL text; the original exception object and its stack trace are not passed on.
                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;

        }

        /// <summary>
        /// Runs one separate insert per entity in list order and counts how many calls completed;
        /// an empty list returns 0 without touching the database, and a null list throws from the
        /// foreach before any try block is reached.
        /// </summary>
        public int Insert(List<Shop.Model.AdminLog> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql;

            //循环大集合
            foreach (Shop.Model.AdminLog entity in entityList)
            {
                // A fresh StringBuilder and parameter array are made for each entity so no values
                // from the previous row leak into the next command.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_adminLog(");
                strSql.Append("adminID,singInIp,ipLocation,logContent,logDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@adminID,@singInIp,@ipLocation,@logContent,@logDate)");
                SqlParameter[] parameters = {
					        new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.SingInIp;
                parameters[2].Value = entity.IpLocation;
                parameters[3].Value = entity.LogContent;
                parameters[4].Value = entity.LogDate;
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

                    // The counter grows by one per call that did not throw, not by the
                    // affected-row count, so three entities that all run give 3.
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    // The first failing entity ends the loop by throwing; rows inserted earlier in
                    // this call were committed through separate commands and stay in the table.
                    throw new DALException(strErr);
                }
            }

            // Reached only when every entity was inserted, so the value equals entityList.Count.
            return iReturn;
        }

		#endregion

		#region " 带事务的增加 "
        /// <summary>
        /// Same insert as the plain overload but run on p_trans.Trans, so p_trans must be non-null
        /// and hold an open transaction; committing or rolling back is left to the owner of that
        /// transaction.
        /// </summary>
        public int Insert(TransactionManager p_trans, Shop.Model.AdminLog entity)
		{

            int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_adminLog(");			
            strSql.Append("adminID,singInIp,ipLocation,logContent,logDate");			
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@adminID,@singInIp,@ipLocation,@logContent,@logDate)");			
            SqlParameter[]  parameters =			{					
					        new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};		
									
            parameters[0].Value = entity.AdminID;					
            parameters[1].Value = entity.SingInIp;					
            parameters[2].Value = entity.IpLocation;					
            parameters[3].Value = entity.LogContent;					
            parameters[4].Value = entity.LogDate;					

            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                // CommandType.Text tells SqlHelper the string is a SQL statement, not a stored
                // procedure name.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;

        }

        /// <summary>
        /// Inserts each entity inside the caller's transaction; if one throws, the earlier inserts
        /// are still pending in that transaction and are kept or undone only by the caller's commit
        /// or rollback.
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Shop.Model.AdminLog> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql;

            //循环大集合
            foreach (Shop.Model.AdminLog entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_adminLog(");
                strSql.Append("adminID,singInIp,ipLocation,logContent,logDate");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@adminID,@singInIp,@ipLocation,@logContent,@logDate)");
                SqlParameter[] parameters = {
					        new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

                parameters[0].Value = entity.AdminID;
                parameters[1].Value = entity.SingInIp;
                parameters[2].Value = entity.IpLocation;
                parameters[3].Value = entity.LogContent;
                parameters[4].Value = entity.LogDate;

                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                    // Counts completed calls only; a list of 4 that fails on the third entity
                    // throws instead of returning 2.
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErr);
                }
            }



            return iReturn;
        }

		#endregion		

		#region " 修改 "

        /// <summary>
        /// Overwrites all five data columns of the row whose GUIDCode equals entity.GUIDCode and
        /// returns what SqlHelper.ExecuteNonQuery reports; every column is written, so properties
        /// left null on the entity become SQL NULL.
        /// </summary>
        public int Update(Shop.Model.AdminLog entity)
        {
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_adminLog set ");
            strSql.Append("adminID=@adminID,");
            strSql.Append("singInIp=@singInIp,");
            strSql.Append("ipLocation=@ipLocation,");
            strSql.Append("logContent=@logContent,");
            strSql.Append("logDate=@logDate");
            // A GUIDCode that matches no row raises no error; the statement runs and changes
            // nothing.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // @GUIDCode sits first in the array while it appears last in the SQL; this works
            // because SqlClient binds parameters by name, but the index assignments below must
            // keep GUIDCode at position 0.
            SqlParameter[] parameters = {
					        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                            new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.AdminID;
            parameters[2].Value = entity.SingInIp;
            parameters[3].Value = entity.IpLocation;
            parameters[4].Value = entity.LogContent;
            parameters[5].Value = entity.LogDate;
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;

        }
        /// <summary>
        /// Updates each entity with its own statement, outside any transaction, and returns the
        /// number of statements that ran without throwing; an empty list gives 0.
        /// </summary>
        public int Update(System.Collections.Generic.List<Shop.Model.AdminLog> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql;

            //循环大集合
            foreach (Shop.Model.AdminLog entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_adminLog set ");
                strSql.Append("adminID=@adminID,");
                strSql.Append("singInIp=@singInIp,");
                strSql.Append("ipLocation=@ipLocation,");
                strSql.Append("logContent=@logContent,");
                strSql.Append("logDate=@logDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                            new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.AdminID;
                parameters[2].Value = entity.SingInIp;
                parameters[3].Value = entity.IpLocation;
                parameters[4].Value = entity.LogContent;
                parameters[5].Value = entity.LogDate;
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }

                //执行语句
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    
                    // One is added per call that returned, even when the GUIDCode matched no row,
                    // so the total counts statements run rather than rows changed.
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    // Throwing here stops the loop; entities earlier in the list have already been
                    // updated and stay updated.
                    throw new DALException(strErr);
                }
            }
            return iReturn;
        }

		#endregion
		
		#region " 带事务的修改 "

        public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.AdminLog entity)
        {
            // Transactional single update; p_trans must be non-null, and the change becomes
            // permanent only when the caller commits p_trans.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_adminLog set ");
            strSql.Append("adminID=@adminID,");
            strSql.Append("singInIp=@singInIp,");
            strSql.Append("ipLocation=@ipLocation,");
            strSql.Append("logContent=@logContent,");
            strSql.Append("logDate=@logDate");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                            new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.AdminID;
            parameters[2].Value = entity.SingInIp;
            parameters[3].Value = entity.IpLocation;
            parameters[4].Value = entity.LogContent;
            parameters[5].Value = entity.LogDate;
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs on the caller's transaction, so the row changes stay inside that
                // transaction until its owner commits or rolls it back.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;

        }
        public int Update(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.AdminLog> entityList)
        {
            // Transactional batch update: every statement joins p_trans, so the caller can undo
            // all earlier updates by rolling back after a DALException from a later one.
            int iReturn = 0;
            StringBuilder strSql;

            //循环大集合
            foreach (Shop.Model.AdminLog entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_adminLog set ");
                strSql.Append("adminID=@adminID,");
                strSql.Append("singInIp=@singInIp,");
                strSql.Append("ipLocation=@ipLocation,");
                strSql.Append("logContent=@logContent,");
                strSql.Append("logDate=@logDate");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                            new SqlParameter("@adminID", SqlDbType.VarChar),
                            new SqlParameter("@singInIp", SqlDbType.VarChar),
                            new SqlParameter("@ipLocation", SqlDbType.NVarChar),
                            new SqlParameter("@logContent", SqlDbType.NText),
                            new SqlParameter("@logDate", SqlDbType.DateTime)};

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.AdminID;
                parameters[2].Value = entity.SingInIp;
                parameters[3].Value = entity.IpLocation;
                parameters[4].Value = entity.LogContent;
                parameters[5].Value = entity.LogDate;
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }

                //执行语句
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErr);
                }
            }
            return iReturn;
        }

		#endregion

		#region  " 删除数据 "
		
		public int Delete( Shop.Model.AdminLog entity )
		{
            // Deletes the row whose GUIDCode equals entity.GUIDCode; only that key is read from
            // the entity, all other properties are ignored.
            int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_adminLog ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The two-argument SqlParameter constructor infers the SQL type from the runtime type
			// of entity.GUIDCode instead of naming one as Insert and Update do.
			SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

        public int Delete(string p_strKey)
        {
            // Deletes by a key given as text; the parameter's SQL type is inferred from the
            // string, so the server compares GUIDCode against a string value.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", p_strKey)			};
            // A null key becomes DBNull.Value, and under SQL Server's default ANSI_NULLS setting
            // the condition GUIDCode = NULL matches no row.
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }
		public int Delete( string p_strWhere, params SqlParameter[] parameters )
		{
            // Deletes every row matching the caller's condition, which is appended verbatim after
            // " where "; p_strWhere must be a complete non-empty condition whose @names match the
            // supplied parameters, since an empty string leaves a bare " where ".
            int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_adminLog ");
			strSql.Append(" where " + p_strWhere);

            // The params array is null when a caller passes null explicitly, so it is checked
            // before the loop; note the loop writes DBNull.Value into the caller's own
            // SqlParameter objects.
            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {

                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }


            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

        //带事务的删除
        public int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.AdminLog entity)
        {
            // Same single-row delete by entity key, run on p_trans.Trans so it can be undone
            // together with the caller's other work.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }


        public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
        {
            // String-key delete inside the caller's transaction; the same type inference and
            // null-key behavior apply as in the non-transactional string overload.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminLog ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", p_strKey)			};
            foreach (SqlParameter paraValue in parameters)
            {
                if (paraValue.Value == null)
                {
                    paraValue.Value = DBNull.Value;
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Condition-based delete inside the caller's transaction; the clause is appended as
            // given, so its text and parameter names must match, and all rows it matches are
            // removed in that transaction.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminLog ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {

                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }


            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

        //批量更新删除，成功加1
        public int Delete(System.Collections.Generic.List<Shop.Model.AdminLog> entityList)
        {
            // Deletes each entity's row with its own statement, outside any transaction; the
            // return value is the number of statements that ran, so an entity whose row is already
            // gone still adds one.
            int iReturn = 0;
            StringBuilder strSql;

            foreach (Shop.Model.AdminLog entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_adminLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {					
					        new SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }

                //执行删除
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    // A failure stops the loop; rows deleted for earlier entities are already gone
                    // and are not restored.
                    throw new DALException(strErr);
                }
            }

            return iReturn;
        }

        //带事务的批量更新删除，成功加1
        public int Delete(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.AdminLog> entityList)
        {
            // Batch delete inside the caller's transaction; on a DALException the caller decides
            // whether earlier deletes in the loop are rolled back.
            int iReturn = 0;
            StringBuilder strSql;

            foreach (Shop.Model.AdminLog entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_adminLog ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {					
					        new SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }

                //执行删除
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception objEx)
                {
                    string strErr = String.Empty;

                    strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                    throw new DALException(strErr);
                }
            }

            return iReturn;
        }


		/// <summary>
		/// 清空数据表
		/// </summary>
		public int Clear()
		{
            // Removes every row of shop_adminLog with a DELETE that has no WHERE clause and
            // returns what SqlHelper.ExecuteNonQuery reports.
            int iReturn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_adminLog ");
            try
            {
                // The typed null pins the argument to the SqlParameter[] type and passes no
                // parameter array, since the statement has no placeholders.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

        public int Clear(Common.Utility.TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction, so a rollback by the caller
            // brings all deleted rows back.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_adminLog ");
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return iReturn;
        }

		#endregion
		
		#region " 根据泛型集合的赋值方法 "

		/// <summary>
		/// 将SqlDataReader中的数据附给实体对象
		/// </summary>
		/// <param name="rd">对象</param>
		public void FillEntity(Shop.Model.AdminLog entity,SqlDataReader rd)
		{
			// Advances the reader once and copies only the first row; the return value of Read is
			// not checked, so callers must first make sure the reader has rows, as Find does with
			// HasRows.
			rd.Read();				
			// Each column is read by position, so the select list must start with GUIDCode; a NULL
			// key becomes 0.
			entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			// NULL text columns become empty strings and non-null ones are trimmed, so a value
			// stored as "admin  " comes back as "admin".
			entity.AdminID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.SingInIp = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			entity.IpLocation = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			entity.LogContent = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			// A NULL logDate is replaced by the fixed date 1901-01-01 rather than left empty, so
			// callers can tell a missing date only by comparing with that value.
			entity.LogDate = rd[5] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(5);
		}
        /// <summary>
        /// 将SqlDataReader中的数据附给泛型集合
        /// </summary>
        /// <param name="rd">对象</param>
        public void FillEntity(List<Shop.Model.AdminLog> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted, creating one new AdminLog per row, so a reader
            // at three rows adds three entities.
            while (rd.Read())
            {
                Shop.Model.AdminLog entity = new Shop.Model.AdminLog();

			    entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			    entity.AdminID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			    entity.SingInIp = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			    entity.IpLocation = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			    entity.LogContent = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			    entity.LogDate = rd[5] == DBNull.Value ? Convert.ToDateTime("1901-01-01") : rd.GetDateTime(5);

                // Entities are appended after whatever the list already holds; the list is never
                // cleared here.
                entityList.Add(entity);
            }
        }


		#endregion
		
		#region  Find方法
		
		/// <summary>
		/// 根据条件查询SqlDataReader
		/// </summary>
		/// <param name="entity">对象</param>
		/// <param name="p_strWhere">查询条件</param>
		public void Find(Shop.Model.AdminLog entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Fills the caller's entity from the first row matching p_strWhere; p_strWhere must be
			// non-null, and "" means no filter because only the empty string skips the where
			// clause.
			SqlDataReader oRd = null;
			StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate");
            strSql.Append(" from shop_adminLog");
			// A null p_strWhere passes this test and would be appended as " where " with nothing
			// after it, so callers pass "" rather than null.
			if(p_strWhere!="") 
			{
				strSql.Append(" where "+p_strWhere);
			}

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                oRd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When no rows come back FillEntity is never called, so the caller's entity keeps
                // whatever values it held before; assigning null here changes only the local
                // parameter.
                if (oRd == null || !oRd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // If several rows match, only the first one read is copied; without an order
                    // by clause the choice of row is up to the server.
                    this.FillEntity(entity, oRd);
                }
            }
            catch (Exception objEx)
            {
                entity = null;
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            finally
            {
                // The reader is closed on every path, including after an exception, so its
                // connection is released even when the query fails.
                if (oRd != null)
                {
                    oRd.Close();
                }
            }
        }

        public void Find(System.Collections.Generic.List<Shop.Model.AdminLog> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to entityList, optionally sorted by p_strOrderBy; both
            // strings must be non-null, with "" meaning no filter or no sort.
            SqlDataReader oRd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate");
            strSql.Append(" from shop_adminLog");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                // The order by text is appended as given, so it must be a valid column list such
                // as "logDate desc".
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                oRd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (oRd == null || !oRd.HasRows)
                {
                    // With no rows the caller's list is left as it was; setting the parameter to
                    // null has no effect outside this method.
                    entityList = null;
                }
                else
                {
                    this.FillEntity(entityList, oRd);
                }
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            finally
            {
                if (oRd != null)
                {
                    oRd.Close();
                }
            }
        }

        public void Find(Common.Utility.TransactionManager p_trans, Shop.Model.AdminLog entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional single-entity lookup; reading through p_trans.Trans lets the query see
            // rows the same transaction has written but not yet committed.
            SqlDataReader oRd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate");
            strSql.Append(" from shop_adminLog");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                oRd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (oRd == null || !oRd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity(entity, oRd);
                }
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            finally
            {
                if (oRd != null)
                {
                    oRd.Close();
                }
            }
        }


        public void Find(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.AdminLog> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list lookup; same rules as the non-transactional version: non-null
            // strings, results appended to the existing list, reader closed in finally.
            SqlDataReader oRd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate");
            strSql.Append(" from shop_adminLog");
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
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                oRd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (oRd == null || !oRd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    this.FillEntity(entityList, oRd);
                }
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            finally
            {
                if (oRd != null)
                {
                    oRd.Close();
                }
            }
        }

		#endregion

		#region 分页带排序的方法，返回表内容

        /// <summary>
        /// 组合SQL语句
		/// 进行查询操作，结果填入DataTable，以方便分页
		/// 
		/// 通常参数的写法：@Parameter + 表名 + 自增列名称，如@ParameterShop_AdminLogGUIDCode
		/// </summary>
		/// <param name="p_strWhere">Where子句</param>
		/// <param name="p_strOrderBy">Order By子句</param>
        public void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Loads matching rows into the caller's DataTable; unlike Find, both p_strWhere and
            // p_strOrderBy may be null or empty to mean no filter and no sort.
            string strSql = string.Empty;

            strSql = "select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate from shop_adminLog";
            if(p_strWhere!=null && p_strWhere!="")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The DataTable is supplied by the caller, so whatever rows and schema it already
                // holds are left to SqlHelper.FillDataTable to merge or replace.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
        }

		/// <summary>
		/// 进行分页查询操作，带排序条件，返回DataTable集合
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">列名</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">Where语句</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页记录大小</param>
		/// <param name="p_dt">输出DataTable</param>
		/// <param name="p_iTotalRows">输出总记录数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
		{
			// Hands all paging work to SqlHelper.FillPageDataTable with the caller's table name,
			// fields, key and where text; nothing in this method ties the call to shop_adminLog.
			try
			{
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
			}
            catch (Exception err)
            {
                // The out count is set to 0 before rethrowing; this DALException message holds
                // only the error text, not any SQL.
                p_iTotalRows = 0;
				string strErr = string.Empty;

				strErr = "异常信息：" + err.Message ;

				throw new DALException(strErr);
            }
		}

        /// <summary>
        /// 进行分页查询操作，带排序条件，返回DataTable终端应用程序
        /// </summary>
        /// <param name="p_strWhere">Where条件</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数(返回参数)</param>
        /// <param name="p_strOrder">排序子句</param>
        /// <returns>返回分好页的DataTable</returns>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_adminLog rows and, through p_iTotalRows, the number of rows
            // matching p_strWhere across all pages.
            string strSql = string.Empty;
            string strCount = string.Empty;

            int iBegin = 0;//定义开始计数器
            DataTable dtPageData = new DataTable();

            // Converts the 1-based page number into a row offset: page 3 with 20 rows per page
            // gives (3 - 1) * 20 = 40, page 1 gives 0, and a page of 0 gives a negative offset of
            // -20.
            iBegin = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select GUIDCode,adminID,singInIp,ipLocation,logContent,logDate";
            strSql = strSql + " from shop_adminLog";

            // The count query reuses the same where clause but no order by, so the total counts
            // every matching row regardless of paging.
            strCount = "select count(1) ";
            strCount = strCount + " from shop_adminLog ";
            if (p_strWhere != "" && p_strWhere!=null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            //进行排序
            if (p_strOrder != "" && p_strOrder!=null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so p_strWhere must contain literal values
            // and no @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper.FillPageDataTable receives the full sorted query plus offset and page
                // size and returns the DataTable that this method returns.
                dtPageData = SqlHelper.FillPageDataTable(strSql, iBegin, p_iPageSize, parameters);
            }
            catch (Exception objEx)
            {
                dtPageData = null;

                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }

            // The count runs after the page query and outside the try block, so its errors reach
            // the caller as raw exceptions, not DALException; a null scalar gives 0, and the cast
            // expects an int result.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount)??0);

            return dtPageData;
        }

		#endregion
		
		#region 针对数据层的部分操作

        /// <summary>
        /// 结合EXECUTE命令进行查询
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        public System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL text the caller supplies, not only queries on shop_adminLog, and
            // returns a new DataTable holding its result.
            System.Data.DataTable dt = new System.Data.DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql,dt,parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErr);
            }
            return dt;
        }

        /// <summary>
        /// 组织TransactionManager执行FillDataTable
        /// </summary>
        /// <param name="p_trans">TransactionManager</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable</returns>
        public System.Data.DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable but on p_trans.Trans, so the query runs inside the
            // caller's transaction and can read its uncommitted changes.
            System.Data.DataTable dt = new System.Data.DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, dt,parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErr);
            }

            return dt;

        }

		/// <summary>
		/// 结合EXECUTE命令进行查询/修改操作
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns></returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
            // Runs any caller-supplied statement without a transaction and returns the value
            // SqlHelper.ExecuteNonQuery gives back; failures carry cmdText in the DALException
            // message.
            int iReturn = 0;
            
            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(cmdText,parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
            }

            return iReturn;

		}

        /// <summary>
        /// 组织TransactionManager执行ExecuteNonQuery
        /// </summary>
        /// <param name="p_trans">TransactionManager</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied statement inside p_trans; p_trans must be non-null with an
            // open transaction.
            int iReturn = 0;

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
            }

            return iReturn;
        }

		/// <summary>
		/// 执行ExecuteScalar
		/// </summary>
		/// <param name="cmdText">T-SQL语句</param>
		/// <param name="parameters">参数</param>
		/// <returns></returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
            // Returns the raw object SqlHelper.ExecuteScalar yields for cmdText, so the caller
            // must check for null and DBNull and cast to the expected type.
            object oReturn = null;
            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                oReturn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
            }

            return oReturn;

		}

        /// <summary>
        /// 组织TransactionManager执行ExecuteScalar
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Scalar query on the caller's transaction; the result is returned uncast, exactly as
            // SqlHelper hands it back.
            object oReturn = null;
            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                oReturn = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
            }

            return oReturn;

        }

		#endregion

		#region " 检查数据是否存在 "
		public bool IsExist( string strWhere, params SqlParameter[] parameters ) 
		{
			// Returns true when at least one row matches strWhere, and when strWhere is null or
			// empty, when the table has any row at all.
			bool bolReturn = false;
			int iCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_adminLog");
			if (strWhere!=null && strWhere!="")
			{
				strSql.Append(" where "+strWhere);
			}
            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // count(1) comes back from SQL Server as an int, so the unboxing cast holds; 0
                // gives false and any positive count gives true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bolReturn = true;
                }
                else
                {
                    bolReturn = false;
                }
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return bolReturn;
        }

        public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check; strWhere may be null or empty to test the whole
            // table, with parameter names matching those used in strWhere.
            bool bolReturn = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and inside a transaction that
            // lock is held until p_trans commits or rolls back, so other sessions wait on
            // shop_adminLog until then.
            strSql.Append("select count(1) from shop_adminLog WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter paraValue in parameters)
                {
                    if (paraValue.Value == null)
                    {
                        paraValue.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The count is read inside the locked transaction, so no other session can add or
                // remove matching rows between this check and the caller's next step in the same
                // transaction.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    bolReturn = true;
                }
                else
                {
                    bolReturn = false;
                }
            }
            catch (Exception objEx)
            {
                string strErr = String.Empty;

                strErr = "异常信息:" + objEx.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
            }
            return bolReturn;
        }

		#endregion

		#endregion

		#endregion


    }

}
