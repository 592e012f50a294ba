/*
 * Stores, changes, removes and reads rows of the shop_deliveryFee table as DeliveryFee objects,
 * and also runs SQL text handed in by callers, all through the SqlHelper class. Most methods
 * follow one pattern: build the SQL text, create SqlParameters, turn null parameter values into
 * DBNull.Value, call SqlHelper either on its own or on the transaction exposed by
 * TransactionManager.Trans, and rethrow a failure as a DALException holding the error message and
 * the SQL text. Updates and key deletes find their rows by GUIDCode, while the Find methods select
 * fourteen columns in a fixed order that FillEntity reads back by position. List overloads run one
 * statement per entity and stop at the first failure, and transaction overloads leave commit and
 * rollback to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// Has no fields, so an instance carries no state from one call to the next and one object can
    /// serve any number of operations; the connection or transaction each call uses comes from
    /// SqlHelper or from the TransactionManager passed in.
    /// </summary>
    public class DeliveryFeeDAL : IDeliveryFee
    {
        #region 插入操作
        #region **************插入操作********************
        /// <summary>
        /// 插入方式一
        /// </summary>
        /// <param name="entity">实体</param>
		public int Insert(DeliveryFee entity)
		{
            // Ends up holding whatever SqlHelper.ExecuteNonQuery reports for the insert, which is
            // what this overload returns; the starting 0 is never returned, because a failed call
            // leaves through the DALException below.
            int iRet =0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_deliveryFee(");
            // GUIDCode is not in the column list, so the entity's GUIDCode is ignored here and the
            // new row's key is whatever the table itself supplies; reading the row back is the way
            // to learn it.
            strSql.Append("deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
            strSql.Append(")");
            strSql.Append(" values (");
            // Each placeholder is matched to a SqlParameter by name, not by position, so a column
            // added here needs a parameter with exactly the same name in the array below.
            strSql.Append("@deliveryID,@subItem,@state,@city,@baseWeight,@baseFee,@relWeight,@relFee,@insureRate,@minInsureFee,@isCOD,@isDefaultFee,@isAllSame)");

            // The indexed assignments below depend on this order: index 0 is @deliveryID, through
            // index 12 for @isAllSame. No Size is given, so for the VarChar and NVarChar
            // parameters ADO.NET takes the length from the value supplied.
            SqlParameter[] parameters = {
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
			// Indexes must stay in step with the array above; putting a new parameter in the
			// middle of the array shifts every later index, and a value would then be sent under
			// the wrong name with no compile-time error.
			parameters[0].Value = entity.DeliveryID;
			parameters[1].Value = entity.SubItem;
			parameters[2].Value = entity.State;
			parameters[3].Value = entity.City;
			parameters[4].Value = entity.BaseWeight;
			parameters[5].Value = entity.BaseFee;
			parameters[6].Value = entity.RelWeight;
			parameters[7].Value = entity.RelFee;
			parameters[8].Value = entity.InsureRate;
			parameters[9].Value = entity.MinInsureFee;
			parameters[10].Value = entity.IsCOD;
			parameters[11].Value = entity.IsDefaultFee;
			parameters[12].Value = entity.IsAllSame;

			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails for a placeholder with no value; DBNull.Value sends SQL NULL instead, so for
			// example a null City is stored as NULL rather than causing an error.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
            {
                // No TransactionManager is involved, so nothing in this class can roll this insert
                // back once it has run.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Only the message text of the caught exception goes into the DALException,
                // together with the SQL text; the original exception's type, its stack trace and
                // the parameter values are not part of it.
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 插入方式二
        /// </summary>
        /// <param name="entityList">实体列表</param>
		public int Insert(System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // Counts statements that ran without an exception rather than rows the database
            // reports, so three entities give 3; if the second of three fails, the DALException
            // leaves before any count is returned and this method does not undo the first insert.
            int iRet = 0;
            // An empty list returns 0 without touching the database; a null list throws from the
            // foreach itself, outside the try, so that error is not wrapped in DALException.
            foreach (DeliveryFee entity in entityList)
            {
                // SQL text and parameters are rebuilt for each entity, so no SqlParameter object
                // is reused; ADO.NET refuses to add a parameter to a second command's collection
                // while it still belongs to the first.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_deliveryFee(");
                strSql.Append("deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@deliveryID,@subItem,@state,@city,@baseWeight,@baseFee,@relWeight,@relFee,@insureRate,@minInsureFee,@isCOD,@isDefaultFee,@isAllSame)");

                SqlParameter[] parameters = {
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
                parameters[0].Value = entity.DeliveryID;
                parameters[1].Value = entity.SubItem;
                parameters[2].Value = entity.State;
                parameters[3].Value = entity.City;
                parameters[4].Value = entity.BaseWeight;
                parameters[5].Value = entity.BaseFee;
                parameters[6].Value = entity.RelWeight;
                parameters[7].Value = entity.RelFee;
                parameters[8].Value = entity.InsureRate;
                parameters[9].Value = entity.MinInsureFee;
                parameters[10].Value = entity.IsCOD;
                parameters[11].Value = entity.IsDefaultFee;
                parameters[12].Value = entity.IsAllSame;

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
                    // The counter rises only after ExecuteNonQuery returns, so a statement that
                    // throws is not counted.
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 插入、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entity">实体</param>
        public int Insert(TransactionManager p_trans, DeliveryFee entity)
		{
            // Same statement as the standalone insert, but it runs on p_trans.Trans, so it commits
            // or rolls back with the rest of the caller's transaction; because Trans is read
            // inside the try, a null p_trans also comes back as DALException.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_deliveryFee(");
			strSql.Append("deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@deliveryID,@subItem,@state,@city,@baseWeight,@baseFee,@relWeight,@relFee,@insureRate,@minInsureFee,@isCOD,@isDefaultFee,@isAllSame)");

			SqlParameter[] parameters = {
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
			parameters[0].Value = entity.DeliveryID;
			parameters[1].Value = entity.SubItem;
			parameters[2].Value = entity.State;
			parameters[3].Value = entity.City;
			parameters[4].Value = entity.BaseWeight;
			parameters[5].Value = entity.BaseFee;
			parameters[6].Value = entity.RelWeight;
			parameters[7].Value = entity.RelFee;
			parameters[8].Value = entity.InsureRate;
			parameters[9].Value = entity.MinInsureFee;
			parameters[10].Value = entity.IsCOD;
			parameters[11].Value = entity.IsDefaultFee;
			parameters[12].Value = entity.IsAllSame;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
            {
                // CommandType.Text tells SqlHelper the string is plain SQL rather than a stored
                // procedure name.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
		}

        /// <summary>
        /// 插入、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entityList">实体列表</param>
        public int Insert(TransactionManager p_trans, System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // Every insert shares p_trans.Trans, so a failure on a later entity leaves the earlier
            // inserts pending in the transaction; the caller's rollback then discards all of them,
            // while a commit keeps those that ran.
            int iRet = 0;
            foreach (DeliveryFee entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_deliveryFee(");
                strSql.Append("deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@deliveryID,@subItem,@state,@city,@baseWeight,@baseFee,@relWeight,@relFee,@insureRate,@minInsureFee,@isCOD,@isDefaultFee,@isAllSame)");

                SqlParameter[] parameters = {
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
                parameters[0].Value = entity.DeliveryID;
                parameters[1].Value = entity.SubItem;
                parameters[2].Value = entity.State;
                parameters[3].Value = entity.City;
                parameters[4].Value = entity.BaseWeight;
                parameters[5].Value = entity.BaseFee;
                parameters[6].Value = entity.RelWeight;
                parameters[7].Value = entity.RelFee;
                parameters[8].Value = entity.InsureRate;
                parameters[9].Value = entity.MinInsureFee;
                parameters[10].Value = entity.IsCOD;
                parameters[11].Value = entity.IsDefaultFee;
                parameters[12].Value = entity.IsAllSame;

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
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
            }

            return iRet;
        }
        #endregion
        #endregion

        #region 修改操作
        #region **************修改数据********************
        /// <summary>
        /// 更新方式一
        /// </summary>
        /// <param name="entity">实体</param>
        public int Update(DeliveryFee entity)
		{
            // Writes all thirteen data columns from the entity, so any property the caller left at
            // its default overwrites the stored value; changing a single column takes custom SQL
            // through ExecuteNonQuery. The returned count is 0 when no row has the entity's
            // GUIDCode.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_deliveryFee set ");
			strSql.Append("deliveryID=@deliveryID,");
            strSql.Append("subItem=@subItem,");
            strSql.Append("state=@state,");
            strSql.Append("city=@city,");
            strSql.Append("baseWeight=@baseWeight,");
            strSql.Append("baseFee=@baseFee,");
            strSql.Append("relWeight=@relWeight,");
            strSql.Append("relFee=@relFee,");
            strSql.Append("insureRate=@insureRate,");
            strSql.Append("minInsureFee=@minInsureFee,");
            strSql.Append("isCOD=@isCOD,");
            strSql.Append("isDefaultFee=@isDefaultFee,");
            strSql.Append("isAllSame=@isAllSame");
			// GUIDCode is not in the set list, so an update cannot change a row's key; the where
			// clause picks the rows whose GUIDCode equals entity.GUIDCode.
			strSql.Append(" where GUIDCode=@GUIDCode ");

			// @GUIDCode comes first in the array although it appears last in the SQL; this works
			// because binding is by name, but it shifts every data parameter one index higher than
			// in the insert methods, and the assignments below follow that shift.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
			// Index 0 is the key; indexes 1 through 13 carry the same properties, in the same
			// order, as indexes 0 through 12 in the insert methods.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.DeliveryID;
			parameters[2].Value = entity.SubItem;
			parameters[3].Value = entity.State;
			parameters[4].Value = entity.City;
			parameters[5].Value = entity.BaseWeight;
			parameters[6].Value = entity.BaseFee;
			parameters[7].Value = entity.RelWeight;
			parameters[8].Value = entity.RelFee;
			parameters[9].Value = entity.InsureRate;
			parameters[10].Value = entity.MinInsureFee;
			parameters[11].Value = entity.IsCOD;
			parameters[12].Value = entity.IsDefaultFee;
			parameters[13].Value = entity.IsAllSame;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 更新方式二
        /// </summary>
        /// <param name="entityList">实体列表</param>
		public int Update(System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // The result is the number of update statements that ran, not rows changed: for two
            // entities where one GUIDCode matches no row, both statements run and 2 is returned
            // though only one row changed.
            int iRet = 0;
            foreach (DeliveryFee entity in entityList)
			{
                StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_deliveryFee set ");
				strSql.Append("deliveryID=@deliveryID,");
                strSql.Append("subItem=@subItem,");
                strSql.Append("state=@state,");
                strSql.Append("city=@city,");
                strSql.Append("baseWeight=@baseWeight,");
                strSql.Append("baseFee=@baseFee,");
                strSql.Append("relWeight=@relWeight,");
                strSql.Append("relFee=@relFee,");
                strSql.Append("insureRate=@insureRate,");
                strSql.Append("minInsureFee=@minInsureFee,");
                strSql.Append("isCOD=@isCOD,");
                strSql.Append("isDefaultFee=@isDefaultFee,");
                strSql.Append("isAllSame=@isAllSame");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.DeliveryID;
                parameters[2].Value = entity.SubItem;
                parameters[3].Value = entity.State;
                parameters[4].Value = entity.City;
                parameters[5].Value = entity.BaseWeight;
                parameters[6].Value = entity.BaseFee;
                parameters[7].Value = entity.RelWeight;
                parameters[8].Value = entity.RelFee;
                parameters[9].Value = entity.InsureRate;
                parameters[10].Value = entity.MinInsureFee;
                parameters[11].Value = entity.IsCOD;
                parameters[12].Value = entity.IsDefaultFee;
                parameters[13].Value = entity.IsAllSame;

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
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
			}
            return iRet;
		}

        /// <summary>
        /// 更新方式三、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entity">实体</param>
        public int Update(TransactionManager p_trans, DeliveryFee entity)
		{
            // Same update as the first overload, run on p_trans.Trans so it is committed or rolled
            // back with the caller's transaction; the returned row count shows 0 when the key
            // matched nothing.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_deliveryFee set ");
			strSql.Append("deliveryID=@deliveryID,");
            strSql.Append("subItem=@subItem,");
            strSql.Append("state=@state,");
            strSql.Append("city=@city,");
            strSql.Append("baseWeight=@baseWeight,");
            strSql.Append("baseFee=@baseFee,");
            strSql.Append("relWeight=@relWeight,");
            strSql.Append("relFee=@relFee,");
            strSql.Append("insureRate=@insureRate,");
            strSql.Append("minInsureFee=@minInsureFee,");
            strSql.Append("isCOD=@isCOD,");
            strSql.Append("isDefaultFee=@isDefaultFee,");
            strSql.Append("isAllSame=@isAllSame");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.DeliveryID;
			parameters[2].Value = entity.SubItem;
			parameters[3].Value = entity.State;
			parameters[4].Value = entity.City;
			parameters[5].Value = entity.BaseWeight;
			parameters[6].Value = entity.BaseFee;
			parameters[7].Value = entity.RelWeight;
			parameters[8].Value = entity.RelFee;
			parameters[9].Value = entity.InsureRate;
			parameters[10].Value = entity.MinInsureFee;
			parameters[11].Value = entity.IsCOD;
			parameters[12].Value = entity.IsDefaultFee;
			parameters[13].Value = entity.IsAllSame;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
		}

        /// <summary>
        /// 更新方式四、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entityList">实体列表</param>
        public int Update(TransactionManager p_trans, System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // Runs each entity's update on the same transaction and stops at the first failure;
            // updates that already ran stay pending until the caller commits or rolls back. As in
            // the other list overloads, the count is of statements run, not rows changed.
            int iRet = 0;
            foreach (DeliveryFee entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_deliveryFee set ");
				strSql.Append("deliveryID=@deliveryID,");
                strSql.Append("subItem=@subItem,");
                strSql.Append("state=@state,");
                strSql.Append("city=@city,");
                strSql.Append("baseWeight=@baseWeight,");
                strSql.Append("baseFee=@baseFee,");
                strSql.Append("relWeight=@relWeight,");
                strSql.Append("relFee=@relFee,");
                strSql.Append("insureRate=@insureRate,");
                strSql.Append("minInsureFee=@minInsureFee,");
                strSql.Append("isCOD=@isCOD,");
                strSql.Append("isDefaultFee=@isDefaultFee,");
                strSql.Append("isAllSame=@isAllSame");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@deliveryID", SqlDbType.VarChar),
					new SqlParameter("@subItem", SqlDbType.Int),
					new SqlParameter("@state", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@baseWeight", SqlDbType.Int),
					new SqlParameter("@baseFee", SqlDbType.Money),
					new SqlParameter("@relWeight", SqlDbType.Int),
					new SqlParameter("@relFee", SqlDbType.Money),
					new SqlParameter("@insureRate", SqlDbType.Int),
					new SqlParameter("@minInsureFee", SqlDbType.Money),
					new SqlParameter("@isCOD", SqlDbType.Bit),
					new SqlParameter("@isDefaultFee", SqlDbType.Bit),
					new SqlParameter("@isAllSame", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.DeliveryID;
                parameters[2].Value = entity.SubItem;
                parameters[3].Value = entity.State;
                parameters[4].Value = entity.City;
                parameters[5].Value = entity.BaseWeight;
                parameters[6].Value = entity.BaseFee;
                parameters[7].Value = entity.RelWeight;
                parameters[8].Value = entity.RelFee;
                parameters[9].Value = entity.InsureRate;
                parameters[10].Value = entity.MinInsureFee;
                parameters[11].Value = entity.IsCOD;
                parameters[12].Value = entity.IsDefaultFee;
                parameters[13].Value = entity.IsAllSame;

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
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
            }
            return iRet;
        }
        #endregion
        #endregion

        #region 删除操作
        #region **************根据唯一性Key删除数据********************
        /// <summary>
        /// 删除方式一
        /// </summary>
        /// <param name="entity">实体</param>
        public int Delete(DeliveryFee entity)
		{
            // Removes rows whose GUIDCode equals the entity's; only the key is read from the
            // entity, so its other properties may be left unset. Returns the row count SqlHelper
            // reports, 0 when nothing matched.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			// The two-argument SqlParameter constructor infers the database type from the value,
			// so a decimal GUIDCode is sent as a Decimal parameter without naming the type.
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 删除方式二
        /// </summary>
        /// <param name="p_strKey">Key值</param>
        public int Delete(string p_strKey)
		{
            // The key arrives as text, so the parameter is inferred as NVarChar and SQL Server
            // converts it for the comparison with GUIDCode, which other methods bind as Decimal;
            // text that is not a number fails in that conversion and comes back as DALException. A
            // null key becomes DBNull.Value, and "GUIDCode = NULL" matches no row under SQL
            // Server's default null handling, so 0 is returned.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 删除方式三
        /// </summary>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is placed after " where " exactly as given, so it must be a complete SQL
            // condition such as "deliveryID = @id" with a matching SqlParameter passed in; an
            // empty string leaves "where" with no condition and the statement fails.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
            strSql.Append(" where " + p_strWhere);

            // A caller can pass null explicitly for the params array; the check skips the loop and
            // hands null on to SqlHelper. With no arguments at all, C# supplies an empty array
            // instead.
            if (null != parameters)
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 删除方式四、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entity">实体</param>
        public int Delete(TransactionManager p_trans, DeliveryFee entity)
		{
            // Key delete on p_trans.Trans; the removed row can still be brought back by the
            // caller's rollback until the transaction is committed.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
		}

        /// <summary>
        /// 删除方式五、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="p_strKey">Key值</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Text-key delete inside the caller's transaction; the key handling, including the
            // NVarChar conversion and the null case, matches the text-key overload without a
            // transaction.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
            strSql.Append(" where GUIDCode= @GUIDCode ");

            SqlParameter[] parameters = {new SqlParameter("@GUIDCode", p_strKey)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 删除方式六、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Condition-based delete inside the caller's transaction; the same rules for
            // p_strWhere and the params array apply as in the overload without a transaction, and
            // the statement may remove any number of rows, which a rollback restores.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_deliveryFee ");
            strSql.Append(" where " + p_strWhere);

            if (null != parameters)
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }
        #endregion

        #region **************批量删除数据********************
        /// <summary>
        /// 批量删除方式一
        /// </summary>
        /// <param name="entityList">实体列表</param>
		public int Delete(System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // Deletes one row per entity by GUIDCode in separate statements with no shared
            // transaction; the count is of statements run, so an entity whose key matches nothing
            // still adds 1, and a failure stops the loop with earlier deletes already done.
            int iRet = 0;
            foreach (DeliveryFee entity in entityList)
			{
                StringBuilder strSql=new StringBuilder();
                strSql.Append("delete  shop_deliveryFee ");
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
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 批量删除方式二、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entityList">实体列表</param>
        public int Delete(TransactionManager p_trans, System.Collections.Generic.List<DeliveryFee> entityList)
		{
            // Transactional form of the list delete: all statements share p_trans.Trans, so a
            // failure partway leaves earlier deletes pending and the caller's rollback restores
            // every row removed so far.
            int iRet = 0;
			foreach (DeliveryFee entity in entityList)
			{
                StringBuilder strSql=new StringBuilder();
                strSql.Append("delete  shop_deliveryFee ");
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
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string strLog = String.Empty;
                    strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strLog);
                }
            }
            return iRet;
        }

        #endregion

        #region **************清除数据********************
        /// <summary>
        /// 清除操作
        /// </summary>
        public int Clear()
		{
            // The statement has no where clause, so it removes every row of shop_deliveryFee and
            // returns how many went; null is passed as the parameter list because the SQL has no
            // placeholders.
            int iRet = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_deliveryFee ");

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 清除操作、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        public int Clear(TransactionManager p_trans)
        {
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_deliveryFee ");

            try
            {
                // Inside the caller's transaction the emptied table can still be restored by a
                // rollback, and the locks SQL Server takes for the delete are held until commit or
                // rollback.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return iRet;
        }
        #endregion
        #endregion

        #region 查询操作
        #region **************填充实体********************
        /// <summary>
        /// 填充对象
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">DataReader</param>
		public void FillEntity(DeliveryFee entity, SqlDataReader rd)
		{
			    // Advances the reader once and fills the entity from that first row only; further
			    // rows are left unread. The caller must already know a row exists, as Find checks
			    // HasRows, because reading a column after Read has returned false throws. Ordinals
			    // 0 to 13 follow the select list of the Find methods, so a query with another
			    // column order fills the wrong properties or throws.
			    rd.Read();

				// A NULL column becomes 0, an empty string or false, so afterwards a stored NULL
				// cannot be told apart from a stored zero, empty text or false.
				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
				// Text columns are trimmed at both ends, so a padded value such as "Main  " comes
				// back as "Main"; this also removes the trailing spaces a char(n) column would
				// add.
				entity.DeliveryID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				// Typed getters need the column's own type: GetInt32 requires int, GetDecimal
				// decimal or money, GetBoolean bit; a column of another type throws
				// InvalidCastException rather than converting.
				entity.SubItem = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
				entity.State = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
				entity.City = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
				entity.BaseWeight = rd[5] == DBNull.Value ? 0 : rd.GetInt32(5);
				entity.BaseFee = rd[6] == DBNull.Value ? 0 : rd.GetDecimal(6);
				entity.RelWeight = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
				entity.RelFee = rd[8] == DBNull.Value ? 0 : rd.GetDecimal(8);
				entity.InsureRate = rd[9] == DBNull.Value ? 0 : rd.GetInt32(9);
				entity.MinInsureFee = rd[10] == DBNull.Value ? 0 : rd.GetDecimal(10);
				// The && stops before GetBoolean when the column is NULL, so NULL reads as false
				// and true is set only for a stored 1.
				entity.IsCOD = rd[11] != DBNull.Value && rd.GetBoolean(11);
				entity.IsDefaultFee = rd[12] != DBNull.Value && rd.GetBoolean(12);
				entity.IsAllSame = rd[13] != DBNull.Value && rd.GetBoolean(13);
        }

        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="rd">DataReader</param>
		public void FillEntity(System.Collections.Generic.List<DeliveryFee> entityList, SqlDataReader rd)
		{
                // Reads until the reader is exhausted and appends one entity per row to the list
                // passed in; the list is not cleared first, so items already in it stay ahead of
                // the new ones.
                while (rd.Read())
                {
				  // A new object per row keeps list items independent; reusing one entity would
				  // leave every list entry showing the values of the last row.
				  DeliveryFee entity = new DeliveryFee();

				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
				entity.DeliveryID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.SubItem = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
				entity.State = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
				entity.City = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
				entity.BaseWeight = rd[5] == DBNull.Value ? 0 : rd.GetInt32(5);
				entity.BaseFee = rd[6] == DBNull.Value ? 0 : rd.GetDecimal(6);
				entity.RelWeight = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
				entity.RelFee = rd[8] == DBNull.Value ? 0 : rd.GetDecimal(8);
				entity.InsureRate = rd[9] == DBNull.Value ? 0 : rd.GetInt32(9);
				entity.MinInsureFee = rd[10] == DBNull.Value ? 0 : rd.GetDecimal(10);
				entity.IsCOD = rd[11] != DBNull.Value && rd.GetBoolean(11);
				entity.IsDefaultFee = rd[12] != DBNull.Value && rd.GetBoolean(12);
				entity.IsAllSame = rd[13] != DBNull.Value && rd.GetBoolean(13);

                    entityList.Add(entity);
                }
        }
        #endregion

        #region **************根据条件查询数据********************
        #region 根据Key或Where条件查询数据 返回单个实体
        /// <summary>
        /// 查询方式一
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public void Find(DeliveryFee entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // The reader is declared outside the try so the finally block can close it whether the
            // query succeeds or throws.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			// This column order is what FillEntity reads by position; a change here has to be
			// matched there.
			strSql.Append("select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
			strSql.Append(" from shop_deliveryFee");
			// Only the empty string skips the where clause here, unlike GetDataTable and IsExist,
			// which also skip it on null.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

            if (null != parameters)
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
                // FillEntity writes into the object the caller passed, so the result reaches the
                // caller through that same reference, and with no matching row none of its fields
                // are set. When several rows match, only the first one the server returns is used,
                // and without an order by that choice is not fixed.
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                // Closing the reader in finally releases it on success and on failure alike;
                // SqlHelper opens it, but this method is responsible for it from then on.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查询方式二
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
		public void Find(System.Collections.Generic.List<DeliveryFee> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds "select ... from shop_deliveryFee where <p_strWhere> order by
            // <p_strOrderBy>", adding each clause only when its text is not the empty string; for
            // example p_strWhere "isCOD = 1" and p_strOrderBy "baseFee desc" give "... where isCOD
            // = 1 order by baseFee desc".
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
			strSql.Append(" from shop_deliveryFee");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            // The order by is appended after the where clause, which SQL requires; p_strOrderBy is
            // used as written, so it must name real columns.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (null != parameters)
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
                // Filter and ordering text are already part of the SQL string at this point; only
                // the parameter values travel separately.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    // Rows are appended to the caller's list; with no matching row the list the
                    // caller holds is left as it was, so a list that started empty is still empty
                    // on return.
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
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
        /// 查询方式三、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, DeliveryFee entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same as the first Find, but the reader runs on the transaction's connection and so
            // sees rows the caller's transaction has written but not yet committed; closing it in
            // finally matters here, because a connection without multiple active result sets
            // allows one open reader, and the next command on the transaction fails while it stays
            // open.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
			strSql.Append(" from shop_deliveryFee");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

            if (null != parameters)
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
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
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
        /// 查询方式四、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="entityList">实体列表</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, System.Collections.Generic.List<DeliveryFee> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List form of the transactional Find: rows read through p_trans.Trans are appended to
            // the caller's list, with the same where and order by handling as the
            // non-transactional list query.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame");
			strSql.Append(" from shop_deliveryFee");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (null != parameters)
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
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        #endregion
        #endregion

        #region **************根据条件查询数据返回GridView********************
        #region DataTable
        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="p_dt">目标DataTable</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
		public void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            // Unlike Find, both clauses here are skipped for null as well as for the empty string,
            // and the SQL is built by plain string concatenation.
            string strSql = string.Empty;
            strSql = "select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame from shop_deliveryFee";

			if (p_strWhere != null && p_strWhere != "")
			{
                strSql = strSql + " where " + p_strWhere;
			}
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            if (null != parameters)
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
                // SqlHelper fills the DataTable the caller passed, so the result comes back
                // through p_dt, with column names taken from the select list above.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
        }

        /// <summary>
        /// 分页方法
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段名</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_iCurrentPage">页数</param>
        /// <param name="p_iPageSize">长度</param>
        /// <param name="p_dt">目标DataTable</param>
        /// <param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
        {
            // Passes everything straight to SqlHelper.FillPageDataTable, which builds the paging
            // SQL itself from the table name, field list, key, where text, page number and page
            // size; this method adds only the exception wrapping.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // Because p_iTotalRows is an out parameter, this assignment reaches the caller's
                // variable, which therefore reads 0 after the DALException is caught.
                p_iTotalRows = 0;
                string strLog = string.Empty;
                // No SQL text is added here, since the paging statement is built inside SqlHelper
                // and this method never sees it.
                strLog = "异常信息：" + ex.Message;
                throw new DALException(strLog);
            }
        }

        /// <summary>
        /// 另一种分页方法
        /// </summary>
        /// <param name="p_strWhere">where条件</param>
        /// <param name="p_iPageSize">长度</param>
        /// <param name="p_iCurPage">页数</param>
        /// <param name="p_iTotalRows">总行数</param>
        /// <param name="p_strOrder">排序</param>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Runs two queries: strSql1 fetches one page of rows and strSql2 counts every row that
            // matches the same where text, reported through p_iTotalRows.
            string strSql1 = string.Empty;
            string strSql2 = string.Empty;
            int iStartRow = 0;
            DataTable dt1 = new DataTable();

            // Turns the 1-based page number into a row offset: page 3 with 20 rows per page gives
            // (3 - 1) * 20 = 40, and page 1 gives 0. A page of 0 gives -20, which is passed on as
            // is.
            iStartRow = (p_iCurPage - 1) * p_iPageSize;

            strSql1 = "select GUIDCode,deliveryID,subItem,state,city,baseWeight,baseFee,relWeight,relFee,insureRate,minInsureFee,isCOD,isDefaultFee,isAllSame";
            strSql1 += " from shop_deliveryFee";

            // The count shares the where clause but not the order by, since ordering does not
            // change how many rows match.
            strSql2 = "select count(1) ";
            strSql2 += " from shop_deliveryFee ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql1 = strSql1 + " where " + p_strWhere;
                strSql2 = strSql2 + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql1 = strSql1 + " order by " + p_strOrder;
            }

            // Neither query gets parameters (the page query null, the count an empty array), so
            // p_strWhere must be complete without any @ placeholders, with its values written into
            // the text.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper returns a new DataTable that replaces the empty one created above; the
                // order by text, when given, is what keeps page boundaries the same from one call
                // to the next.
                dt1 = SqlHelper.FillPageDataTable(strSql1, iStartRow, p_iPageSize,parameters);
            }
            catch (Exception ex)
            {
                dt1 = null;
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql1.ToString();
                throw new DALException(strLog);
            }
            // The count runs after the page query and outside the try, so a failure here reaches
            // the caller as the original exception, not DALException. count(1) returns an int,
            // which the cast unboxes, and ?? 0 turns a null result into 0. Because the two queries
            // are separate, rows changed between them can make the total disagree with the page.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql2,new SqlParameter[]{}) ?? 0);

            return dt1;
        }
        #endregion

        #region DataTable变长参数
        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="parameters">参数</param>
        public System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any select text the caller supplies and returns the rows in a new DataTable;
            // the SQL is not tied to shop_deliveryFee, so joins or other tables work too.
            DataTable dt = new DataTable();
            if (null != parameters)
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
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strLog);
            }
            return dt;
        }

        /// <summary>
        /// 填充DataTable、事务内操作
        /// </summary>
        /// <param name="parameters">参数</param>
        public System.Data.DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form: the query runs on p_trans.Trans and so sees uncommitted changes
            // made earlier in the same transaction.
            DataTable dt = new DataTable();
            if (null != parameters)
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
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strLog);
            }
            return dt;
        }
        #endregion
        #endregion

        #region **************根据条件查询执行语句********************
        /// <summary>
        /// 执行无结果语句
        /// </summary>
        /// <param name="cmdText">语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs caller-written SQL such as a partial update and returns the count SqlHelper
            // reports; the DALException text includes cmdText so the failing statement can be
            // identified.
            int iRet = 0;
            if (null != parameters)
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
                iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 执行无结果语句、事务内操作
        /// </summary>
        /// <param name="cmdText">语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same as the ExecuteNonQuery above, but on the caller's transaction, so the statement
            // commits or rolls back with the other work in it.
            int iRet = 0;
            if (null != parameters)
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return iRet;
        }

        /// <summary>
        /// 执行有结果语句
        /// </summary>
        /// <param name="cmdText">语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's result object as is, with no conversion; the caller casts it and
            // must allow for a result that is null or DBNull.Value when the query yields no value.
            object objRet = null;
            if (null != parameters)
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
                objRet = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return objRet;
        }

        /// <summary>
        /// 执行有结果语句、事务内操作
        /// </summary>
        /// <param name="cmdText">语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar; the query reads through p_trans.Trans and so
            // sees that transaction's uncommitted work.
            object objRet = null;
            if (null != parameters)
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
                objRet = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strLog);
            }
            return objRet;
        }
        #endregion

        #region **************查询记录判断是否存在********************
        /// <summary>
        /// 存在性判断
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
            // Counts matching rows with count(1) and reports whether there is at least one; an
            // empty or null strWhere counts the whole table, so the result is then true for any
            // table that has rows.
            bool bExist = false;
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_deliveryFee");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}

            if (null != parameters)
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
                // count(1) yields an int, so the unboxing cast matches; for example 2 matching
                // rows give true and 0 give false.
                iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bExist = true;
                }
                else
                {
                    bExist = false;
                }
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return bExist;
		}

        /// <summary>
        /// 存在性判断、事务内操作
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="strWhere">where条件</param>
        /// <param name="parameters">参数</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bExist = false;
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table and holds it until the caller's
			// transaction ends, so no other session can change shop_deliveryFee and ordinary reads
			// wait; a check followed by an insert in the same transaction therefore cannot be
			// overtaken by another session adding the same row. The cost is that every other user
			// of the table waits until commit or rollback.
			strSql.Append("select count(1) from shop_deliveryFee WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}

            if (null != parameters)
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
                // The count runs on p_trans.Trans, so rows inserted earlier in the same
                // transaction are counted even before commit.
                iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    bExist = true;
                }
                else
                {
                    bExist = false;
                }
            }
            catch (Exception ex)
            {
                string strLog = String.Empty;
                strLog = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strLog);
            }
            return bExist;
        }
        #endregion
        #endregion
    }
}
