/*
 * Reads and writes rows of the shop_siteImageSet table, which holds size pairs, mark text and
 * image settings, default image paths and a bit flag keyed by a decimal GUIDCode column, and
 * carries them in SiteImageSet objects. Most operations come in pairs: one runs on a connection
 * SqlHelper manages itself, the other passes p_trans.Trans so the statement joins a transaction
 * the caller owns and later commits or rolls back. Most methods build their SQL text, swap null
 * parameter values for DBNull.Value, call SqlHelper, and turn exceptions raised in their try
 * blocks into DALException. Reads flow from a select statement into a SqlDataReader and then into
 * FillEntity, which depends on the select list's column order. Where and order-by strings from
 * callers are spliced into the SQL text as given, while values travel as SqlParameter objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// The class has no fields and keeps no state between calls; every method creates its own
    /// StringBuilder and SqlParameter objects, so one instance can serve any number of calls.
    /// </summary>
    public class SiteImageSetDAL:ISiteImageSet
    { 
     
        /// <summary>
        /// 增加实体数据
        /// </summary> 
        /// <param name="entity">实体对象</param>
        public int Insert(SiteImageSet entity)
        {
            // Returns whatever SqlHelper.ExecuteNonQuery reports for this single insert; a failure
            // throws instead of returning, so the initial 0 comes back only if that call itself
            // returns 0.
            int rowsAffected=0; 
            StringBuilder strSql=new StringBuilder(); 
            // GUIDCode is not in the column list, so the new row's key comes from the table's own
            // definition and is not known to the caller after this call.
            strSql.Append("insert into shop_siteImageSet(");            
            strSql.Append("miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");            
            strSql.Append(")");            
            strSql.Append(" values (");            
            // Every @name here needs a SqlParameter of the same name in the array below; SqlClient
            // binds parameters by name, so their order in the array only matters for the index
            // assignments that follow.
            strSql.Append("@miniatureWidth,@miniatureHeight,@particularWidth,@particularHeight,@albumWidth,@albumHeight,@markText,@markTextPosition,@markTextSize,@markTextColor,@markImg,@markImgPosition,@transparence,@watermark,@miniatureDefaultImg,@particularDefaultImg,@albumDefaultImg,@magnifier)");            
            
            // Each parameter gets an explicit type instead of one inferred from its value: Int for
            // the size and position columns, NVarChar only for markText, VarChar for the other
            // string columns and Bit for magnifier. No Size is set, so the provider takes the
            // length from each value.
            SqlParameter[] parameters ={
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
            // Values are assigned by array index, so each index must match where the same-named
            // parameter sits in the array: here index 0 is @miniatureWidth and 17 is @magnifier,
            // while in Update every value moves one slot later because @GUIDCode is at index 0.
            parameters[0].Value = entity.MiniatureWidth;
            parameters[1].Value = entity.MiniatureHeight;
            parameters[2].Value = entity.ParticularWidth;
            parameters[3].Value = entity.ParticularHeight;
            parameters[4].Value = entity.AlbumWidth;
            parameters[5].Value = entity.AlbumHeight;
            parameters[6].Value = entity.MarkText;
            parameters[7].Value = entity.MarkTextPosition;
            parameters[8].Value = entity.MarkTextSize;
            parameters[9].Value = entity.MarkTextColor;
            parameters[10].Value = entity.MarkImg;
            parameters[11].Value = entity.MarkImgPosition;
            parameters[12].Value = entity.Transparence;
            parameters[13].Value = entity.Watermark;
            parameters[14].Value = entity.MiniatureDefaultImg;
            parameters[15].Value = entity.ParticularDefaultImg;
            parameters[16].Value = entity.AlbumDefaultImg;
            parameters[17].Value = entity.Magnifier;
            
            // Only reference-typed values can be null here; a SqlParameter whose Value is null is
            // not sent as SQL NULL, so each null is replaced with DBNull.Value, which the provider
            // sends as NULL.
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            
            
            // No transaction is passed, so the insert runs on a connection SqlHelper manages and
            // is committed on its own.
            try
			{
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);                
			}
			catch (Exception ex)
			{
                // The message is a label, the original exception message, a semicolon, a second
                // label and the full SQL text; parameter values are not included, and the original
                // exception is not attached, so the stack trace of the database error ends here.
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 增加实体List数据
        /// </summary> 
        /// <param name="entityList">实体对象List</param>
        public int Insert(List<SiteImageSet> entityList)
        {
            // Counts statements that completed, not the value SqlHelper returns: every successful
            // call adds exactly one, so a list of three entities gives 3.
            int rowsAffected = 0;
            
            // Entities are inserted one statement at a time in list order. An empty list returns 0
            // without touching the database; a null list throws NullReferenceException here,
            // outside any try block, so it is not wrapped in DALException.
            foreach (SiteImageSet entity in entityList)
            {
                // The SQL text and all parameter objects are rebuilt for every entity, so no
                // SqlParameter instance is given to more than one command.
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("insert into shop_siteImageSet(");            
                strSql.Append("miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");            
                strSql.Append(")");            
                strSql.Append(" values (");            
                strSql.Append("@miniatureWidth,@miniatureHeight,@particularWidth,@particularHeight,@albumWidth,@albumHeight,@markText,@markTextPosition,@markTextSize,@markTextColor,@markImg,@markImgPosition,@transparence,@watermark,@miniatureDefaultImg,@particularDefaultImg,@albumDefaultImg,@magnifier)");            
                SqlParameter[] parameters ={
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
                // Same index-to-parameter mapping as the single-entity Insert: index 0 is
                // MiniatureWidth and index 17 is Magnifier.
                parameters[0].Value = entity.MiniatureWidth;
                parameters[1].Value = entity.MiniatureHeight;
                parameters[2].Value = entity.ParticularWidth;
                parameters[3].Value = entity.ParticularHeight;
                parameters[4].Value = entity.AlbumWidth;
                parameters[5].Value = entity.AlbumHeight;
                parameters[6].Value = entity.MarkText;
                parameters[7].Value = entity.MarkTextPosition;
                parameters[8].Value = entity.MarkTextSize;
                parameters[9].Value = entity.MarkTextColor;
                parameters[10].Value = entity.MarkImg;
                parameters[11].Value = entity.MarkImgPosition;
                parameters[12].Value = entity.Transparence;
                parameters[13].Value = entity.Watermark;
                parameters[14].Value = entity.MiniatureDefaultImg;
                parameters[15].Value = entity.ParticularDefaultImg;
                parameters[16].Value = entity.AlbumDefaultImg;
                parameters[17].Value = entity.Magnifier;
                
                // Null values become DBNull.Value for each entity separately, as in the single
                // insert.
                foreach(SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                
                // No transaction spans the loop, so each insert commits on its own: if the third
                // of five entities fails, the first two stay in the table, the DALException
                // propagates and the count of 2 never reaches the caller.
                try
			    {
                    // The value returned by SqlHelper is ignored here; only success or failure of
                    // the call affects the count.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }

        /// <summary>
        /// 增加实体数据
        /// </summary> 
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        public int Insert(TransactionManager p_trans,SiteImageSet entity)
        {
            // Builds the same statement and parameters as Insert(SiteImageSet); only the way it is
            // executed differs.
            int rowsAffected=0; 
            StringBuilder strSql=new StringBuilder(); 
            strSql.Append("insert into shop_siteImageSet(");            
            strSql.Append("miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");            
            strSql.Append(")");            
            strSql.Append(" values (");            
            strSql.Append("@miniatureWidth,@miniatureHeight,@particularWidth,@particularHeight,@albumWidth,@albumHeight,@markText,@markTextPosition,@markTextSize,@markTextColor,@markImg,@markImgPosition,@transparence,@watermark,@miniatureDefaultImg,@particularDefaultImg,@albumDefaultImg,@magnifier)");            
            
            SqlParameter[] parameters ={
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
            parameters[0].Value = entity.MiniatureWidth;
            parameters[1].Value = entity.MiniatureHeight;
            parameters[2].Value = entity.ParticularWidth;
            parameters[3].Value = entity.ParticularHeight;
            parameters[4].Value = entity.AlbumWidth;
            parameters[5].Value = entity.AlbumHeight;
            parameters[6].Value = entity.MarkText;
            parameters[7].Value = entity.MarkTextPosition;
            parameters[8].Value = entity.MarkTextSize;
            parameters[9].Value = entity.MarkTextColor;
            parameters[10].Value = entity.MarkImg;
            parameters[11].Value = entity.MarkImgPosition;
            parameters[12].Value = entity.Transparence;
            parameters[13].Value = entity.Watermark;
            parameters[14].Value = entity.MiniatureDefaultImg;
            parameters[15].Value = entity.ParticularDefaultImg;
            parameters[16].Value = entity.AlbumDefaultImg;
            parameters[17].Value = entity.Magnifier;
            
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            
            
            // A null p_trans throws NullReferenceException when Trans is read inside this try, so
            // it surfaces as DALException rather than as the raw exception.
            try
			{
				// Passing p_trans.Trans makes the insert part of the caller's transaction, so it
				// is kept or undone along with the caller's other work at commit or rollback;
				// CommandType.Text marks the string as a SQL statement rather than a stored
				// procedure name.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 增加实体List数据
        /// </summary> 
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象List</param>
        public int Insert(TransactionManager p_trans,List<SiteImageSet> entityList)
        {
            // Counts completed statements, one per entity, as in Insert(List<SiteImageSet>).
            int rowsAffected = 0;
            
            // All inserts share p_trans. A failure partway through throws DALException and leaves
            // the earlier inserts pending in that transaction, so the caller's commit or rollback
            // decides whether the partial batch stays.
            foreach (SiteImageSet entity in entityList)
            {
                // Fresh SQL text and parameters for every entity, as in the non-transaction list
                // insert.
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("insert into shop_siteImageSet(");            
                strSql.Append("miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");            
                strSql.Append(")");            
                strSql.Append(" values (");            
                strSql.Append("@miniatureWidth,@miniatureHeight,@particularWidth,@particularHeight,@albumWidth,@albumHeight,@markText,@markTextPosition,@markTextSize,@markTextColor,@markImg,@markImgPosition,@transparence,@watermark,@miniatureDefaultImg,@particularDefaultImg,@albumDefaultImg,@magnifier)");            
                SqlParameter[] parameters ={
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
                parameters[0].Value = entity.MiniatureWidth;
                parameters[1].Value = entity.MiniatureHeight;
                parameters[2].Value = entity.ParticularWidth;
                parameters[3].Value = entity.ParticularHeight;
                parameters[4].Value = entity.AlbumWidth;
                parameters[5].Value = entity.AlbumHeight;
                parameters[6].Value = entity.MarkText;
                parameters[7].Value = entity.MarkTextPosition;
                parameters[8].Value = entity.MarkTextSize;
                parameters[9].Value = entity.MarkTextColor;
                parameters[10].Value = entity.MarkImg;
                parameters[11].Value = entity.MarkImgPosition;
                parameters[12].Value = entity.Transparence;
                parameters[13].Value = entity.Watermark;
                parameters[14].Value = entity.MiniatureDefaultImg;
                parameters[15].Value = entity.ParticularDefaultImg;
                parameters[16].Value = entity.AlbumDefaultImg;
                parameters[17].Value = entity.Magnifier;
                
                foreach(SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                
                try
			    {
                    // The return value is ignored; a success adds one to the count below.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }

        /// <summary>
        /// 更新实体数据
        /// </summary> 
        /// <param name="entity">实体对象</param>
        public int Update(SiteImageSet entity)
        {
            // Rewrites all 18 data columns of the row whose GUIDCode equals the entity's. There is
            // no partial update, so a property left at 0 or an empty string overwrites the stored
            // value, and a null string property becomes NULL.
            int rowsAffected = 0; 
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("update  shop_siteImageSet set ");            
            strSql.Append("miniatureWidth=@miniatureWidth,");
    		strSql.Append("miniatureHeight=@miniatureHeight,");
    		strSql.Append("particularWidth=@particularWidth,");
    		strSql.Append("particularHeight=@particularHeight,");
    		strSql.Append("albumWidth=@albumWidth,");
    		strSql.Append("albumHeight=@albumHeight,");
    		strSql.Append("markText=@markText,");
    		strSql.Append("markTextPosition=@markTextPosition,");
    		strSql.Append("markTextSize=@markTextSize,");
    		strSql.Append("markTextColor=@markTextColor,");
    		strSql.Append("markImg=@markImg,");
    		strSql.Append("markImgPosition=@markImgPosition,");
    		strSql.Append("transparence=@transparence,");
    		strSql.Append("watermark=@watermark,");
    		strSql.Append("miniatureDefaultImg=@miniatureDefaultImg,");
    		strSql.Append("particularDefaultImg=@particularDefaultImg,");
    		strSql.Append("albumDefaultImg=@albumDefaultImg,");
    		strSql.Append("magnifier=@magnifier");            
            // The key is used only in the where clause. If no row has that GUIDCode the statement
            // still succeeds and nothing changes; if several rows share it, all of them are
            // updated.
            strSql.Append(" where GUIDCode=@GUIDCode ");            
			// @GUIDCode is typed Decimal, matching the way FillEntity reads column 0 with
			// GetDecimal; no Precision or Scale is set, so the provider takes them from the value.
			SqlParameter[] parameters ={
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
            // Index 0 holds the key and every data value sits one slot later than in Insert:
            // MiniatureWidth is parameters[1] here but parameters[0] there. Copying assignments
            // between the two methods without shifting the indexes would bind values to the wrong
            // columns.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MiniatureWidth;
            parameters[2].Value = entity.MiniatureHeight;
            parameters[3].Value = entity.ParticularWidth;
            parameters[4].Value = entity.ParticularHeight;
            parameters[5].Value = entity.AlbumWidth;
            parameters[6].Value = entity.AlbumHeight;
            parameters[7].Value = entity.MarkText;
            parameters[8].Value = entity.MarkTextPosition;
            parameters[9].Value = entity.MarkTextSize;
            parameters[10].Value = entity.MarkTextColor;
            parameters[11].Value = entity.MarkImg;
            parameters[12].Value = entity.MarkImgPosition;
            parameters[13].Value = entity.Transparence;
            parameters[14].Value = entity.Watermark;
            parameters[15].Value = entity.MiniatureDefaultImg;
            parameters[16].Value = entity.ParticularDefaultImg;
            parameters[17].Value = entity.AlbumDefaultImg;
            parameters[18].Value = entity.Magnifier;
            
            // Null values become DBNull.Value; a null GUIDCode would make the where clause compare
            // with NULL, which matches no row under the default ANSI_NULLS setting.
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            
            // Runs outside any transaction; the update commits as soon as the call returns.
            try
			{
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 更新实体List数据
        /// </summary> 
        /// <param name="entityList">实体对象List</param>
        public int Update(List<SiteImageSet> entityList)
        {
            // Counts update statements that ran without error, not rows changed: two entities
            // whose keys match no row still give 2.
            int rowsAffected = 0;
            
            // Updates run in list order, one statement per entity; an empty list returns 0 with no
            // database call, and a null list throws NullReferenceException outside the try.
            foreach (SiteImageSet entity in entityList)
            {
                // SQL text and parameters are rebuilt for every entity so no parameter object is
                // shared between commands.
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("update  shop_siteImageSet set ");            
                strSql.Append("miniatureWidth=@miniatureWidth,");
    		    strSql.Append("miniatureHeight=@miniatureHeight,");
    		    strSql.Append("particularWidth=@particularWidth,");
    		    strSql.Append("particularHeight=@particularHeight,");
    		    strSql.Append("albumWidth=@albumWidth,");
    		    strSql.Append("albumHeight=@albumHeight,");
    		    strSql.Append("markText=@markText,");
    		    strSql.Append("markTextPosition=@markTextPosition,");
    		    strSql.Append("markTextSize=@markTextSize,");
    		    strSql.Append("markTextColor=@markTextColor,");
    		    strSql.Append("markImg=@markImg,");
    		    strSql.Append("markImgPosition=@markImgPosition,");
    		    strSql.Append("transparence=@transparence,");
    		    strSql.Append("watermark=@watermark,");
    		    strSql.Append("miniatureDefaultImg=@miniatureDefaultImg,");
    		    strSql.Append("particularDefaultImg=@particularDefaultImg,");
    		    strSql.Append("albumDefaultImg=@albumDefaultImg,");
    		    strSql.Append("magnifier=@magnifier");            
                strSql.Append(" where GUIDCode=@GUIDCode ");            
			    // Same parameter order as Update(SiteImageSet): the key first, then the 18 data
			    // columns.
			    SqlParameter[] parameters ={
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier",SqlDbType.Bit)
			};            
            
                // Index 0 is the key; every data value is one slot later than in Insert.
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MiniatureWidth;
                parameters[2].Value = entity.MiniatureHeight;
                parameters[3].Value = entity.ParticularWidth;
                parameters[4].Value = entity.ParticularHeight;
                parameters[5].Value = entity.AlbumWidth;
                parameters[6].Value = entity.AlbumHeight;
                parameters[7].Value = entity.MarkText;
                parameters[8].Value = entity.MarkTextPosition;
                parameters[9].Value = entity.MarkTextSize;
                parameters[10].Value = entity.MarkTextColor;
                parameters[11].Value = entity.MarkImg;
                parameters[12].Value = entity.MarkImgPosition;
                parameters[13].Value = entity.Transparence;
                parameters[14].Value = entity.Watermark;
                parameters[15].Value = entity.MiniatureDefaultImg;
                parameters[16].Value = entity.ParticularDefaultImg;
                parameters[17].Value = entity.AlbumDefaultImg;
                parameters[18].Value = entity.Magnifier;
                
                foreach(SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                
                // Each update commits on its own, so updates made before a failing entity remain
                // in the table after the DALException is thrown.
                try
			    {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }

        /// <summary>
        /// 更新实体数据
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        public int Update(TransactionManager p_trans,SiteImageSet entity)
        {
            // Same statement and parameters as Update(SiteImageSet), executed inside the caller's
            // transaction.
            int rowsAffected = 0; 
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("update  shop_siteImageSet set ");            
            strSql.Append("miniatureWidth=@miniatureWidth,");
    		strSql.Append("miniatureHeight=@miniatureHeight,");
    		strSql.Append("particularWidth=@particularWidth,");
    		strSql.Append("particularHeight=@particularHeight,");
    		strSql.Append("albumWidth=@albumWidth,");
    		strSql.Append("albumHeight=@albumHeight,");
    		strSql.Append("markText=@markText,");
    		strSql.Append("markTextPosition=@markTextPosition,");
    		strSql.Append("markTextSize=@markTextSize,");
    		strSql.Append("markTextColor=@markTextColor,");
    		strSql.Append("markImg=@markImg,");
    		strSql.Append("markImgPosition=@markImgPosition,");
    		strSql.Append("transparence=@transparence,");
    		strSql.Append("watermark=@watermark,");
    		strSql.Append("miniatureDefaultImg=@miniatureDefaultImg,");
    		strSql.Append("particularDefaultImg=@particularDefaultImg,");
    		strSql.Append("albumDefaultImg=@albumDefaultImg,");
    		strSql.Append("magnifier=@magnifier");            
            strSql.Append(" where GUIDCode=@GUIDCode ");            
			SqlParameter[] parameters ={
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MiniatureWidth;
            parameters[2].Value = entity.MiniatureHeight;
            parameters[3].Value = entity.ParticularWidth;
            parameters[4].Value = entity.ParticularHeight;
            parameters[5].Value = entity.AlbumWidth;
            parameters[6].Value = entity.AlbumHeight;
            parameters[7].Value = entity.MarkText;
            parameters[8].Value = entity.MarkTextPosition;
            parameters[9].Value = entity.MarkTextSize;
            parameters[10].Value = entity.MarkTextColor;
            parameters[11].Value = entity.MarkImg;
            parameters[12].Value = entity.MarkImgPosition;
            parameters[13].Value = entity.Transparence;
            parameters[14].Value = entity.Watermark;
            parameters[15].Value = entity.MiniatureDefaultImg;
            parameters[16].Value = entity.ParticularDefaultImg;
            parameters[17].Value = entity.AlbumDefaultImg;
            parameters[18].Value = entity.Magnifier;
            
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            
            try
			{
				// p_trans.Trans enlists the update in the caller's transaction; a null p_trans
				// fails inside the try and surfaces as DALException.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 更新实体List数据
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象List</param>
        public int Update(TransactionManager p_trans,List<SiteImageSet> entityList)
        {
            // Counts statements that completed, one per entity, whether or not they matched a row.
            int rowsAffected = 0;
            
            // Every update uses p_trans, so a failure partway through leaves the earlier updates
            // pending until the caller commits or rolls back.
            foreach (SiteImageSet entity in entityList)
            {
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("update  shop_siteImageSet set ");            
                strSql.Append("miniatureWidth=@miniatureWidth,");
    		    strSql.Append("miniatureHeight=@miniatureHeight,");
    		    strSql.Append("particularWidth=@particularWidth,");
    		    strSql.Append("particularHeight=@particularHeight,");
    		    strSql.Append("albumWidth=@albumWidth,");
    		    strSql.Append("albumHeight=@albumHeight,");
    		    strSql.Append("markText=@markText,");
    		    strSql.Append("markTextPosition=@markTextPosition,");
    		    strSql.Append("markTextSize=@markTextSize,");
    		    strSql.Append("markTextColor=@markTextColor,");
    		    strSql.Append("markImg=@markImg,");
    		    strSql.Append("markImgPosition=@markImgPosition,");
    		    strSql.Append("transparence=@transparence,");
    		    strSql.Append("watermark=@watermark,");
    		    strSql.Append("miniatureDefaultImg=@miniatureDefaultImg,");
    		    strSql.Append("particularDefaultImg=@particularDefaultImg,");
    		    strSql.Append("albumDefaultImg=@albumDefaultImg,");
    		    strSql.Append("magnifier=@magnifier");            
                strSql.Append(" where GUIDCode=@GUIDCode ");            
			    SqlParameter[] parameters ={
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@miniatureWidth", SqlDbType.Int),
				new SqlParameter("@miniatureHeight", SqlDbType.Int),
				new SqlParameter("@particularWidth", SqlDbType.Int),
				new SqlParameter("@particularHeight", SqlDbType.Int),
				new SqlParameter("@albumWidth", SqlDbType.Int),
				new SqlParameter("@albumHeight", SqlDbType.Int),
				new SqlParameter("@markText", SqlDbType.NVarChar),
				new SqlParameter("@markTextPosition", SqlDbType.Int),
				new SqlParameter("@markTextSize", SqlDbType.Int),
				new SqlParameter("@markTextColor", SqlDbType.VarChar),
				new SqlParameter("@markImg", SqlDbType.VarChar),
				new SqlParameter("@markImgPosition", SqlDbType.Int),
				new SqlParameter("@transparence", SqlDbType.Int),
				new SqlParameter("@watermark", SqlDbType.Int),
				new SqlParameter("@miniatureDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@particularDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@albumDefaultImg", SqlDbType.VarChar),
				new SqlParameter("@magnifier", SqlDbType.Bit)
			};            
            
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MiniatureWidth;
                parameters[2].Value = entity.MiniatureHeight;
                parameters[3].Value = entity.ParticularWidth;
                parameters[4].Value = entity.ParticularHeight;
                parameters[5].Value = entity.AlbumWidth;
                parameters[6].Value = entity.AlbumHeight;
                parameters[7].Value = entity.MarkText;
                parameters[8].Value = entity.MarkTextPosition;
                parameters[9].Value = entity.MarkTextSize;
                parameters[10].Value = entity.MarkTextColor;
                parameters[11].Value = entity.MarkImg;
                parameters[12].Value = entity.MarkImgPosition;
                parameters[13].Value = entity.Transparence;
                parameters[14].Value = entity.Watermark;
                parameters[15].Value = entity.MiniatureDefaultImg;
                parameters[16].Value = entity.ParticularDefaultImg;
                parameters[17].Value = entity.AlbumDefaultImg;
                parameters[18].Value = entity.Magnifier;
                
                foreach(SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                
                try
			    {
                    // The return value is ignored; only a successful call increments the count.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(),parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }

        /// <summary>
        /// 删除实体数据
        /// </summary> 
        /// <param name="entity">实体对象</param>
        public int Delete(SiteImageSet entity)
        {
            // Removes the rows whose GUIDCode equals entity.GUIDCode; only the key is read from
            // the entity, so its other properties can hold anything.
            int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// This constructor takes a value rather than a type, so the SqlDbType is inferred from
			// the runtime type of entity.GUIDCode instead of being set to Decimal as in Update. A
			// null entity throws NullReferenceException here, before the try, so it is not wrapped
			// in DALException.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};            
			// A null key becomes SQL NULL, and comparing GUIDCode with NULL matches no row under
			// the default ANSI_NULLS setting, so nothing is deleted.
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
			{
				// Runs without a transaction; the delete commits immediately.
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}            
            return rowsAffected;
        }
        
        /// <summary>
        /// 删除实体数据
        /// </summary> 
        /// <param name="p_strKey">关键字</param>
        public int Delete(string p_strKey)
        {
            // Deletes by a key given as text instead of through an entity.
            int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			
			// A string value makes the inferred type NVarChar. Since the rest of this class treats
			// GUIDCode as decimal, the server converts the text to a number for the comparison;
			// text that cannot convert, such as "abc", raises a conversion error that arrives as
			// DALException.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};
            // A null key becomes DBNull.Value, and the resulting comparison with NULL deletes
            // nothing.
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
			{
				// Commits on its own, outside any caller transaction.
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 删除实体数据
        /// </summary>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
			// Deletes every row matching a predicate written by the caller.
			int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");           
            // p_strWhere is appended as given after " where ", with no check for null or empty, so
            // it must be a complete predicate such as "markImgPosition = @pos", with values passed
            // as parameters named in it. An empty string leaves a bare where that the server
            // rejects; Clear removes every row.
            strSql.Append(" where " + p_strWhere);
			// With params, passing no parameters gives an empty array; null only arrives when a
			// caller passes null explicitly, in which case the loop is skipped and null is handed
			// to SqlHelper.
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
				// Whatever SqlHelper returns for the delete is passed back unchanged.
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }

        /// <summary>
        /// 删除实体数据
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        public int Delete(TransactionManager p_trans,SiteImageSet entity)
        {
            // Deletes by entity.GUIDCode as in Delete(SiteImageSet), but inside the caller's
            // transaction.
            int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};            
			foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
			{
				// The delete stays pending in p_trans; other sessions see its effect only once the
				// caller commits, and a rollback restores the rows.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}            
            return rowsAffected;
        }
        
        /// <summary>
        /// 删除实体数据
        /// </summary> 
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strKey">关键字</param>
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Deletes by a text key as in Delete(string), inside the caller's transaction.
            int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};
            foreach (SqlParameter parameter in parameters) 
			{
				if (parameter.Value == null) 
				{
					parameter.Value = DBNull.Value;
				}
			}
            try
			{
				// The same NVarChar-to-numeric comparison applies, and a conversion failure
				// surfaces as DALException while p_trans stays open for the caller to roll back.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 删除实体数据
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
        {
		    // Deletes rows matching a caller predicate inside p_trans.
		    int rowsAffected=0;
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("delete  shop_siteImageSet ");           
            // The predicate is appended as given, so it must be a complete, non-empty condition
            // whose @names match the supplied parameters.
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
				// The delete joins the caller's transaction; a null p_trans fails inside the try
				// and surfaces as DALException.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 删除实体List数据
        /// </summary> 
        /// <param name="entityList">实体对象List</param>
        public int Delete(List<SiteImageSet> entityList)
        {
            // Counts completed delete statements, one per entity, even when a key matched no row.
            int rowsAffected = 0;
            
            // Deletes run in list order; an empty list returns 0, a null list throws
            // NullReferenceException outside the try, and a null entity throws while its parameter
            // is built, also outside the try.
            foreach (SiteImageSet entity in entityList)
            {
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("delete  shop_siteImageSet ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");
			    SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                try
			    {
                    // Each delete commits on its own, so earlier entities stay deleted if a later
                    // one fails.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }

        /// <summary>
        /// 删除实体List数据
        /// </summary> 
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体对象List</param>
        public int Delete(TransactionManager p_trans,List<SiteImageSet> entityList)
        {
            // Counts completed statements, as in Delete(List<SiteImageSet>).
            int rowsAffected = 0;
            
            // All deletes share p_trans; a failure partway through leaves the earlier deletes
            // pending for the caller's commit or rollback.
            foreach (SiteImageSet entity in entityList)
            {
                StringBuilder strSql = new StringBuilder(); 
                strSql.Append("delete  shop_siteImageSet ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");
			    SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};
                foreach (SqlParameter parameter in parameters) 
			    {
				    if (parameter.Value == null) 
				    {
					    parameter.Value = DBNull.Value;
				    }
			    }
                try
			    {
                    // The returned value is ignored; a successful call adds one to the count.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    rowsAffected++;
			    }
			    catch (Exception ex)
			    {
                    string debugParams = string.Empty;
                    debugParams += "异常信息:" + ex.Message + ";";
                    debugParams += "SQL语句:" + strSql.ToString();
                    throw new DALException(debugParams);
			    }
            }
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 清空表记录
        /// </summary>
        public int Clear()
        {
            // Deletes every row of the table with no where clause and returns the value SqlHelper
            // reports.
            int rowsAffected= 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteImageSet ");
            try
			{
				// null is passed as the parameter array because the statement has no placeholders.
				rowsAffected = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }
        
        /// <summary>
        /// 清空表记录
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        public int Clear(TransactionManager p_trans)
        {
            // Removes every row of the table inside the caller's transaction.
            int rowsAffected= 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteImageSet ");
            try
			{
				// Inside p_trans the exclusive locks taken by the delete are held until the caller
				// commits or rolls back, so other sessions touching the table wait until then.
				rowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),null);
			}
			catch (Exception ex)
			{
				string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return rowsAffected;
        }

        /// <summary>
        /// 根据RecordSet设置实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">数据集</param>
        public void FillEntity(SiteImageSet entity,SqlDataReader rd)
        {
            // Advances the reader once and ignores the result, so callers must make sure a row
            // exists, as Find does with HasRows; otherwise the reads below throw
            // InvalidOperationException for lack of a current row. Only the first row is copied;
            // any further rows are left unread.
            rd.Read();
                        
			// Ordinals follow the select list used by Find: 0 is GUIDCode, 1 miniatureWidth, up to
			// 18 magnifier, so moving or adding a column in that select text must be mirrored
			// here. Each typed getter needs an exact SQL type, so a bigint column would make
			// GetInt32 throw InvalidCastException. NULL becomes 0, "" or false, so a stored NULL
			// reads back the same as a stored 0 or empty text.
			entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			entity.MiniatureWidth = rd[1] == DBNull.Value ? 0 : rd.GetInt32(1);
			entity.MiniatureHeight = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
			entity.ParticularWidth = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
			entity.ParticularHeight = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
			entity.AlbumWidth = rd[5] == DBNull.Value ? 0 : rd.GetInt32(5);
			entity.AlbumHeight = rd[6] == DBNull.Value ? 0 : rd.GetInt32(6);
			// Strings are trimmed at both ends, so "abc  " from a fixed-width column comes back as
			// "abc", and text saved with leading or trailing spaces does not read back unchanged.
			entity.MarkText = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
			entity.MarkTextPosition = rd[8] == DBNull.Value ? 0 : rd.GetInt32(8);
			entity.MarkTextSize = rd[9] == DBNull.Value ? 0 : rd.GetInt32(9);
			entity.MarkTextColor = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
			entity.MarkImg = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
			entity.MarkImgPosition = rd[12] == DBNull.Value ? 0 : rd.GetInt32(12);
			entity.Transparence = rd[13] == DBNull.Value ? 0 : rd.GetInt32(13);
			entity.Watermark = rd[14] == DBNull.Value ? 0 : rd.GetInt32(14);
			entity.MiniatureDefaultImg = rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim();
			entity.ParticularDefaultImg = rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim();
			entity.AlbumDefaultImg = rd[17] == DBNull.Value ? "" : rd.GetString(17).Trim();
			// A NULL magnifier bit reads as false, the same as a stored 0.
			entity.Magnifier = rd[18] == DBNull.Value ? false : rd.GetBoolean(18);												    
        }
        
        /// <summary>
        /// 根据RecordSet设置实体List对象
        /// </summary>
        /// <param name="entityList">实体对象List</param>
        /// <param name="rd">数据集</param>
        public void FillEntity(List<SiteImageSet> entityList,SqlDataReader rd)
        {
            // Reads every remaining row and appends one new SiteImageSet per row, using the same
            // ordinals and NULL defaults as the single-entity FillEntity; an empty reader adds
            // nothing.
            while (rd.Read())
            {
                SiteImageSet entity = new SiteImageSet(); 
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.MiniatureWidth = rd[1] == DBNull.Value ? 0 : rd.GetInt32(1);
                entity.MiniatureHeight = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
                entity.ParticularWidth = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
                entity.ParticularHeight = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
                entity.AlbumWidth = rd[5] == DBNull.Value ? 0 : rd.GetInt32(5);
                entity.AlbumHeight = rd[6] == DBNull.Value ? 0 : rd.GetInt32(6);
                entity.MarkText = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
                entity.MarkTextPosition = rd[8] == DBNull.Value ? 0 : rd.GetInt32(8);
                entity.MarkTextSize = rd[9] == DBNull.Value ? 0 : rd.GetInt32(9);
                entity.MarkTextColor = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.MarkImg = rd[11] == DBNull.Value ? "" : rd.GetString(11).Trim();
                entity.MarkImgPosition = rd[12] == DBNull.Value ? 0 : rd.GetInt32(12);
                entity.Transparence = rd[13] == DBNull.Value ? 0 : rd.GetInt32(13);
                entity.Watermark = rd[14] == DBNull.Value ? 0 : rd.GetInt32(14);
                entity.MiniatureDefaultImg = rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim();
                entity.ParticularDefaultImg = rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim();
                entity.AlbumDefaultImg = rd[17] == DBNull.Value ? "" : rd.GetString(17).Trim();
                entity.Magnifier = rd[18] == DBNull.Value ? false : rd.GetBoolean(18);
                // The list is appended to, not cleared first, so items already in it stay ahead of
                // the new rows.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查询实体数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public void Find(SiteImageSet entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close the reader even if execution
            // or filling throws.
            SqlDataReader rd = null;
         
            StringBuilder strSql = new StringBuilder();             
            // The order of this column list is the contract with FillEntity's ordinals 0 to 18.
            strSql.Append("select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");
            strSql.Append(" from shop_siteImageSet");
            // Only the empty string skips the where clause; null is not equal to "", so callers
            // must pass "" rather than null to read without a filter.
            if(p_strWhere!="")
            {
                // No order by is added, so when several rows match, the one FillEntity copies is
                // whichever the server returns first.
                strSql.Append(" where " + p_strWhere);
            } 

			// Null parameter values become DBNull.Value before the query runs, as in the write
			// methods.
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
                // SqlHelper.ExecuteReader opens the reader; it must be closed in the finally block
                // below, whether or not filling succeeds.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When the reader is missing or has no rows, FillEntity is not called and the
                // object passed in keeps whatever values it already had, so a caller cannot detect
                // a miss by looking at the entity; IsExist answers whether a row matches.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Copies the first row into the caller's own object; nothing is returned.
                    FillEntity(entity,rd);
                }
			}
			catch (Exception ex)
			{
                entity = null;
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
			finally 
            {
                // The reader is closed on success and on failure alike, releasing it before the
                // next command.
                if (rd != null)
                {
				    rd.Close();
                }
			}
        }
        
        /// <summary>
        /// 查询实体List数据
        /// </summary>
        /// <param name="entityList">实体对象List</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="p_strOrderBy">排序条件(为空不排序)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public void Find(List<SiteImageSet> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Declared here so the finally block can close it on every path.
            SqlDataReader rd = null;
        
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");
            strSql.Append(" from shop_siteImageSet");            
            // As in the single-entity Find, "" omits the where clause and null does not.
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }            
            // p_strOrderBy is appended after " order by " as given, for example "GUIDCode desc";
            // pass "" to leave rows in server order.
            if(p_strOrderBy!="")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

			// Null values in the supplied parameters become DBNull.Value before execution.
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows the caller's list is left exactly as it was, so a list passed in
                // empty comes back empty rather than null.
                if (rd == null || !rd.HasRows)
                {
                    entityList=null;
                }
                else
                {
                    // Appends every row to the caller's list.
                    FillEntity(entityList,rd);
                }
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
			finally 
            {
                // Closing in finally frees the reader even when FillEntity throws partway through.
                if (rd != null)
                {
				    rd.Close();
                }
			}
        }
        
        /// <summary>
        /// 查询实体数据
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public void Find(TransactionManager p_trans,SiteImageSet entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // Reads one entity inside the caller's transaction, so rows that transaction has
            // written but not yet committed are visible.
            SqlDataReader rd = null;
            
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");
            strSql.Append(" from shop_siteImageSet");
            // Pass "" rather than null to read without a filter.
            if (p_strWhere != "")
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
                // Uses p_trans.Trans; without multiple active result sets, a connection allows
                // only one open reader, so the finally block must close it before the same
                // transaction runs its next command.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                // With no rows, the object passed in is left unchanged.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity,rd);
                }
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
			finally 
            {
                // Closed on every path so p_trans's connection can run its next command.
                if (rd != null)
                {
				    rd.Close();
                }
			}
        }
        
        /// <summary>
        /// 查询实体数据
        /// </summary>
        /// <param name="entityList">实体对象List</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="p_strOrderBy">排序条件(为空不排序)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public void Find(TransactionManager p_trans, List<SiteImageSet> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Reads a list inside the caller's transaction, with the same where and order-by rules
            // as the non-transaction list Find.
            SqlDataReader rd = null;
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");
            strSql.Append(" from shop_siteImageSet");
            if(p_strWhere!="")
            {
                strSql.Append(" where " + p_strWhere);
            }            
            // "" omits the order by; null does not.
            if(p_strOrderBy!="")
            {
                strSql.Append(" order by " + p_strOrderBy);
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
                // The reader runs inside p_trans, so this transaction's own uncommitted changes
                // are included.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                // With no rows the caller's list stays as it was.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList,rd);
                }
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
			finally 
            {
                // The reader is closed before control returns so the transaction's connection is
                // free again.
                if (rd != null)
                {
				    rd.Close();
                }
			}
        }

        /// <summary>
        /// 查询表数据  
        /// </summary>
        /// <param name="p_dt">输出DataTable数据集</param>
        /// <param name="p_strWhere">查询条件(为空默认查询所有)</param>
        /// <param name="p_strOrderBy">排序条件(为空不排序)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public void GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {                  
            // Same select list as Find, but the rows go into a DataTable, so column names rather
            // than ordinals identify the values.
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier");
            strSql.Append(" from shop_siteImageSet");

            // Unlike Find, both optional clauses here accept null as well as "" to mean omitted.
            if (p_strWhere!= null && p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            // Null values in the supplied parameters become DBNull.Value.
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
				// Fills the caller's p_dt in place; nothing is returned.
				SqlHelper.FillDataTable(strSql.ToString(), p_dt,parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
			}
        }
        
        /// <summary>
        /// 查询分页数据
        /// </summary>
        /// <param name="p_strTableName">输入表名</param>
        /// <param name="p_strFields">输入相关字段</param>
        /// <param name="p_strKey">输入主键或唯一键（必须，用于排序）</param>
        /// <param name="p_strWhere">输入查询条件（可选，不带where）</param>
        /// <param name="p_iCurrentPage">输入当前页</param>
        /// <param name="p_iPageSize">输入页面记录数</param>
        /// <param name="p_dt">输出DataTable数据集</param>
        /// <param name="p_iTotalRows">输出总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt,out int p_iTotalRows)
        {
            // Hands the table name, field list, key, predicate and paging values to
            // SqlHelper.FillPageDataTable unchanged, so this overload can page any table, not only
            // shop_siteImageSet.
            try
			{
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields,  p_strKey,  p_strWhere,p_iCurrentPage,p_iPageSize,p_dt, out p_iTotalRows);
			}
			catch (Exception ex)
			{
                // Assigned before rethrowing, so a caller that catches the exception sees a total
                // of 0 in its variable.
                p_iTotalRows = 0;
                string errorInfo = string.Empty;
                // Unlike the other methods, the message here holds only the exception text, with
                // no SQL.
                errorInfo = "异常信息：" + ex.Message;
                throw new DALException(errorInfo);
			}
        }

        /// <summary>
        /// 查询分页数据
        /// </summary>
        /// <param name="p_strWhere">输入查询条件（可选）</param>
        /// <param name="p_strOrder">输入排序条件（默认主键）</param>
        /// <param name="p_iCurPage">输入当前页</param>
        /// <param name="p_iPageSize">输入页面记录数</param>
        /// <param name="p_iTotalRows">输出总记录数</param>
        /// <returns>DataTable数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,out int p_iTotalRows,string p_strOrder)
        {
            string p_strSql = string.Empty;
            string p_strTotalSql = string.Empty;
            // Zero-based offset of the first row on the requested page.
            int StartRecordIndex=0;
            DataTable pdt = new DataTable();

            // Page 3 with 20 rows per page gives (3 - 1) * 20 = 40, so rows 41 to 60 in the chosen
            // order are requested; page 1 gives 0. The page number is not range-checked, so page 0
            // gives -20.
            StartRecordIndex = (p_iCurPage - 1) * p_iPageSize;
            p_strSql = "select GUIDCode,miniatureWidth,miniatureHeight,particularWidth,particularHeight,albumWidth,albumHeight,markText,markTextPosition,markTextSize,markTextColor,markImg,markImgPosition,transparence,watermark,miniatureDefaultImg,particularDefaultImg,albumDefaultImg,magnifier";
            p_strSql += " from shop_siteImageSet";
            // A second query counts every matching row for the pager; it shares the where clause
            // but not the order by, because an order by on a plain column is rejected in this
            // aggregate query.
            p_strTotalSql = "select count(1) ";
            p_strTotalSql += " from shop_siteImageSet ";
            // The condition goes into both queries, so the total and the page describe the same
            // filtered set; it must be self-contained text, because no parameters are sent.
            if (p_strWhere != "" && p_strWhere != null)
            {
                p_strSql = p_strSql + " where " + p_strWhere;
                p_strTotalSql = p_strTotalSql + " where " + p_strWhere;
            }
            // Without an order, the offset picks rows from whatever order the server returns, so
            // consecutive pages can overlap or skip rows.
            if (p_strOrder != "" && p_strOrder != null)
            {
                p_strSql = p_strSql + " order by " + p_strOrder;
            }
			// No parameters exist for this overload, so any value in the condition has to be part
			// of p_strWhere's text.
			SqlParameter[] parameters =null;
			try
			{
				// FillPageDataTable receives the full query, the offset and the page size, and the
				// table it returns replaces the one created above.
				pdt = SqlHelper.FillPageDataTable(p_strSql,StartRecordIndex,p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
                pdt = null;
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + p_strSql.ToString();
                throw new DALException(debugParams);
			}
            // The count runs after the page query and outside the try, so its errors are not
            // wrapped in DALException. count(1) comes back as a boxed int; a null result turns
            // into 0 through ??, and the cast unboxes either one. The two queries are separate
            // statements, so rows changed in between can make the total disagree with the pages.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(p_strTotalSql) ?? 0);
            return pdt;
        }
       
        /// <summary>   
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_strSql">输入SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters )
        {                   
           // A new table for every call, returned to the caller; the SQL text is whatever the
           // caller supplies, so this can read any table.
           DataTable dt=new DataTable();
            // Null values in the supplied parameters become DBNull.Value before execution.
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
				 // Errors are reported with the caller's SQL text in the DALException message.
				 SqlHelper.FillDataTable(p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + p_strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return dt;
        }

        /// <summary>
        /// 查询数据到DataTable
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="p_strSql">输入SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
        {                   
           // Same as FillDataTable(string, ...) but run inside the caller's transaction.
           DataTable dt=new DataTable();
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
				 // Because it runs through p_trans.Trans, the result includes that transaction's
				 // uncommitted changes.
				 SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + p_strSql.ToString();
                throw new DALException(debugParams);
			}
            
            return dt;
        }

        /// <summary>
        /// 执行T-SQL语句
        /// </summary>
        /// <param name="cmdText">输入T-SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {                   
            // Runs any statement the caller supplies, not only ones on shop_siteImageSet, and
            // returns the value SqlHelper reports.
            int retValue = 0;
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
				 // Runs on SqlHelper's own connection and commits on its own.
				 retValue = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + cmdText;
                throw new DALException(debugParams);
			}
            
            return retValue;
        }
        
        /// <summary>
        /// 执行T-SQL语句
        /// </summary>
        /// <param name="cmdText">输入T-SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        /// <param name="p_trans">事务对象</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText,params SqlParameter[] parameters)
        {                   
            // Runs any caller-supplied statement inside p_trans.
            int retValue = 0;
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
				 // The statement's effects stay pending until the caller commits or rolls back
				 // p_trans.
				 retValue = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,cmdText, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + cmdText;
                throw new DALException(debugParams);
			}
            
            return retValue;
        }
        
        /// <summary>
        /// 执行T-SQL语句并返回第一记录第一字段值
        /// </summary>
        /// <param name="cmdText">输入T-SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {         
            // Left unassigned on purpose: the compiler accepts the return below because the catch
            // always throws, so every path that reaches it has set the value.
            object retValue;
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
				 // Whatever SqlHelper.ExecuteScalar returns, including null or DBNull.Value, is
				 // passed back unconverted, so callers must check before casting.
				 retValue = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + cmdText;
                throw new DALException(debugParams);
			}
            
            return retValue;
        }
        
         /// <summary>
        /// 执行T-SQL语句并返回第一记录第一字段值
        /// </summary>
        /// <param name="cmdText">输入T-SQL语句(用?代表参数值)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        /// <param name="p_trans">事务对象</param>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
        {         
            // As in the other ExecuteScalar, every path that reaches the return has assigned this
            // value.
            object retValue;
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
				 // Runs inside p_trans and sees that transaction's uncommitted changes.
				 retValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text,cmdText, parameters);
			}
			catch (Exception ex)
			{
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + cmdText;
                throw new DALException(debugParams);
			}
            
            return retValue;
        }
        
        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        /// <param name="strWhere">输入查询条件(为空默认查询整表)</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
        {          
            // True when at least one row matches the condition.
            bool ret=false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
            // With no condition it counts the whole table, so true then means the table has at
            // least one row.
            strSql.Append("select count(1) from shop_siteImageSet");
            // Both null and "" mean no condition here.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
                // count(1) comes back as a boxed int, so the direct cast unboxes it: 3 matching
                // rows give true, 0 gives false.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
            }
            return ret;
        }
        
        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        /// <param name="strWhere">输入查询条件(为空默认查询整表)</param>
        /// <param name="p_trans">事务对象</param>
        /// <param name="parameters">SQL参数对象[可选项]</param>
        public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
        {          
            // Same existence test, run inside p_trans.
            bool ret=false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until the caller commits
            // or rolls back p_trans; other sessions wait on the table until then, so a row found
            // missing here cannot be added by another session before this transaction ends.
            strSql.Append("select count(1) from shop_siteImageSet WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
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
                // Runs through p_trans.Trans so the lock belongs to the caller's transaction; a
                // count of 0 gives false and any positive count gives true.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                if (iCount > 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                string debugParams = string.Empty;
                debugParams += "异常信息:" + ex.Message + ";";
                debugParams += "SQL语句:" + strSql.ToString();
                throw new DALException(debugParams);
            }
            return ret;
        }

     }
 }
