/*
 * Reads and updates named values in the Norritec_Config table through the shared DB.Instance, runs
 * SQL text as given, and hashes strings with MD5. Reads hide any query error, while updates and
 * raw SQL let exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using LB.DataAccess;

namespace Shop.AlroRen
{
    public class Tools
    {
        #region 读取和更新Lebi_Config表中的config信息
        /// <summary>
        /// 获取编码
        /// </summary>
        public static string GetConfig(string key)
        {
            string back = "";
            string sql = "select Value from [Norritec_Config] where [Name]=@Name";
            try
            {
                back = Convert.ToString(DB.Instance.TextExecute(sql, new SqlParameter[] { new SqlParameter("@Name", key ?? "") }));
            }
            catch
            {
                // Any failure in the lookup, including a connection error, is reported as an empty
                // string, the same result as an empty stored value.
                back = "";
            }
            return back;
        }
        /// <summary>
        /// 保存编码
        /// </summary>
        public static int SetConfig(string key, string value)
        {

            string sql = "update [Norritec_Config] set [Value]=@Value where [Name]=@Name";

            // Only updates rows that already exist, so a name with no row is not added.
            return DB.Instance.TextExecuteNonQuery(sql, new SqlParameter[] { new SqlParameter("@Value", value ?? ""), new SqlParameter("@Name", key ?? "") });
        }

        #endregion

        #region 执行sql语句
        public static int ExecuteSql(string sql)
        {
            return DB.Instance.TextExecuteNonQuery(sql, null);
        }

        #endregion

        #region 字符串转md5
        public string MD5(string strin)
        {
            if (strin == null) strin = "";
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // A fixed suffix is appended before hashing with the system default encoding, so
            // results can differ between machines with different code pages; the 16 hash bytes
            // become 32 lowercase hex characters.
            strin = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(strin + "#$@!s"))).Replace("-", "").ToLower();
            return strin;
        }
        #endregion

    }
}
