/*
 * Exposes two web methods for product tags, each behind CheckUser.IsPermissions. getTags returns
 * every tag from ProductTagBLL as <productTags> XML with HTML-encoded fields. It returns an empty
 * string when there are no tags and "no" on any exception. insertTags stores a tag under the ID
 * from getTagID and returns that ID or an "err:" message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.server
{
    /// <summary>
    /// productTagMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class productTagMgr : System.Web.Services.WebService
    {
        /// <summary>
        /// 得到标签
        /// </summary>
        [WebMethod]
        public string getTags(string UserName, string PassWord)
        {
            string sReturn = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();
                if (!CheckUser.IsPermissions(UserName, PassWord))
                { 
                    // Denied access returns this text without the err: prefix that insertTags
                    // uses.
                    sReturn = "您没有权限访问";
                    return sReturn;
                }

                ProductTagBLL tagbll = new ProductTagBLL();
                DataTable tagTable = new DataTable();
                tagTable = tagbll.GetDataTable();

                //如果没有记录
                if (tagTable.Rows.Count == 0)
                {
                    // An empty table yields an empty string rather than an empty <productTags>
                    // element.
                    sb.Append("");
                }
                else//如果有记录
                {
                    sb.AppendLine("<productTags>");
                    foreach (DataRow tagRow in tagTable.Rows)
                    {
                        sb.AppendLine("<productTag>");
                        sb.AppendLine("<tagID>" + HttpUtility.HtmlEncode(tagRow["tagID"].ToString()) + "</tagID>");
                        sb.AppendLine("<tagName>" + HttpUtility.HtmlEncode(tagRow["tagName"].ToString()) + "</tagName>");
                        sb.AppendLine("</productTag>");
                    }
                    sb.Append("</productTags>");
                }

                sReturn = sb.ToString();
            }
            catch (Exception)
            {
                // The exception detail is dropped; the caller only receives "no".
                sReturn = "no";
            }
            return sReturn;
        }

        /// <summary>
        /// 添加新标签
        /// </summary>
        /// <param name="strTagName"></param>
        [WebMethod]
        public string insertTags(string UserName, string PassWord, string strTagName)
        {
            string sReturn = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    sReturn = "err:您没有权限访问";
                    return sReturn;
                }

                ProductTag tag = new ProductTag();
                ProductTagBLL tagbll = new ProductTagBLL();
                string tagID = getTagID();
                tag.TagID = tagID;
                tag.TagName = strTagName;
                tagbll.Insert(tag);
                sReturn = tagID;
            }
            catch (Exception e)
            {
                sReturn = "err:" + e.Message;
            }
            return sReturn;
        }


        /// <summary>
        /// 生成标签编号
        /// </summary>
        /// <returns>标签编号</returns>
        private string getTagID()
        {
            string sql = string.Empty;
            string tagID = string.Empty;
            int newId = 0;
            ProductTagBLL tagbll = new ProductTagBLL();
            // isnull gives "0" for an empty table. Otherwise Extensions.ToInt reads the largest
            // ID, so "000041" becomes 42 and the new ID is "000042".
            sql = "select isnull(max(tagID),'0') from shop_productTag";
            newId = Extensions.ToInt(tagbll.ExecuteScalar(sql).ToString());
            newId++;
            tagID = newId.ToString("000000");
            return tagID;
        }

    }
}
