/*
 * Data access for the shop_memberInfo table, one row per memberID with sixteen columns. Every
 * operation comes in a plain form, where SqlHelper opens a connection per statement, and a
 * TransactionManager form that runs on p_trans.Trans so the caller commits or rolls back. Methods
 * turn null parameter values into DBNull, wrap any failure in DALException with the message and
 * SQL text, and handle lists with one statement per item. Reads map columns by position in
 * FillEntity, so the select lists must keep its column order.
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
	/// Implements IMemberInfo and keeps no fields, so each call builds its SQL and parameters from
	/// its arguments alone.
	/// </summary>
	public class MemberInfoDAL : IMemberInfo
	{
		#region IDBHelper 成员

		/// <summary>
		/// Inserts one member row with all sixteen columns on a connection SqlHelper opens and
		/// closes for this statement, returning the affected-row count SQL Server reports.
		/// </summary>
		public int Insert(MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_memberInfo(");
			// SqlClient binds text-command parameters by name, so the column and placeholder lists
			// set the mapping and the array below may follow any order.
			strSql.Append("memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(")");
			strSql.Append(" values (");
			// Sixteen placeholders for sixteen columns; a placeholder with no entry in the array
			// below makes SQL Server report that parameter as not supplied.
			strSql.Append("@memberID,@realName,@sex,@birthday,@realAdd,@realZip,@realTel,@mobilCode,@QQ,@ww,@skype,@MSN,@Yahoo,@ICQ,@answer,@answerKey)");

			SqlParameter[] parameters =
					{															
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@realName", SqlDbType.NVarChar),
						new SqlParameter("@sex", SqlDbType.NVarChar),
						new SqlParameter("@birthday", SqlDbType.NVarChar),
						new SqlParameter("@realAdd", SqlDbType.NVarChar),
						new SqlParameter("@realZip", SqlDbType.NVarChar),
						new SqlParameter("@realTel", SqlDbType.NVarChar),
						new SqlParameter("@mobilCode", SqlDbType.NVarChar),
						new SqlParameter("@QQ", SqlDbType.NVarChar),
						new SqlParameter("@ww", SqlDbType.NVarChar),
						new SqlParameter("@skype", SqlDbType.NVarChar),
						new SqlParameter("@MSN", SqlDbType.NVarChar),
						new SqlParameter("@Yahoo", SqlDbType.NVarChar),
						new SqlParameter("@ICQ", SqlDbType.NVarChar),
						new SqlParameter("@answer", SqlDbType.NVarChar),
						new SqlParameter("@answerKey", SqlDbType.NVarChar)};
			// Indexes follow the array above, 0 being @memberID and 15 @answerKey, so inserting a
			// column means shifting every index after it.
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.RealName;
			parameters[2].Value = entity.Sex;
			parameters[3].Value = entity.Birthday;
			parameters[4].Value = entity.RealAdd;
			parameters[5].Value = entity.RealZip;
			parameters[6].Value = entity.RealTel;
			parameters[7].Value = entity.MobilCode;
			parameters[8].Value = entity.QQ;
			parameters[9].Value = entity.Ww;
			parameters[10].Value = entity.Skype;
			parameters[11].Value = entity.MSN;
			parameters[12].Value = entity.Yahoo;
			parameters[13].Value = entity.ICQ;
			parameters[14].Value = entity.Answer;
			parameters[15].Value = entity.AnswerKey;

			foreach (SqlParameter parm in parameters)
			{
				// A parameter whose Value is null is not sent at all and SQL Server reports it as
				// not supplied; DBNull sends SQL NULL instead.
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// The statement commits on its own, outside any transaction the caller may hold.
				_RowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strErr = string.Empty;
				// Only the message and SQL text are carried over; parameter values and the inner
				// exception's stack are not part of the DALException.
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Inserts each member with its own statement and connection; the result counts statements
		/// that completed, not rows SQL Server reported.
		/// </summary>
		public int Insert(System.Collections.Generic.List<MemberInfo> entityList)
		{
			// An empty list runs nothing and returns 0.
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				// Built anew for each entity so each statement carries only that entity's values.
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_memberInfo(");
				strSql.Append("memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@memberID,@realName,@sex,@birthday,@realAdd,@realZip,@realTel,@mobilCode,@QQ,@ww,@skype,@MSN,@Yahoo,@ICQ,@answer,@answerKey)");

				// Same parameter shape as the single insert, so a column change has to be made in
				// all four insert methods.
				SqlParameter[] parameters =
						{															
							new SqlParameter("@memberID", SqlDbType.VarChar),
							new SqlParameter("@realName", SqlDbType.NVarChar),
							new SqlParameter("@sex", SqlDbType.NVarChar),
							new SqlParameter("@birthday", SqlDbType.NVarChar),
							new SqlParameter("@realAdd", SqlDbType.NVarChar),
							new SqlParameter("@realZip", SqlDbType.NVarChar),
							new SqlParameter("@realTel", SqlDbType.NVarChar),
							new SqlParameter("@mobilCode", SqlDbType.NVarChar),
							new SqlParameter("@QQ", SqlDbType.NVarChar),
							new SqlParameter("@ww", SqlDbType.NVarChar),
							new SqlParameter("@skype", SqlDbType.NVarChar),
							new SqlParameter("@MSN", SqlDbType.NVarChar),
							new SqlParameter("@Yahoo", SqlDbType.NVarChar),
							new SqlParameter("@ICQ", SqlDbType.NVarChar),
							new SqlParameter("@answer", SqlDbType.NVarChar),
							new SqlParameter("@answerKey", SqlDbType.NVarChar)};
				parameters[0].Value = entity.MemberID;
				parameters[1].Value = entity.RealName;
				parameters[2].Value = entity.Sex;
				parameters[3].Value = entity.Birthday;
				parameters[4].Value = entity.RealAdd;
				parameters[5].Value = entity.RealZip;
				parameters[6].Value = entity.RealTel;
				parameters[7].Value = entity.MobilCode;
				parameters[8].Value = entity.QQ;
				parameters[9].Value = entity.Ww;
				parameters[10].Value = entity.Skype;
				parameters[11].Value = entity.MSN;
				parameters[12].Value = entity.Yahoo;
				parameters[13].Value = entity.ICQ;
				parameters[14].Value = entity.Answer;
				parameters[15].Value = entity.AnswerKey;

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
					// Counts this entity once the statement returns, whatever it reported.
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// A failure stops the loop, and members inserted before it stay in the table
					// since each insert committed separately.
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Same insert run on p_trans.Trans; if BeginTransaction was not called, Trans is null,
		/// SqlHelper fails on trans.Connection and the error arrives as DALException.
		/// </summary>
		public int Insert(TransactionManager p_trans, MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_memberInfo(");
			strSql.Append("memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@memberID,@realName,@sex,@birthday,@realAdd,@realZip,@realTel,@mobilCode,@QQ,@ww,@skype,@MSN,@Yahoo,@ICQ,@answer,@answerKey)");

			SqlParameter[] parameters =
					{															
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@realName", SqlDbType.NVarChar),
						new SqlParameter("@sex", SqlDbType.NVarChar),
						new SqlParameter("@birthday", SqlDbType.NVarChar),
						new SqlParameter("@realAdd", SqlDbType.NVarChar),
						new SqlParameter("@realZip", SqlDbType.NVarChar),
						new SqlParameter("@realTel", SqlDbType.NVarChar),
						new SqlParameter("@mobilCode", SqlDbType.NVarChar),
						new SqlParameter("@QQ", SqlDbType.NVarChar),
						new SqlParameter("@ww", SqlDbType.NVarChar),
						new SqlParameter("@skype", SqlDbType.NVarChar),
						new SqlParameter("@MSN", SqlDbType.NVarChar),
						new SqlParameter("@Yahoo", SqlDbType.NVarChar),
						new SqlParameter("@ICQ", SqlDbType.NVarChar),
						new SqlParameter("@answer", SqlDbType.NVarChar),
						new SqlParameter("@answerKey", SqlDbType.NVarChar)};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.RealName;
			parameters[2].Value = entity.Sex;
			parameters[3].Value = entity.Birthday;
			parameters[4].Value = entity.RealAdd;
			parameters[5].Value = entity.RealZip;
			parameters[6].Value = entity.RealTel;
			parameters[7].Value = entity.MobilCode;
			parameters[8].Value = entity.QQ;
			parameters[9].Value = entity.Ww;
			parameters[10].Value = entity.Skype;
			parameters[11].Value = entity.MSN;
			parameters[12].Value = entity.Yahoo;
			parameters[13].Value = entity.ICQ;
			parameters[14].Value = entity.Answer;
			parameters[15].Value = entity.AnswerKey;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// The row is made permanent or undone only by the caller's Commit or Rollback; the
				// connection stays open here.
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
		/// Runs one insert per entity on the caller's transaction, so a Rollback after a failure
		/// removes every row this loop added.
		/// </summary>
		public int Insert(TransactionManager p_trans, System.Collections.Generic.List<MemberInfo> entityList)
		{
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_memberInfo(");
				strSql.Append("memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@memberID,@realName,@sex,@birthday,@realAdd,@realZip,@realTel,@mobilCode,@QQ,@ww,@skype,@MSN,@Yahoo,@ICQ,@answer,@answerKey)");

				SqlParameter[] parameters =
						{															
							new SqlParameter("@memberID", SqlDbType.VarChar),
							new SqlParameter("@realName", SqlDbType.NVarChar),
							new SqlParameter("@sex", SqlDbType.NVarChar),
							new SqlParameter("@birthday", SqlDbType.NVarChar),
							new SqlParameter("@realAdd", SqlDbType.NVarChar),
							new SqlParameter("@realZip", SqlDbType.NVarChar),
							new SqlParameter("@realTel", SqlDbType.NVarChar),
							new SqlParameter("@mobilCode", SqlDbType.NVarChar),
							new SqlParameter("@QQ", SqlDbType.NVarChar),
							new SqlParameter("@ww", SqlDbType.NVarChar),
							new SqlParameter("@skype", SqlDbType.NVarChar),
							new SqlParameter("@MSN", SqlDbType.NVarChar),
							new SqlParameter("@Yahoo", SqlDbType.NVarChar),
							new SqlParameter("@ICQ", SqlDbType.NVarChar),
							new SqlParameter("@answer", SqlDbType.NVarChar),
							new SqlParameter("@answerKey", SqlDbType.NVarChar)};
				parameters[0].Value = entity.MemberID;
				parameters[1].Value = entity.RealName;
				parameters[2].Value = entity.Sex;
				parameters[3].Value = entity.Birthday;
				parameters[4].Value = entity.RealAdd;
				parameters[5].Value = entity.RealZip;
				parameters[6].Value = entity.RealTel;
				parameters[7].Value = entity.MobilCode;
				parameters[8].Value = entity.QQ;
				parameters[9].Value = entity.Ww;
				parameters[10].Value = entity.Skype;
				parameters[11].Value = entity.MSN;
				parameters[12].Value = entity.Yahoo;
				parameters[13].Value = entity.ICQ;
				parameters[14].Value = entity.Answer;
				parameters[15].Value = entity.AnswerKey;

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					// Each call reuses the transaction's open connection; nothing here opens or
					// closes it.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// Throwing leaves the transaction open with the earlier inserts pending;
					// rolling back is left to the caller.
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Overwrites all fifteen non-key columns of the row whose memberID equals entity.MemberID;
		/// a null property sets its column to NULL rather than keeping the stored value.
		/// </summary>
		public int Update(MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			// The set list covers every column but the key, which only appears in the where
			// clause.
			strSql.Append("update  shop_memberInfo set ");
			strSql.Append("realName=@realName,");
			strSql.Append("sex=@sex,");
			strSql.Append("birthday=@birthday,");
			strSql.Append("realAdd=@realAdd,");
			strSql.Append("realZip=@realZip,");
			strSql.Append("realTel=@realTel,");
			strSql.Append("mobilCode=@mobilCode,");
			strSql.Append("QQ=@QQ,");
			strSql.Append("ww=@ww,");
			strSql.Append("skype=@skype,");
			strSql.Append("MSN=@MSN,");
			strSql.Append("Yahoo=@Yahoo,");
			strSql.Append("ICQ=@ICQ,");
			strSql.Append("answer=@answer,");
			strSql.Append("answerKey=@answerKey");
			// memberID itself is never changed; when no row has that key nothing happens and 0 is
			// returned.
			strSql.Append(" where memberID=@memberID ");

			SqlParameter[] parameters =
					{					
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@realName", SqlDbType.NVarChar),
						new SqlParameter("@sex", SqlDbType.NVarChar),
						new SqlParameter("@birthday", SqlDbType.NVarChar),
						new SqlParameter("@realAdd", SqlDbType.NVarChar),
						new SqlParameter("@realZip", SqlDbType.NVarChar),
						new SqlParameter("@realTel", SqlDbType.NVarChar),
						new SqlParameter("@mobilCode", SqlDbType.NVarChar),
						new SqlParameter("@QQ", SqlDbType.NVarChar),
						new SqlParameter("@ww", SqlDbType.NVarChar),
						new SqlParameter("@skype", SqlDbType.NVarChar),
						new SqlParameter("@MSN", SqlDbType.NVarChar),
						new SqlParameter("@Yahoo", SqlDbType.NVarChar),
						new SqlParameter("@ICQ", SqlDbType.NVarChar),
						new SqlParameter("@answer", SqlDbType.NVarChar),
						new SqlParameter("@answerKey", SqlDbType.NVarChar)};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.RealName;
			parameters[2].Value = entity.Sex;
			parameters[3].Value = entity.Birthday;
			parameters[4].Value = entity.RealAdd;
			parameters[5].Value = entity.RealZip;
			parameters[6].Value = entity.RealTel;
			parameters[7].Value = entity.MobilCode;
			parameters[8].Value = entity.QQ;
			parameters[9].Value = entity.Ww;
			parameters[10].Value = entity.Skype;
			parameters[11].Value = entity.MSN;
			parameters[12].Value = entity.Yahoo;
			parameters[13].Value = entity.ICQ;
			parameters[14].Value = entity.Answer;
			parameters[15].Value = entity.AnswerKey;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// A return of 0 means no matching member, not an error.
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
		/// Updates each member with its own statement; the count is of statements run, so an entity
		/// with no matching row still adds 1.
		/// </summary>
		public int Update(System.Collections.Generic.List<MemberInfo> entityList)
		{
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_memberInfo set ");
				strSql.Append("realName=@realName,");
				strSql.Append("sex=@sex,");
				strSql.Append("birthday=@birthday,");
				strSql.Append("realAdd=@realAdd,");
				strSql.Append("realZip=@realZip,");
				strSql.Append("realTel=@realTel,");
				strSql.Append("mobilCode=@mobilCode,");
				strSql.Append("QQ=@QQ,");
				strSql.Append("ww=@ww,");
				strSql.Append("skype=@skype,");
				strSql.Append("MSN=@MSN,");
				strSql.Append("Yahoo=@Yahoo,");
				strSql.Append("ICQ=@ICQ,");
				strSql.Append("answer=@answer,");
				strSql.Append("answerKey=@answerKey");
				strSql.Append(" where memberID=@memberID ");

				// This column and parameter list repeats in all four update methods, so a schema
				// change must touch each of them.
				SqlParameter[] parameters =
						{					
							new SqlParameter("@memberID", SqlDbType.VarChar),
							new SqlParameter("@realName", SqlDbType.NVarChar),
							new SqlParameter("@sex", SqlDbType.NVarChar),
							new SqlParameter("@birthday", SqlDbType.NVarChar),
							new SqlParameter("@realAdd", SqlDbType.NVarChar),
							new SqlParameter("@realZip", SqlDbType.NVarChar),
							new SqlParameter("@realTel", SqlDbType.NVarChar),
							new SqlParameter("@mobilCode", SqlDbType.NVarChar),
							new SqlParameter("@QQ", SqlDbType.NVarChar),
							new SqlParameter("@ww", SqlDbType.NVarChar),
							new SqlParameter("@skype", SqlDbType.NVarChar),
							new SqlParameter("@MSN", SqlDbType.NVarChar),
							new SqlParameter("@Yahoo", SqlDbType.NVarChar),
							new SqlParameter("@ICQ", SqlDbType.NVarChar),
							new SqlParameter("@answer", SqlDbType.NVarChar),
							new SqlParameter("@answerKey", SqlDbType.NVarChar)};
				parameters[0].Value = entity.MemberID;
				parameters[1].Value = entity.RealName;
				parameters[2].Value = entity.Sex;
				parameters[3].Value = entity.Birthday;
				parameters[4].Value = entity.RealAdd;
				parameters[5].Value = entity.RealZip;
				parameters[6].Value = entity.RealTel;
				parameters[7].Value = entity.MobilCode;
				parameters[8].Value = entity.QQ;
				parameters[9].Value = entity.Ww;
				parameters[10].Value = entity.Skype;
				parameters[11].Value = entity.MSN;
				parameters[12].Value = entity.Yahoo;
				parameters[13].Value = entity.ICQ;
				parameters[14].Value = entity.Answer;
				parameters[15].Value = entity.AnswerKey;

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
					// Example: three entities of which one memberID is absent still return 3.
					_RowsAffected++;
				}
				catch (Exception ex)
				{
					string strErr = string.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// Updates earlier in the list are already committed when a later one fails.
					throw new DALException(strErr);
				}
			}
			return _RowsAffected;
		}

		/// <summary>
		/// Transactional form of the single update; returns the rows the statement reported, 0 when
		/// no memberID matches.
		/// </summary>
		public int Update(TransactionManager p_trans, MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_memberInfo set ");
			strSql.Append("realName=@realName,");
			strSql.Append("sex=@sex,");
			strSql.Append("birthday=@birthday,");
			strSql.Append("realAdd=@realAdd,");
			strSql.Append("realZip=@realZip,");
			strSql.Append("realTel=@realTel,");
			strSql.Append("mobilCode=@mobilCode,");
			strSql.Append("QQ=@QQ,");
			strSql.Append("ww=@ww,");
			strSql.Append("skype=@skype,");
			strSql.Append("MSN=@MSN,");
			strSql.Append("Yahoo=@Yahoo,");
			strSql.Append("ICQ=@ICQ,");
			strSql.Append("answer=@answer,");
			strSql.Append("answerKey=@answerKey");
			strSql.Append(" where memberID=@memberID ");

			SqlParameter[] parameters =
					{					
						new SqlParameter("@memberID", SqlDbType.VarChar),
						new SqlParameter("@realName", SqlDbType.NVarChar),
						new SqlParameter("@sex", SqlDbType.NVarChar),
						new SqlParameter("@birthday", SqlDbType.NVarChar),
						new SqlParameter("@realAdd", SqlDbType.NVarChar),
						new SqlParameter("@realZip", SqlDbType.NVarChar),
						new SqlParameter("@realTel", SqlDbType.NVarChar),
						new SqlParameter("@mobilCode", SqlDbType.NVarChar),
						new SqlParameter("@QQ", SqlDbType.NVarChar),
						new SqlParameter("@ww", SqlDbType.NVarChar),
						new SqlParameter("@skype", SqlDbType.NVarChar),
						new SqlParameter("@MSN", SqlDbType.NVarChar),
						new SqlParameter("@Yahoo", SqlDbType.NVarChar),
						new SqlParameter("@ICQ", SqlDbType.NVarChar),
						new SqlParameter("@answer", SqlDbType.NVarChar),
						new SqlParameter("@answerKey", SqlDbType.NVarChar)};
			parameters[0].Value = entity.MemberID;
			parameters[1].Value = entity.RealName;
			parameters[2].Value = entity.Sex;
			parameters[3].Value = entity.Birthday;
			parameters[4].Value = entity.RealAdd;
			parameters[5].Value = entity.RealZip;
			parameters[6].Value = entity.RealTel;
			parameters[7].Value = entity.MobilCode;
			parameters[8].Value = entity.QQ;
			parameters[9].Value = entity.Ww;
			parameters[10].Value = entity.Skype;
			parameters[11].Value = entity.MSN;
			parameters[12].Value = entity.Yahoo;
			parameters[13].Value = entity.ICQ;
			parameters[14].Value = entity.Answer;
			parameters[15].Value = entity.AnswerKey;

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// Runs on the caller's open connection, which stays open after the call.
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
		/// One update per entity on the caller's transaction; earlier updates are undone only if
		/// the caller rolls back after a failure.
		/// </summary>
		public int Update(TransactionManager p_trans, System.Collections.Generic.List<MemberInfo> entityList)
		{
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_memberInfo set ");
				strSql.Append("realName=@realName,");
				strSql.Append("sex=@sex,");
				strSql.Append("birthday=@birthday,");
				strSql.Append("realAdd=@realAdd,");
				strSql.Append("realZip=@realZip,");
				strSql.Append("realTel=@realTel,");
				strSql.Append("mobilCode=@mobilCode,");
				strSql.Append("QQ=@QQ,");
				strSql.Append("ww=@ww,");
				strSql.Append("skype=@skype,");
				strSql.Append("MSN=@MSN,");
				strSql.Append("Yahoo=@Yahoo,");
				strSql.Append("ICQ=@ICQ,");
				strSql.Append("answer=@answer,");
				strSql.Append("answerKey=@answerKey");
				strSql.Append(" where memberID=@memberID ");

				SqlParameter[] parameters =
						{					
							new SqlParameter("@memberID", SqlDbType.VarChar),
							new SqlParameter("@realName", SqlDbType.NVarChar),
							new SqlParameter("@sex", SqlDbType.NVarChar),
							new SqlParameter("@birthday", SqlDbType.NVarChar),
							new SqlParameter("@realAdd", SqlDbType.NVarChar),
							new SqlParameter("@realZip", SqlDbType.NVarChar),
							new SqlParameter("@realTel", SqlDbType.NVarChar),
							new SqlParameter("@mobilCode", SqlDbType.NVarChar),
							new SqlParameter("@QQ", SqlDbType.NVarChar),
							new SqlParameter("@ww", SqlDbType.NVarChar),
							new SqlParameter("@skype", SqlDbType.NVarChar),
							new SqlParameter("@MSN", SqlDbType.NVarChar),
							new SqlParameter("@Yahoo", SqlDbType.NVarChar),
							new SqlParameter("@ICQ", SqlDbType.NVarChar),
							new SqlParameter("@answer", SqlDbType.NVarChar),
							new SqlParameter("@answerKey", SqlDbType.NVarChar)};
				parameters[0].Value = entity.MemberID;
				parameters[1].Value = entity.RealName;
				parameters[2].Value = entity.Sex;
				parameters[3].Value = entity.Birthday;
				parameters[4].Value = entity.RealAdd;
				parameters[5].Value = entity.RealZip;
				parameters[6].Value = entity.RealTel;
				parameters[7].Value = entity.MobilCode;
				parameters[8].Value = entity.QQ;
				parameters[9].Value = entity.Ww;
				parameters[10].Value = entity.Skype;
				parameters[11].Value = entity.MSN;
				parameters[12].Value = entity.Yahoo;
				parameters[13].Value = entity.ICQ;
				parameters[14].Value = entity.Answer;
				parameters[15].Value = entity.AnswerKey;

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
					// As in the non-transactional list form, a missing memberID still counts.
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
		/// Deletes by entity.MemberID only; every other property of entity is ignored.
		/// </summary>
		public int Delete(MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			// delete without from is valid T-SQL; the where clause below limits it to one key.
			strSql.Append("delete  shop_memberInfo ");
			strSql.Append(" where memberID= @memberID ");
			// This two-argument constructor infers the SQL type from the value instead of fixing
			// it as Insert and Update do.
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@memberID", entity.MemberID)};

			foreach (SqlParameter parm in parameters)
			{
				// With a null MemberID the condition becomes memberID = NULL, which matches no row
				// under the default ANSI_NULLS setting, so 0 is returned.
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// Returns the rows removed, 0 when the key is absent.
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
		/// Same as Delete(entity) but takes the memberID directly; returns 0 when no row has that
		/// key.
		/// </summary>
		public int Delete(string p_strKey)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_memberInfo ");
			strSql.Append(" where memberID= @memberID ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@memberID",p_strKey)};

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
		/// Deletes every row matching p_strWhere, which follows where unchanged and may name the
		/// supplied parameters; an empty condition leaves a bare where, which SQL Server rejects,
		/// so it comes back as DALException.
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_memberInfo ");
			strSql.Append(" where " + p_strWhere);

			// parameters may be null when the condition has no placeholders; SqlHelper then adds
			// none.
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
				// Returns the number of rows removed, which can be any count for a broad
				// condition.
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
		/// Deletes one member by key inside the caller's transaction; the returned count is 0 or
		/// the rows removed.
		/// </summary>
		public int Delete(TransactionManager p_trans, MemberInfo entity)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_memberInfo ");
			strSql.Append(" where memberID= @memberID ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@memberID", entity.MemberID)};

			foreach (SqlParameter parm in parameters)
			{
				if (parm.Value == null)
				{
					parm.Value = System.DBNull.Value;
				}
			}

			try
			{
				// Rows deleted here stay locked by the transaction until the caller commits or
				// rolls back.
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
		/// Key-based delete on the caller's transaction; the row can still be restored by Rollback
		/// until the caller commits.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_memberInfo ");
			strSql.Append(" where memberID= @memberID ");
			SqlParameter[] parameters = new SqlParameter[]
					{					
						new SqlParameter("@memberID",p_strKey)};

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
		/// Condition-based delete on the caller's transaction; p_strWhere is joined into the SQL
		/// the same way as in the plain form.
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_memberInfo ");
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
		/// Deletes each listed member separately and counts statements run, so a member already
		/// gone still adds 1; a failure stops the loop with earlier deletes already committed.
		/// </summary>
		public int Delete(System.Collections.Generic.List<MemberInfo> entityList)
		{
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_memberInfo ");
				strSql.Append(" where memberID= @memberID ");
				SqlParameter[] parameters = new SqlParameter[]
						{					
							new SqlParameter("@memberID", entity.MemberID)};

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
		/// One delete per entity on the caller's transaction, counted per statement rather than per
		/// row removed.
		/// </summary>
		public int Delete(TransactionManager p_trans, System.Collections.Generic.List<MemberInfo> entityList)
		{
			int _RowsAffected = 0;
			foreach (MemberInfo entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_memberInfo ");
				strSql.Append(" where memberID= @memberID ");
				SqlParameter[] parameters = new SqlParameter[]
						{					
							new SqlParameter("@memberID", entity.MemberID)};

				foreach (SqlParameter parm in parameters)
				{
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}

				try
				{
					// Each delete reuses the open connection; the count rises by one per statement
					// even if that memberID was already gone.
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
		/// Deletes every row of shop_memberInfo with no condition and returns how many were
		/// removed.
		/// </summary>
		public int Clear()
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_memberInfo ");

			try
			{
				// Passing null as the params array leaves the command without parameters.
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
		/// Removes all rows inside the caller's transaction, so a Rollback restores them.
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			int _RowsAffected = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_memberInfo ");

			try
			{
				// The transaction must not have been committed or rolled back yet, or its
				// connection is gone and the call fails.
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
		/// Reads one row into entity by column position 0 to 15, the order of every select list in
		/// this class; NULL becomes an empty string and values are trimmed, so padding from
		/// fixed-width char columns is dropped.
		/// </summary>
		public void FillEntity(MemberInfo entity, SqlDataReader rd)
		{
			// Precondition: the reader has a row, as Find checks with HasRows; only the first row
			// is read and later rows are left.
			rd.Read();
			// GetString needs a string-typed column; a column of another SQL type throws
			// InvalidCastException here.
			entity.MemberID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
			entity.RealName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
			entity.Sex = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
			entity.Birthday = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
			entity.RealAdd = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
			entity.RealZip = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
			entity.RealTel = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
			entity.MobilCode = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
			entity.QQ = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
			entity.Ww = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
			entity.Skype = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
			entity.MSN = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
			entity.Yahoo = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
			entity.ICQ = (rd[13] == DBNull.Value) ? "" : rd.GetString(13).Trim();
			entity.Answer = (rd[14] == DBNull.Value) ? "" : rd.GetString(14).Trim();
			entity.AnswerKey = (rd[15] == DBNull.Value) ? "" : rd.GetString(15).Trim();
		}

		/// <summary>
		/// Adds a new MemberInfo for each remaining row and keeps any items entityList already had;
		/// an empty reader adds nothing.
		/// </summary>
		public void FillEntity(System.Collections.Generic.List<MemberInfo> entityList, SqlDataReader rd)
		{
			while (rd.Read())
			{
				// A fresh object per row, so entities in the list never share state.
				MemberInfo entity = new MemberInfo();
				entity.MemberID = (rd[0] == DBNull.Value) ? "" : rd.GetString(0).Trim();
				entity.RealName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
				entity.Sex = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
				entity.Birthday = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
				entity.RealAdd = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
				entity.RealZip = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
				entity.RealTel = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
				entity.MobilCode = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
				entity.QQ = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
				entity.Ww = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
				entity.Skype = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
				entity.MSN = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
				entity.Yahoo = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
				entity.ICQ = (rd[13] == DBNull.Value) ? "" : rd.GetString(13).Trim();
				entity.Answer = (rd[14] == DBNull.Value) ? "" : rd.GetString(14).Trim();
				entity.AnswerKey = (rd[15] == DBNull.Value) ? "" : rd.GetString(15).Trim();
				// Entities are added in the reader's row order, which follows the order by when
				// one is given.
				entityList.Add(entity);
			}
		}

		/// <summary>
		/// Fills the caller's entity from the first row matching p_strWhere; only an empty string
		/// skips the where clause, while null appends a bare where and the query fails.
		/// </summary>
		public void Find(MemberInfo entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			// This column order must match FillEntity's positions and is repeated in each find and
			// in the two table readers.
			strSql.Append("select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(" from shop_memberInfo");
			// With no order by, which row FillEntity takes among several matches is up to SQL
			// Server.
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
				// The reader was opened with CloseConnection, so closing it in finally also closes
				// its connection.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					// This assignment changes only the local copy of the reference; the caller's
					// object keeps its prior values, so a miss shows as unchanged fields.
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
				if (rd != null)
				{
					// Runs even after a throw, so the reader and its connection are released on
					// every path.
					rd.Close();
				}
			}
		}

		/// <summary>
		/// Appends every row matching p_strWhere, sorted by p_strOrderBy, to entityList; both
		/// strings enter the SQL as written and only an empty string leaves a clause out.
		/// </summary>
		public void Find(System.Collections.Generic.List<MemberInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(" from shop_memberInfo");

			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

			if (p_strOrderBy != "")
			{
				// p_strOrderBy is raw SQL such as realName desc; a null value appends a bare order
				// by and fails like a null condition.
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
					// As in the single form, nulling the local reference does not reach the
					// caller; no rows means the list just gets no new items.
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
		/// Reads on the transaction's connection, so it sees rows the same transaction inserted or
		/// changed before commit.
		/// </summary>
		public void Find(TransactionManager p_trans, MemberInfo entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(" from shop_memberInfo");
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
				// This reader lacks CloseConnection, so the transaction's connection stays open
				// for the caller's later commands.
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
					// Closing matters: while a reader is open, another command on the same
					// connection fails unless MARS is enabled.
					rd.Close();
				}
			}
		}

		/// <summary>
		/// List form of the transactional find; rows are appended in p_strOrderBy order and a miss
		/// adds nothing.
		/// </summary>
		public void Find(TransactionManager p_trans, System.Collections.Generic.List<MemberInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey");
			strSql.Append(" from shop_memberInfo");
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
				// Uses the transaction's connection, which must not already have an open reader
				// from another call.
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
		/// Adds matching rows to p_dt; unlike Find, a null or empty condition or order skips its
		/// clause.
		/// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			strSql = "select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey from shop_memberInfo";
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
				// SqlHelper opens and closes its own connection for this read.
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
		/// Pages any table through SqlHelper.FillPageDataTable; this wrapper's error message omits
		/// the SQL text.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
            try
            {
				// All paging arguments pass through unchanged, so a page or size of 0 loads every
				// row.
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // Resets the total, which the inner call sets before loading the page and so may
                // already hold the row count when the page fill fails.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
		}

		/// <summary>
		/// Returns page p_iCurPage, counted from 1, of p_iPageSize members with the total matching
		/// count in p_iTotalRows; rows before the page are read and discarded client-side.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string strCountSql = string.Empty;

			int iStartIndex = 0;
			DataTable dtReturn = new DataTable();
			// Example: page 3 with size 15 gives (3-1)*15 = 30, so rows 30 to 44 come back; page 0
			// gives a negative start, which Fill rejects with ArgumentException.
			iStartIndex = (p_iCurPage - 1) * p_iPageSize;
			
			strSql = "select memberID,realName,sex,birthday,realAdd,realZip,realTel,mobilCode,QQ,ww,skype,MSN,Yahoo,ICQ,answer,answerKey";
			strSql += " from shop_memberInfo";
			strCountSql = "select count(1) ";
			strCountSql +=" from shop_memberInfo " ;

			if (p_strWhere != "" && p_strWhere != null)
			{
				strSql = strSql + " where " + p_strWhere;
				// The count uses the same condition, so the total matches the rows being paged.
				strCountSql = strCountSql +" where " + p_strWhere ;
			}

			if ((p_strOrder != "") && (p_strOrder != null))
			{
				strSql = strSql +" order by " + p_strOrder;
			}


			// No parameters exist in this form, so p_strWhere must hold literal values.
			SqlParameter[] parameters = null;
			
			try
			{
				// FillPageDataTable opens its own connection, so this paged read runs outside any
				// transaction.
				dtReturn = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
				dtReturn = null;
				string strErr = string.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			// The count runs after the page on a new connection and outside the try, so its
			// failure reaches the caller unwrapped; a null result would count as 0.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);//执行查询   
			return dtReturn;
		}

		/// <summary>
		/// Runs any SQL text, not only on shop_memberInfo, into a new DataTable with this class's
		/// DBNull conversion and DALException wrapping.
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
				// The table is created here, so its columns come straight from the query's result
				// set.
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
		/// Same as FillDataTable but on the caller's transaction, so it sees that transaction's
		/// uncommitted changes.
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
		/// General statement runner for any SQL text on its own connection, returning SQL Server's
		/// affected-row count.
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			int _retInt = 0;
			if (parameters != null)
			{
				foreach (SqlParameter parm in parameters)
				{
					// The caller's SqlParameter objects are changed in place, so a reused
					// parameter keeps DBNull afterwards.
					if (parm.Value == null)
					{
						parm.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
				// Values not passed as parameters must already be written into cmdText.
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
		/// Transactional form of ExecuteNonQuery; the work stays pending until the caller ends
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
				// Requires p_trans begun and not yet ended; otherwise Trans or its connection is
				// null and the call fails inside the try.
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
		/// Returns the raw first cell: null when the query yields no rows and DBNull when that cell
		/// is NULL, so callers test both before casting.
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
		/// Transactional scalar query on p_trans's connection, with the same null and DBNull
		/// results as the plain form.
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
		/// True when at least one row matches strWhere; a null or empty strWhere asks whether the
		/// table has any row.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{   
			bool _retBool = false;
			int _count = 0;
			StringBuilder strSql = new StringBuilder();
			// count(1) counts rows, NULL columns included.
			strSql.Append("select count(1) from shop_memberInfo");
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
				// count yields an int, so the unboxing cast matches; any positive count gives
				// true.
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

		/// <summary>
		/// Same existence check, but TABLOCKX takes an exclusive lock on the whole table, held
		/// until p_trans ends, so other sessions' writes to shop_memberInfo wait until then and a
		/// following insert in this transaction cannot race them.
		/// </summary>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool _retBool = false;
			int _count = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from shop_memberInfo WITH (TABLOCKX)");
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
				// Must run after BeginTransaction and before Commit or Rollback; the lock lasts
				// until one of those.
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
