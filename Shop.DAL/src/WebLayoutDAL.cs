/*
 * Reads and writes rows of the shop_webLayout table by building SQL text and handing it, with
 * SqlParameter arrays, to Common.Utility.SqlHelper. Every operation comes in two forms: one runs
 * on its own, and one takes a TransactionManager and runs on its Trans so the caller decides when
 * work is committed. Inserts and updates bind all nineteen data columns. Find and FillEntity share
 * one fixed column order, read back by ordinal. Before each call, null parameter values become
 * DBNull. Any database error is rethrown as DALException carrying the message and the SQL text.
 */
using System;
using System.Data;
/// <summary>
/// Shop.DAL.WebLayoutDAL
/// 功能：模版布局
/// </summary>
namespace Shop.DAL
{
	/// <summary>
	/// Implements Shop.IDAL.IWebLayout and has no fields, so each call builds its own SQL and
	/// parameters and calls never depend on one another. Overloads that take a TransactionManager
	/// pass p_trans.Trans to the helper. Those without one call the helper overloads that take no
	/// transaction.
	/// </summary>
	public class WebLayoutDAL : Shop.IDAL.IWebLayout
	{
		#region 添加
			/// <summary>
			/// 添加
			/// </summary>
			/// <param name="entity">WebLayout实体类</param>
			public int Insert(Shop.Model.WebLayout entity)
			{
                // Returns whatever SqlHelper.ExecuteNonQuery reports for the single INSERT,
                // unchanged. It stays 0 only if an exception is thrown, and then the DALException
                // leaves the method before the return is reached.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("insert into shop_webLayout(");
                // GUIDCode is not in the column list, so entity.GUIDCode is never written by any
                // Insert overload. The nineteen names here must stay in step with the nineteen
                // @placeholders two lines below and with the parameter array.
                strSql.Append("templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@templateName,@webName,@moduleName,@moduleBrief,@modulePosition,@subModulePosition,@moduleTitle,@moduleCSS1,@moduleCSS2,@moduleContent,@productTag,@displayCol,@displayCount,@isDisplay,@orderIndex,@moduleType,@isSystem,@isPublish,@editor)");
                // Parameter types follow the columns. Text fields are NVarChar, except
                // modulePosition, subModulePosition and editor, which are non-Unicode VarChar, so
                // their characters pass through the database code page. moduleContent is NText,
                // the three flags are Bit and the four counters are Int. No sizes are given, so
                // SqlClient takes the length from each value.
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                // Each index here must point at the parameter created in the same slot above:
                // parameters[13] is @isDisplay and gets IsDisplay. SqlClient matches parameters to
                // the SQL text by name, but these assignments match by position, so reordering the
                // array without reordering these lines puts values into the wrong columns.
                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.WebName;
                parameters[2].Value = entity.ModuleName;
                parameters[3].Value = entity.ModuleBrief;
                parameters[4].Value = entity.ModulePosition;
                parameters[5].Value = entity.SubModulePosition;
                parameters[6].Value = entity.ModuleTitle;
                parameters[7].Value = entity.ModuleCSS1;
                parameters[8].Value = entity.ModuleCSS2;
                parameters[9].Value = entity.ModuleContent;
                parameters[10].Value = entity.ProductTag;
                parameters[11].Value = entity.DisplayCol;
                parameters[12].Value = entity.DisplayCount;
                parameters[13].Value = entity.IsDisplay;
                parameters[14].Value = entity.OrderIndex;
                parameters[15].Value = entity.ModuleType;
                parameters[16].Value = entity.IsSystem;
                parameters[17].Value = entity.IsPublish;
                parameters[18].Value = entity.Editor;
                // SqlClient does not send a parameter whose Value is null as SQL NULL; it needs
                // DBNull.Value for that. This loop turns every unset reference property, such as a
                // null ModuleBrief, into a stored NULL rather than a failed command.
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                // Only ex.Message and the SQL text are passed to DALException, as a single string
                // after a fixed prefix. The SQL holds only @placeholders, so parameter values do
                // not appear in the message.
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }

                // Holds the helper's result, or 0 if that call returned nothing larger.
                return iRet;
			}
			/// <summary>
			/// 添加
			/// </summary>
			/// <param name="entityList">WebLayout实体</param>
			public int Insert(System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
				// Runs one INSERT per list item, in list order, each as its own helper call with
				// no shared transaction. The return value counts successful calls, not rows
				// reported by the helper. An empty list returns 0. A null list throws
				// NullReferenceException from the foreach, which is outside the try and so is not
				// wrapped.
				int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    // The builder and parameter array are rebuilt for each entity, because
                    // SqlParameter objects hold their values and are not reused across items.
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("insert into shop_webLayout(");
                    strSql.Append("templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                    strSql.Append(")");
                    strSql.Append(" values (");
                    strSql.Append("@templateName,@webName,@moduleName,@moduleBrief,@modulePosition,@subModulePosition,@moduleTitle,@moduleCSS1,@moduleCSS2,@moduleContent,@productTag,@displayCol,@displayCount,@isDisplay,@orderIndex,@moduleType,@isSystem,@isPublish,@editor)");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                    parameters[0].Value = entity.TemplateName;
                    parameters[1].Value = entity.WebName;
                    parameters[2].Value = entity.ModuleName;
                    parameters[3].Value = entity.ModuleBrief;
                    parameters[4].Value = entity.ModulePosition;
                    parameters[5].Value = entity.SubModulePosition;
                    parameters[6].Value = entity.ModuleTitle;
                    parameters[7].Value = entity.ModuleCSS1;
                    parameters[8].Value = entity.ModuleCSS2;
                    parameters[9].Value = entity.ModuleContent;
                    parameters[10].Value = entity.ProductTag;
                    parameters[11].Value = entity.DisplayCol;
                    parameters[12].Value = entity.DisplayCount;
                    parameters[13].Value = entity.IsDisplay;
                    parameters[14].Value = entity.OrderIndex;
                    parameters[15].Value = entity.ModuleType;
                    parameters[16].Value = entity.IsSystem;
                    parameters[17].Value = entity.IsPublish;
                    parameters[18].Value = entity.Editor;
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        // The helper's own return value is discarded; iRet rises by one only after
                        // a call returns without throwing. For a list of three where all succeed,
                        // the result is 3.
                        Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        // A failure on the second of three items throws here and stops the loop.
                        // The first item's INSERT has already run, and this method does nothing to
                        // undo it. The third is never attempted.
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
			/// <summary>
			/// 添加
			/// </summary>
            /// <param name="entity">WebLayout实体类</param>
            /// <param name="p_trans">SQL事务管理类</param>
            public int Insert(Common.Utility.TransactionManager p_trans, Shop.Model.WebLayout entity)
			{
                // Same statement and binding as the non-transactional single Insert, but executed
                // on p_trans.Trans with CommandType.Text. The row is part of the caller's
                // transaction and is kept or discarded by whatever the caller does with p_trans.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("insert into shop_webLayout(");
                strSql.Append("templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@templateName,@webName,@moduleName,@moduleBrief,@modulePosition,@subModulePosition,@moduleTitle,@moduleCSS1,@moduleCSS2,@moduleContent,@productTag,@displayCol,@displayCount,@isDisplay,@orderIndex,@moduleType,@isSystem,@isPublish,@editor)");
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.WebName;
                parameters[2].Value = entity.ModuleName;
                parameters[3].Value = entity.ModuleBrief;
                parameters[4].Value = entity.ModulePosition;
                parameters[5].Value = entity.SubModulePosition;
                parameters[6].Value = entity.ModuleTitle;
                parameters[7].Value = entity.ModuleCSS1;
                parameters[8].Value = entity.ModuleCSS2;
                parameters[9].Value = entity.ModuleContent;
                parameters[10].Value = entity.ProductTag;
                parameters[11].Value = entity.DisplayCol;
                parameters[12].Value = entity.DisplayCount;
                parameters[13].Value = entity.IsDisplay;
                parameters[14].Value = entity.OrderIndex;
                parameters[15].Value = entity.ModuleType;
                parameters[16].Value = entity.IsSystem;
                parameters[17].Value = entity.IsPublish;
                parameters[18].Value = entity.Editor;
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // p_trans.Trans is read inside the try, so a null p_trans surfaces as a
                    // DALException wrapping a NullReferenceException, not as a bare exception.
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 添加
			/// </summary>
            /// <param name="entityList">WebLayout实体</param>
            /// <param name="p_trans">SQL事务管理类</param>
            public int Insert(Common.Utility.TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
				// Per-item INSERT loop like the non-transactional list overload, but every
				// statement shares p_trans.Trans. If an item fails and the DALException
				// propagates, earlier items stay pending in that transaction; whether they persist
				// depends on the caller committing or rolling back.
				int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("insert into shop_webLayout(");
                    strSql.Append("templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                    strSql.Append(")");
                    strSql.Append(" values (");
                    strSql.Append("@templateName,@webName,@moduleName,@moduleBrief,@modulePosition,@subModulePosition,@moduleTitle,@moduleCSS1,@moduleCSS2,@moduleContent,@productTag,@displayCol,@displayCount,@isDisplay,@orderIndex,@moduleType,@isSystem,@isPublish,@editor)");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                    parameters[0].Value = entity.TemplateName;
                    parameters[1].Value = entity.WebName;
                    parameters[2].Value = entity.ModuleName;
                    parameters[3].Value = entity.ModuleBrief;
                    parameters[4].Value = entity.ModulePosition;
                    parameters[5].Value = entity.SubModulePosition;
                    parameters[6].Value = entity.ModuleTitle;
                    parameters[7].Value = entity.ModuleCSS1;
                    parameters[8].Value = entity.ModuleCSS2;
                    parameters[9].Value = entity.ModuleContent;
                    parameters[10].Value = entity.ProductTag;
                    parameters[11].Value = entity.DisplayCol;
                    parameters[12].Value = entity.DisplayCount;
                    parameters[13].Value = entity.IsDisplay;
                    parameters[14].Value = entity.OrderIndex;
                    parameters[15].Value = entity.ModuleType;
                    parameters[16].Value = entity.IsSystem;
                    parameters[17].Value = entity.IsPublish;
                    parameters[18].Value = entity.Editor;
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        // The helper result is ignored and the counter moves only after a call
                        // completes, so the return is the number of items handed to the database
                        // without error.
                        Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
		#endregion 添加

		#region 修改
			/// <summary>
			/// 修改
			/// </summary>
			/// <param name="entity">WebLayout实体类</param>
			public int Update(Shop.Model.WebLayout entity)
			{
                // Overwrites all nineteen data columns of the row whose GUIDCode equals
                // entity.GUIDCode; no column is left out. A property left null on the entity
                // becomes NULL in the row. An int or bool left at its default writes 0 or false.
                // To change one field, load the row into the entity first, for example with Find,
                // then change that field.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("update  shop_webLayout set ");
                strSql.Append("templateName=@templateName,");
                strSql.Append("webName=@webName,");
                strSql.Append("moduleName=@moduleName,");
                strSql.Append("moduleBrief=@moduleBrief,");
                strSql.Append("modulePosition=@modulePosition,");
                strSql.Append("subModulePosition=@subModulePosition,");
                strSql.Append("moduleTitle=@moduleTitle,");
                strSql.Append("moduleCSS1=@moduleCSS1,");
                strSql.Append("moduleCSS2=@moduleCSS2,");
                strSql.Append("moduleContent=@moduleContent,");
                strSql.Append("productTag=@productTag,");
                strSql.Append("displayCol=@displayCol,");
                strSql.Append("displayCount=@displayCount,");
                strSql.Append("isDisplay=@isDisplay,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("moduleType=@moduleType,");
                strSql.Append("isSystem=@isSystem,");
                strSql.Append("isPublish=@isPublish,");
                strSql.Append("editor=@editor");
                // The WHERE clause is the only thing that picks the row. If no row has this
                // GUIDCode the statement still runs without error, and the helper's result is
                // returned as is.
                strSql.Append(" where GUIDCode=@GUIDCode ");
                // @GUIDCode comes first in the array though it comes last in the SQL text.
                // SqlClient binds by name, so the order of the array against the text does not
                // matter. The index assignments below must still follow this array, which differs
                // by one from Insert's.
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                // Every data property sits one index higher than in Insert because slot 0 holds
                // the key. Copying Insert's assignment block here unchanged would put each value
                // one column off.
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.TemplateName;
                parameters[2].Value = entity.WebName;
                parameters[3].Value = entity.ModuleName;
                parameters[4].Value = entity.ModuleBrief;
                parameters[5].Value = entity.ModulePosition;
                parameters[6].Value = entity.SubModulePosition;
                parameters[7].Value = entity.ModuleTitle;
                parameters[8].Value = entity.ModuleCSS1;
                parameters[9].Value = entity.ModuleCSS2;
                parameters[10].Value = entity.ModuleContent;
                parameters[11].Value = entity.ProductTag;
                parameters[12].Value = entity.DisplayCol;
                parameters[13].Value = entity.DisplayCount;
                parameters[14].Value = entity.IsDisplay;
                parameters[15].Value = entity.OrderIndex;
                parameters[16].Value = entity.ModuleType;
                parameters[17].Value = entity.IsSystem;
                parameters[18].Value = entity.IsPublish;
                parameters[19].Value = entity.Editor;
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // The helper result is passed back unchanged to the caller.
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 修改
			/// </summary>
			/// <param name="entityList">WebLayout实体列表</param>
			public int Update(System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
                // One UPDATE per entity, each its own helper call without a shared transaction.
                // The return counts calls that completed, not rows changed. An empty list gives 0.
                // A null list throws NullReferenceException outside the try.
                int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("update  shop_webLayout set ");
                    strSql.Append("templateName=@templateName,");
                    strSql.Append("webName=@webName,");
                    strSql.Append("moduleName=@moduleName,");
                    strSql.Append("moduleBrief=@moduleBrief,");
                    strSql.Append("modulePosition=@modulePosition,");
                    strSql.Append("subModulePosition=@subModulePosition,");
                    strSql.Append("moduleTitle=@moduleTitle,");
                    strSql.Append("moduleCSS1=@moduleCSS1,");
                    strSql.Append("moduleCSS2=@moduleCSS2,");
                    strSql.Append("moduleContent=@moduleContent,");
                    strSql.Append("productTag=@productTag,");
                    strSql.Append("displayCol=@displayCol,");
                    strSql.Append("displayCount=@displayCount,");
                    strSql.Append("isDisplay=@isDisplay,");
                    strSql.Append("orderIndex=@orderIndex,");
                    strSql.Append("moduleType=@moduleType,");
                    strSql.Append("isSystem=@isSystem,");
                    strSql.Append("isPublish=@isPublish,");
                    strSql.Append("editor=@editor");
                    strSql.Append(" where GUIDCode=@GUIDCode ");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                    parameters[0].Value = entity.GUIDCode;
                    parameters[1].Value = entity.TemplateName;
                    parameters[2].Value = entity.WebName;
                    parameters[3].Value = entity.ModuleName;
                    parameters[4].Value = entity.ModuleBrief;
                    parameters[5].Value = entity.ModulePosition;
                    parameters[6].Value = entity.SubModulePosition;
                    parameters[7].Value = entity.ModuleTitle;
                    parameters[8].Value = entity.ModuleCSS1;
                    parameters[9].Value = entity.ModuleCSS2;
                    parameters[10].Value = entity.ModuleContent;
                    parameters[11].Value = entity.ProductTag;
                    parameters[12].Value = entity.DisplayCol;
                    parameters[13].Value = entity.DisplayCount;
                    parameters[14].Value = entity.IsDisplay;
                    parameters[15].Value = entity.OrderIndex;
                    parameters[16].Value = entity.ModuleType;
                    parameters[17].Value = entity.IsSystem;
                    parameters[18].Value = entity.IsPublish;
                    parameters[19].Value = entity.Editor;
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                        // Counting happens regardless of the helper's result. Three entities where
                        // one GUIDCode matches no row still return 3, so the count cannot show
                        // which keys were missing.
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        // An exception on one item aborts the rest. Updates already run for
                        // earlier items are not reverted by this method.
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
            /// <summary>
            /// 修改
            /// </summary>
            /// <param name="entity">WebLayout实体类</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.WebLayout entity)
			{
                // Full-row update like the single non-transactional overload, run inside
                // p_trans.Trans. Its effect only becomes permanent if the caller's transaction is
                // committed.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("update  shop_webLayout set ");
                strSql.Append("templateName=@templateName,");
                strSql.Append("webName=@webName,");
                strSql.Append("moduleName=@moduleName,");
                strSql.Append("moduleBrief=@moduleBrief,");
                strSql.Append("modulePosition=@modulePosition,");
                strSql.Append("subModulePosition=@subModulePosition,");
                strSql.Append("moduleTitle=@moduleTitle,");
                strSql.Append("moduleCSS1=@moduleCSS1,");
                strSql.Append("moduleCSS2=@moduleCSS2,");
                strSql.Append("moduleContent=@moduleContent,");
                strSql.Append("productTag=@productTag,");
                strSql.Append("displayCol=@displayCol,");
                strSql.Append("displayCount=@displayCount,");
                strSql.Append("isDisplay=@isDisplay,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("moduleType=@moduleType,");
                strSql.Append("isSystem=@isSystem,");
                strSql.Append("isPublish=@isPublish,");
                strSql.Append("editor=@editor");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.TemplateName;
                parameters[2].Value = entity.WebName;
                parameters[3].Value = entity.ModuleName;
                parameters[4].Value = entity.ModuleBrief;
                parameters[5].Value = entity.ModulePosition;
                parameters[6].Value = entity.SubModulePosition;
                parameters[7].Value = entity.ModuleTitle;
                parameters[8].Value = entity.ModuleCSS1;
                parameters[9].Value = entity.ModuleCSS2;
                parameters[10].Value = entity.ModuleContent;
                parameters[11].Value = entity.ProductTag;
                parameters[12].Value = entity.DisplayCol;
                parameters[13].Value = entity.DisplayCount;
                parameters[14].Value = entity.IsDisplay;
                parameters[15].Value = entity.OrderIndex;
                parameters[16].Value = entity.ModuleType;
                parameters[17].Value = entity.IsSystem;
                parameters[18].Value = entity.IsPublish;
                parameters[19].Value = entity.Editor;
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    // A null p_trans or an unusable Trans fails inside the try and arrives as a
                    // DALException.
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 修改
			/// </summary>
			/// <param name="entityList">WebLayout实体列表</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    public int Update(Common.Utility.TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
                // Loops like the non-transactional list Update but enlists every statement in
                // p_trans.Trans. A thrown DALException leaves the earlier updates pending in that
                // transaction for the caller to commit or roll back. The count includes only items
                // that completed.
                int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("update  shop_webLayout set ");
                    strSql.Append("templateName=@templateName,");
                    strSql.Append("webName=@webName,");
                    strSql.Append("moduleName=@moduleName,");
                    strSql.Append("moduleBrief=@moduleBrief,");
                    strSql.Append("modulePosition=@modulePosition,");
                    strSql.Append("subModulePosition=@subModulePosition,");
                    strSql.Append("moduleTitle=@moduleTitle,");
                    strSql.Append("moduleCSS1=@moduleCSS1,");
                    strSql.Append("moduleCSS2=@moduleCSS2,");
                    strSql.Append("moduleContent=@moduleContent,");
                    strSql.Append("productTag=@productTag,");
                    strSql.Append("displayCol=@displayCol,");
                    strSql.Append("displayCount=@displayCount,");
                    strSql.Append("isDisplay=@isDisplay,");
                    strSql.Append("orderIndex=@orderIndex,");
                    strSql.Append("moduleType=@moduleType,");
                    strSql.Append("isSystem=@isSystem,");
                    strSql.Append("isPublish=@isPublish,");
                    strSql.Append("editor=@editor");
                    strSql.Append(" where GUIDCode=@GUIDCode ");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new System.Data.SqlClient.SqlParameter("@templateName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@webName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleName", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleBrief", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@modulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@subModulePosition", SqlDbType.VarChar),
					new System.Data.SqlClient.SqlParameter("@moduleTitle", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS1", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleCSS2", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@moduleContent", SqlDbType.NText),
					new System.Data.SqlClient.SqlParameter("@productTag", SqlDbType.NVarChar),
					new System.Data.SqlClient.SqlParameter("@displayCol", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@displayCount", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isDisplay", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@orderIndex", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@moduleType", SqlDbType.Int),
					new System.Data.SqlClient.SqlParameter("@isSystem", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@isPublish", SqlDbType.Bit),
					new System.Data.SqlClient.SqlParameter("@editor", SqlDbType.VarChar)};
                    parameters[0].Value = entity.GUIDCode;
                    parameters[1].Value = entity.TemplateName;
                    parameters[2].Value = entity.WebName;
                    parameters[3].Value = entity.ModuleName;
                    parameters[4].Value = entity.ModuleBrief;
                    parameters[5].Value = entity.ModulePosition;
                    parameters[6].Value = entity.SubModulePosition;
                    parameters[7].Value = entity.ModuleTitle;
                    parameters[8].Value = entity.ModuleCSS1;
                    parameters[9].Value = entity.ModuleCSS2;
                    parameters[10].Value = entity.ModuleContent;
                    parameters[11].Value = entity.ProductTag;
                    parameters[12].Value = entity.DisplayCol;
                    parameters[13].Value = entity.DisplayCount;
                    parameters[14].Value = entity.IsDisplay;
                    parameters[15].Value = entity.OrderIndex;
                    parameters[16].Value = entity.ModuleType;
                    parameters[17].Value = entity.IsSystem;
                    parameters[18].Value = entity.IsPublish;
                    parameters[19].Value = entity.Editor;
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
		#endregion 修改

		#region 删除
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="entity">WebLayout实体类</param>
			public int Delete(Shop.Model.WebLayout entity)
			{
                // Removes the row whose GUIDCode equals entity.GUIDCode. Only that property of the
                // entity is read. The helper's result is returned unchanged.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                // The name/value constructor lets SqlClient infer the parameter type from
                // entity.GUIDCode's runtime type, unlike Update, which declares Decimal
                // explicitly. The null-to-DBNull loop below only matters if that value is null;
                // with a null value, WHERE GUIDCode = NULL matches nothing.
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="p_strKey">主键</param>
			public int Delete(string p_strKey)
			{
                // Deletes by a key given as text. A string value makes SqlClient send @GUIDCode as
                // NVarChar, so SQL Server converts it to compare with GUIDCode. A string that
                // cannot be converted fails the command and surfaces as DALException. A null key
                // becomes DBNull and matches no row.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", p_strKey)			};
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="p_strWhere">条件</param>
			/// <param name = "parameters">SqlParameter参数</param>
			public int Delete(string p_strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Deletes every row matched by p_strWhere, appended verbatim after " where ". Any
                // @names it uses must be supplied in parameters. An empty or null condition leaves
                // a bare " where " that the database rejects, so this overload cannot empty the
                // table; Clear does that. Example: p_strWhere "templateName=@t" with a parameter
                // @t.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where " + p_strWhere);
                // parameters is null only when a caller passes null explicitly. Calling with no
                // extra arguments gives an empty array, and the loop simply does nothing.
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
            /// <summary>
            /// 删除
            /// </summary>
            /// <param name="entity">WebLayout实体类</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    public int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.WebLayout entity)
			{
                // Same single-key delete as the entity overload, run on p_trans.Trans so the
                // removal is committed or rolled back with the caller's transaction.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="p_strKey">主键</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
			{
                // Text key inside the caller's transaction. The NVarChar-to-GUIDCode conversion
                // rule of the non-transactional string overload applies here too.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", p_strKey)			};
                foreach (System.Data.SqlClient.SqlParameter p in parameters)
                {
                    if (p.Value == null)
                    {
                        p.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
            /// <summary>
            /// 删除
            /// </summary>
            /// <param name="p_trans">SQL事务管理类</param>
            /// <param name="p_strWhere">条件</param>
            /// <param name = "parameters">SqlParameter参数</param>
		    public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Condition-based delete on p_trans.Trans. p_strWhere is appended as-is, so the
                // same empty-condition failure applies, and a null parameters array is passed
                // straight to the helper.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete  shop_webLayout ");
                strSql.Append(" where " + p_strWhere);
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="entityList">WebLayout实体列表</param>
			public int Delete(System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
				// One DELETE per entity by its GUIDCode, each run separately. iRet counts calls
				// that returned, so an entity whose key is already gone still adds 1. The first
				// failure stops the loop and leaves earlier deletions in place.
				int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("delete  shop_webLayout ");
                    strSql.Append(" where GUIDCode= @GUIDCode ");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", entity.GUIDCode)			};
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="entityList">WebLayout实体列表</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    public int Delete(Common.Utility.TransactionManager p_trans,System.Collections.Generic.List<Shop.Model.WebLayout> entityList)
			{
				// Per-entity deletes sharing p_trans.Trans. After a DALException the rows deleted
				// so far are still pending in the caller's transaction, and the count covers only
				// completed calls.
				int iRet = 0;
                System.Text.StringBuilder strSql;
                System.Data.SqlClient.SqlParameter[] parameters;
                foreach (Shop.Model.WebLayout entity in entityList)
                {
                    strSql = new System.Text.StringBuilder();
                    strSql.Append("delete  shop_webLayout ");
                    strSql.Append(" where GUIDCode= @GUIDCode ");
                    parameters = new System.Data.SqlClient.SqlParameter[] {
					new System.Data.SqlClient.SqlParameter("@GUIDCode", entity.GUIDCode)			};
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                    try
                    {
                        Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                        iRet++;
                    }
                    catch (Exception ex)
                    {
                        string strErrMsg = string.Empty;
                        strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                        throw new Common.Utility.DALException(strErrMsg);
                    }
                }
                return iRet;
			}
			/// <summary>
			/// 清空表
			/// </summary>
			public int Clear()
			{
                // Runs an unconditional DELETE, removing every row of shop_webLayout. It passes
                // null instead of a parameter array, since the statement has no placeholders.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete shop_webLayout ");
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
			/// <summary>
			/// 清空表
            /// </summary>
            /// <param name="p_trans">SQL事务管理类</param>
            public int Clear(Common.Utility.TransactionManager p_trans)
			{
                // Empties the table within p_trans.Trans. Until the caller commits, a rollback
                // restores the rows.
                int iRet = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("delete shop_webLayout ");
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
		#endregion 删除

		#region 实体填充
			/// <summary>
			/// 填充实体
			/// </summary>
			/// <param name="entity">WebLayout实体类</param>
			/// <param name="rd">SqlDataReader</param>
			public void FillEntity(Shop.Model.WebLayout entity,System.Data.SqlClient.SqlDataReader rd)
			{
				// Advances the reader once and copies the current row; the result of Read is not
				// checked. Callers must only pass a reader known to have rows, as Find does with
				// HasRows. Further rows are left unread.
				rd.Read();
                // Columns are read by ordinal, so this mapping depends on the exact select list
                // used by Find: 0 is GUIDCode, then 1 to 19 in the Insert column order. Adding or
                // reordering a column in that select breaks every line here. GetDecimal requires
                // GUIDCode to come back as decimal, and a NULL key becomes 0.
                entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
                // NULL strings become "" and others are trimmed, so a stored "  Top  " arrives as
                // "Top". Because Update writes every column, saving an entity loaded here stores
                // the trimmed text.
                entity.TemplateName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.WebName = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.ModuleName = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.ModuleBrief = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.ModulePosition = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
                entity.SubModulePosition = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.ModuleTitle = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
                entity.ModuleCSS1 = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
                entity.ModuleCSS2 = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
                entity.ModuleContent = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
                entity.ProductTag = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
                entity.DisplayCol = (rd[12] == DBNull.Value) ? 0 : rd.GetInt32(12);
                entity.DisplayCount = (rd[13] == DBNull.Value) ? 0 : rd.GetInt32(13);
                // The && stops at DBNull before GetBoolean runs, which would throw on a NULL
                // value, so a NULL flag reads as false.
                entity.IsDisplay = (rd[14] != DBNull.Value && rd.GetBoolean(14));
                entity.OrderIndex = (rd[15] == DBNull.Value) ? 0 : rd.GetInt32(15);
                entity.ModuleType = (rd[16] == DBNull.Value) ? 0 : rd.GetInt32(16);
                entity.IsSystem = (rd[17] != DBNull.Value && rd.GetBoolean(17));
                entity.IsPublish = (rd[18] != DBNull.Value && rd.GetBoolean(18));
                entity.Editor = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
			}
			/// <summary>
			/// 填充实体列表
			/// </summary>
			/// <param name="entityList">WebLayout实体类</param>
			/// <param name="rd">SqlDataReader</param>
			public void FillEntity(System.Collections.Generic.List<Shop.Model.WebLayout> entityList, System.Data.SqlClient.SqlDataReader rd)
			{
                // Creates one new entity per remaining row and applies the same ordinal mapping as
                // the single-row overload; a change to one mapping has to be made in both. A
                // reader with no rows adds nothing.
                while (rd.Read())
                {
                    Shop.Model.WebLayout entity = new Shop.Model.WebLayout();
                    entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
                    entity.TemplateName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                    entity.WebName = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                    entity.ModuleName = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
                    entity.ModuleBrief = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                    entity.ModulePosition = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
                    entity.SubModulePosition = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
                    entity.ModuleTitle = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
                    entity.ModuleCSS1 = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
                    entity.ModuleCSS2 = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
                    entity.ModuleContent = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
                    entity.ProductTag = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
                    entity.DisplayCol = (rd[12] == DBNull.Value) ? 0 : rd.GetInt32(12);
                    entity.DisplayCount = (rd[13] == DBNull.Value) ? 0 : rd.GetInt32(13);
                    entity.IsDisplay = (rd[14] != DBNull.Value && rd.GetBoolean(14));
                    entity.OrderIndex = (rd[15] == DBNull.Value) ? 0 : rd.GetInt32(15);
                    entity.ModuleType = (rd[16] == DBNull.Value) ? 0 : rd.GetInt32(16);
                    entity.IsSystem = (rd[17] != DBNull.Value && rd.GetBoolean(17));
                    entity.IsPublish = (rd[18] != DBNull.Value && rd.GetBoolean(18));
                    entity.Editor = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
                    // Rows are appended to the list the caller passed, which is never cleared, so
                    // existing items stay ahead of the new ones.
                    entityList.Add(entity);
                }
			}
		#endregion 实体填充

		#region 根据条件查询数据
			/// <summary>
			/// 根据条件查询
			/// </summary>
			/// <param name="entity">WebLayout实体</param>
			/// <param name="p_strWhere">查询条件</param>
			/// <param name="parameters">SqlParameter参数</param>
			public void Find(Shop.Model.WebLayout entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
				// Selects the twenty columns in the order FillEntity reads them, optionally
				// filtered by p_strWhere, and copies the first matching row into the caller's
				// entity object. No ORDER BY is added, so when several rows match, which one is
				// first is up to the database.
				System.Data.SqlClient.SqlDataReader rd = null;
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                sql.Append(" from shop_webLayout");
                // The condition is appended verbatim. Only an empty string skips it: a null
                // p_strWhere is not equal to "" and produces a bare " where ", which the database
                // rejects. GetDataTable and IsExist, by contrast, test for null as well.
                if (p_strWhere != "")
                {
                    sql.Append(" where " + p_strWhere);
                }
                // Parameters the caller set to null are rewritten to DBNull in place, so the
                // caller's SqlParameter objects come back changed.
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    // The reader comes from the helper and is checked for null as well as for
                    // HasRows before it is used.
                    rd = Common.Utility.SqlHelper.ExecuteReader(sql.ToString(), parameters);
                    if (rd == null || rd.HasRows == false)
                    {
                        entity = null;
                    }
                    else
                    {
                        // FillEntity reads only the first row, and only when HasRows is true, so
                        // an entity passed in with values keeps them when nothing matches.
                        FillEntity(entity, rd); ;
                    }
                }
                catch (Exception ex)
                {
                    entity = null;
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", sql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                finally
                {
                    // The reader is closed on every path: after a fill, after no rows, and after
                    // an exception, before the DALException leaves the method.
                    if (rd != null)
                    {
                        rd.Close();
                    }
                }
			}
			/// <summary>
			/// 根据条件查询
			/// </summary>
			/// <param name="entityList">WebLayout实体列表</param>
			/// <param name="p_strWhere">查询条件</param>
			/// <param name="p_strOrderBy">排序</param>
			/// <param name="parameters">SqlParameter参数</param>
			public void Find(System.Collections.Generic.List<Shop.Model.WebLayout> entityList, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] parameters)
			{
				// Same select as the single-entity Find plus an optional ORDER BY, and every
				// returned row is added to entityList. Both p_strWhere and p_strOrderBy are tested
				// only against "", so passing null for either adds a bare keyword and the query
				// fails.
				System.Data.SqlClient.SqlDataReader rd = null;
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                sql.Append(" from shop_webLayout");
                if (p_strWhere != "")
                {
                    sql.Append(" where " + p_strWhere);
                }
                if (p_strOrderBy != "")
                {
                    // For example, p_strOrderBy "orderIndex asc" yields "... order by orderIndex
                    // asc" after any where clause. The text is inserted unchanged.
                    sql.Append(" order by " + p_strOrderBy);
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    rd = Common.Utility.SqlHelper.ExecuteReader(sql.ToString(), parameters);
                    if (rd == null || rd.HasRows == false)
                    {
                        entityList = null;
                    }
                    else
                    {
                        // FillEntity appends to the existing list without clearing it, so calling
                        // twice with the same list and condition holds each row twice.
                        FillEntity(entityList, rd);
                    }
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", sql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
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
            /// 根据条件查询
            /// </summary>
            /// <param name="entity">WebLayout实体</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    /// <param name="p_strWhere">查询条件</param>
		    /// <param name="parameters">SqlParameter参数</param>
		    public void Find(Common.Utility.TransactionManager p_trans, Shop.Model.WebLayout entity, string p_strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
				// Single-row lookup run on p_trans.Trans, so it can see uncommitted changes made
				// earlier in that transaction. Otherwise it behaves like the non-transactional
				// Find, including reading only the first row.
				System.Data.SqlClient.SqlDataReader rd = null;
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                sql.Append(" from shop_webLayout");
                if (p_strWhere != "")
                {
                    sql.Append(" where " + p_strWhere);
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    // A null p_trans fails here inside the try and is reported as DALException;
                    // the finally still runs with rd still null.
                    rd = Common.Utility.SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                    if (rd == null || rd.HasRows == false)
                    {
                        entity = null;
                    }
                    else
                    {
                        FillEntity(entity, rd); ;
                    }
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", sql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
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
            /// 根据条件查询
            /// </summary>
            /// <param name="entityList">WebLayout实体列表</param>
		    /// <param name="p_trans">SQL事务管理类</param>
		    /// <param name="p_strWhere">查询条件</param>
		    /// <param name="p_strOrderBy">排序</param>
		    /// <param name="parameters">SqlParameter参数</param>
		    public void Find(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.WebLayout> entityList, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] parameters)
			{
				// List lookup inside the caller's transaction, with the same empty-string checks
				// on condition and ordering and the same append-without-clearing result.
				System.Data.SqlClient.SqlDataReader rd = null;
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor");
                sql.Append(" from shop_webLayout");
                if (p_strWhere != "")
                {
                    sql.Append(" where " + p_strWhere);
                }
                if (p_strOrderBy != "")
                {
                    sql.Append(" order by " + p_strOrderBy);
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    rd = Common.Utility.SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                    if (rd == null || rd.HasRows == false)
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
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", sql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                finally
                {
                    if (rd != null)
                    {
                        rd.Close();
                    }
                }
			}
		#endregion 根据条件查询数据

		#region 获取DataTable
			/// <summary>
			/// 获取DataTable
			/// </summary>
			/// <param name="p_dt">DataTable</param>
			/// <param name="p_strWhere">查询条件</param>
			/// <param name="p_strOrderBy">排序</param>
			/// <param name="parameters">SqlParameter参数</param>
			public void GetDataTable(System.Data.DataTable p_dt, string p_strWhere, string p_strOrderBy, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Loads the same twenty columns into the caller's DataTable, letting the helper
                // fill p_dt, with an optional condition and ordering. Unlike Find, a null
                // condition or ordering is simply skipped.
                string sql = string.Empty;
                sql = "select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor from shop_webLayout";
                // Both null and "" mean no filter; any other text is appended verbatim after "
                // where ".
                if (p_strWhere != null && p_strWhere != "")
                {
                    sql = sql + " where " + p_strWhere;
                }
                if (p_strOrderBy != null && p_strOrderBy != "")
                {
                    sql = sql + " order by " + p_strOrderBy;
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    // The table to fill is the one the caller supplied. Nothing is returned, and
                    // the results are only visible through p_dt.
                    Common.Utility.SqlHelper.FillDataTable(sql, p_dt, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", sql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
			}
			/// <summary>
			/// 获取DataTable
			/// </summary>
			/// <param name="p_strTableName">表名，可以是子查询、联表查询</param>
			/// <param name="p_strFields">查询字段</param>
			/// <param name="p_strKey">主键</param>
			/// <param name="p_strWhere">查询条件</param>
			/// <param name="p_iCurrentPage">当前第几页</param>
			/// <param name="p_iPageSize">一页大小</param>
			/// <param name="p_dt">一页数据</param>
			/// <param name="p_iTotalRows">总页数</param>
			public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt,out int p_iTotalRows)
			{
                // Passes every argument straight to SqlHelper.FillPageDataTable and adds nothing
                // but error wrapping. The table name, field list, key and condition are chosen by
                // the caller here, not fixed to shop_webLayout.
                try
                {
                    Common.Utility.SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
                }
                catch (Exception ex)
                {
                    // p_iTotalRows is an out parameter aliasing the caller's variable, so a caller
                    // that catches the DALException and reads its variable sees 0. The message
                    // here carries no SQL text and uses a different colon from the other handlers.
                    p_iTotalRows = 0;
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息：", ex.Message);
                    throw new Common.Utility.DALException(strErrMsg);
                }
			}
			/// <summary>
			/// 获取DataTable
			/// </summary>
			/// <param name="p_strWhere">查询条件</param>
			/// <param name="p_iPageSize">一页大小</param>
			/// <param name="p_iCurPage">当前页码</param>
			/// <param name="p_iTotalRows">总页数</param>
			/// <param name="p_strOrder">排序</param>
			public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
			{
                // Builds a data query and a count query that share one where clause, fetches one
                // page of rows through the helper, then runs the count separately. Despite its
                // description, p_iTotalRows receives the number of matching rows from count(1),
                // not a number of pages.
                string strSql = string.Empty;
                string strSqlCount = string.Empty;
                int iFirstRecord = 0;
                DataTable dt = new DataTable();

                // Zero-based offset of the first row on the page: page 3 with a page size of 20
                // gives (3 - 1) * 20 = 40, so rows 40 to 59. Page 1 gives 0. Page 0 gives -20,
                // which the helper receives unchanged.
                iFirstRecord = (p_iCurPage - 1) * p_iPageSize;
                strSql = "select GUIDCode,templateName,webName,moduleName,moduleBrief,modulePosition,subModulePosition,moduleTitle,moduleCSS1,moduleCSS2,moduleContent,productTag,displayCol,displayCount,isDisplay,orderIndex,moduleType,isSystem,isPublish,editor";
                strSql += " from shop_webLayout";

                // The count query takes the same condition but no ORDER BY, since ordering does
                // not change how many rows match.
                strSqlCount = "select count(1) ";
                strSqlCount += " from shop_webLayout ";


                if (p_strWhere != "" && p_strWhere != null)
                {
                    strSql = strSql + " where " + p_strWhere;
                    strSqlCount = strSqlCount + " where " + p_strWhere;
                }
                if (p_strOrder != "" && p_strOrder != null)
                {
                    strSql = strSql + " order by " + p_strOrder;
                }
                // No parameters are sent to either query, so p_strWhere must not refer to any
                // @name; every value has to be written into the condition text.
                System.Data.SqlClient.SqlParameter[] parameters = null;
                try
                {
                    // The new DataTable created at the start is replaced by the one the helper
                    // returns.
                    dt = Common.Utility.SqlHelper.FillPageDataTable(strSql, iFirstRecord, p_iPageSize, parameters);
                }
                catch (Exception ex)
                {
                    dt = null;
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                // count(1) comes back boxed as int, and the ?? 0 supplies a boxed int when the
                // scalar is null, so the unboxing cast holds either way. For 45 matching rows and
                // a page size of 20, p_iTotalRows is 45. This call is outside the try, so a
                // failure here is not wrapped in DALException.
                p_iTotalRows = (int)(Common.Utility.SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
                return dt;
			}
		#endregion 获取DataTable

		#region 获取DataTable
			/// <summary>
			/// 将查询结果填入table
			/// </summary>
			/// <param name="p_strSql">查询语句</param>
			/// <param name="parameters">SqlParameter参数</param>
			public System.Data.DataTable FillDataTable(string p_strSql,params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Runs any query text the caller supplies, not only against shop_webLayout, and
                // returns the rows in a new DataTable. The parameter nulls are rewritten to DBNull
                // first, as elsewhere.
                System.Data.DataTable dt = new System.Data.DataTable();
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    Common.Utility.SqlHelper.FillDataTable(p_strSql, dt, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", p_strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return dt;
			}
			/// <summary>
			/// 将查询结果填入table
            /// </summary>
            /// <param name="p_trans">SQL事务管理类</param>
            /// <param name="p_strSql">查询语句</param>
            /// <param name="parameters">SqlParameter参数</param>
            public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Same as the other FillDataTable, but the query runs on p_trans.Trans as
                // CommandType.Text, so it sees the transaction's uncommitted changes.
                System.Data.DataTable dt = new System.Data.DataTable();
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    Common.Utility.SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", p_strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return dt;
			}
		#endregion 获取DataTable

		#region ExecuteNonQuery
			/// <summary>
			/// 某数据SQL语句 Insert、Update、Delete..
			/// </summary>
			/// <param name="cmdText">待执行SQL语句</param>
			/// <param name = "parameters">SqlParameter参数</param>
			public int ExecuteNonQuery(string cmdText, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Runs any statement the caller passes, with only null-to-DBNull fixing and error
                // wrapping added, and returns the helper's result unchanged. The message on
                // failure includes cmdText, not the parameter values.
                int iRet = 0;
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(cmdText, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
            /// <summary>
            /// 某数据SQL语句 Insert、Update、Delete..
            /// </summary>
            /// <param name="p_trans">SQL事务管理类</param>
            /// <param name="cmdText">待执行SQL语句</param>
            /// <param name = "parameters">SqlParameter参数</param>
		    public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Transactional form of the raw statement call, enlisted in p_trans.Trans and
                // returning the helper's result as is.
                int iRet = 0;
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    iRet = Common.Utility.SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return iRet;
			}
		#endregion ExecuteNonQuery

		#region ExecuteScalar
			/// <summary>
			/// 执行 SQL 语句，返回结果集中的第一行第一列的一个值
			/// </summary>
			/// <param name="cmdText">待执行SQL语句</param>
			/// <param name = "parameters">SqlParameter参数</param>
			public object ExecuteScalar(string cmdText,params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Returns the helper's scalar result unchanged as object. Converting it to a
                // concrete type, and handling null or DBNull, is left to the caller.
                object objRet = null;
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    objRet = Common.Utility.SqlHelper.ExecuteScalar(cmdText, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return objRet;
			}
			/// <summary>
			/// 执行 SQL 语句，返回结果集中的第一行第一列的一个值
            /// </summary>
            /// <param name="p_trans">SQL事务管理类</param>
            /// <param name="cmdText">待执行SQL语句</param>
            /// <param name = "parameters">SqlParameter参数</param>
            public object ExecuteScalar(Common.Utility.TransactionManager p_trans, string cmdText, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Scalar query on p_trans.Trans, with the same conversions left to the caller.
                object objRet = null;
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    objRet = Common.Utility.SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return objRet;
			}
		#endregion ExecuteScalar

		#region 其他
			/// <summary>
			/// 根据条件判断记录是否存在
			/// </summary>
            /// <param name="strWhere">Where条件</param>
            /// <param name = "parameters">SqlParameter参数</param>
		    public bool IsExist(string strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Counts matching rows with select count(1) and reports true when the count is at
                // least 1. A null or empty strWhere counts the whole table, so the answer becomes
                // whether the table has any rows at all.
                bool IsExist = false;
                int iCount = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("select count(1) from shop_webLayout");
                if (strWhere != null && strWhere != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    // count(1) always yields one int row, so the unboxing cast holds. Example: a
                    // count of 2 gives true and a count of 0 gives false.
                    iCount = (int)Common.Utility.SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                    if (iCount > 0)
                    {
                        IsExist = true;
                    }
                    else
                    {
                        IsExist = false;
                    }
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return IsExist;
			}
            /// <summary>
            /// 根据条件判断记录是否存在
            /// </summary>
		    /// <param name="p_trans">SQL事务管理类</param>
            /// <param name="strWhere">Where条件</param>
            /// <param name = "parameters">SqlParameter参数</param>
            public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params System.Data.SqlClient.SqlParameter[] parameters)
			{
                // Same existence test, run on p_trans.Trans, with a table lock hint added to the
                // query.
                bool IsExist = false;
                int iCount = 0;
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                // TABLOCKX takes an exclusive lock on the whole table, which SQL Server keeps
                // until the surrounding transaction ends. Other sessions touching shop_webLayout
                // wait until p_trans commits or rolls back, and a check followed by an insert in
                // the same transaction sees no concurrent change in between.
                strSql.Append("select count(1) from shop_webLayout WITH (TABLOCKX)");
                if (strWhere != null && strWhere != "")
                {
                    strSql.Append(" where " + strWhere);
                }
                if (parameters != null)
                {
                    foreach (System.Data.SqlClient.SqlParameter p in parameters)
                    {
                        if (p.Value == null)
                        {
                            p.Value = System.DBNull.Value;
                        }
                    }
                }
                try
                {
                    iCount = (int)Common.Utility.SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    if (iCount > 0)
                    {
                        IsExist = true;
                    }
                    else
                    {
                        IsExist = false;
                    }
                }
                catch (Exception ex)
                {
                    string strErrMsg = string.Empty;
                    strErrMsg = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new Common.Utility.DALException(strErrMsg);
                }
                return IsExist;
			}
		#endregion 其他
	}
}
