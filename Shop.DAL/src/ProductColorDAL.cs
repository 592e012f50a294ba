/*
 * Reads and writes rows of the shop_productColor table as ProductColor objects, using SQL text
 * built here and run through SqlHelper. Most operations come in two forms: a plain one, and one
 * that takes a TransactionManager and passes its Trans to SqlHelper so the statement runs under
 * the caller's transaction. Before running anything, most methods replace null parameter values
 * with DBNull.Value. Failures are rethrown as DALException, whose message holds the original
 * message and, in most methods, the SQL text. Reads select the seven columns in a fixed order, and
 * FillEntity reads them back by position, so the select lists and FillEntity must change together.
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
	/// Has no fields. Each call builds its own SQL, parameter array and reader, so calls on one
	/// instance share no state.
	/// </summary>
	public class ProductColorDAL : IProductColor
	{
		#region IDBHelper 成员

		/// <summary>
		/// Inserts one row from the six data columns. GUIDCode is not in the column list, so the
		/// entity's GUIDCode value is never written here. The return value is the count that
		/// SqlHelper.ExecuteNonQuery reports.
		/// </summary>
		public int Insert(ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_productColor(");
			strSql.Append("colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@colorName,@valueName,@colorValue,@colorImg,@isImg,@orderIndex)");

			// The order of this array fixes the indices used below. Binding is by name, so the
			// order of placeholders in the SQL text does not have to match.
			SqlParameter[] parameters =
					{															
						new SqlParameter("@colorName", SqlDbType.NVarChar),
						new SqlParameter("@valueName", SqlDbType.NVarChar),
						new SqlParameter("@colorValue", SqlDbType.NVarChar),
						new SqlParameter("@colorImg", SqlDbType.VarChar),
						new SqlParameter("@isImg", SqlDbType.Bit),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
			parameters[0].Value = entity.ColorName;
			parameters[1].Value = entity.ValueName;
			parameters[2].Value = entity.ColorValue;
			parameters[3].Value = entity.ColorImg;
			parameters[4].Value = entity.IsImg;
			parameters[5].Value = entity.OrderIndex;

			// ADO.NET does not send a parameter whose Value is null, and the command then fails
			// because that parameter was not supplied. DBNull.Value is sent as SQL NULL instead.
			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			// Any failure becomes a DALException that carries the SQL text, which helps a caller
			// tell which statement failed.
			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Runs one insert per entity and counts the calls that return, not the rows SqlHelper
		/// reports. For example, three entities return 3. If the second one throws, the loop ends,
		/// the third is never tried, and the caller gets a DALException instead of a count. An
		/// empty list returns 0 and runs no SQL.
		/// </summary>
		public int Insert(System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				// A new parameter array is built on every pass because a SqlParameter can belong
				// to only one command's parameter collection at a time.
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_productColor(");
				strSql.Append("colorName,valueName,colorValue,colorImg,isImg,orderIndex");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@colorName,@valueName,@colorValue,@colorImg,@isImg,@orderIndex)");

				SqlParameter[] parameters =
						{															
							new SqlParameter("@colorName", SqlDbType.NVarChar),
							new SqlParameter("@valueName", SqlDbType.NVarChar),
							new SqlParameter("@colorValue", SqlDbType.NVarChar),
							new SqlParameter("@colorImg", SqlDbType.VarChar),
							new SqlParameter("@isImg", SqlDbType.Bit),
							new SqlParameter("@orderIndex", SqlDbType.Int)};
				parameters[0].Value = entity.ColorName;
				parameters[1].Value = entity.ValueName;
				parameters[2].Value = entity.ColorValue;
				parameters[3].Value = entity.ColorImg;
				parameters[4].Value = entity.IsImg;
				parameters[5].Value = entity.OrderIndex;

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Same insert as the single-entity form, but it hands p_trans.Trans and CommandType.Text
		/// to SqlHelper. Trans is read from p_trans, so p_trans must not be null.
		/// </summary>
		public int Insert(TransactionManager p_trans, ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_productColor(");
			strSql.Append("colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@colorName,@valueName,@colorValue,@colorImg,@isImg,@orderIndex)");

			SqlParameter[] parameters =
					{															
						new SqlParameter("@colorName", SqlDbType.NVarChar),
						new SqlParameter("@valueName", SqlDbType.NVarChar),
						new SqlParameter("@colorValue", SqlDbType.NVarChar),
						new SqlParameter("@colorImg", SqlDbType.VarChar),
						new SqlParameter("@isImg", SqlDbType.Bit),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
			parameters[0].Value = entity.ColorName;
			parameters[1].Value = entity.ValueName;
			parameters[2].Value = entity.ColorValue;
			parameters[3].Value = entity.ColorImg;
			parameters[4].Value = entity.IsImg;
			parameters[5].Value = entity.OrderIndex;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Every entity goes through the same p_trans. No commit or rollback happens here, so after
		/// a DALException the caller decides what to do with the rows already inserted in that
		/// transaction.
		/// </summary>
		public int Insert(TransactionManager p_trans, System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_productColor(");
				strSql.Append("colorName,valueName,colorValue,colorImg,isImg,orderIndex");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@colorName,@valueName,@colorValue,@colorImg,@isImg,@orderIndex)");

				SqlParameter[] parameters =
						{															
							new SqlParameter("@colorName", SqlDbType.NVarChar),
							new SqlParameter("@valueName", SqlDbType.NVarChar),
							new SqlParameter("@colorValue", SqlDbType.NVarChar),
							new SqlParameter("@colorImg", SqlDbType.VarChar),
							new SqlParameter("@isImg", SqlDbType.Bit),
							new SqlParameter("@orderIndex", SqlDbType.Int)};
				parameters[0].Value = entity.ColorName;
				parameters[1].Value = entity.ValueName;
				parameters[2].Value = entity.ColorValue;
				parameters[3].Value = entity.ColorImg;
				parameters[4].Value = entity.IsImg;
				parameters[5].Value = entity.OrderIndex;

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Overwrites all six data columns of the row whose GUIDCode matches. If no row matches, it
		/// returns 0 and raises no error.
		/// </summary>
		public int Update(ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_productColor set ");
			strSql.Append("colorName=@colorName,");
			strSql.Append("valueName=@valueName,");
			strSql.Append("colorValue=@colorValue,");
			strSql.Append("colorImg=@colorImg,");
			strSql.Append("isImg=@isImg,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			// GUIDCode is first in the array but last in the SQL text. The values assigned at
			// indices 0 to 6 must follow this array order, not the order in the SQL.
			SqlParameter[] parameters =
					{					
						new SqlParameter("@GUIDCode", SqlDbType.Decimal),
						new SqlParameter("@colorName", SqlDbType.NVarChar),
						new SqlParameter("@valueName", SqlDbType.NVarChar),
						new SqlParameter("@colorValue", SqlDbType.NVarChar),
						new SqlParameter("@colorImg", SqlDbType.VarChar),
						new SqlParameter("@isImg", SqlDbType.Bit),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ColorName;
			parameters[2].Value = entity.ValueName;
			parameters[3].Value = entity.ColorValue;
			parameters[4].Value = entity.ColorImg;
			parameters[5].Value = entity.IsImg;
			parameters[6].Value = entity.OrderIndex;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// The counter counts statements that ran, not rows that changed. For example, with two
		/// entities where one GUIDCode matches no row, the method still returns 2.
		/// </summary>
		public int Update(System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_productColor set ");
				strSql.Append("colorName=@colorName,");
				strSql.Append("valueName=@valueName,");
				strSql.Append("colorValue=@colorValue,");
				strSql.Append("colorImg=@colorImg,");
				strSql.Append("isImg=@isImg,");
				strSql.Append("orderIndex=@orderIndex");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				SqlParameter[] parameters =
						{					
							new SqlParameter("@GUIDCode", SqlDbType.Decimal),
							new SqlParameter("@colorName", SqlDbType.NVarChar),
							new SqlParameter("@valueName", SqlDbType.NVarChar),
							new SqlParameter("@colorValue", SqlDbType.NVarChar),
							new SqlParameter("@colorImg", SqlDbType.VarChar),
							new SqlParameter("@isImg", SqlDbType.Bit),
							new SqlParameter("@orderIndex", SqlDbType.Int)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ColorName;
				parameters[2].Value = entity.ValueName;
				parameters[3].Value = entity.ColorValue;
				parameters[4].Value = entity.ColorImg;
				parameters[5].Value = entity.IsImg;
				parameters[6].Value = entity.OrderIndex;

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Transactional form of the single update. It uses the same parameter layout and passes
		/// p_trans.Trans to SqlHelper.
		/// </summary>
		public int Update(TransactionManager p_trans, ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_productColor set ");
			strSql.Append("colorName=@colorName,");
			strSql.Append("valueName=@valueName,");
			strSql.Append("colorValue=@colorValue,");
			strSql.Append("colorImg=@colorImg,");
			strSql.Append("isImg=@isImg,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			SqlParameter[] parameters =
					{					
						new SqlParameter("@GUIDCode", SqlDbType.Decimal),
						new SqlParameter("@colorName", SqlDbType.NVarChar),
						new SqlParameter("@valueName", SqlDbType.NVarChar),
						new SqlParameter("@colorValue", SqlDbType.NVarChar),
						new SqlParameter("@colorImg", SqlDbType.VarChar),
						new SqlParameter("@isImg", SqlDbType.Bit),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ColorName;
			parameters[2].Value = entity.ValueName;
			parameters[3].Value = entity.ColorValue;
			parameters[4].Value = entity.ColorImg;
			parameters[5].Value = entity.IsImg;
			parameters[6].Value = entity.OrderIndex;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Updates every entity under p_trans and counts calls the same way as the
		/// non-transactional list update. Commit and rollback stay with the caller.
		/// </summary>
		public int Update(TransactionManager p_trans, System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_productColor set ");
				strSql.Append("colorName=@colorName,");
				strSql.Append("valueName=@valueName,");
				strSql.Append("colorValue=@colorValue,");
				strSql.Append("colorImg=@colorImg,");
				strSql.Append("isImg=@isImg,");
				strSql.Append("orderIndex=@orderIndex");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				SqlParameter[] parameters =
						{					
							new SqlParameter("@GUIDCode", SqlDbType.Decimal),
							new SqlParameter("@colorName", SqlDbType.NVarChar),
							new SqlParameter("@valueName", SqlDbType.NVarChar),
							new SqlParameter("@colorValue", SqlDbType.NVarChar),
							new SqlParameter("@colorImg", SqlDbType.VarChar),
							new SqlParameter("@isImg", SqlDbType.Bit),
							new SqlParameter("@orderIndex", SqlDbType.Int)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ColorName;
				parameters[2].Value = entity.ValueName;
				parameters[3].Value = entity.ColorValue;
				parameters[4].Value = entity.ColorImg;
				parameters[5].Value = entity.IsImg;
				parameters[6].Value = entity.OrderIndex;

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Only entity.GUIDCode is used. This constructor infers the parameter's SQL type from the
		/// boxed value rather than setting it explicitly.
		/// </summary>
		public int Delete(ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@GUIDCode", entity.GUIDCode)};

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// A string key gives an NVarChar parameter. When it is compared with the numeric GUIDCode,
		/// SQL Server converts the text, so "15" matches row 15. Text that cannot be converted
		/// raises a server error, which surfaces as a DALException. A null key becomes DBNull
		/// through the loop below, and "GUIDCode = NULL" matches no row, so the method returns 0.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@GUIDCode",p_strKey)};

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where " + p_strWhere);

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Transactional form of deleting by entity. It returns the row count SqlHelper reports for
		/// p_trans.Trans.
		/// </summary>
		public int Delete(TransactionManager p_trans, ProductColor entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@GUIDCode", entity.GUIDCode)};

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Transactional form of deleting by string key, with the same text-to-number comparison on
		/// GUIDCode.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@GUIDCode",p_strKey)};

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Transactional form of deleting by condition. The where text and its parameters follow
		/// the same rules as the non-transactional version.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_productColor ");
			strSql.Append(" where " + p_strWhere);

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Deletes entity by entity and counts statements run. An entity whose row is already gone
		/// still adds 1 to the result.
		/// </summary>
		public int Delete(System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_productColor ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters = new SqlParameter[]
						{					
							new SqlParameter("@GUIDCode", entity.GUIDCode)};

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Same per-entity delete under p_trans. A DALException stops the loop partway, and the
		/// caller's transaction decides the fate of the earlier deletes.
		/// </summary>
		public int Delete(TransactionManager p_trans, System.Collections.Generic.List<ProductColor> entityList)
		{
			int _RowsAffected = 0;
			foreach (ProductColor entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_productColor ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters = new SqlParameter[]
						{					
							new SqlParameter("@GUIDCode", entity.GUIDCode)};

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Deletes every row in the table. There is no where clause, and a null parameter array is
		/// passed because the statement has no placeholders.
		/// </summary>
		public int Clear()
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_productColor ");

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Deletes every row under p_trans. The rows are only removed for good when the caller
		/// commits.
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_productColor ");

			try
			{
				_RowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Moves the reader forward once and copies that single row. The Read result is not
		/// checked, so the caller must first make sure a row exists, as Find does with HasRows.
		/// Positions 0 to 6 follow the select order from GUIDCode to orderIndex. NULL columns
		/// become 0, "" or false, and strings are trimmed, so "Red  " becomes "Red".
		/// </summary>
		public void FillEntity(ProductColor entity, SqlDataReader rd)
		{
			rd.Read();
			entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
			entity.ColorName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
			entity.ValueName = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
			entity.ColorValue = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
			entity.ColorImg = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
			entity.IsImg = (rd[5] == DBNull.Value) ? false : rd.GetBoolean(5);
			entity.OrderIndex = (rd[6] == DBNull.Value) ? 0 : rd.GetInt32(6);
		}

		/// <summary>
		/// Adds one new ProductColor per remaining row until Read returns false. Items already in
		/// entityList are kept. Zero rows leave the list unchanged.
		/// </summary>
		public void FillEntity(System.Collections.Generic.List<ProductColor> entityList, SqlDataReader rd)
		{
			while (rd.Read())
			{
				ProductColor entity = new ProductColor();
				entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
				entity.ColorName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
				entity.ValueName = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
				entity.ColorValue = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
				entity.ColorImg = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
				entity.IsImg = (rd[5] == DBNull.Value) ? false : rd.GetBoolean(5);
				entity.OrderIndex = (rd[6] == DBNull.Value) ? 0 : rd.GetInt32(6);
				entityList.Add(entity);
			}
		}

		/// <summary>
		/// Fills the passed entity in place from the first matching row, so the caller supplies an
		/// existing instance. An empty where string reads the whole table and uses its first row.
		/// </summary>
		public void Find(ProductColor entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(" from shop_productColor");
			// Only an exact empty string skips the where clause. Text such as "  " is still
			// appended after " where ".
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}
			
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// The HasRows check runs before FillEntity because FillEntity reads without
				// checking that Read succeeded.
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
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			finally
			{
				// The finally block closes the reader on both the success and the failure paths,
				// including when FillEntity itself throws.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}

		/// <summary>
		/// Appends every matching row to entityList. An order-by clause, when given, is placed
		/// after the where clause. An empty string for either clause leaves that clause out.
		/// </summary>
		public void Find(System.Collections.Generic.List<ProductColor> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(" from shop_productColor");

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
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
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
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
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
		/// Transactional form of the single-entity Find. The reader comes from SqlHelper using
		/// p_trans.Trans and is closed in the finally block.
		/// </summary>
		public void Find(TransactionManager p_trans, ProductColor entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(" from shop_productColor");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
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
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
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
		/// Transactional form of the list Find. It builds the same where and order-by text and
		/// appends rows to entityList.
		/// </summary>
		public void Find(TransactionManager p_trans, System.Collections.Generic.List<ProductColor> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex");
			strSql.Append(" from shop_productColor");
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
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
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
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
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
		/// Treats null and empty the same for both the where and order-by text, so either one may
		/// be null. Rows are loaded by SqlHelper.FillDataTable into the caller's DataTable.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			strSql = "select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex from shop_productColor";
			if ((p_strWhere != null) && (p_strWhere != ""))
			{
				strSql += " where " + p_strWhere;
			}
			if ((p_strOrderBy != null) && (p_strOrderBy != ""))
			{
				strSql += " order by " +  p_strOrderBy;
			}
			
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// Passes every argument straight to SqlHelper.FillPageDataTable, which picks the table,
		/// columns and key, so this overload is not tied to shop_productColor. It skips the
		/// null-to-DBNull step. On failure it sets p_iTotalRows to 0 and throws a DALException
		/// whose message has no SQL text.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
            try
            {
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
		}

		/// <summary>
		/// Builds a data query and a count query that share the same where text. The order-by text
		/// goes only on the data query, because ordering does not change a count. The page of rows
		/// is returned, and the total number of matching rows comes back through p_iTotalRows.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string strCountSql = string.Empty;

			int iStartIndex = 0;
			DataTable dtReturn = new DataTable();
			// The page number starts at 1. For example, page 3 with a page size of 20 gives
			// iStartIndex 40, and page 1 gives 0.
			iStartIndex = (p_iCurPage - 1) * p_iPageSize;
			
			strSql = "select GUIDCode,colorName,valueName,colorValue,colorImg,isImg,orderIndex";
			strSql += " from shop_productColor";
			strCountSql = "select count(1) ";
			strCountSql +=" from shop_productColor " ;

			if (p_strWhere != "" && p_strWhere != null)
			{
				strSql = strSql + " where " + p_strWhere;
				strCountSql = strCountSql +" where " + p_strWhere ;
			}

			if ((p_strOrder != "") && (p_strOrder != null))
			{
				strSql = strSql +" order by " + p_strOrder;
			}


			// No parameters are passed, so p_strWhere cannot refer to @names. Any values must
			// already be written into the text.
			SqlParameter[] parameters = null;
			
			try
			{
				dtReturn = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
				dtReturn = null;
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			// The count runs after the page is fetched and outside the try block, so a failure
			// here reaches the caller as SqlHelper's own exception, not a DALException. A null
			// scalar becomes 0. The cast expects an int, which count(1) returns.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);//执行查询   
			return dtReturn;
		}

		/// <summary>
		/// Runs any SQL the caller gives, not only queries on shop_productColor, and returns the
		/// rows in a new DataTable.
		/// </summary>
		public System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			DataTable _dt = new DataTable();

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				SqlHelper.FillDataTable(p_strSql, _dt, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}

			return _dt;
		}

		/// <summary>
		/// Same as FillDataTable, but the query runs under p_trans.Trans. This lets a caller read
		/// rows that are not yet committed in its own transaction.
		/// </summary>
		public System.Data.DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			DataTable _dt = new DataTable();

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, _dt, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}

			return _dt;
		}

		/// <summary>
		/// Runs caller-supplied command text as-is and returns SqlHelper's affected-row count,
		/// wrapping any failure in a DALException with that text.
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			int _retInt = 0;
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_retInt = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return _retInt;
		}

		/// <summary>
		/// Transactional form of ExecuteNonQuery. Commit and rollback stay with the owner of
		/// p_trans.
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			int _retInt = 0;
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_retInt = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return _retInt;
		}

		/// <summary>
		/// Returns SqlHelper's scalar result unchanged, which can be null when the query returns no
		/// rows.
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			object _retObject = null;
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_retObject = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return _retObject;
		}

		/// <summary>
		/// Transactional form of ExecuteScalar.
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			object _retObject = null;
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_retObject = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return _retObject;
		}

		/// <summary>
		/// Returns true when the count of matching rows is at least 1. A null or empty where string
		/// asks whether the table has any rows at all. The cast to int relies on count(1) returning
		/// an int.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{   
			bool _retBool = false;
			int _count = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from shop_productColor");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_count = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (_count > 0)
				{
					_retBool = true;
				}
				else
				{
					_retBool = false;
				}
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return _retBool;
		}

		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool _retBool = false;
			int _count = 0;
			StringBuilder strSql = new StringBuilder();
			// The TABLOCKX hint takes an exclusive lock on the whole table and holds it until
			// p_trans commits or rolls back. Other sessions that need locks on shop_productColor
			// wait until then. This keeps the answer stable for the rest of the transaction.
			strSql.Append("select count(1) from shop_productColor WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}

			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				_count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (_count > 0)
				{
					_retBool = true;
				}
				else
				{
					_retBool = false;
				}
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return _retBool;
		}

		#endregion
	}
}
