/*
 * Maps Manufacturer entities to and from the shop_manufacturer table, using parameterized SQL text
 * that SqlHelper runs. Most operations come in two forms with the same SQL: one runs on its own,
 * and one runs on the transaction held by a TransactionManager passed in as p_trans. Methods that
 * take parameters replace null values with DBNull before running anything, and most database
 * failures are rethrown as DALException with the error text and the SQL. Reads go through
 * FillEntity, which reads columns by position, so it depends on the select lists keeping the order
 * manuID, manuName, manuAddress, manuWebsite, manuContactor, EMail, QQ, manuTell, manuMobi,
 * manuBrief, isTrash.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	///Manufacturer数据访问接口实现类 
	/// </summary>
	public  class ManufacturerDAL:Shop.IDAL.IManufacturer
	{
		#region  Insert

		/// <summary>
		/// 写入新的Manufacturer,写入成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="entity"> Manufacturer实体对象</param>
		public int Insert(Shop.Model.Manufacturer entity)
		{
			// Receives SqlHelper's count unchanged; a failure throws instead of returning, so the
			// method never reaches the return with a partial value.
			int nRet = 0;
	                        StringBuilder strSql=new StringBuilder();
			// The column list and the VALUES list further down pair up by position, not by name,
			// so both must keep the same order. All 11 columns are written, including manuID.
			strSql.Append("insert into shop_manufacturer(");
			strSql.Append("manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@manuID,@manuName,@manuAddress,@manuWebsite,@manuContactor,@EMail,@QQ,@manuTell,@manuMobi,@manuBrief,@isTrash)");
			// SqlClient binds these parameters by name, so their order in the array only has to
			// agree with the index assignments below. NVarChar and NText carry Unicode text;
			// VarChar does not.
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@manuID", SqlDbType.VarChar),
					new SqlParameter("@manuName", SqlDbType.NVarChar),
					new SqlParameter("@manuAddress", SqlDbType.NVarChar),
					new SqlParameter("@manuWebsite", SqlDbType.VarChar),
					new SqlParameter("@manuContactor", SqlDbType.NVarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@QQ", SqlDbType.VarChar),
					new SqlParameter("@manuTell", SqlDbType.VarChar),
					new SqlParameter("@manuMobi", SqlDbType.VarChar),
					new SqlParameter("@manuBrief", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Each index must match the array above: 0 is @manuID and 10 is @isTrash. A wrong
			// index either stores a value in the wrong column or fails the type conversion.
			parameters[0].Value =entity.ManuID;
			parameters[1].Value =entity.ManuName;
			parameters[2].Value =entity.ManuAddress;
			parameters[3].Value =entity.ManuWebsite;
			parameters[4].Value =entity.ManuContactor;
			parameters[5].Value =entity.EMail;
			parameters[6].Value =entity.QQ;
			parameters[7].Value =entity.ManuTell;
			parameters[8].Value =entity.ManuMobi;
			parameters[9].Value =entity.ManuBrief;
			parameters[10].Value =entity.IsTrash;
			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails. Swapping null for DBNull.Value sends SQL NULL for every entity property left
			// unset.
			foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
		
			try
			{
				// Uses the SqlHelper overload without a transaction. The count it reports,
				// normally 1 for a single-row insert, becomes the result.
				nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception Ex)
			{
				string Message=string.Empty;
				// The message joins the driver's error text with the generated SQL. The SQL holds
				// @ placeholders, not values. Only Ex.Message is carried into the DALException.
				Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(Message);
			}
			return nRet;
		}

		/// <summary>
		/// 批量写入新的Manufacturer,写入成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Insert(List<Shop.Model.Manufacturer> entityList)
		{
			// Counts entities whose insert ran without throwing, not rows reported by SqlHelper. A
			// list of 3 entities returns 3; an empty list returns 0 and never calls SqlHelper.
			int nRet = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			// A null entityList throws NullReferenceException here, outside the try, so that case
			// does not become a DALException.
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				// A new builder and new SqlParameter objects are made for each entity, so no
				// parameter object is shared between two commands.
				strSql=new StringBuilder();
				strSql.Append("insert into shop_manufacturer(");
				strSql.Append("manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@manuID,@manuName,@manuAddress,@manuWebsite,@manuContactor,@EMail,@QQ,@manuTell,@manuMobi,@manuBrief,@isTrash)");
				parameters = new SqlParameter[]{
						new SqlParameter("@manuID", SqlDbType.VarChar),
						new SqlParameter("@manuName", SqlDbType.NVarChar),
						new SqlParameter("@manuAddress", SqlDbType.NVarChar),
						new SqlParameter("@manuWebsite", SqlDbType.VarChar),
						new SqlParameter("@manuContactor", SqlDbType.NVarChar),
						new SqlParameter("@EMail", SqlDbType.VarChar),
						new SqlParameter("@QQ", SqlDbType.VarChar),
						new SqlParameter("@manuTell", SqlDbType.VarChar),
						new SqlParameter("@manuMobi", SqlDbType.VarChar),
						new SqlParameter("@manuBrief", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit)};
				// Same index-to-property mapping as the single-row Insert. Keep the two in step
				// when a column is added.
				parameters[0].Value =entity.ManuID;
				parameters[1].Value =entity.ManuName;
				parameters[2].Value =entity.ManuAddress;
				parameters[3].Value =entity.ManuWebsite;
				parameters[4].Value =entity.ManuContactor;
				parameters[5].Value =entity.EMail;
				parameters[6].Value =entity.QQ;
				parameters[7].Value =entity.ManuTell;
				parameters[8].Value =entity.ManuMobi;
				parameters[9].Value =entity.ManuBrief;
				parameters[10].Value =entity.IsTrash;
				foreach (SqlParameter parameter in parameters)
            	{
            	    // Null properties become SQL NULL for this row only; each row's parameters are
            	    // rebuilt from scratch.
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
            	
                try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// nRet only increases after the call returns. The first failure throws out of
					// the loop, so later entities are never tried.
					nRet++;
				}
				catch (System.Exception Ex)
				{
					string Message=string.Empty;
					Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
					// Because the throw leaves the loop, the caller does not learn how many
					// entities were already inserted before the failure.
					throw new DALException(Message);
				}
			}
			
			return nRet;
		}
		
		/// <summary>
		/// 写入新的Manufacturer,写入成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		/// <param name="entity">Manufacturer实体对象</param>
		public int Insert(TransactionManager p_trans,Shop.Model.Manufacturer entity)
		{
			// Same statement and parameters as the plain Insert; only the execution path differs.
			int nRet = 0;
	                        StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_manufacturer(");
			strSql.Append("manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@manuID,@manuName,@manuAddress,@manuWebsite,@manuContactor,@EMail,@QQ,@manuTell,@manuMobi,@manuBrief,@isTrash)");
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@manuID", SqlDbType.VarChar),
					new SqlParameter("@manuName", SqlDbType.NVarChar),
					new SqlParameter("@manuAddress", SqlDbType.NVarChar),
					new SqlParameter("@manuWebsite", SqlDbType.VarChar),
					new SqlParameter("@manuContactor", SqlDbType.NVarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@QQ", SqlDbType.VarChar),
					new SqlParameter("@manuTell", SqlDbType.VarChar),
					new SqlParameter("@manuMobi", SqlDbType.VarChar),
					new SqlParameter("@manuBrief", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// The entity is read the same way as in the plain Insert, so a null property is stored
			// as NULL.
			parameters[0].Value =entity.ManuID;
			parameters[1].Value =entity.ManuName;
			parameters[2].Value =entity.ManuAddress;
			parameters[3].Value =entity.ManuWebsite;
			parameters[4].Value =entity.ManuContactor;
			parameters[5].Value =entity.EMail;
			parameters[6].Value =entity.QQ;
			parameters[7].Value =entity.ManuTell;
			parameters[8].Value =entity.ManuMobi;
			parameters[9].Value =entity.ManuBrief;
			parameters[10].Value =entity.IsTrash;
			foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
		
			try
			{
				// The insert joins the caller's transaction and is committed or rolled back with
				// it. p_trans.Trans is read inside the try, so a null p_trans also comes back as
				// DALException.
				nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (System.Exception Ex)
			{
				string Message=string.Empty;
				Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
				// No rollback happens here. Whoever owns p_trans decides whether to roll back
				// after a DALException.
				throw new DALException(Message);
			}
			return nRet;
		}

		/// <summary>
		/// 批量写入新的Manufacturer,写入成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		/// <param name="entityList">实体列表</param>
		public int Insert(TransactionManager p_trans,List<Shop.Model.Manufacturer> entityList)
		{
			// Every insert in this loop runs on the same transaction. A caller that rolls back
			// after a failure also undoes the rows inserted earlier in the batch.
			int nRet = 0;
	        StringBuilder strSql;
			SqlParameter[] parameters;
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				// A fresh builder and parameter set for each entity, as in the batch without a
				// transaction.
				strSql=new StringBuilder();
								strSql.Append("insert into shop_manufacturer(");
				strSql.Append("manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@manuID,@manuName,@manuAddress,@manuWebsite,@manuContactor,@EMail,@QQ,@manuTell,@manuMobi,@manuBrief,@isTrash)");
				parameters = new SqlParameter[]{
						new SqlParameter("@manuID", SqlDbType.VarChar),
						new SqlParameter("@manuName", SqlDbType.NVarChar),
						new SqlParameter("@manuAddress", SqlDbType.NVarChar),
						new SqlParameter("@manuWebsite", SqlDbType.VarChar),
						new SqlParameter("@manuContactor", SqlDbType.NVarChar),
						new SqlParameter("@EMail", SqlDbType.VarChar),
						new SqlParameter("@QQ", SqlDbType.VarChar),
						new SqlParameter("@manuTell", SqlDbType.VarChar),
						new SqlParameter("@manuMobi", SqlDbType.VarChar),
						new SqlParameter("@manuBrief", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit)};
				// Same property-to-index mapping as the other inserts.
				parameters[0].Value =entity.ManuID;
				parameters[1].Value =entity.ManuName;
				parameters[2].Value =entity.ManuAddress;
				parameters[3].Value =entity.ManuWebsite;
				parameters[4].Value =entity.ManuContactor;
				parameters[5].Value =entity.EMail;
				parameters[6].Value =entity.QQ;
				parameters[7].Value =entity.ManuTell;
				parameters[8].Value =entity.ManuMobi;
				parameters[9].Value =entity.ManuBrief;
				parameters[10].Value =entity.IsTrash;
				foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
            	
                try
				{
					// Each statement reuses the one transaction from p_trans. Its affected-row
					// count is ignored in favour of counting calls that succeed.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
					nRet++;
				}
				catch (System.Exception Ex)
				{
					string Message=string.Empty;
					Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(Message);
				}
			}
			// Equals entityList.Count when every insert succeeded; otherwise the method has
			// already thrown.
			return nRet;
		}
		#endregion
		
		#region Update
		
		/// <summary>
		/// 写入修改后的Manufacturer,修改成功返回影响的行数，反之为0
		/// </summary>
	    /// <param name="entity">Manufacturer实体对象</param>
		public int Update(Shop.Model.Manufacturer entity)
		{
			// SqlHelper's count comes back unchanged. It is 0 when no row has the given manuID,
			// which is how a caller can tell the update found nothing.
			int nRet = 0;
	                        StringBuilder strSql=new StringBuilder();
			// The SET list writes every column except manuID, which only picks the row.
			strSql.Append("update  shop_manufacturer set ");
						strSql.Append("manuName=@manuName,");
						strSql.Append("manuAddress=@manuAddress,");
						strSql.Append("manuWebsite=@manuWebsite,");
						strSql.Append("manuContactor=@manuContactor,");
						strSql.Append("EMail=@EMail,");
						strSql.Append("QQ=@QQ,");
						strSql.Append("manuTell=@manuTell,");
						strSql.Append("manuMobi=@manuMobi,");
						strSql.Append("manuBrief=@manuBrief,");
						// The last SET item has no trailing comma. Adding a column means adding a
						// comma to the line before it.
						strSql.Append("isTrash=@isTrash");
			// The key is bound through @manuID, parameters[0]. The stored key cannot be changed
			// through this method.
			strSql.Append(" where manuID=@manuID ");						
			// @manuID comes first in the array but last in the SQL text. That is fine because
			// SqlClient matches parameters by name.
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@manuID", SqlDbType.VarChar),
					new SqlParameter("@manuName", SqlDbType.NVarChar),
					new SqlParameter("@manuAddress", SqlDbType.NVarChar),
					new SqlParameter("@manuWebsite", SqlDbType.VarChar),
					new SqlParameter("@manuContactor", SqlDbType.NVarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@QQ", SqlDbType.VarChar),
					new SqlParameter("@manuTell", SqlDbType.VarChar),
					new SqlParameter("@manuMobi", SqlDbType.VarChar),
					new SqlParameter("@manuBrief", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Every column is written from the entity. A property left null overwrites the stored
			// value with NULL instead of keeping it.
			parameters[0].Value =entity.ManuID;
			parameters[1].Value =entity.ManuName;
			parameters[2].Value =entity.ManuAddress;
			parameters[3].Value =entity.ManuWebsite;
			parameters[4].Value =entity.ManuContactor;
			parameters[5].Value =entity.EMail;
			parameters[6].Value =entity.QQ;
			parameters[7].Value =entity.ManuTell;
			parameters[8].Value =entity.ManuMobi;
			parameters[9].Value =entity.ManuBrief;
			parameters[10].Value =entity.IsTrash;
			// Turns null properties into DBNull, which is why unset fields end up NULL in the row.
			foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
		
			try
			{
				// Runs without a transaction; the row count from SqlHelper is returned.
				nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception Ex)
			{
				string Message=string.Empty;
				Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(Message);
			}
			return nRet;
		}

		/// <summary>
		/// 批量写入修改后的Manufacturer,修改成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Update(List<Shop.Model.Manufacturer> entityList)
		{
			// Counts statements that ran, not rows changed. An entity whose manuID matches no row
			// still adds 1: two entities, one with an unknown ID, give 2.
			int nRet = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			// A null entityList fails here, outside the try, with NullReferenceException rather
			// than DALException.
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				strSql=new StringBuilder();
								// The SQL text is rebuilt for each entity even though it never
								// changes; only the parameter values differ.
								strSql.Append("update  shop_manufacturer set ");
				strSql.Append("manuName=@manuName,");
				strSql.Append("manuAddress=@manuAddress,");
				strSql.Append("manuWebsite=@manuWebsite,");
				strSql.Append("manuContactor=@manuContactor,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("QQ=@QQ,");
				strSql.Append("manuTell=@manuTell,");
				strSql.Append("manuMobi=@manuMobi,");
				strSql.Append("manuBrief=@manuBrief,");
				strSql.Append("isTrash=@isTrash");
				strSql.Append(" where manuID=@manuID ");								
				parameters = new SqlParameter[]{
						new SqlParameter("@manuID", SqlDbType.VarChar),
						new SqlParameter("@manuName", SqlDbType.NVarChar),
						new SqlParameter("@manuAddress", SqlDbType.NVarChar),
						new SqlParameter("@manuWebsite", SqlDbType.VarChar),
						new SqlParameter("@manuContactor", SqlDbType.NVarChar),
						new SqlParameter("@EMail", SqlDbType.VarChar),
						new SqlParameter("@QQ", SqlDbType.VarChar),
						new SqlParameter("@manuTell", SqlDbType.VarChar),
						new SqlParameter("@manuMobi", SqlDbType.VarChar),
						new SqlParameter("@manuBrief", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit)};
				// Same mapping as the single-row Update; the key comes from entity.ManuID.
				parameters[0].Value =entity.ManuID;
				parameters[1].Value =entity.ManuName;
				parameters[2].Value =entity.ManuAddress;
				parameters[3].Value =entity.ManuWebsite;
				parameters[4].Value =entity.ManuContactor;
				parameters[5].Value =entity.EMail;
				parameters[6].Value =entity.QQ;
				parameters[7].Value =entity.ManuTell;
				parameters[8].Value =entity.ManuMobi;
				parameters[9].Value =entity.ManuBrief;
				parameters[10].Value =entity.IsTrash;
				foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
            	
                try
				{
					// The per-row count from SqlHelper is discarded; only success is counted.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					nRet++;
				}
				catch (System.Exception Ex)
				{
					string Message=string.Empty;
					Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
					// The first failing entity stops the loop, and the ones after it are not
					// updated.
					throw new DALException(Message);
				}
			}
			return nRet;
		}
		
		/// <summary>
		/// 写入修改后的Manufacturer,修改成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
	    /// <param name="entity">Manufacturer实体对象</param>
		public int Update(TransactionManager p_trans,Shop.Model.Manufacturer entity)
		{
			// Same statement as the plain Update, run on the caller's transaction.
			int nRet = 0;
	                        StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_manufacturer set ");
						strSql.Append("manuName=@manuName,");
						strSql.Append("manuAddress=@manuAddress,");
						strSql.Append("manuWebsite=@manuWebsite,");
						strSql.Append("manuContactor=@manuContactor,");
						strSql.Append("EMail=@EMail,");
						strSql.Append("QQ=@QQ,");
						strSql.Append("manuTell=@manuTell,");
						strSql.Append("manuMobi=@manuMobi,");
						strSql.Append("manuBrief=@manuBrief,");
						strSql.Append("isTrash=@isTrash");
			strSql.Append(" where manuID=@manuID ");						
			SqlParameter[] parameters = new SqlParameter[]{
					new SqlParameter("@manuID", SqlDbType.VarChar),
					new SqlParameter("@manuName", SqlDbType.NVarChar),
					new SqlParameter("@manuAddress", SqlDbType.NVarChar),
					new SqlParameter("@manuWebsite", SqlDbType.VarChar),
					new SqlParameter("@manuContactor", SqlDbType.NVarChar),
					new SqlParameter("@EMail", SqlDbType.VarChar),
					new SqlParameter("@QQ", SqlDbType.VarChar),
					new SqlParameter("@manuTell", SqlDbType.VarChar),
					new SqlParameter("@manuMobi", SqlDbType.VarChar),
					new SqlParameter("@manuBrief", SqlDbType.NText),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// All eleven values are taken from the entity, including the key used in the WHERE
			// clause.
			parameters[0].Value =entity.ManuID;
			parameters[1].Value =entity.ManuName;
			parameters[2].Value =entity.ManuAddress;
			parameters[3].Value =entity.ManuWebsite;
			parameters[4].Value =entity.ManuContactor;
			parameters[5].Value =entity.EMail;
			parameters[6].Value =entity.QQ;
			parameters[7].Value =entity.ManuTell;
			parameters[8].Value =entity.ManuMobi;
			parameters[9].Value =entity.ManuBrief;
			parameters[10].Value =entity.IsTrash;
			foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
		
			try
			{
				// A null p_trans or a finished transaction fails inside the try and is rethrown as
				// DALException.
				nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
			}
			catch (System.Exception Ex)
			{
				string Message=string.Empty;
				Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
				// No rollback here; it stays with the owner of p_trans.
				throw new DALException(Message);
			}
			return nRet;
		}

		/// <summary>
		/// 批量写入修改后的Manufacturer,修改成功返回影响的行数，反之为0
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		/// <param name="entityList">实体列表</param>
		public int Update(TransactionManager p_trans,List<Shop.Model.Manufacturer> entityList)
		{
			// All updates in the loop share one transaction, so rolling back after a failure also
			// undoes the updates that succeeded earlier in the list.
			int nRet = 0;
	        StringBuilder strSql;
			SqlParameter[] parameters;
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				strSql=new StringBuilder();
								strSql.Append("update  shop_manufacturer set ");
				strSql.Append("manuName=@manuName,");
				strSql.Append("manuAddress=@manuAddress,");
				strSql.Append("manuWebsite=@manuWebsite,");
				strSql.Append("manuContactor=@manuContactor,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("QQ=@QQ,");
				strSql.Append("manuTell=@manuTell,");
				strSql.Append("manuMobi=@manuMobi,");
				strSql.Append("manuBrief=@manuBrief,");
				strSql.Append("isTrash=@isTrash");
				strSql.Append(" where manuID=@manuID ");								
				parameters = new SqlParameter[]{
						new SqlParameter("@manuID", SqlDbType.VarChar),
						new SqlParameter("@manuName", SqlDbType.NVarChar),
						new SqlParameter("@manuAddress", SqlDbType.NVarChar),
						new SqlParameter("@manuWebsite", SqlDbType.VarChar),
						new SqlParameter("@manuContactor", SqlDbType.NVarChar),
						new SqlParameter("@EMail", SqlDbType.VarChar),
						new SqlParameter("@QQ", SqlDbType.VarChar),
						new SqlParameter("@manuTell", SqlDbType.VarChar),
						new SqlParameter("@manuMobi", SqlDbType.VarChar),
						new SqlParameter("@manuBrief", SqlDbType.NText),
						new SqlParameter("@isTrash", SqlDbType.Bit)};
				// The parameters are rebuilt for each entity so that no SqlParameter is reused
				// across commands.
				parameters[0].Value =entity.ManuID;
				parameters[1].Value =entity.ManuName;
				parameters[2].Value =entity.ManuAddress;
				parameters[3].Value =entity.ManuWebsite;
				parameters[4].Value =entity.ManuContactor;
				parameters[5].Value =entity.EMail;
				parameters[6].Value =entity.QQ;
				parameters[7].Value =entity.ManuTell;
				parameters[8].Value =entity.ManuMobi;
				parameters[9].Value =entity.ManuBrief;
				parameters[10].Value =entity.IsTrash;
				foreach (SqlParameter parameter in parameters)
            	{
            	    if (parameter.Value == null)
            	    {
            	        parameter.Value = DBNull.Value;
            	    }
            	}
            	
                try
				{
					// Rows matched per statement are not checked; a missing ID still counts as
					// done.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
					nRet++;
				}
				catch (System.Exception Ex)
				{
					string Message=string.Empty;
					Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(Message);
				}
			}
			// Equals the list size when nothing threw.
			return nRet;
		}
		#endregion
		
		#region  Delete
		
		/// <summary>
        /// 删除一行数据,成功则返回影响的行数，反之为0
        /// </summary>
		public int Delete(Shop.Model.Manufacturer entity)
		{
			// Only entity.ManuID is used; every other property is ignored.
			int nRet = 0;
	        StringBuilder strSql=new StringBuilder();
			// "delete shop_manufacturer" without FROM is valid SQL Server syntax.
			strSql.Append("delete  shop_manufacturer ");
			strSql.Append(" where manuID= @manuID "); 
            // The (name, value) constructor lets SqlClient infer the type from the value instead
            // of setting VarChar as Insert does; a string key is sent as NVarChar.
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@manuID",entity.ManuID)};			
            // A null ManuID becomes DBNull. With the default ANSI_NULLS setting, "manuID = NULL"
            // matches no row, so the result is 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
                       
            try
            {
                // The count is normally 1 when the key existed and 0 when it did not.
                nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
			return nRet;
        }

		/// <summary>
        /// 删除一行数据,成功则返回影响的行数，反之为0
        /// </summary>
		public int Delete(string p_strKey)
		{
			// Same as deleting by entity, but the key string is passed directly.
			int nRet = 0;
	        StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_manufacturer ");
			strSql.Append(" where manuID= @manuID ");
            // The key is sent as a parameter value, not pasted into the SQL text.
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@manuID",p_strKey)};			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
                       
            try
            {
                // Returns 0 when no row has this key. That is not treated as an error.
                nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
			return nRet;
        }
		
		/// <summary>
        /// 根据指定条件删除数据,成功则返回影响的行数，反之为0
        /// </summary>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
            // Deletes every row matching a condition written by the caller.
            int nRet = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_manufacturer ");
			// p_strWhere is pasted into the statement as raw SQL, so values belong in @-named
			// entries of parameters. An empty condition leaves a bare "where", and the server
			// rejects the statement. Clearing the whole table is Clear's job.
			strSql.Append(" where " + p_strWhere);
            // parameters can be null when a caller passes null explicitly to the params argument,
            // so it is checked before the loop.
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
                // The caller's SqlParameter objects are used as they are, after their null values
                // were swapped for DBNull.
                nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            return nRet;
        }
		
		/// <summary>
        /// 删除一行数据,成功则返回影响的行数，反之为0
        /// </summary>
		/// <param name="p_trans">事务管理器</param>
		public int Delete(TransactionManager p_trans,Shop.Model.Manufacturer entity)
		{
			// Transaction form of deleting by entity; only ManuID is used.
			int nRet = 0;
	        StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_manufacturer ");
			strSql.Append(" where manuID= @manuID "); 
            // The key parameter is built from the entity, so a null ManuID matches nothing, as in
            // the plain form.
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@manuID",entity.ManuID)};			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
                       
            try
            {
                // The delete joins the caller's transaction and can be undone by its rollback.
                nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
			return nRet;
        }

		/// <summary>
        /// 删除一行数据,成功则返回影响的行数，反之为0
        /// </summary>
		/// <param name="p_trans">事务管理器</param>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			// Transaction form of deleting by key string.
			int nRet = 0;
	        StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_manufacturer ");
			strSql.Append(" where manuID= @manuID ");
            SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@manuID",p_strKey)};			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
                       
            try
            {
                // Returns the count from SqlHelper; 0 means no row had the key.
                nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
			return nRet;
        }
		
		/// <summary>
        /// 根据指定条件删除数据,成功则返回影响的行数，反之为0
        /// </summary>
		/// <param name="p_trans">事务管理器</param>
        public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
        {
            // Transaction form of the conditional delete. The same raw-SQL condition rules apply.
            int nRet = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_manufacturer ");
			// A non-empty p_strWhere is required; an empty one leaves a bare "where", and the
			// command fails inside the transaction.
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
                // Because this runs inside the caller's transaction, any rows matched stay deleted
                // only if that transaction is committed.
                nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            return nRet;
        }

		/// <summary>
		/// 删除多行数据,成功则返回影响的行数，反之为0
		/// </summary>
		/// <param name="entityList">实体列表</param>
		public int Delete(List<Shop.Model.Manufacturer> entityList)
		{
			// Counts entities processed, not rows deleted. An entity whose ID no longer exists
			// still adds 1.
			int nRet = 0;
	        StringBuilder strSql;
			SqlParameter[] parameters;
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				strSql=new StringBuilder();
                strSql.Append("delete  shop_manufacturer ");
                strSql.Append(" where manuID= @manuID "); 
                // Each entity gets its own one-element parameter array bound to its ManuID.
                parameters = new SqlParameter[]{new SqlParameter("@manuID",entity.ManuID)};			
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
                    // Incremented only after the delete returns; a failure throws out of the loop.
                    nRet++;
                }
                catch (System.Exception Ex)
                {
                    string Message=string.Empty;
                    Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                    // Entities before the failing one are already deleted; the ones after it are
                    // not attempted.
                    throw new DALException(Message);
                }
			}
            return nRet;
        }

		/// <summary>
		/// 删除多行数据,成功则返回影响的行数，反之为0
		/// </summary>
		/// <param name="p_trans">事务管理器</param>
		/// <param name="entityList">实体列表</param>
		public int Delete(TransactionManager p_trans,List<Shop.Model.Manufacturer> entityList)
		{
			// All deletes share p_trans, so a rollback by the caller restores every row this loop
			// removed.
			int nRet = 0;
	        StringBuilder strSql;
			SqlParameter[] parameters;
			foreach(Shop.Model.Manufacturer entity in entityList)
			{
				strSql=new StringBuilder();
                strSql.Append("delete  shop_manufacturer ");
                strSql.Append(" where manuID= @manuID "); 
                parameters = new SqlParameter[]{new SqlParameter("@manuID",entity.ManuID)};			
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                           
                try
                {
                    // The per-statement row count is discarded; success alone is counted.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                    nRet++;
                }
                catch (System.Exception Ex)
                {
                    string Message=string.Empty;
                    Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                    throw new DALException(Message);
                }
			}
            // Equals entityList.Count when no delete threw.
            return nRet;
        }
		
		/// <summary>
        /// 清除表数据
        /// </summary>
        public int Clear()
        {
            // Removes every row in the table: there is no WHERE clause and no parameters.
            int nRet = 0;
			StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_manufacturer ");
            try
            {
                // null is passed for the parameters since the statement has none. The result is
                // the number of rows removed, 0 on an empty table.
                nRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            return nRet;
        }
		
		/// <summary>
        /// 清除表数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        public int Clear(TransactionManager p_trans)
        {
            // Transaction form of Clear. The whole-table delete is undone if the caller rolls
            // back.
            int nRet = 0;
			StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_manufacturer ");
            try
            {
                // Runs on the transaction from p_trans with no parameters.
                nRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), null);
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            return nRet;
        }
		#endregion

		#region Find,Fill
		/// <summary>
		/// 填充模型属性
		/// </summary>
		/// <param name="entity">实体对象</param>
		/// <param name="rd">SqlDataReader对像</param>
		public void FillEntity(Shop.Model.Manufacturer entity, SqlDataReader rd)
		{
		    // Moves the reader to the first row itself, so the reader must not have been advanced
		    // yet. Callers here call it only after HasRows. Rows after the first are ignored.
		    rd.Read();
		    // Columns are read by position 0 to 10, in the order of Find's select list; reordering
		    // that list breaks this mapping. NULL becomes an empty string and other text is
		    // trimmed: " abc " becomes "abc".
		    entity.ManuID= rd[0]==DBNull.Value? "":rd.GetString(0).Trim();
		    entity.ManuName= rd[1]==DBNull.Value? "":rd.GetString(1).Trim();
		    entity.ManuAddress= rd[2]==DBNull.Value? "":rd.GetString(2).Trim();
		    entity.ManuWebsite= rd[3]==DBNull.Value? "":rd.GetString(3).Trim();
		    entity.ManuContactor= rd[4]==DBNull.Value? "":rd.GetString(4).Trim();
		    entity.EMail= rd[5]==DBNull.Value? "":rd.GetString(5).Trim();
		    entity.QQ= rd[6]==DBNull.Value? "":rd.GetString(6).Trim();
		    entity.ManuTell= rd[7]==DBNull.Value? "":rd.GetString(7).Trim();
		    entity.ManuMobi= rd[8]==DBNull.Value? "":rd.GetString(8).Trim();
		    // manuBrief is NText but still reads through GetString; the same NULL-to-empty and
		    // trimming rules apply.
		    entity.ManuBrief= rd[9]==DBNull.Value? "":rd.GetString(9).Trim();
		    // A NULL isTrash reads as false. The && skips GetBoolean for DBNull, since GetBoolean
		    // on a NULL column throws.
		    entity.IsTrash= rd[10]!=DBNull.Value && (rd.GetBoolean(10));
		}
		
		/// <summary>
		/// 填充数据集合
		/// </summary>
		/// <param name="entityList">实体列表</param>
		/// <param name="rd">SqlDataReader对像</param>
		public void FillEntity(List<Shop.Model.Manufacturer> entityList, SqlDataReader rd)
		{
		    // Appends one entity per remaining row without clearing the list, so anything already
		    // in entityList stays in front.
		    while(rd.Read())
		    {
		    	// A new object for each row; reusing one would make every list entry the same
		    	// instance holding the last row's values.
		    	Shop.Model.Manufacturer entity=new Shop.Model.Manufacturer();
		    	// Same positional mapping and trimming as the single-row FillEntity. Keep the two
		    	// in step.
		    	entity.ManuID= rd[0]==DBNull.Value? "":rd.GetString(0).Trim();
		    	entity.ManuName= rd[1]==DBNull.Value? "":rd.GetString(1).Trim();
		    	entity.ManuAddress= rd[2]==DBNull.Value? "":rd.GetString(2).Trim();
		    	entity.ManuWebsite= rd[3]==DBNull.Value? "":rd.GetString(3).Trim();
		    	entity.ManuContactor= rd[4]==DBNull.Value? "":rd.GetString(4).Trim();
		    	entity.EMail= rd[5]==DBNull.Value? "":rd.GetString(5).Trim();
		    	entity.QQ= rd[6]==DBNull.Value? "":rd.GetString(6).Trim();
		    	entity.ManuTell= rd[7]==DBNull.Value? "":rd.GetString(7).Trim();
		    	entity.ManuMobi= rd[8]==DBNull.Value? "":rd.GetString(8).Trim();
		    	entity.ManuBrief= rd[9]==DBNull.Value? "":rd.GetString(9).Trim();
		    	// NULL isTrash reads as false here as well.
		    	entity.IsTrash= rd[10]!=DBNull.Value && (rd.GetBoolean(10));
		        // Rows are added in the order the reader returns them, so the list follows the
		        // query's ORDER BY when one was given.
		        entityList.Add(entity);
			}
		}

	    /// <summary>
        /// 查询一行数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        public void Find(Shop.Model.Manufacturer entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Declared outside the try so that finally can close the reader whether the read
            // succeeded or not.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
			// The select list must keep the exact column order that FillEntity reads by position.
			strSql.Append("select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(" from shop_manufacturer");
            // An empty p_strWhere selects the whole table, and FillEntity then takes only the
            // first row returned. Without ORDER BY, which row comes first is not defined.
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }
			// parameters can be null if passed explicitly; only then is the loop skipped.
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
                // The reader comes back open. It has to be fully used before finally closes it.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);		
                if (rd==null || !rd.HasRows)
                {
                    entity=null;
                } 
                else 
                {
                    // Fills the caller's object in place: properties are set on the same instance
                    // the caller passed in.
                    FillEntity(entity,rd);
                }
            }
            catch (System.Exception Ex)
            {
                entity=null;
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            finally
            {
				// Closing in finally releases the reader on both success and failure. It runs
				// after FillEntity has finished reading.
				if (rd != null)
				{
					rd.Close();
				}
			}		
        }

	    /// <summary>
        /// 查询多行数据
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Manufacturer> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Declared before the try so the finally block can close it.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
			// Same column order as the single-row Find, because both feed FillEntity.
			strSql.Append("select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(" from shop_manufacturer");
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }
			// p_strOrderBy is raw SQL such as "manuName desc". Empty means no ORDER BY, so row
			// order is not defined.
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			// Null values in the caller's parameters become DBNull, so they are sent as SQL NULL.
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
                // Runs without a transaction and returns an open reader.
                rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);	
                if (rd==null || !rd.HasRows)
                {
                    entityList=null;
                } 
                else 
                {
                    // Appends every returned row to the caller's list.
                    FillEntity(entityList,rd);
                }
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            finally
            {
                // Closed in finally so the reader is released even when filling throws.
                if (rd != null)
                {
                    rd.Close();
                }
            }
		}

	    /// <summary>
        /// 查询一行数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager p_trans,Shop.Model.Manufacturer entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Transaction form of the single-row Find; same column list and the same first-row
            // behaviour.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(" from shop_manufacturer");
            // An empty condition reads the whole table, and only the first row returned is used.
            if(p_strWhere!="")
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
                // The reader runs on p_trans's connection. SQL Server allows one open reader per
                // connection unless MARS is enabled, so the close in finally must happen before
                // the next command on this transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);		
                if (rd==null || !rd.HasRows)
                {
                    entity=null;
                } 
                else 
                {
                    // Fills the caller's instance from the first row.
                    FillEntity(entity,rd);
                }
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            finally
            {
				if (rd != null)
				{
					// Frees the transaction's connection for the caller's next command.
					rd.Close();
				}
			}		
        }

	    /// <summary>
        /// 查询多行数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体对象列表</param>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager p_trans,List<Shop.Model.Manufacturer> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Transaction form of the multi-row Find.
            SqlDataReader rd=null;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash");
			strSql.Append(" from shop_manufacturer");
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }
			// The ORDER BY text is added after the WHERE clause, as SQL requires.
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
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
                // Reads inside the caller's transaction, so rows it has written but not yet
                // committed are visible here.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);	
                if (rd==null || !rd.HasRows)
                {
                    entityList=null;
                } 
                else 
                {
                    // Appends to the caller's list as in the plain form.
                    FillEntity(entityList,rd);
                }
            }
            catch (System.Exception Ex)
            {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
            }
            finally
            {
                if (rd != null)
                {
                    // Must be closed before p_trans runs another command on the same connection.
                    rd.Close();
                }
            }
		}
		
		/// <summary>
		/// 获取指定条件和排序的数据集，以DataTable返回
		/// </summary>
		/// <param name="p_dt">DataTable</param>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_strOrderBy">排序</param>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{ 
			// Unlike Find, this checks for both null and empty, so either argument may be null.
			string strSql=string.Empty;
			// Same columns as Find, but they land in DataTable columns instead of entity
			// properties.
			strSql="select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash from shop_manufacturer";
			if(p_strWhere!=null && p_strWhere!="") 
			   strSql=strSql+" where "+p_strWhere;
			if(p_strOrderBy!=null && p_strOrderBy!="")
				strSql+=" order by "+p_strOrderBy;
			// parameters may be null; it is then passed on as null.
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
				// Rows are loaded into the p_dt the caller supplied. The caller creates that table
				// and keeps it.
				SqlHelper.FillDataTable(strSql,p_dt,parameters);
			}
			catch(System.Exception Ex)
			{
				string Message=string.Empty;
				// strSql is already a string here; ToString returns it unchanged.
				Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(Message);
			}	
		}
		
		/// <summary>
		/// 获取指定条件和排序的数据子集，以DataTable返回
		/// </summary>
		/// <param name="p_strTableName">表名称</param>
		/// <param name="p_strFields">字段名称格式如"id,name"之间以“,”分割</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_iCurrentPage">当前页码</param>
		/// <param name="p_iPageSize">每页显示行数</param>
		/// <param name="p_dt">以Datatable返回数据集</param>
		/// <param name="p_iTotalRows">返回记录的总行数</param>
		public void GetPageDataTable(  string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage, int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{  
			// Hands every argument to SqlHelper.FillPageDataTable, which builds the paging SQL
			// itself. Table name, field list, key column and condition are used as the caller
			// gives them.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey, p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
			}
			catch (System.Exception Ex)
			{
				// p_iTotalRows is set to 0 before the rethrow. The message has no SQL text because
				// the statement is built inside SqlHelper.
				p_iTotalRows=0;
				string Message=string.Empty;
		        Message="异常信息：" + Ex.Message;
		        throw new DALException(Message);
			}	
		}

		/// <summary>
		/// 获取指定条件和排序的数据子集，以DataTable返回
		/// </summary>
		/// <param name="p_strWhere">条件</param>
		/// <param name="p_iPageSize">页码大小</param>
		/// <param name="p_iCurPage">当前页码</param>
		/// <param name="p_iTotalRows">输出参数，返回总行</param>
		/// <param name="p_strOrder">排序</param>
		/// <returns>返回符合条件行，以DataTable形式返回</returns>
		public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{    
		    string strSql1,strSql2;
		    int iLeft;
		
		    // Rows to skip before the page, with page numbers starting at 1. Page 1 with size 20
		    // skips 0; page 3 skips (3-1)*20 = 40 and returns rows 41 to 60.
		    iLeft=(p_iCurPage-1)*p_iPageSize;

			strSql1 = "select manuID,manuName,manuAddress,manuWebsite,manuContactor,EMail,QQ,manuTell,manuMobi,manuBrief,isTrash";
			strSql1 += " from shop_manufacturer";
        
	        // The count query gets the same condition but never the ORDER BY. SQL Server rejects
	        // ORDER BY on a non-aggregated column in an ungrouped count.
	        strSql2 = "select count(1) ";
	        strSql2 += " from shop_manufacturer ";

			// The != "" test runs first but is harmless for null: null != "" is true, and the null
			// test then makes the && false.
			if (p_strWhere != "" && p_strWhere!=null)
	        {
	            strSql1 = strSql1+" where "+p_strWhere;
	            strSql2 = strSql2+" where "+p_strWhere;
	        }
	        if (p_strOrder != "" && p_strOrder!=null)
	        {
	            strSql1 = strSql1+" order by " + p_strOrder;
	        }
	        // Neither query gets any parameters, so p_strWhere must be complete SQL with no @
	        // placeholders.
	        SqlParameter[] parameters=null;
	        DataTable dataTable=new DataTable();	       
	        try
	        {
	            // Gets the full query, the skip count and the page size, and returns the filled
	            // page table.
	            dataTable=SqlHelper.FillPageDataTable(strSql1,iLeft,p_iPageSize,parameters);
	        }
	        catch (System.Exception Ex)
	        {
	        	dataTable=null;
	            string Message=string.Empty;
		        Message="异常信息:"+Ex.Message+";SQL语句:"+strSql1.ToString();
		        throw new DALException(Message);
	        }
	        // The count runs after the page query and outside the try, so an error here reaches
	        // the caller as SqlHelper throws it, not as DALException.
	        object result=SqlHelper.ExecuteScalar(strSql2);
	        // count(1) comes back as a boxed int, so the direct cast works; a null result gives 0.
	        // With 45 matching rows and page size 20, the caller can show 3 pages.
	        p_iTotalRows=result==null?0:(int)result;
	        return dataTable;  
		} 

		/// <summary>
		/// 读取Manufacturer集合
		/// </summary>
		/// <param name="p_strSql">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			// Runs any caller-written SELECT, not only against this table, into a new DataTable
			// handed back to the caller.
			DataTable dataTable=new DataTable();
			// Null values are turned into DBNull; a null array is passed on as it is.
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
				// On success the filled table is returned from inside the try.
				SqlHelper.FillDataTable(p_strSql,dataTable,parameters);
				return dataTable;
			}
			catch(System.Exception Ex)
			{
				string Message=string.Empty;
				// The message includes the caller's SQL text exactly as given.
				Message="异常信息:"+Ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(Message);
			}	
		}
		
		/// <summary>
		/// 读取Manufacturer集合
		/// </summary>
        /// <param name="p_trans">事务管理器</param>
		/// <param name="p_strSql">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
		{
			// Transaction form: the query sees the transaction's uncommitted changes.
			DataTable dataTable=new DataTable();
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
				// Runs as CommandType.Text on p_trans's transaction.
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dataTable,parameters);
				return dataTable;
			}
			catch(System.Exception Ex)
			{
				string Message=string.Empty;
				Message="异常信息:"+Ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(Message);
			}	
		}
		
		/// <summary>
        /// 执行SQL语句,成功返回影响的行数，反之为0，参数以数组形式传入
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{  
			// Passes caller-built statements to SqlHelper; this table's name never appears here.
			int nRet=0;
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
                // Returns whatever count SqlHelper reports for the statement.
                nRet=SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception Ex)
            { 
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+cmdText;
                throw new DALException(Message);
            }
			return nRet;
		}

		/// <summary>
        /// 执行SQL语句,成功返回影响的行数，反之为0，参数以数组形式传入
        /// </summary>
        /// <param name="p_trans">事务管理器</param> 
        /// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{  
			// Transaction form of the passthrough; the statement's effects commit or roll back
			// with p_trans.
			int nRet=0;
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
                // Runs as plain text on the caller's transaction.
                nRet=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (System.Exception Ex)
            { 
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+cmdText;
                throw new DALException(Message);
            }
			return nRet;
		}
		 		
		/// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{  
			// Returns SqlHelper's result unchanged, including null, so callers must test it and
			// cast it themselves.
			object result=null;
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
                // Null values in the parameters were already replaced by DBNull above.
                result=SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception Ex)
            { 
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+cmdText;
                throw new DALException(Message);
            }
			return result;
		}
		
		/// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="p_trans">事务管理器</param> 
        /// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数</param>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{  
			// Transaction form of the scalar passthrough.
			object result=null;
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
                // Runs on p_trans's connection and transaction.
                result=SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (System.Exception Ex)
            { 
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+cmdText;
                throw new DALException(Message);
            }
			return result;
		}		
		#endregion
		
		#region IsExist

		/// <summary>
		/// 指示是否已存在相同数据, 返回TRUE或FALSE
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters) 
		{ 
			// A null or empty condition counts the whole table. The answer is then whether the
			// table has any rows at all.
			bool isExist=false;
			int nRet=0;
			StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_manufacturer");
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
		    	// count(1) comes back as a boxed int. Two matching rows give 2, so isExist becomes
		    	// true; 0 gives false.
		    	nRet=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
		    	if(nRet>0)
		    	{
		    		isExist=true;
		    	}
		    	else
		    	{
		    		isExist=false;
		    	}
		    }
		    catch (System.Exception Ex)
		    {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
		    }
		    return isExist;
		}
		
		/// <summary>
		/// 指示是否已存在相同数据, 返回TRUE或FALSE
		/// </summary>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters) 
		{ 
			bool isExist=false;
			int nRet=0;
			StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until the transaction
            // ends. No other session can add a matching row between this check and a later insert
            // on p_trans, but all other access to the table waits in the meantime.
            strSql.Append("select count(1) from shop_manufacturer WITH (TABLOCKX)");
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
		    	// Runs on the caller's transaction, which keeps the table lock after this call
		    	// returns.
		    	nRet=(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
		    	if(nRet>0)
		    	{
		    		isExist=true;
		    	}
		    	else
		    	{
		    		isExist=false;
		    	}
		    }
		    catch (System.Exception Ex)
		    {
                string Message=string.Empty;
                Message="异常信息:"+Ex.Message+";SQL语句:"+strSql.ToString();
                throw new DALException(Message);
		    }
		    // True when at least one row matched; the lock stays until the caller commits or rolls
		    // back.
		    return isExist;
		}
		#endregion
	}
}
