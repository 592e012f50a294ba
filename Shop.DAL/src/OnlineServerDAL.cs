/*
 * Reads and writes rows of the shop_onlineServer table, whose four columns serverID, cServerCode,
 * orderIndex and isDisplay map onto the OnlineServer model. Each operation builds its SQL text,
 * replaces null parameter values with DBNull.Value and hands the statement to SqlHelper; any
 * exception comes back as a DALException whose message joins the original message with the SQL
 * text. Most operations come in pairs: one runs on its own, and one takes a TransactionManager and
 * passes its Trans so the statement joins that transaction. Reads go through a SqlDataReader whose
 * column order must match the select list, because FillEntity reads fields by ordinal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// Implements IOnlineServer with no fields, so one instance holds no state between calls and
	/// every method builds its own command and parameters.
	/// </summary>
	public class OnlineServerDAL : IOnlineServer
	{
		/// <summary>
		/// Inserts one entity and returns the affected-row count from ExecuteNonQuery, which is 1
		/// when the insert succeeds.
		/// </summary>
		public int Insert(OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      // The column list and the VALUES list must keep the same order, because the parameters are
      // matched to columns by position in the statement.
      strSql.Append("insert into shop_onlineServer(");
      strSql.Append("serverID,cServerCode,orderIndex,isDisplay");
      strSql.Append(")");
      strSql.Append(" values (");
      strSql.Append("@serverID,@cServerCode,@orderIndex,@isDisplay)");

      // Parameters are filled by index below, so index 0 must stay @serverID, 1 @cServerCode, 2
      // @orderIndex and 3 @isDisplay.
      SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
      
      parameters[0].Value = entity.ServerID;
      parameters[1].Value = entity.CServerCode;
      parameters[2].Value = entity.OrderIndex;
      parameters[3].Value = entity.IsDisplay;

      // ADO.NET treats a parameter whose Value is null as not supplied and the command fails,
      // while DBNull.Value sends SQL NULL; a null ServerID or CServerCode therefore becomes NULL
      // in the row.
      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			// Only the original exception's Message is carried into the DALException, together
			// with the SQL text so the failing statement can be seen in logs.
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
		}

  	/// <summary>
  	/// Inserts each entity with its own statement and returns how many statements ran without an
  	/// exception, not the summed row counts; for three entities that all succeed the result is 3.
  	/// An empty list returns 0.
  	/// </summary>
  	public int Insert(List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();
        		
        strSql.Append("insert into shop_onlineServer(");
        strSql.Append("serverID,cServerCode,orderIndex,isDisplay");
        strSql.Append(")");
        strSql.Append(" values (");
        strSql.Append("@serverID,@cServerCode,@orderIndex,@isDisplay)");

        SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
        
        parameters[0].Value = entity.ServerID;
        parameters[1].Value = entity.CServerCode;
        parameters[2].Value = entity.OrderIndex;
        parameters[3].Value = entity.IsDisplay;

        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
			  try
			  {
          // The affected-row count is ignored here; count grows once per statement that does not
          // throw.
          SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				  count++;
			  }
			  catch (Exception ex)
			  {
			  	string msg = string.Empty;
			  	msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
			  	// Throwing leaves the loop, so entities after the failing one are never sent.
			  	throw new DALException(msg);
			  }
      }
      return count;
		}

  	/// <summary>
  	/// Same insert as the single-entity overload, but run through the transaction held by p_trans;
  	/// commit or rollback is not done here.
  	/// </summary>
  	public int Insert(TransactionManager p_trans, OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      strSql.Append("insert into shop_onlineServer(");
      strSql.Append("serverID,cServerCode,orderIndex,isDisplay");
      strSql.Append(")");
      strSql.Append(" values (");
      strSql.Append("@serverID,@cServerCode,@orderIndex,@isDisplay)");

      SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
      
      parameters[0].Value = entity.ServerID;
      parameters[1].Value = entity.CServerCode;
      parameters[2].Value = entity.OrderIndex;
      parameters[3].Value = entity.IsDisplay;

      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
		}

  	/// <summary>
  	/// Transactional batch insert: every row is sent through the same p_trans.Trans, so the
  	/// caller's transaction decides whether the rows written before a failure are kept.
  	/// </summary>
  	public int Insert(TransactionManager p_trans, List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();
        		
        strSql.Append("insert into shop_onlineServer(");
        strSql.Append("serverID,cServerCode,orderIndex,isDisplay");
        strSql.Append(")");
        strSql.Append(" values (");
        strSql.Append("@serverID,@cServerCode,@orderIndex,@isDisplay)");

        SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
        
        parameters[0].Value = entity.ServerID;
        parameters[1].Value = entity.CServerCode;
        parameters[2].Value = entity.OrderIndex;
        parameters[3].Value = entity.IsDisplay;

        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
			  try
			  {
          SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				  count++;
			  }
			  catch (Exception ex)
			  {
			  	string msg = string.Empty;
			  	msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
			  	throw new DALException(msg);
			  }
      }
      return count;
		}

  	/// <summary>
  	/// Updates the three non-key columns of the row whose serverID equals entity.ServerID and
  	/// returns the number of rows changed; 0 means no row had that key.
  	/// </summary>
  	public int Update(OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();

      strSql.Append("update  shop_onlineServer set ");
      strSql.Append("cServerCode=@cServerCode,");
      strSql.Append("orderIndex=@orderIndex,");
      strSql.Append("isDisplay=@isDisplay");
      // serverID is only used to find the row and is never changed; to rename a key, delete and
      // insert instead.
      strSql.Append(" where serverID=@serverID ");

      // The parameter array keeps the same order as in Insert even though @serverID is used last
      // in this statement; names, not positions, bind them here.
      SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
					
      parameters[0].Value = entity.ServerID;
      parameters[1].Value = entity.CServerCode;
      parameters[2].Value = entity.OrderIndex;
      parameters[3].Value = entity.IsDisplay;

      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
		}

  	/// <summary>
  	/// Updates each entity in turn and returns how many statements ran without throwing, including
  	/// ones that matched no row; an empty list returns 0.
  	/// </summary>
  	public int Update(List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();

        strSql.Append("update  shop_onlineServer set ");
        strSql.Append("cServerCode=@cServerCode,");
        strSql.Append("orderIndex=@orderIndex,");
        strSql.Append("isDisplay=@isDisplay");
        strSql.Append(" where serverID=@serverID ");

        SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
					
        parameters[0].Value = entity.ServerID;
        parameters[1].Value = entity.CServerCode;
        parameters[2].Value = entity.OrderIndex;
        parameters[3].Value = entity.IsDisplay;

        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					count++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// A failing update stops the loop, so later entities in the list are not
					// updated.
					throw new DALException(msg);
				}
			}
			return count;
		}

  	/// <summary>
  	/// Same update as the single-entity overload, run inside the transaction held by p_trans.
  	/// </summary>
  	public int Update(TransactionManager p_trans, OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();

      strSql.Append("update  shop_onlineServer set ");
      strSql.Append("cServerCode=@cServerCode,");
      strSql.Append("orderIndex=@orderIndex,");
      strSql.Append("isDisplay=@isDisplay");
      strSql.Append(" where serverID=@serverID ");

      SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
					
      parameters[0].Value = entity.ServerID;
      parameters[1].Value = entity.CServerCode;
      parameters[2].Value = entity.OrderIndex;
      parameters[3].Value = entity.IsDisplay;

      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
		}

  	/// <summary>
  	/// Transactional batch update; all statements share p_trans.Trans and the return value counts
  	/// executed statements, not changed rows.
  	/// </summary>
  	public int Update(TransactionManager p_trans, List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();

        strSql.Append("update  shop_onlineServer set ");
        strSql.Append("cServerCode=@cServerCode,");
        strSql.Append("orderIndex=@orderIndex,");
        strSql.Append("isDisplay=@isDisplay");
        strSql.Append(" where serverID=@serverID ");

        SqlParameter[] parameters = {
					new SqlParameter("@serverID", SqlDbType.VarChar),
					new SqlParameter("@cServerCode", SqlDbType.NText),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isDisplay", SqlDbType.Bit)};
					
        parameters[0].Value = entity.ServerID;
        parameters[1].Value = entity.CServerCode;
        parameters[2].Value = entity.OrderIndex;
        parameters[3].Value = entity.IsDisplay;

        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					count++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
			return count;
		}

  	/// <summary>
  	/// Deletes the row whose serverID equals entity.ServerID and returns the number of rows
  	/// removed, 0 if none matched; only the key of the entity is read.
  	/// </summary>
  	public int Delete(OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where serverID= @serverID ");
			// This constructor takes the value directly, so the SQL type is inferred from the
			// value instead of being set to VarChar as in Insert.
			SqlParameter[] parameters = {new SqlParameter("@serverID",entity.ServerID)};
			foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }

    /// <summary>
    /// Deletes by key value alone; a null p_strKey is turned into DBNull, which the equality test
    /// in the WHERE clause does not match.
    /// </summary>
    public int Delete(string p_strKey)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where serverID= @serverID ");
			SqlParameter[] parameters = {new SqlParameter("@serverID",p_strKey)};
			foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }

    public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where " + p_strWhere);
      
			// Unlike the key-based deletes, parameters may be null here when the condition uses
			// none.
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }
		/// <summary>
		/// Key-based delete from an entity, run inside the transaction held by p_trans.
		/// </summary>
		public int Delete(TransactionManager p_trans,OnlineServer entity)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where serverID= @serverID ");
			SqlParameter[] parameters = {new SqlParameter("@serverID",entity.ServerID)};
			foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }

    /// <summary>
    /// Key-based delete from a string key, run inside the transaction held by p_trans.
    /// </summary>
    public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      		
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where serverID= @serverID ");
			SqlParameter[] parameters = {new SqlParameter("@serverID",p_strKey)};
			foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }

    /// <summary>
    /// Condition-based delete inside a transaction; p_strWhere is appended as raw SQL exactly as in
    /// the non-transactional overload.
    /// </summary>
    public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
		{
			int iRet = 0;
      StringBuilder strSql = new StringBuilder();
      strSql.Append("delete  shop_onlineServer ");
      strSql.Append(" where " + p_strWhere);
      
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return iRet;
    }

    /// <summary>
    /// Deletes each entity by key and returns how many delete statements ran without throwing, even
    /// those that matched no row.
    /// </summary>
    public int Delete(List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();
        		
        strSql.Append("delete  shop_onlineServer ");
        strSql.Append(" where serverID= @serverID ");
			  SqlParameter[] parameters = {new SqlParameter("@serverID",entity.ServerID)};
			  foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
			  try
			  {
          SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				  count++;
			  }
			  catch (Exception ex)
			  {
			  	string msg = string.Empty;
			  	msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
			  	throw new DALException(msg);
			  }
      }
      return count;
		}

    /// <summary>
    /// Transactional batch delete; all statements share p_trans.Trans, and a failure stops the loop
    /// at the failing entity.
    /// </summary>
    public int Delete(TransactionManager p_trans, List<OnlineServer> entityList)
		{
			int count = 0;
			foreach(OnlineServer entity in entityList)
			{
        StringBuilder strSql = new StringBuilder();
        		
        strSql.Append("delete  shop_onlineServer ");
        strSql.Append(" where serverID= @serverID ");
			  SqlParameter[] parameters = {new SqlParameter("@serverID",entity.ServerID)};
			  foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
			  try
			  {
          SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				  count++;
			  }
			  catch (Exception ex)
			  {
			  	string msg = string.Empty;
			  	msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
			  	throw new DALException(msg);
			  }
      }
      return count;
		}

  /// <summary>
  /// Removes every row of the table, since the statement has no WHERE clause, and returns the
  /// number of rows removed.
  /// </summary>
  public int  Clear()
  {
    int iRet = 0;
    StringBuilder strSql = new StringBuilder();
    strSql.Append("delete shop_onlineServer ");
    try
    {
      // No parameters are passed because the statement has none.
      iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
    }
    catch (Exception ex)
    {
      string msg = string.Empty;
      msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
      throw new DALException(msg);
    }
    return iRet;
  }
  /// <summary>
  /// Removes every row inside the transaction held by p_trans, so a rollback there restores them.
  /// </summary>
  public int Clear(TransactionManager p_trans)
  {
    int iRet = 0;
    StringBuilder strSql = new StringBuilder();
    strSql.Append("delete shop_onlineServer ");
    try
    {
      iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), null);
    }
    catch (Exception ex)
    {
      string msg = string.Empty;
      msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
      throw new DALException(msg);
    }
    return iRet;
  }

		/// <summary>
		/// Moves the reader to its first row and copies it into the given entity; any further rows
		/// are ignored. Callers must check that the reader has rows, because reading a field when
		/// Read returned false throws.
		/// </summary>
		public void FillEntity(OnlineServer entity, SqlDataReader rd)
		{
			rd.Read();
			// Fields are read by ordinal 0 to 3, which relies on the select list order serverID,
			// cServerCode, orderIndex, isDisplay. NULL strings become "", a NULL orderIndex
			// becomes 0, and strings are trimmed, so a padded value such as "abc  " comes back as
			// "abc".
			entity.ServerID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
			entity.CServerCode = (rd[1] == DBNull.Value) ? "" :rd.GetString(1).Trim();
			entity.OrderIndex = (rd[2] == DBNull.Value) ? 0 : rd.GetInt32(2);
			// A NULL isDisplay is read as false; the && skips GetBoolean when the field is NULL.
			entity.IsDisplay = (rd[3] != DBNull.Value) && rd.GetBoolean(3);
		}

		/// <summary>
		/// Reads every remaining row, creating a new OnlineServer for each and appending it to
		/// entityList; the list is not cleared first, so existing items stay in front.
		/// </summary>
		public void FillEntity(List<OnlineServer> entityList, SqlDataReader rd)
		{
			while(rd.Read())
			{
				OnlineServer entity = new OnlineServer();
			entity.ServerID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
			entity.CServerCode = (rd[1] == DBNull.Value) ? "" :rd.GetString(1).Trim();
			entity.OrderIndex = (rd[2] == DBNull.Value) ? 0 : rd.GetInt32(2);
			entity.IsDisplay = (rd[3] != DBNull.Value) && rd.GetBoolean(3);
				entityList.Add(entity);
			}
		}

	  public void Find(OnlineServer entity,string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select serverID,cServerCode,orderIndex,isDisplay");		
			strSql.Append(" from shop_onlineServer");
			if(p_strWhere != "" )
			{
				strSql.Append(" where "+p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// HasRows is checked before FillEntity because FillEntity reads fields without
				// checking the result of Read.
				if ((rd == null) || (!rd.HasRows))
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
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally
			{
			// The reader is closed in finally so it is released whether the read succeeds or
			// throws.
			if (rd != null)
			{
				rd.Close();
			}
			}
		}

	  /// <summary>
	  /// Loads all rows matching p_strWhere into entityList in the order given by p_strOrderBy, for
	  /// example "orderIndex asc"; an empty string for either part leaves that clause out.
	  /// </summary>
	  public void Find(List<OnlineServer> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select serverID,cServerCode,orderIndex,isDisplay");		
			strSql.Append(" from shop_onlineServer");
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			// The ORDER BY text is appended after the WHERE clause, which is the order SQL
			// requires.
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if ((rd == null) || (!rd.HasRows))
				{
					entityList = null;
				}
				else
				{
					// Rows are appended to the caller's list, so the same list receives the
					// results.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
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
	  /// Single-entity Find run through p_trans.Trans, so it sees rows written earlier in the same
	  /// transaction.
	  /// </summary>
	  public void Find(TransactionManager p_trans,OnlineServer entity,string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select serverID,cServerCode,orderIndex,isDisplay");		
			strSql.Append(" from shop_onlineServer");
			if(p_strWhere != "")
			{
				strSql.Append(" where "+p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if ((rd == null) || (!rd.HasRows))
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
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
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
	  /// List Find run through p_trans.Trans; the filter and sort strings are handled as in the
	  /// non-transactional overload.
	  /// </summary>
	  public void Find(TransactionManager p_trans,List<OnlineServer> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select serverID,cServerCode,orderIndex,isDisplay");		
			strSql.Append(" from shop_onlineServer");
			if(p_strWhere != "" )
			{
				strSql.Append(" where "+p_strWhere);
			}
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if ((rd == null) || (!rd.HasRows))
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
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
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
		/// Fills the caller's DataTable with the four columns, applying an optional condition and
		/// sort; here both null and empty strings mean no clause.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			strSql = "select serverID,cServerCode,orderIndex,isDisplay from shop_onlineServer";
			if (p_strWhere != null && p_strWhere != "")
			{
				strSql += " where " + p_strWhere;
			}
			if (p_strOrderBy != null && p_strOrderBy != "")
			{
				strSql = strSql + " order by " + p_strOrderBy;
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramerter in parameters)
				{
					if (paramerter.Value == null)
					{
						paramerter.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// SqlHelper fills p_dt in place, so rows are added to whatever the table already
				// holds.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
		}

		/// <summary>
		/// Passes every paging argument straight to SqlHelper.FillPageDataTable, which fills p_dt
		/// with one page of p_strTableName and reports the total row count through p_iTotalRows.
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
				string msg = string.Empty;
        msg = "异常信息："+ ex.Message;
				throw new DALException(msg);
			}
		}

		/// <summary>
		/// Returns one page of rows from this table together with the total number of rows matching
		/// p_strWhere.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
		{
			 string strSql = string.Empty;
      string strSql1 = string.Empty;
      int startResult =0;
      DataTable dtResult = new DataTable();
      // Converts the 1-based page number to a zero-based row offset; page 3 with a page size of 20
      // gives (3 - 1) * 20 = 40, so the page starts at the 41st row.
      startResult = ((p_iCurPage - 1) * p_iPageSize);
      	
      strSql = "select serverID,cServerCode,orderIndex,isDisplay";
      strSql = strSql + " from shop_onlineServer";
      		
      // The count query gets the same WHERE clause as the data query but no ORDER BY, so the total
      // covers every matching row, not just the page.
      strSql1 = "select count(1) ";
      strSql1 = strSql1 + " from shop_onlineServer ";
      
      if (p_strWhere != "" && p_strWhere != null)
      {
        strSql = strSql + " where " + p_strWhere;
        strSql1 = strSql1 + " where " + p_strWhere;
      }
      if (p_strOrder != "" && p_strOrder != null)
      {
        strSql = strSql + " order by " + p_strOrder;
      }
      
      // No parameters are passed, so p_strWhere must carry literal values rather than @names.
      SqlParameter[] parameters = null;
			try
			{
        dtResult = SqlHelper.FillPageDataTable(strSql, startResult,p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
				dtResult = null;
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			// The total is read after the page has been fetched, in a separate query.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql1) ?? 0);
			return dtResult;
		}

    /// <summary>
    /// Runs any SQL text the caller provides and returns its result in a new DataTable.
    /// </summary>
    public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			DataTable dt = new DataTable();
		  if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        SqlHelper.FillDataTable(p_strSql, dt, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
        throw new DALException(msg);
      }
      return dt;
    }

    /// <summary>
    /// Runs caller-provided SQL inside the transaction held by p_trans and returns the result in a
    /// new DataTable.
    /// </summary>
    public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
    {
      DataTable dt = new DataTable();
      if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text, p_strSql, dt, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
        throw new DALException(msg);
      }
      return dt;
    }

    /// <summary>
    /// Runs any non-query SQL text and returns the affected-row count reported by SqlHelper.
    /// </summary>
    public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			int iRet = 0;
		  if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
        throw new DALException(msg);
      }
      return iRet;
    }

    /// <summary>
    /// Runs non-query SQL text inside the transaction held by p_trans.
    /// </summary>
    public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
    {
      int iRet = 0;
      if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
        throw new DALException(msg);
      }
      return iRet;
    }

    /// <summary>
    /// Runs SQL text and returns the first column of the first row as an object, which the caller
    /// must cast.
    /// </summary>
    public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
      object objRet = null;
      if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        objRet = SqlHelper.ExecuteScalar(cmdText, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
        throw new DALException(msg);
      }
      return objRet;
		}

    /// <summary>
    /// Scalar query run through p_trans.Trans.
    /// </summary>
    public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
    {
      object objRet = null;
      if (parameters != null)
      {
        foreach (SqlParameter paramerter in parameters)
        {
          if (paramerter.Value == null)
          {
            paramerter.Value = DBNull.Value;
          }
        }
      }
      try
      {
        objRet = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
      }
      catch (Exception ex)
      {
        string msg = string.Empty;
        msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
        throw new DALException(msg);
      }
      return objRet;
    }

  /// <summary>
  /// Counts the rows matching strWhere and reports whether there is at least one; null or empty
  /// strWhere tests whether the table has any rows.
  /// </summary>
  public bool IsExist(string strWhere,params SqlParameter[] parameters)
	{
	  bool bReturn = false;
	  int iRet = 0;
	  StringBuilder strSql = new StringBuilder();
    strSql.Append("select count(1) from shop_onlineServer");
    if (strWhere != null && strWhere != "")
    {
      strSql.Append(" where " + strWhere);
    }
    if (parameters != null)
    {
      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
    }
	  try
	  {
		 // The count is converted through ToString and Int32.Parse, so a result of 5 becomes "5"
		 // and then 5; any count above zero gives true.
		 iRet = Int32.Parse(SqlHelper.ExecuteScalar(strSql.ToString(),parameters).ToString());

		  if (iRet > 0)
		  {
			  bReturn = true;
		  }
		  else
		  {
			  bReturn = false;
		  }
	  }
	  catch (Exception ex)
	  {
      string msg = string.Empty;
      msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
      throw new DALException(msg);
	  }
	  return bReturn;
	}
	/// <summary>
	/// Existence check inside the transaction held by p_trans.
	/// </summary>
	public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
	{
	  bool bReturn = false;
	  int iRet = 0;
	  StringBuilder strSql = new StringBuilder();
    // TABLOCKX asks SQL Server for an exclusive lock on the whole table; inside a transaction the
    // lock is kept until the transaction ends, so other sessions wait to read or write the table
    // until then.
    strSql.Append("select count(1) from shop_onlineServer WITH (TABLOCKX)");
    if (strWhere != null && strWhere!= "")
    {
      strSql.Append(" where " + strWhere);
    }
    if (parameters != null)
    {
      foreach (SqlParameter paramerter in parameters)
      {
        if (paramerter.Value == null)
        {
          paramerter.Value = DBNull.Value;
        }
      }
    }
	  try
	  {
		 // Runs the count through p_trans.Trans so the lock is taken as part of that transaction.
		 iRet = Int32.Parse(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters).ToString());
		  if (iRet > 0)
		  {
			  bReturn = true;
		  }
		  else
		  {
			  bReturn = false;
		  }
	  }
	  catch (Exception ex)
	  {
      string msg = string.Empty;
      msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
      throw new DALException(msg);
	  }
	  return bReturn;
	}
	}
}
