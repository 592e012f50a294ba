/*
 * Reads and writes rows of the shop_expressBillPosition table, each mapped to a
 * Shop.Model.ExpressBillPosition with eleven columns keyed by GUIDCode. Nearly every method
 * follows one path: build SQL text, replace null parameter values with DBNull.Value, hand the
 * command to SqlHelper, and wrap any failure in a DALException carrying the error message and the
 * SQL text. Most operations come in pairs, one running on its own and one taking a
 * TransactionManager whose Trans makes the command part of the caller's transaction. Reads go
 * through Find, which selects a fixed column list and passes the open reader to FillEntity;
 * FillEntity maps by column position, so the select list and FillEntity must keep the same order.
 * The class has no fields, so calls share no state and need no set order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Shop.IDAL;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:ExpressBillPositionDAL
	/// </summary>
	public class ExpressBillPositionDAL:IExpressBillPosition
	{
		#region  ExtensionMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.ExpressBillPosition entity)
		{
			// Starts at 0 but is overwritten by the row count SqlHelper reports, so a successful
			// single insert normally returns 1.
			int strResult = 0; 
 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_expressBillPosition(");
			// GUIDCode is not in this column list, so the entity's GUIDCode is never written and
			// is not read back after the insert. The column order here must match the placeholder
			// order in the values list below.
			strSql.Append("expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@expressBillID,@expressContName,@isReceipt,@orderFieldName,@pointCoord,@isShow,@CusDefaultValue,@isCustom,@isBold,@fontSize)");

            // No sizes are given, so ADO.NET derives each string parameter's length from its
            // value. expressContName is NVarChar, while orderFieldName, pointCoord and
            // CusDefaultValue are VarChar.
            SqlParameter[] parameters = {
 					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

			// Each index must line up with the parameter declared at the same position above.
			// Swapping two entries would silently write a value into the wrong column whenever the
			// types still convert.
			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressContName;
			parameters[2].Value = entity.IsReceipt;
			parameters[3].Value = entity.OrderFieldName;
			parameters[4].Value = entity.PointCoord;
			parameters[5].Value = entity.IsShow;
			parameters[6].Value = entity.CusDefaultValue;
			parameters[7].Value = entity.IsCustom;
			parameters[8].Value = entity.IsBold;
			parameters[9].Value = entity.FontSize;

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                // ADO.NET treats a parameter whose Value is null as not supplied and the command
                // fails, so nulls become DBNull.Value. For example, a null ExpressContName is
                // stored as SQL NULL instead of raising an error.
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // Any exception from the helper is caught below and rethrown as DALException, so
                // callers see one exception type for every database failure.
                strResult  = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                // Only ex.Message is kept, not the original exception object. The SQL text holds
                // @-placeholders, not the values that were bound.
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Insert(List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Counts statements that ran without an exception, not rows reported by the database.
            int strResult = 0;
            // An empty list returns 0 without touching the database. A null list throws before the
            // loop, outside the try, so that error is not wrapped in DALException.
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                // The SQL text and a fresh parameter array are built for every entity, so no value
                // from one entity can carry over to the next.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_expressBillPosition(");
                strSql.Append("expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressBillID,@expressContName,@isReceipt,@orderFieldName,@pointCoord,@isShow,@CusDefaultValue,@isCustom,@isBold,@fontSize)");

                SqlParameter[] parameters = {
 					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressContName;
                parameters[2].Value = entity.IsReceipt;
                parameters[3].Value = entity.OrderFieldName;
                parameters[4].Value = entity.PointCoord;
                parameters[5].Value = entity.IsShow;
                parameters[6].Value = entity.CusDefaultValue;
                parameters[7].Value = entity.IsCustom;
                parameters[8].Value = entity.IsBold;
                parameters[9].Value = entity.FontSize;

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after ExecuteNonQuery returns, so the count equals the
                    // number of entities processed when the loop ends normally.
                    strResult = strResult + 1;
                }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    // The first failure ends the loop and the running count is lost. With three
                    // entities where the second fails, the first has already been sent and this
                    // method does not undo it.
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Common.Utility.TransactionManager p_trans,Shop.Model.ExpressBillPosition entity)
		{
			// Same as the single insert above, except the command runs inside the transaction held
			// by p_trans.
			int strResult = 0; 
 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_expressBillPosition(");
			strSql.Append("expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@expressBillID,@expressContName,@isReceipt,@orderFieldName,@pointCoord,@isShow,@CusDefaultValue,@isCustom,@isBold,@fontSize)");

            SqlParameter[] parameters = {
 					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressContName;
			parameters[2].Value = entity.IsReceipt;
			parameters[3].Value = entity.OrderFieldName;
			parameters[4].Value = entity.PointCoord;
			parameters[5].Value = entity.IsShow;
			parameters[6].Value = entity.CusDefaultValue;
			parameters[7].Value = entity.IsCustom;
			parameters[8].Value = entity.IsBold;
			parameters[9].Value = entity.FontSize;

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // Passing p_trans.Trans makes the insert commit or roll back together with the
                // rest of the caller's transaction.
                strResult  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Insert(Common.Utility.TransactionManager p_trans, List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Counts statements that completed. An empty list returns 0.
            int strResult = 0;
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_expressBillPosition(");
                strSql.Append("expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressBillID,@expressContName,@isReceipt,@orderFieldName,@pointCoord,@isShow,@CusDefaultValue,@isCustom,@isBold,@fontSize)");

                SqlParameter[] parameters = {
 					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressContName;
                parameters[2].Value = entity.IsReceipt;
                parameters[3].Value = entity.OrderFieldName;
                parameters[4].Value = entity.PointCoord;
                parameters[5].Value = entity.IsShow;
                parameters[6].Value = entity.CusDefaultValue;
                parameters[7].Value = entity.IsCustom;
                parameters[8].Value = entity.IsBold;
                parameters[9].Value = entity.FontSize;

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Every statement in the loop uses the same transaction, so rolling back
                    // p_trans after a failure discards all the inserts made in this call.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    strResult = strResult + 1;
                }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    // This method throws but does not roll back. Ending the transaction is left to
                    // whoever owns p_trans.
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

        /// <summary>
		/// 修改一条数据
		/// </summary>
		public int Update(Shop.Model.ExpressBillPosition entity)
		{
			// Receives the row count from SqlHelper: 1 when GUIDCode matches a row, 0 when it
			// matches none.
			int strResult = 0; 
 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_expressBillPosition set ");
			strSql.Append("expressBillID=@expressBillID,");
			strSql.Append("expressContName=@expressContName,");
			strSql.Append("isReceipt=@isReceipt,");
			strSql.Append("orderFieldName=@orderFieldName,");
			strSql.Append("pointCoord=@pointCoord,");
			strSql.Append("isShow=@isShow,");
			strSql.Append("CusDefaultValue=@CusDefaultValue,");
			strSql.Append("isCustom=@isCustom,");
			strSql.Append("isBold=@isBold,");
			strSql.Append("fontSize=@fontSize");
			// Every data column is overwritten, so a null property on the entity stores NULL in
			// its column rather than keeping the old value.
			strSql.Append(" where GUIDCode=@GUIDCode ");
						// GUIDCode comes first in this array, so every data field sits one index
						// higher than in Insert. For example, FontSize is index 10 here and index
						// 9 there.
						SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

			// GUIDCode is sent as Decimal, which matches FillEntity reading column 0 with
			// GetDecimal.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ExpressBillID;
			parameters[2].Value = entity.ExpressContName;
			parameters[3].Value = entity.IsReceipt;
			parameters[4].Value = entity.OrderFieldName;
			parameters[5].Value = entity.PointCoord;
			parameters[6].Value = entity.IsShow;
			parameters[7].Value = entity.CusDefaultValue;
			parameters[8].Value = entity.IsCustom;
			parameters[9].Value = entity.IsBold;
			parameters[10].Value = entity.FontSize;

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // A GUIDCode that matches no row gives 0 without an exception, so a caller
                // checking success must test the returned count.
                strResult  = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 修改多条数据
        /// </summary>
        public int Update(List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Returns how many update statements ran, not how many rows changed.
            int strResult = 0;
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_expressBillPosition set ");
                strSql.Append("expressBillID=@expressBillID,");
                strSql.Append("expressContName=@expressContName,");
                strSql.Append("isReceipt=@isReceipt,");
                strSql.Append("orderFieldName=@orderFieldName,");
                strSql.Append("pointCoord=@pointCoord,");
                strSql.Append("isShow=@isShow,");
                strSql.Append("CusDefaultValue=@CusDefaultValue,");
                strSql.Append("isCustom=@isCustom,");
                strSql.Append("isBold=@isBold,");
                strSql.Append("fontSize=@fontSize");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ExpressBillID;
                parameters[2].Value = entity.ExpressContName;
                parameters[3].Value = entity.IsReceipt;
                parameters[4].Value = entity.OrderFieldName;
                parameters[5].Value = entity.PointCoord;
                parameters[6].Value = entity.IsShow;
                parameters[7].Value = entity.CusDefaultValue;
                parameters[8].Value = entity.IsCustom;
                parameters[9].Value = entity.IsBold;
                parameters[10].Value = entity.FontSize;

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counted even when the statement matched no row. Two entities with unknown
                    // GUIDCodes still return 2.
                    strResult = strResult + 1;
                }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    // Stops at the first failing entity. Updates already sent by this call are not
                    // undone here.
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

		/// <summary>
		/// 修改一条数据
		/// </summary>
		public int Update(Common.Utility.TransactionManager p_trans,Shop.Model.ExpressBillPosition entity)
		{
			// The transactional form of the single update. Its return value is still the row count
			// for the one GUIDCode.
			int strResult = 0; 
 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_expressBillPosition set ");
			strSql.Append("expressBillID=@expressBillID,");
			strSql.Append("expressContName=@expressContName,");
			strSql.Append("isReceipt=@isReceipt,");
			strSql.Append("orderFieldName=@orderFieldName,");
			strSql.Append("pointCoord=@pointCoord,");
			strSql.Append("isShow=@isShow,");
			strSql.Append("CusDefaultValue=@CusDefaultValue,");
			strSql.Append("isCustom=@isCustom,");
			strSql.Append("isBold=@isBold,");
			strSql.Append("fontSize=@fontSize");
			strSql.Append(" where GUIDCode=@GUIDCode ");
						SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ExpressBillID;
			parameters[2].Value = entity.ExpressContName;
			parameters[3].Value = entity.IsReceipt;
			parameters[4].Value = entity.OrderFieldName;
			parameters[5].Value = entity.PointCoord;
			parameters[6].Value = entity.IsShow;
			parameters[7].Value = entity.CusDefaultValue;
			parameters[8].Value = entity.IsCustom;
			parameters[9].Value = entity.IsBold;
			parameters[10].Value = entity.FontSize;

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans, so the change becomes permanent only when the owner of
                // p_trans commits.
                strResult  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
             }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 修改多条数据
        /// </summary>
        public int Update(Common.Utility.TransactionManager p_trans, List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Counts statements, not changed rows, as in the non-transactional list update.
            int strResult = 0;
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
                strSql.Append("update  shop_expressBillPosition set ");
                strSql.Append("expressBillID=@expressBillID,");
                strSql.Append("expressContName=@expressContName,");
                strSql.Append("isReceipt=@isReceipt,");
                strSql.Append("orderFieldName=@orderFieldName,");
                strSql.Append("pointCoord=@pointCoord,");
                strSql.Append("isShow=@isShow,");
                strSql.Append("CusDefaultValue=@CusDefaultValue,");
                strSql.Append("isCustom=@isCustom,");
                strSql.Append("isBold=@isBold,");
                strSql.Append("fontSize=@fontSize");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressContName", SqlDbType.NVarChar),
					new SqlParameter("@isReceipt", SqlDbType.Bit),
					new SqlParameter("@orderFieldName", SqlDbType.VarChar),
					new SqlParameter("@pointCoord", SqlDbType.VarChar),
					new SqlParameter("@isShow", SqlDbType.Bit),
					new SqlParameter("@CusDefaultValue", SqlDbType.VarChar),
					new SqlParameter("@isCustom", SqlDbType.Bit),
					new SqlParameter("@isBold", SqlDbType.Bit),
					new SqlParameter("@fontSize", SqlDbType.Int)};

                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ExpressBillID;
                parameters[2].Value = entity.ExpressContName;
                parameters[3].Value = entity.IsReceipt;
                parameters[4].Value = entity.OrderFieldName;
                parameters[5].Value = entity.PointCoord;
                parameters[6].Value = entity.IsShow;
                parameters[7].Value = entity.CusDefaultValue;
                parameters[8].Value = entity.IsCustom;
                parameters[9].Value = entity.IsBold;
                parameters[10].Value = entity.FontSize;

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // All updates in the loop share one transaction, so the caller can roll back
                    // the whole batch if any entity fails.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    strResult = strResult + 1;
                }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.ExpressBillPosition entity)
		{
			// Holds the number of rows deleted: 0 when nothing matches the GUIDCode.
			int strResult = 0; 
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts DELETE without FROM, so "delete shop_expressBillPosition" names the
			// target table directly.
			strSql.Append("delete  shop_expressBillPosition ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

						// This constructor infers the SQL type from the value's runtime type, so a
						// decimal GUIDCode becomes a Decimal parameter.
						SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};

            

		//空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                // If the value were null it would become DBNull, and "GUIDCode = NULL" is never
                // true in SQL, so the delete would remove nothing and return 0.
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                strResult  = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Returns the number of rows deleted for this key.
            int strResult = 0; 
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_expressBillPosition ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // A string value is inferred as NVarChar and SQL Server converts it for the
            // comparison. Text it cannot convert fails on the server and reaches the caller as
            // DALException.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)	};

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                strResult  = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Reports how many rows matched the caller's condition and were removed.
            int strResult = 0; 
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBillPosition ");
            // The condition is appended exactly as given. Any @-names it uses must be supplied in
            // parameters, and an empty condition leaves a bare "where" that the server rejects.
            strSql.Append(" where " + p_strWhere);
            // Calling with no trailing arguments gives an empty array. The null check only matters
            // when a caller passes null explicitly.
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                strResult  = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
             }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Common.Utility.TransactionManager p_trans,Shop.Model.ExpressBillPosition entity)
		{
			// Deletes one row by GUIDCode inside the caller's transaction. Returns 0 if the row is
			// absent.
			int strResult = 0; 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_expressBillPosition ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

						SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)			};

            

		//空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // Uses p_trans.Trans, so the row stays in place if the transaction is later rolled
                // back.
                strResult  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
             }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans,string p_strKey)
        {
            // Key-based delete inside a transaction. The string key is converted on the server, as
            // in the non-transactional form.
            int strResult = 0; 
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_expressBillPosition ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)	};

            //空值优化代码
            foreach (SqlParameter pm in parameters)
            {
                if (pm.Value == null)
                {
                    //为空的字段直接使用null处理
                    pm.Value = DBNull.Value;
                }
            }

            try
            {
                // The row count returned here is what the caller gets back, 0 when no row has this
                // key.
                strResult  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional delete by a free-form condition. Returns the total rows removed, which
            // can be many.
            int strResult = 0; 
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_expressBillPosition ");
            // The condition text goes into the statement unchanged. For example,
            // "expressBillID=@id" removes every position belonging to that bill.
            strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The whole multi-row delete is one statement, so it succeeds or fails as a unit
                // inside the transaction.
                strResult  = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public int Delete(List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Counts delete statements that ran, one per entity, even if a GUIDCode matched
            // nothing.
            int strResult = 0; 
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_expressBillPosition ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)	};

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // An entity whose row was already gone still adds 1 to the count.
                    strResult = strResult + 1;
                }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    // Deletes issued before the failing entity are not restored by this method.
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, List<Shop.Model.ExpressBillPosition> entityList)
        {
            // Returns the number of delete statements executed inside p_trans.
            int strResult = 0; 
            foreach (Shop.Model.ExpressBillPosition entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
                strSql.Append("delete  shop_expressBillPosition ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)	};

                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Sharing the transaction lets the caller roll back every delete from this
                    // call after a failure.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    strResult = strResult + 1;
                 }
                catch (Exception ex)
                {
                    string erroStr = string.Empty;
                    erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(erroStr);
                }
            }
            return strResult;
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        public int Clear()
        {
            // Receives the total number of rows removed from the table.
            int strResult=0;
            StringBuilder strSql=new StringBuilder();
            // No WHERE clause, so every row in shop_expressBillPosition is deleted.
            strSql.Append("delete shop_expressBillPosition ");

            try
            {
                // The cast gives null a definite array type, so the compiler can choose the
                // SqlParameter[] overload and the helper receives no parameters.
                strResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        public int Clear(Common.Utility.TransactionManager p_trans)
        {
            int strResult=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_expressBillPosition ");
            try
            {
                // Empties the table inside p_trans, so a rollback brings the rows back.
                strResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
             }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return strResult;
             }

		/// <summary>
		/// 填充实体
		/// </summary>
public void FillEntity(Shop.Model.ExpressBillPosition entity,System.Data.SqlClient.SqlDataReader rd)
{
    // Advances to the first row only, and the result of Read is not checked. Find calls this only
    // after HasRows is true, so a row is present there.
    rd.Read();
// Columns are read by position 0 to 10, matching the select list used by Find. A NULL GUIDCode
// becomes 0.
entity.GUIDCode = (rd[0]==DBNull.Value)?0:rd.GetDecimal(0);
entity.ExpressBillID = (rd[1]==DBNull.Value)?0:rd.GetInt32(1);
// NULL text becomes an empty string and non-null text is trimmed, so trailing padding never
// reaches the entity.
entity.ExpressContName = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
// The && short-circuits, so a NULL flag reads as false and GetBoolean is never called on a NULL.
entity.IsReceipt = (rd[3]!=DBNull.Value && rd.GetBoolean(3));
entity.OrderFieldName = (rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
entity.PointCoord = (rd[5]==DBNull.Value)?"":rd.GetString(5).Trim();
entity.IsShow = (rd[6]!=DBNull.Value && rd.GetBoolean(6));
entity.CusDefaultValue = (rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
entity.IsCustom = (rd[8]!=DBNull.Value && rd.GetBoolean(8));
entity.IsBold = (rd[9]!=DBNull.Value && rd.GetBoolean(9));
// A NULL fontSize becomes 0, the same default used for the other integer columns.
entity.FontSize = (rd[10]==DBNull.Value)?0:rd.GetInt32(10);
			}

		/// <summary>
		/// 填充实体
		/// </summary>
public void FillEntity(List<Shop.Model.ExpressBillPosition> entityList,System.Data.SqlClient.SqlDataReader rd)
{
    // Reads until the reader is exhausted, so every returned row becomes one entity. Zero rows
    // leave the list unchanged.
    while ( rd.Read() )
    {
        // A new entity for each row, so list items never share state.
        Shop.Model.ExpressBillPosition entity = new Shop.Model.ExpressBillPosition();
entity.GUIDCode = (rd[0]==DBNull.Value)?0:rd.GetDecimal(0);
entity.ExpressBillID = (rd[1]==DBNull.Value)?0:rd.GetInt32(1);
entity.ExpressContName = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
entity.IsReceipt = (rd[3]!=DBNull.Value && rd.GetBoolean(3));
entity.OrderFieldName = (rd[4]==DBNull.Value)?"":rd.GetString(4).Trim();
entity.PointCoord = (rd[5]==DBNull.Value)?"":rd.GetString(5).Trim();
entity.IsShow = (rd[6]!=DBNull.Value && rd.GetBoolean(6));
entity.CusDefaultValue = (rd[7]==DBNull.Value)?"":rd.GetString(7).Trim();
entity.IsCustom = (rd[8]!=DBNull.Value && rd.GetBoolean(8));
entity.IsBold = (rd[9]!=DBNull.Value && rd.GetBoolean(9));
entity.FontSize = (rd[10]==DBNull.Value)?0:rd.GetInt32(10);
        // Appends to whatever the list already holds. Existing items are not cleared, so reusing a
        // list mixes old and new results.
        entityList.Add(entity);
    }
     
}
		/// <summary>
		/// 查询数据
		/// </summary>
        public void Find(Shop.Model.ExpressBillPosition entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Kept outside the try so the finally block can close the reader whether or not an
			// error occurred.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The column order here is the order FillEntity reads by position, so adding or moving
			// a column means changing both places.
			strSql.Append("select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
			strSql.Append(" from shop_expressBillPosition");
			// An empty string means no filter, and the first row the server returns is used.
			if(p_strWhere!="")
			{
		  		strSql.Append(" where " + p_strWhere);
			}

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The condition text is appended verbatim, so any @-names it mentions must be
                // among the parameters passed here.
                rd  = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // With no rows FillEntity is skipped, so the caller's entity keeps the values it
                // had before the call.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Fills only the first row. If the condition matches several rows, the rest
                    // are ignored.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            finally
            {
                // Closing the reader in finally releases it even when FillEntity or the query
                // throws.
                if (rd != null)
                {
                    rd.Close();
                }
            }
		}

        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
            strSql.Append(" from shop_expressBillPosition");
            // Empty strings skip the WHERE and ORDER BY clauses. Without an order, the row order
            // in the list is whatever the server returns.
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // The order text is appended raw, for example "expressBillID, GUIDCode desc".
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The reader is used to load the caller's list, so results are returned by filling
                // entityList rather than by a return value.
                rd  = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Every matching row is appended to the caller's list. Nothing is added when
                    // the query finds no rows.
                    FillEntity(entityList, rd);
                }
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            finally
            {
                if (rd != null)
                {
                    // Released in finally so the reader does not stay open after an error.
                    rd.Close();
                }
             }
        }

		/// <summary>
		/// 查询数据
		/// </summary>
        public void Find(Common.Utility.TransactionManager p_trans,Shop.Model.ExpressBillPosition entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Transactional read of one entity. The reader is closed in finally as in the
			// non-transactional form.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
			strSql.Append(" from shop_expressBillPosition");
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Reading through p_trans.Trans sees uncommitted changes made earlier in the same
                // transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Only the first matching row is mapped onto the entity.
                    FillEntity(entity, rd);
                }
             }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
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
        /// 查询数据
        /// </summary>
        public void Find(Common.Utility.TransactionManager p_trans,List<Shop.Model.ExpressBillPosition> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list read. Results are appended to the caller's list.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize");
            strSql.Append(" from shop_expressBillPosition");
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            { 
                // Runs the query inside the caller's transaction, so rows inserted earlier in it
                // are included.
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
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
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
        /// 查询数据
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the query as a plain string. Unlike Find, null and empty filters are both
            // treated as absent here.
            string strSql = string.Empty;
            strSql = "select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize from shop_expressBillPosition"; 
            // Both null and "" mean no filter, so passing null returns every row.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            { 
                // The helper fills the caller's DataTable, so results come back through p_dt
                // rather than as a return value.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            { 
                // The table name, field list, key and condition all go straight to the helper, so
                // this overload can page over any table, not only shop_expressBillPosition.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out value is set to 0 before rethrowing.
                p_iTotalRows = 0;
                string erroStr = string.Empty;
                // The SQL is built inside the helper, so this message carries only the exception
                // text.
                erroStr = "异常信息：" + ex.Message ;
                throw new Common.Utility.DALException(erroStr);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int iStartIndex = 0;
            // This empty table is replaced by the one the helper returns.
            DataTable p_dt = new DataTable();
            // Converts the 1-based page number to a 0-based row offset. Page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, so rows 41 to 60 are returned.
            iStartIndex = (p_iCurPage - 1) * p_iPageSize;//开始索引
            strSql = "select GUIDCode,expressBillID,expressContName,isReceipt,orderFieldName,pointCoord,isShow,CusDefaultValue,isCustom,isBold,fontSize";
            strSql += " from shop_expressBillPosition";
            // The count query shares the WHERE clause but not the ORDER BY, since ordering does
            // not change a count.
            strSqlCount = "select count(1) ";
            strSqlCount += " from shop_expressBillPosition ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql += " where " + p_strWhere;
                strSqlCount += " where " + p_strWhere;
            }
            // Null and "" both mean no order, leaving the server to choose the row order within a
            // page.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql += " order by " + p_strOrder;
            }

            // No parameters are sent, so the condition text cannot use @-placeholders and must
            // hold literal values.
            SqlParameter[] parameters = null;
            try
            {
                // The helper takes the full query, the start offset and the page size, and returns
                // the requested slice as a new DataTable.
                p_dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                p_dt = null;
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            // Runs after the page query and outside the try, so a failure here is not wrapped in
            // DALException. A null result gives a total of 0.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strSqlCount.ToString(), new SqlParameter[] { }) ?? 0);
            return p_dt;
        }

		/// <summary>
		/// 查询数据
		/// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs any SQL the caller supplies, not only queries on this table, and returns the
			// result set as a new DataTable.
			DataTable p_dt = new DataTable();

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The caller's SqlParameter objects have already been changed above, so a null
                // Value stays DBNull.Value after the call.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + p_strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return p_dt;
		}

		/// <summary>
		/// 查询数据
		/// </summary>
        public DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// Transactional version of FillDataTable. The table starts empty and is filled by the
			// helper.
			DataTable p_dt = new DataTable();

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Using p_trans.Trans lets the query see uncommitted work in the same transaction.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, p_dt, parameters);
             }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + p_strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return p_dt;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
		    // Returns what the helper reports, which for DML is the number of affected rows.
		    int iRowsAffected = 0;
            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
			}
		    try
            {
                // The command text is caller-supplied and run as given, so this can touch any
                // table, not only shop_expressBillPosition.
                iRowsAffected = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + cmdText;
                throw new Common.Utility.DALException(erroStr);
            }
            return iRowsAffected;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
        public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
		    // The transactional form. Changes take effect only when the owner of p_trans commits.
		    int iRowsAffected = 0;

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // CommandType.Text means cmdText is run as a SQL batch, not as a stored procedure
                // name.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + cmdText;
                throw new Common.Utility.DALException(erroStr);
                }
            return iRowsAffected;
            }

		/// <summary>
		/// 执行查询，返回首行首列
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
		    // Holds the first column of the first row, or whatever the helper returns when there
		    // are no rows.
		    object scalar = null;

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The raw object is returned unconverted, so callers must cast it and handle null
                // or DBNull themselves.
                scalar = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + cmdText;
                throw new Common.Utility.DALException(erroStr);
                }
            return scalar;
			}

		/// <summary>
		/// 在事物中执行查询，返回首行首列
		/// </summary>
		public object ExecuteScalar(Common.Utility.TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
		    // Transactional scalar query. The result is returned as an uncast object.
		    object scalar = null;

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Running on p_trans.Trans lets the query count or read rows written earlier in
                // the same transaction.
                scalar = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + cmdText;
                throw new Common.Utility.DALException(erroStr);
                }
            return scalar;
			}
        
        /// <summary>
		/// 是否存在记录
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
            // Ends up true exactly when the count is above zero.
            bool bResult = false;
            int iRowsAffected = 0;
            StringBuilder strSql=new StringBuilder();
			// COUNT(1) always returns one row, so the scalar is never missing. With no condition
			// this checks whether the table has any rows.
			strSql.Append("select count(1) from shop_expressBillPosition");
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where " + strWhere);
			}

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Convert.ToInt32 turns the boxed count into an int. For example, 3 matching rows
                // gives 3, which makes the result true.
                iRowsAffected  = Convert.ToInt32(SqlHelper.ExecuteScalar(strSql.ToString(),parameters));
                if (iRowsAffected > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return bResult;
		}

        /// <summary>
        /// 是否存在记录
        /// </summary>
        public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iRowsAffected = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until the caller's
            // transaction ends, so other sessions cannot read or write the table in the meantime.
            strSql.Append("select count(1) from shop_expressBillPosition WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                //空值优化代码
                foreach (SqlParameter pm in parameters)
                {
                    if (pm.Value == null)
                    {
                        //为空的字段直接使用null处理
                        pm.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs the locking count inside p_trans, so the lock lasts until that transaction
                // commits or rolls back.
                iRowsAffected = Convert.ToInt32(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters));
                if (iRowsAffected > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
             }
            catch(Exception ex)
            {
                string erroStr = string.Empty;
                erroStr = "异常信息:" + ex.Message + ";" + "SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(erroStr);
            }
            return bResult;
		}

		#endregion  ExtensionMethod
	}
}
