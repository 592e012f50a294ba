/*
 * Maps rows of the shop_grabReg table to Shop.Model.GrabReg objects and back, and also passes
 * arbitrary SQL through for callers that need more than the fixed statements. Each statement is
 * built as SQL text, null parameter values are swapped for DBNull, and the text is run through
 * SqlHelper. Any exception is rethrown as a DALException whose message joins the original message
 * with the SQL text. Most operations come in two forms: one runs directly through SqlHelper, the
 * other runs on the transaction exposed by a TransactionManager passed as the first argument. Rows
 * are keyed by regName for update and delete. The ten columns always appear in one fixed order,
 * and FillEntity reads them back by position, so the SELECT lists and FillEntity must change
 * together.
 */
using System;
using System.Data;
using System.Text;
using Common.Utility;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
	/// <summary>
	/// Implements IGrabReg with no fields, so calls share no state and may come in any order; the
	/// only thing tying the methods together is the fixed column order regName, productIDReg,
	/// productNameReg, quotePriceReg, priceReg, imgReg, descriptReg, descImgReg, isDefault,
	/// webCharset.
	/// </summary>
	public class GrabRegDAL:IGrabReg {
		#region methods
		
		#region Add
		/// <summary>
		/// 增加 一条新数据
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>成功标识</returns>
		public int Insert(Shop.Model.GrabReg entity) {
			// Holds the count reported by SqlHelper.ExecuteNonQuery; it stays 0 only if the call
			// returns 0, since a failure throws instead of returning.
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_grabReg(");
			// The column list, the placeholder list and parameter indexes 0 to 9 below follow the
			// same order; a column added here needs a placeholder, a parameter and an entity
			// assignment at the matching position.
			strSql.Append("regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@regName,@productIDReg,@productNameReg,@quotePriceReg,@priceReg,@imgReg,@descriptReg,@descImgReg,@isDefault,@webCharset)");
			// regName and webCharset are sent as VarChar, isDefault as Bit and the remaining
			// pattern columns as NText; no sizes are given, so each length comes from the value
			// assigned.
			SqlParameter[] parameters = new SqlParameter[]{					
					new SqlParameter("@regName",SqlDbType.VarChar),
					new SqlParameter("@productIDReg",SqlDbType.NText),
					new SqlParameter("@productNameReg",SqlDbType.NText),
					new SqlParameter("@quotePriceReg",SqlDbType.NText),
					new SqlParameter("@priceReg",SqlDbType.NText),
					new SqlParameter("@imgReg",SqlDbType.NText),
					new SqlParameter("@descriptReg",SqlDbType.NText),
					new SqlParameter("@descImgReg",SqlDbType.NText),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@webCharset",SqlDbType.VarChar)};
			// Index 0 is regName, which the Update and Delete statements use as the row key.
			parameters[0].Value = entity.RegName;
			parameters[1].Value = entity.ProductIDReg;
			parameters[2].Value = entity.ProductNameReg;
			parameters[3].Value = entity.QuotePriceReg;
			parameters[4].Value = entity.PriceReg;
			parameters[5].Value = entity.ImgReg;
			parameters[6].Value = entity.DescriptReg;
			parameters[7].Value = entity.DescImgReg;
			parameters[8].Value = entity.IsDefault;
			parameters[9].Value = entity.WebCharset;
			// SqlClient does not send a parameter whose Value is null, so the statement would fail
			// with a missing-parameter error; replacing null with DBNull.Value stores SQL NULL in
			// that column instead.
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}

			try
			{
				// The parameterless-transaction overload of SqlHelper is used here, so the insert
				// runs outside any TransactionManager.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				// The SQL text holds only placeholders, so parameter values never appear in the
				// error message; only the message of the original exception is carried into
				// DALException.
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 增加 多条新数据
		/// </summary>
		/// <param name="entity">实体列表</param>
		/// <returns>成功标识</returns>
		public int Insert(List<Shop.Model.GrabReg> entityList) {
			// Counts entities whose insert ran without throwing, not rows reported by the
			// database.
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			// An empty list returns 0 without touching the database; a null list throws
			// NullReferenceException at the foreach before any statement runs.
			foreach(Shop.Model.GrabReg entity in entityList)
			{
				// A fresh builder and fresh parameter objects are made for every entity, because a
				// SqlParameter can belong to only one command's parameter collection at a time.
				strSql=new StringBuilder();
				strSql.Append("insert into shop_grabReg(");
				strSql.Append("regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@regName,@productIDReg,@productNameReg,@quotePriceReg,@priceReg,@imgReg,@descriptReg,@descImgReg,@isDefault,@webCharset)");
				 parameters = new SqlParameter[]{					
						new SqlParameter("@regName",SqlDbType.VarChar),
						new SqlParameter("@productIDReg",SqlDbType.NText),
						new SqlParameter("@productNameReg",SqlDbType.NText),
						new SqlParameter("@quotePriceReg",SqlDbType.NText),
						new SqlParameter("@priceReg",SqlDbType.NText),
						new SqlParameter("@imgReg",SqlDbType.NText),
						new SqlParameter("@descriptReg",SqlDbType.NText),
						new SqlParameter("@descImgReg",SqlDbType.NText),
						new SqlParameter("@isDefault",SqlDbType.Bit),
						new SqlParameter("@webCharset",SqlDbType.VarChar)};
				parameters[0].Value = entity.RegName;
				parameters[1].Value = entity.ProductIDReg;
				parameters[2].Value = entity.ProductNameReg;
				parameters[3].Value = entity.QuotePriceReg;
				parameters[4].Value = entity.PriceReg;
				parameters[5].Value = entity.ImgReg;
				parameters[6].Value = entity.DescriptReg;
				parameters[7].Value = entity.DescImgReg;
				parameters[8].Value = entity.IsDefault;
				parameters[9].Value = entity.WebCharset;
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}

				try
				{
				     // The row count returned here is ignored; the next line adds one per
				     // statement that completed.
				     SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// The first failing entity ends the loop: later entities are not attempted and
					// no count is returned. For example, with three entities where the second
					// fails, the first has already been sent, the third is skipped and the caller
					// only sees the exception.
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}

		/// <summary>
		/// 增加 一条新数据
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>成功标识</returns>
		public int Insert(Common.Utility.TransactionManager p_trans,Shop.Model.GrabReg entity) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_grabReg(");
			strSql.Append("regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@regName,@productIDReg,@productNameReg,@quotePriceReg,@priceReg,@imgReg,@descriptReg,@descImgReg,@isDefault,@webCharset)");
			SqlParameter[] parameters = new SqlParameter[]{					
					new SqlParameter("@regName",SqlDbType.VarChar),
					new SqlParameter("@productIDReg",SqlDbType.NText),
					new SqlParameter("@productNameReg",SqlDbType.NText),
					new SqlParameter("@quotePriceReg",SqlDbType.NText),
					new SqlParameter("@priceReg",SqlDbType.NText),
					new SqlParameter("@imgReg",SqlDbType.NText),
					new SqlParameter("@descriptReg",SqlDbType.NText),
					new SqlParameter("@descImgReg",SqlDbType.NText),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@webCharset",SqlDbType.VarChar)};
			parameters[0].Value = entity.RegName;
			parameters[1].Value = entity.ProductIDReg;
			parameters[2].Value = entity.ProductNameReg;
			parameters[3].Value = entity.QuotePriceReg;
			parameters[4].Value = entity.PriceReg;
			parameters[5].Value = entity.ImgReg;
			parameters[6].Value = entity.DescriptReg;
			parameters[7].Value = entity.DescImgReg;
			parameters[8].Value = entity.IsDefault;
			parameters[9].Value = entity.WebCharset;
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}

			try
			{
				// This method never commits or rolls back; ending the transaction is left to
				// whoever owns p_trans.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 增加 多条新数据
		/// </summary>
		/// <param name="entity">实体列表</param>
		/// <returns>成功标识</returns>
		public int Insert(Common.Utility.TransactionManager p_trans,List<Shop.Model.GrabReg> entityList) {
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			// An empty list returns 0 and issues no command on the transaction.
			foreach(Shop.Model.GrabReg entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("insert into shop_grabReg(");
				strSql.Append("regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@regName,@productIDReg,@productNameReg,@quotePriceReg,@priceReg,@imgReg,@descriptReg,@descImgReg,@isDefault,@webCharset)");
				 parameters = new SqlParameter[]{					
						new SqlParameter("@regName",SqlDbType.VarChar),
						new SqlParameter("@productIDReg",SqlDbType.NText),
						new SqlParameter("@productNameReg",SqlDbType.NText),
						new SqlParameter("@quotePriceReg",SqlDbType.NText),
						new SqlParameter("@priceReg",SqlDbType.NText),
						new SqlParameter("@imgReg",SqlDbType.NText),
						new SqlParameter("@descriptReg",SqlDbType.NText),
						new SqlParameter("@descImgReg",SqlDbType.NText),
						new SqlParameter("@isDefault",SqlDbType.Bit),
						new SqlParameter("@webCharset",SqlDbType.VarChar)};
				parameters[0].Value = entity.RegName;
				parameters[1].Value = entity.ProductIDReg;
				parameters[2].Value = entity.ProductNameReg;
				parameters[3].Value = entity.QuotePriceReg;
				parameters[4].Value = entity.PriceReg;
				parameters[5].Value = entity.ImgReg;
				parameters[6].Value = entity.DescriptReg;
				parameters[7].Value = entity.DescImgReg;
				parameters[8].Value = entity.IsDefault;
				parameters[9].Value = entity.WebCharset;
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}

				try
				{
				     // Each entity gets its own command on the shared transaction; the count rises
				     // only after a command returns.
				     SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// The exception propagates without touching p_trans, so the caller must roll
					// back the transaction itself.
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}

		#endregion

		#region Update

		/// <summary>
		/// 修改数据，以对象提交
		/// </summary>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Update(Shop.Model.GrabReg entity) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			// regName appears only in the WHERE clause, so this statement cannot change a row's
			// regName.
			strSql.Append("update  shop_grabReg set ");
			strSql.Append("productIDReg=@productIDReg,");
			strSql.Append("productNameReg=@productNameReg,");
			strSql.Append("quotePriceReg=@quotePriceReg,");
			strSql.Append("priceReg=@priceReg,");
			strSql.Append("imgReg=@imgReg,");
			strSql.Append("descriptReg=@descriptReg,");
			strSql.Append("descImgReg=@descImgReg,");
			strSql.Append("isDefault=@isDefault,");
			strSql.Append("webCharset=@webCharset");
			// When no row has the given regName, nothing changes and the method returns 0 rather
			// than throwing.
			strSql.Append(" where regName=@regName ");
			// Parameters are matched by name, so regName sits at index 0 here even though it is
			// last in the SQL text.
			SqlParameter[] parameters = new SqlParameter[]{					
					new SqlParameter("@regName",SqlDbType.VarChar),
					new SqlParameter("@productIDReg",SqlDbType.NText),
					new SqlParameter("@productNameReg",SqlDbType.NText),
					new SqlParameter("@quotePriceReg",SqlDbType.NText),
					new SqlParameter("@priceReg",SqlDbType.NText),
					new SqlParameter("@imgReg",SqlDbType.NText),
					new SqlParameter("@descriptReg",SqlDbType.NText),
					new SqlParameter("@descImgReg",SqlDbType.NText),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@webCharset",SqlDbType.VarChar)};
			parameters[0].Value = entity.RegName;
			parameters[1].Value = entity.ProductIDReg;
			parameters[2].Value = entity.ProductNameReg;
			parameters[3].Value = entity.QuotePriceReg;
			parameters[4].Value = entity.PriceReg;
			parameters[5].Value = entity.ImgReg;
			parameters[6].Value = entity.DescriptReg;
			parameters[7].Value = entity.DescImgReg;
			parameters[8].Value = entity.IsDefault;
			parameters[9].Value = entity.WebCharset;
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}

			try
			{
				// The returned value is the number of rows the database reports as updated.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 修改数据，以对象提交
		/// </summary>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Update(List<Shop.Model.GrabReg> entityList) {
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			// An empty list returns 0; a null list throws at the foreach before any update runs.
			foreach(Shop.Model.GrabReg entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("update  shop_grabReg set ");
				strSql.Append("productIDReg=@productIDReg,");
				strSql.Append("productNameReg=@productNameReg,");
				strSql.Append("quotePriceReg=@quotePriceReg,");
				strSql.Append("priceReg=@priceReg,");
				strSql.Append("imgReg=@imgReg,");
				strSql.Append("descriptReg=@descriptReg,");
				strSql.Append("descImgReg=@descImgReg,");
				strSql.Append("isDefault=@isDefault,");
				strSql.Append("webCharset=@webCharset");
				strSql.Append(" where regName=@regName ");
				 parameters = new SqlParameter[]{					
						new SqlParameter("@regName",SqlDbType.VarChar),
						new SqlParameter("@productIDReg",SqlDbType.NText),
						new SqlParameter("@productNameReg",SqlDbType.NText),
						new SqlParameter("@quotePriceReg",SqlDbType.NText),
						new SqlParameter("@priceReg",SqlDbType.NText),
						new SqlParameter("@imgReg",SqlDbType.NText),
						new SqlParameter("@descriptReg",SqlDbType.NText),
						new SqlParameter("@descImgReg",SqlDbType.NText),
						new SqlParameter("@isDefault",SqlDbType.Bit),
						new SqlParameter("@webCharset",SqlDbType.VarChar)};
				parameters[0].Value = entity.RegName;
				parameters[1].Value = entity.ProductIDReg;
				parameters[2].Value = entity.ProductNameReg;
				parameters[3].Value = entity.QuotePriceReg;
				parameters[4].Value = entity.PriceReg;
				parameters[5].Value = entity.ImgReg;
				parameters[6].Value = entity.DescriptReg;
				parameters[7].Value = entity.DescImgReg;
				parameters[8].Value = entity.IsDefault;
				parameters[9].Value = entity.WebCharset;
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}

				try
				{
				     SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				     // The count rises even when the update matched no row, so the return value is
				     // the number of statements run. For example, a list of two entities where one
				     // regName is absent returns 2.
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// The first failing update stops the loop; entities after it are not
					// attempted.
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}

		/// <summary>
		/// 修改数据，以对象提交
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Update(Common.Utility.TransactionManager p_trans,Shop.Model.GrabReg entity) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_grabReg set ");
			strSql.Append("productIDReg=@productIDReg,");
			strSql.Append("productNameReg=@productNameReg,");
			strSql.Append("quotePriceReg=@quotePriceReg,");
			strSql.Append("priceReg=@priceReg,");
			strSql.Append("imgReg=@imgReg,");
			strSql.Append("descriptReg=@descriptReg,");
			strSql.Append("descImgReg=@descImgReg,");
			strSql.Append("isDefault=@isDefault,");
			strSql.Append("webCharset=@webCharset");
			strSql.Append(" where regName=@regName ");
			SqlParameter[] parameters = new SqlParameter[]{					
					new SqlParameter("@regName",SqlDbType.VarChar),
					new SqlParameter("@productIDReg",SqlDbType.NText),
					new SqlParameter("@productNameReg",SqlDbType.NText),
					new SqlParameter("@quotePriceReg",SqlDbType.NText),
					new SqlParameter("@priceReg",SqlDbType.NText),
					new SqlParameter("@imgReg",SqlDbType.NText),
					new SqlParameter("@descriptReg",SqlDbType.NText),
					new SqlParameter("@descImgReg",SqlDbType.NText),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@webCharset",SqlDbType.VarChar)};
			parameters[0].Value = entity.RegName;
			parameters[1].Value = entity.ProductIDReg;
			parameters[2].Value = entity.ProductNameReg;
			parameters[3].Value = entity.QuotePriceReg;
			parameters[4].Value = entity.PriceReg;
			parameters[5].Value = entity.ImgReg;
			parameters[6].Value = entity.DescriptReg;
			parameters[7].Value = entity.DescImgReg;
			parameters[8].Value = entity.IsDefault;
			parameters[9].Value = entity.WebCharset;
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}

			try
			{
				// Runs on p_trans.Trans and leaves committing or rolling back to the caller.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 修改数据，以对象提交
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Update(Common.Utility.TransactionManager p_trans,List<Shop.Model.GrabReg> entityList) {
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			foreach(Shop.Model.GrabReg entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("update  shop_grabReg set ");
				strSql.Append("productIDReg=@productIDReg,");
				strSql.Append("productNameReg=@productNameReg,");
				strSql.Append("quotePriceReg=@quotePriceReg,");
				strSql.Append("priceReg=@priceReg,");
				strSql.Append("imgReg=@imgReg,");
				strSql.Append("descriptReg=@descriptReg,");
				strSql.Append("descImgReg=@descImgReg,");
				strSql.Append("isDefault=@isDefault,");
				strSql.Append("webCharset=@webCharset");
				strSql.Append(" where regName=@regName ");
				 parameters = new SqlParameter[]{					
						new SqlParameter("@regName",SqlDbType.VarChar),
						new SqlParameter("@productIDReg",SqlDbType.NText),
						new SqlParameter("@productNameReg",SqlDbType.NText),
						new SqlParameter("@quotePriceReg",SqlDbType.NText),
						new SqlParameter("@priceReg",SqlDbType.NText),
						new SqlParameter("@imgReg",SqlDbType.NText),
						new SqlParameter("@descriptReg",SqlDbType.NText),
						new SqlParameter("@descImgReg",SqlDbType.NText),
						new SqlParameter("@isDefault",SqlDbType.Bit),
						new SqlParameter("@webCharset",SqlDbType.VarChar)};				
				parameters[0].Value = entity.RegName;
				parameters[1].Value = entity.ProductIDReg;
				parameters[2].Value = entity.ProductNameReg;
				parameters[3].Value = entity.QuotePriceReg;
				parameters[4].Value = entity.PriceReg;
				parameters[5].Value = entity.ImgReg;
				parameters[6].Value = entity.DescriptReg;
				parameters[7].Value = entity.DescImgReg;
				parameters[8].Value = entity.IsDefault;
				parameters[9].Value = entity.WebCharset;
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}

				try
				{
				     // A failure throws before the count rises; earlier updates stay pending in
				     // the transaction for the caller to resolve.
				     SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}
		#endregion
		
		#region Delete
		
		/// <summary>
		/// 通过实体类删除一行数据
		/// </summary>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Delete(Shop.Model.GrabReg entity) {
			// Deletes by key only; of the entity, only RegName is read.
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			// T-SQL lets the FROM keyword be omitted, so this is a plain DELETE on shop_grabReg.
			strSql.Append("delete  shop_grabReg ");
			strSql.Append(" where regName= @regName ");
			// This constructor infers the parameter type from the value; a null RegName is swapped
			// for DBNull in the loop below.
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@regName",entity.RegName)};
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}			
			try
			{
				// Returns how many rows were removed, which is 0 when no row has that regName.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}
		
		/// <summary>
		/// 通过id删除一行数据
		/// </summary>
		/// <param name="p_strKey">主键</param>
		/// <returns>成功标识</returns>
		public int Delete(string p_strKey) {
			// Same as deleting by entity, with the key passed directly as p_strKey.
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_grabReg ");
			strSql.Append(" where regName= @regName ");
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@regName",p_strKey)};
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}			
			try
			{
				// The returned value is the database's count of deleted rows.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 按条件删除一行或多行数据
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数数组</param>
		/// <returns>成功标识</returns>
		public int Delete(string p_strWhere,params SqlParameter[] parameters) {
			// Deletes every row matching a caller-written condition.
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_grabReg ");
			// p_strWhere is appended as written, so it must be a complete condition whose
			// placeholders match the parameters, for example "isDefault=@d" with new
			// SqlParameter("@d", true). An empty string leaves a bare WHERE and makes the
			// statement invalid; Clear removes all rows.
			strSql.Append(" where " + p_strWhere);
			// The params array itself is null when a caller passes null explicitly, so it is
			// checked before the loop.
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// Returns the number of rows matched by the condition and removed.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}
		
		/// <summary>
		/// 通过实体类删除一行数据
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="entity">实体类</param>
		/// <returns>成功标识</returns>
		public int Delete(Common.Utility.TransactionManager p_trans,Shop.Model.GrabReg entity) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_grabReg ");
			strSql.Append(" where regName= @regName ");
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@regName",entity.RegName)};
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}			
			try
			{
				// The delete stays pending in p_trans until the caller commits.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}
		
		/// <summary>
		/// 通过id删除一行数据
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="p_strKey">主键</param>
		/// <returns>成功标识</returns>
		public int Delete(Common.Utility.TransactionManager p_trans,string p_strKey) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_grabReg ");
			strSql.Append(" where regName= @regName ");
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@regName",p_strKey)};
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}			
			try
			{
				// Returns the deleted row count; 0 means no row had that regName.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 按条件删除一行或多行数据
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数数组</param>
		/// <returns>成功标识</returns>
		public int Delete(Common.Utility.TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_grabReg ");
			// The condition text is inserted as written, with no check for an empty string.
			strSql.Append(" where " + p_strWhere);
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// Runs on p_trans.Trans; the caller decides whether the removal becomes permanent.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 通过实体类数组，批量删除数据
		/// </summary>
		/// <param name="entity">实体类数组</param>
		/// <returns>成功标识</returns>
		public int Delete(List<Shop.Model.GrabReg> entityList) {
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			// An empty list returns 0; a null list throws at the foreach.
			foreach(Shop.Model.GrabReg entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_grabReg ");
				strSql.Append(" where regName= @regName ");
				parameters = new SqlParameter[]{
						new SqlParameter("@regName",entity.RegName)};
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}			
				try
				{
					 SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				     // The count rises once per statement that ran, even if its regName matched no
				     // row.
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// The first failure stops the loop, and entities after it are not deleted.
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}

		/// <summary>
		/// 通过实体类数组，批量删除数据
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="entity">实体类数组</param>
		/// <returns>成功标识</returns>
		public int Delete(Common.Utility.TransactionManager p_trans,List<Shop.Model.GrabReg> entityList) {
			int recordsAffected = 0;
			StringBuilder strSql=null;
			SqlParameter[] parameters = null;

			foreach(Shop.Model.GrabReg entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_grabReg ");
				strSql.Append(" where regName= @regName ");
				parameters = new SqlParameter[]{
						new SqlParameter("@regName",entity.RegName)};
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}			
				try
				{
					 // Each delete joins p_trans, so a later failure lets the caller roll all of
					 // them back together.
					 SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     recordsAffected++;
				}
				catch(Exception ex)
				{
				    string str=string.Empty;
					str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(str);
				}
			}
			return recordsAffected;
		}

		/// <summary>
		/// 清除整个表数据
		/// </summary>
		/// <returns>成功标识</returns>
		public int Clear() {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			// With no WHERE clause every row is removed.
			strSql.Append("delete shop_grabReg ");
			try
			{
				// The statement has no placeholders, so null is passed instead of a parameter
				// array.
				recordsAffected=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}

		/// <summary>
		/// 清除整个表数据
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <returns>成功标识</returns>
		public int Clear(Common.Utility.TransactionManager p_trans) {
			int recordsAffected = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_grabReg ");
			try
			{
				// Returns the number of rows deleted inside the transaction.
				recordsAffected=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return recordsAffected;
		}
		#endregion
		
		#region Fill
		/// <summary>
		/// 从结果集中的第一行数据赋到实体类中
		/// </summary>
		/// <param name="entity">实体类</param>
		/// <param name="rd">结果集</param>
		public void FillEntity(Shop.Model.GrabReg entity,SqlDataReader rd) {
			// The caller must pass a reader with at least one row. Read is not checked, so on an
			// empty reader the ordinal reads that follow throw InvalidOperationException. Only the
			// first row is copied and any further rows are left unread.
			rd.Read();
			// Ordinals 0 to 9 follow the SELECT column order. A NULL string column becomes ""
			// rather than null, and non-null text is trimmed of leading and trailing whitespace,
			// so "  abc " is stored as "abc".
			entity.RegName=rd[0] == DBNull.Value?"":rd.GetString(0).Trim();
			entity.ProductIDReg=rd[1] == DBNull.Value?"":rd.GetString(1).Trim();
			entity.ProductNameReg=rd[2] == DBNull.Value?"":rd.GetString(2).Trim();
			entity.QuotePriceReg=rd[3] == DBNull.Value?"":rd.GetString(3).Trim();
			entity.PriceReg=rd[4] == DBNull.Value?"":rd.GetString(4).Trim();
			entity.ImgReg=rd[5] == DBNull.Value?"":rd.GetString(5).Trim();
			entity.DescriptReg=rd[6] == DBNull.Value?"":rd.GetString(6).Trim();
			entity.DescImgReg=rd[7] == DBNull.Value?"":rd.GetString(7).Trim();
			// A NULL isDefault reads as false, so callers cannot tell NULL from an explicit false.
			entity.IsDefault=rd[8] == DBNull.Value?false:rd.GetBoolean(8);
			entity.WebCharset=rd[9] == DBNull.Value?"":rd.GetString(9).Trim();
		}

		/// <summary>
		/// 从结果集中赋到实体类中
		/// </summary>
		/// <param name="entityList">实体类</param>
		/// <param name="rd">结果集</param>
		public void FillEntity(List<Shop.Model.GrabReg> entityList, SqlDataReader rd)
		{
			// Appends one new entity per remaining row; existing items in entityList are kept, not
			// cleared.
			while(rd.Read())
			{ 
				Shop.Model.GrabReg entity=new Shop.Model.GrabReg();
				// Uses the same ordinal mapping, NULL-to-empty rule and trimming as the single-row
				// overload.
				entity.RegName=rd[0] == DBNull.Value?"":rd.GetString(0).Trim();
				entity.ProductIDReg=rd[1] == DBNull.Value?"":rd.GetString(1).Trim();
				entity.ProductNameReg=rd[2] == DBNull.Value?"":rd.GetString(2).Trim();
				entity.QuotePriceReg=rd[3] == DBNull.Value?"":rd.GetString(3).Trim();
				entity.PriceReg=rd[4] == DBNull.Value?"":rd.GetString(4).Trim();
				entity.ImgReg=rd[5] == DBNull.Value?"":rd.GetString(5).Trim();
				entity.DescriptReg=rd[6] == DBNull.Value?"":rd.GetString(6).Trim();
				entity.DescImgReg=rd[7] == DBNull.Value?"":rd.GetString(7).Trim();
				entity.IsDefault=rd[8] == DBNull.Value?false:rd.GetBoolean(8);
				entity.WebCharset=rd[9] == DBNull.Value?"":rd.GetString(9).Trim();
				 // Rows are added in the order the reader returns them, so an ORDER BY in the
				 // query decides list order.
				 entityList.Add(entity);
			}
		}
		#endregion
		
		#region Find
		
		/// <summary>
		///  查询返回一个实体
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数数组</param>
		public void Find(Shop.Model.GrabReg entity,string p_strWhere,params SqlParameter[] parameters) {
			// Fills the caller's entity from the first matching row and returns nothing.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// This column order is what FillEntity reads by ordinal.
			strSql.Append("select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(" from shop_grabReg");
			// An empty string means no filter, so the first row the query returns is used.
			if(p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// Runs outside any transaction; the reader is closed in the finally block.
				rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				// Reassigning the entity parameter does not reach the caller's variable, so when
				// nothing matches the caller's object keeps whatever values it already had.
				if(rd == null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{
					// Only reached when HasRows is true, which meets FillEntity's requirement of
					// at least one row.
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				entity = null;
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			finally
			{
				if(rd != null)
				{
					// Closing in finally releases the reader whether filling succeeded or threw.
					rd.Close();
				}
			}
		}

		/// <summary>
		///  查询返回实体列表
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序或分组语句</param>
		/// <param name="parameters">参数数组</param>
		public void Find(List<Shop.Model.GrabReg> entityList,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters) {
			// Appends every matching row to entityList, optionally sorted.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(" from shop_grabReg");
			if(p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// p_strOrderBy is inserted after ORDER BY as written, for example "regName desc"; an
			// empty string leaves rows in the database's default order.
			if(p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				if(rd == null || !rd.HasRows)
				{
					// Reassigning the parameter has no effect on the caller, so with no matches
					// the caller's list keeps its previous contents.
					entityList = null;
				}
				else
				{
					// FillEntity appends to the caller's list, so reusing one list across calls
					// accumulates rows.
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		///  查询返回一个实体
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="parameters">参数数组</param>
		public void Find(TransactionManager p_trans,Shop.Model.GrabReg entity,string p_strWhere,params SqlParameter[] parameters) {
			// Single-row lookup run on the caller's transaction, so it can see rows inserted or
			// changed earlier in that transaction.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(" from shop_grabReg");
			if(p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// The reader is opened on p_trans.Trans; it is closed in finally before the
				// transaction can run another command.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd == null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{
					// Copies the first matching row into the caller's entity.
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}

		/// <summary>
		///  查询返回实体列表
		/// </summary>
		/// <param name="Common.Utility.TransactionManager p_trans,">事务管理器</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序或分组语句</param>
		/// <param name="parameters">参数数组</param>
		public void Find(TransactionManager p_trans,List<Shop.Model.GrabReg> entityList,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters) {
			// List lookup on the caller's transaction, with the same filter and ordering rules as
			// the non-transaction list form.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset");
			strSql.Append(" from shop_grabReg");
			if(p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if(p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// The reader is tied to p_trans.Trans and closed in finally.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd == null || !rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					// Matching rows are appended to the caller's list.
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			finally
			{
				if(rd != null)
				{
					rd.Close();
				}
			}
		}

		/// <summary>
		///  查询返回数据集
		/// </summary>
		/// <param name="p_dt">数据表</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序或分组语句</param>
		/// <param name="parameters">参数数组</param>
		public void GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters) {
			// Fills a caller-supplied DataTable with the ten columns instead of building entities.
			string strSql = string.Empty;
			strSql="select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset from shop_grabReg";
			// Both null and an empty string mean no filter here, unlike the Find methods, which
			// test only for the empty string.
			if(p_strWhere!=null && p_strWhere!="")
			{
				strSql += " where " + p_strWhere;
			}
			// Null or empty p_strOrderBy skips ORDER BY.
			if(p_strOrderBy!=null && p_strOrderBy!="")
			{
				strSql += " order by " + p_strOrderBy;
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// SqlHelper fills p_dt in place; the method returns nothing and does not touch the
				// table on success.
				SqlHelper.FillDataTable(strSql,p_dt,parameters);						
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
		}

		/// <summary>
		///  查询返回数据集
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">查询字段</param>
		/// <param name="p_strKey">关键字</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页条数</param>
		/// <param name="p_dt">数据表</param>
		/// <param name="p_iTotalRows">总记录数</param>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage, int p_iPageSize,DataTable p_dt,out int p_iTotalRows) {
			// Delegates paging entirely to SqlHelper; table name, field list and key are all
			// caller-supplied, so it is not limited to shop_grabReg.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey, p_strWhere, p_iCurrentPage,p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch(Exception ex)
			{
 			    // The out parameter writes straight to the caller's variable, so it reads 0 even
 			    // though the exception then propagates.
 			    p_iTotalRows = 0;				
				string str=string.Empty;
				// No SQL is built in this method, so only the original message is carried.
				str = "异常信息：" + ex.Message;
				throw new DALException(str);
			}
		}

		/// <summary>
		///  查询返回数据集
		/// </summary>
		/// <param name="string p_strWhere">查询条件</param>
		/// <param name="int p_iPageSize">查询条数</param>
		/// <param name="int p_iCurPage">当前页</param>
		/// <param name="out int p_iTotalRows">总记录数</param>
		/// <param name="string p_strOrder">排序</param>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder) {
			// Returns one page of shop_grabReg rows and sets p_iTotalRows to the count of all rows
			// matching the filter.
			string strSql = string.Empty;
			string strCountSql = string.Empty;
			int startIndex = 0;
            DataTable dt=new DataTable();
			// Zero-based offset of the first row on the page. For example, page 3 with 20 rows per
			// page starts at (3 - 1) * 20 = 40; page 1 starts at 0.
			startIndex = (p_iCurPage - 1) * p_iPageSize;
			strSql = "select regName,productIDReg,productNameReg,quotePriceReg,priceReg,imgReg,descriptReg,descImgReg,isDefault,webCharset";
			strSql += " from shop_grabReg";
			// A separate count query gives the total over all pages rather than just the page
			// returned.
			strCountSql = "select count(1) ";
			strCountSql += " from shop_grabReg ";
			// The same condition goes on both queries so the total matches the filtered rows.
			if(p_strWhere!="" && p_strWhere != null)
			{
				strSql += " where " + p_strWhere;
				strCountSql += " where " + p_strWhere;
			}
			// Ordering is added only to the data query, since it does not change a count.
			if(p_strOrder!="" && p_strOrder != null)
			{
				strSql += " order by " + p_strOrder;
			}
			// No parameters are sent, so p_strWhere must not contain @ placeholders.
			SqlParameter[] parameters = null;
			try
			{
				// SqlHelper applies startIndex and p_iPageSize to the ordered query and returns a
				// new table.
				dt = SqlHelper.FillPageDataTable(strSql,startIndex,p_iPageSize, parameters);
			}
			catch(Exception ex)
			{
				dt=null;
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			// The count runs after the page fetch and outside the try block, so its errors reach
			// the caller without DALException wrapping. A null scalar becomes 0, and the boxed int
			// from count(1) is unboxed.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[0]) ?? 0);
			return dt;
		}

		/// <summary>
		///  查询返回数据集SQL
		/// </summary>
		/// <param name="string p_strSql">Sql语句</param>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters) {
		    // Runs any SQL text, not limited to this table, and returns a new DataTable holding
		    // its result.
		    DataTable dt=new System.Data.DataTable();
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}					
			try
			{
				SqlHelper.FillDataTable(p_strSql,dt,parameters);
                // Returning inside the try means every non-exception path hands back the filled
                // table.
                return dt;
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				// p_strSql is already a string; the message joins it with the original error text.
				str = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(str);
			}
		}

		/// <summary>
		///  查询返回数据集SQL
		/// </summary>
		/// <param name="string p_strSql">Sql语句</param>
		public DataTable FillDataTable(Common.Utility.TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters) {
		    // Same as the plain FillDataTable, but the query runs on p_trans.Trans and can see
		    // uncommitted work from that transaction.
		    DataTable dt=new System.Data.DataTable();
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}					
			try
			{
				// CommandType.Text means p_strSql is run as SQL text, not as a stored procedure
				// name.
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dt,parameters);
                return dt;
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(str);
			}
		}
		#endregion
		
		#region IGrabReg成员		

		
		#region 扩展方法
        /// <summary>
        /// 执行Sql语句，返回影响行数
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数列表</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters) {
			// Passes any non-query SQL through SqlHelper outside a transaction and returns the
			// reported row count.
			int recordsAffected = 0;
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}				
			try
			{
				// cmdText is run exactly as given; it must match the placeholders in parameters.
				recordsAffected = SqlHelper.ExecuteNonQuery(cmdText,parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(str);
			}
			return recordsAffected;
		}

        /// <summary>
        /// 执行Sql语句，返回影响行数
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数列表</param>
		public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText,params SqlParameter[] parameters) {
			// Non-query passthrough on the caller's transaction.
			int recordsAffected = 0;
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}			
			try
			{
				// The statement stays pending in p_trans until the caller commits or rolls back.
				recordsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(str);
			}
			return recordsAffected;
		}

        /// <summary>
        /// 执行Sql语句，返回首行首列
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数列表</param>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns whatever SqlHelper.ExecuteScalar gives for cmdText, unconverted, so the
			// caller casts it.
			object obj = null;
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs outside any transaction.
				obj = SqlHelper.ExecuteScalar(cmdText,parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(str);
			}	
			return obj;
		}

        /// <summary>
        /// 执行Sql语句，返回首行首列
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数列表</param>
		public object ExecuteScalar(Common.Utility.TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
		{
			// Scalar passthrough on the caller's transaction.
			object obj = null;
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs on p_trans.Trans with CommandType.Text.
				obj = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(str);
			}	
			return obj;
		}
		#endregion
		/// <summary>
		/// 是否已经存在该记录
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			// Reports whether any shop_grabReg row satisfies strWhere; a null or empty condition
			// asks whether the table has any rows at all.
			bool isExist=false;
			int result=0;
			StringBuilder strSql=new StringBuilder();
			// count(1) counts every row that passes the filter.
			strSql.Append("select count(1) from shop_grabReg");
			if(strWhere != null && strWhere != "")
			{
				// strWhere is appended as written, for example "regName=@regName" with a matching
				// parameter.
				strSql.Append(" where " + strWhere);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
				// count(1) returns an int, so the unboxing cast holds. For example, two matching
				// rows give result 2 and true; none gives 0 and false.
				result= (int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if(result>0)
				{
					isExist=true;
				}
				else
				{
					isExist=false;
				}
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(str);
			}
			return isExist;
		}
		/// <summary>
		/// 是否已经存在该记录
		/// </summary>
		/// <param name="p_trans,">事务管理器</param>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			// Same existence check, but on the caller's transaction and under a table lock.
			bool isExist=false;
			int result=0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table. Inside the transaction this
			// holds other sessions off the table until the transaction ends, so a check followed
			// by an insert in the same transaction cannot interleave with another writer.
			strSql.Append("select count(1) from shop_grabReg WITH (TABLOCKX)");
			if(strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
			if(parameters != null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs on p_trans.Trans, so the count includes rows added earlier in the same
				// transaction.
				result= (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(result>0)
				{
					isExist=true;
				}
				else
				{
					isExist=false;
				}
			}
			catch(Exception ex)
			{
			    string str=string.Empty;
				str = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				// The exception propagates without ending the transaction, so the caller still
				// owns the lock and must roll back or commit.
				throw new DALException(str);
			}
			return isExist;
		}
		#endregion
		#endregion		
	}
}
