/*
 * Exposes two web methods for product categories, each checking the caller's credentials with
 * CheckUser.IsPermissions first. getProductCates lists displayed, non-trashed categories ordered
 * by categoryID as an XML string with HTML-encoded fields. insertCate builds a new category whose
 * ID encodes its place in the tree. getCateID creates that ID by appending a three-digit sequence
 * to the parent's ID, and getMaxIndex gives an order index one past the table maximum. Success
 * returns the new category ID; failures return text prefixed "err:".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Text;
using System.Data;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;

namespace Shop.UI.server
{
    /// <summary>
    /// productCateMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class productCateMgr : System.Web.Services.WebService
    {

        /// <summary>
        /// 得到产品分类
        /// </summary>
        /// <returns>编号,名称,父类编号,排序号组成的XML</returns>
        [WebMethod]
        public string getProductCates(string strUserID, string strPwd)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    sb.Append("您没有权限访问");
                    return sb.ToString();
                }

                ProductCateBLL productCateBll = new ProductCateBLL();
                // The ordering clause travels inside the same string as the filter condition.
                DataTable cateTable = productCateBll.GetDataTable("isDisplay=1 and isTrash=0 order by categoryID asc");

                sb.AppendLine("<productCates>");

                foreach (DataRow cateRow in cateTable.Rows)
                {
                    sb.AppendLine("<productCate>");
                    // HtmlEncode escapes & < > and quotes, so "Tea & Cakes" is written as "Tea
                    // &amp; Cakes".
                    sb.AppendLine("<categoryID>" + HttpUtility.HtmlEncode(Convert.ToString(cateRow["categoryID"])) + "</categoryID>");
                    sb.AppendLine("<categoryName>" + HttpUtility.HtmlEncode(Convert.ToString(cateRow["categoryName"])) + "</categoryName>");
                    sb.AppendLine("<parentID>" + HttpUtility.HtmlEncode(Convert.ToString(cateRow["parentID"])) + "</parentID>");
                    sb.AppendLine("<orderIndex>" + cateRow["orderIndex"] + "</orderIndex>");
                    sb.AppendLine("</productCate>");
                }

                sb.AppendLine("</productCates>");
            }
            catch (Exception e)
            {
                sb.Append(e.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 增加新的分类
        /// </summary>
        /// <param name="strParentID">父类编号</param>
        /// <param name="strCategoryName">分类名称</param>
        [WebMethod]
        public string insertCate(string UserName, string PassWord, string strParentID, string strCategoryName)
        {
            string sreturn = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                { 
                    sreturn = "err:您没有权限访问";
                    return sreturn;
                }

                ProductCateBLL productCateBll = new ProductCateBLL();
                ProductCate productCateItem = new ProductCate();
                // The ID is derived from the parent before the insert; a parent ID of "0" marks a
                // top-level category.
                string categoryID = getCateID(strParentID);
                productCateItem.CategoryID = categoryID;
                productCateItem.CategoryName = strCategoryName;
                productCateItem.ParentID = strParentID;
                productCateItem.OrderIndex = this.getMaxIndex();
                productCateItem.IsTrash = false;
                productCateItem.IsDisplay = true;
                productCateBll.Insert(productCateItem);
                sreturn = categoryID;
            }
            catch (Exception e)
            {
                sreturn = "err:" + e.Message;
            }
        
            return sreturn;
        }

        /// <summary>
        /// 取得最大的排序编号
        /// </summary>
        /// <returns>排序编号</returns>
        private int getMaxIndex()
        {
            string sql = string.Empty;
            int orderIndex = 0;
            ProductCateBLL productCateBll = new ProductCateBLL();
            // The order index is one past the largest existing value across all categories, so it
            // is 1 for an empty table.
            sql = "select isnull(max(orderIndex),0) from shop_productCate";
            orderIndex = (int)productCateBll.ExecuteScalar(sql);
            orderIndex++;
            return orderIndex;
        }

        /// <summary>
        /// 生成产品分类编号，该编号包含层次关系
        /// </summary>
        /// <param name="strParentID">父类编号</param>
        /// <returns>编号</returns>
        private string getCateID(string strParentID)
        {
            string sql = string.Empty;
            string strCategoryID = string.Empty;
            int i = 0;

            ProductCateBLL productCateBll = new ProductCateBLL();
            // Quotes in the parent ID are doubled so the value stays inside the SQL literal (O'x
            // becomes O''x), and a null parent is treated as empty.
            sql = "select isnull(max(CategoryID),0) from shop_productCate where parentID='" + (strParentID ?? "").Replace("'", "''") + "'";
            strCategoryID = productCateBll.ExecuteScalar(sql).ToString().Trim();

            // A top-level ID is the level's maximum plus one, padded to three digits: a maximum of
            // 007 gives "008", and an empty level gives "001".
            if (strParentID == "0")//如果父类编号为"0",说明是顶级节点
            {
                i = int.Parse(strCategoryID);
                i++;
                strCategoryID = i.ToString("000");
            }
            else
            {
                // A child's counter is the last three digits of its largest sibling ID. For parent
                // 002 with sibling 002005 the new ID is "002006". With no sibling the scalar is 0,
                // so the first child is "002001".
                if (strCategoryID.Length > 3)
                {
                    i = int.Parse(strCategoryID.Substring(strCategoryID.Length - 3, 3));
                }
                else
                {
                    i = int.Parse(strCategoryID);
                }
                i++;
                strCategoryID = strParentID + i.ToString("000");
            }

            return strCategoryID;
        }
    }
}
