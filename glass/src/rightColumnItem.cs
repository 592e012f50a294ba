/*
 * Renders one configurable layout module chosen by the GUIDCode passed to the constructor. Render
 * reads the module's layout row, fills in default column and item counts, and dispatches on
 * moduleType. Type 0 writes stored custom HTML through getCustom. Type 1 writes a product grid
 * through getHTML, using moduleContent as a SQL condition. Type 2 writes the banner block through
 * getRightTop. Each helper returns a string, and Render writes only the last one produced.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Text;
using System.Web.SessionState;
using Shop.BLL;

namespace glass
{
    public class rightColumnItem : Control
    {
        string strID = string.Empty;
        /// <summary>
        /// Set on each Render to the label for the module's More link.
        /// </summary>
        string strMore = string.Empty;
        public rightColumnItem()
        {
            strID = "";
        }
        public rightColumnItem(string _id)
        {
            this.strID = _id;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            string strContent = string.Empty;
            string strProductTag = string.Empty;
            string strMT = string.Empty;
            string strMC = string.Empty;
            string strMDC = string.Empty;
            // These defaults apply only when no layout row matches. Each row reassigns both values
            // and falls back to "5" and "10" when its column is empty.
            string strDisplayCol = "5";
            string strDisplayCount = "10";
            strMore = "More...";
            string strText = string.Empty;

            WebLayoutBLL bllWebLayout = new WebLayoutBLL();

            string strWhere = string.Empty;
            string strModuleType = string.Empty;

            strWhere = "GUIDCode=" + strID;
            DataTable dt = new DataTable();

            dt = bllWebLayout.GetDataTable(strWhere);
            // With several matching rows, each row whose moduleType is 0, 1 or 2 replaces strText.
            // Rows with another type leave the previous text. With no rows, an empty string is
            // written.
            foreach (DataRow dr in dt.Rows)
            {
                strProductTag = dr["productTag"].ToString().Trim();
                strContent = dr["moduleContent"].ToString().Trim();
                strMC = dr["moduleCSS1"].ToString().Trim();
                strMT = dr["moduleTitle"].ToString().Trim();
                strMDC = dr["moduleCSS2"].ToString().Trim();
                strModuleType = dr["moduleType"].ToString().Trim();
                strDisplayCol = dr["displayCol"].ToString().Trim();
                strDisplayCount = dr["displayCount"].ToString().Trim();

                // moduleContent holds a condition on product rows. Only a non-empty one is
                // extended with the on-sale, non-template and non-trash conditions, so an empty
                // condition stays empty and getHTML returns nothing.
                if (strContent != "")
                {
                    // A leading space is added, so moduleContent may end with any token and the
                    // joined clause reads like "...5 and (isOnsale=1)".
                    strContent = strContent + " and (isOnsale=1) and (isTemplate=0) and ( isTrash=0)";
                }

                if (strDisplayCol == "")
                {
                    strDisplayCol = "5";
                }
                if (strDisplayCount == "")
                {
                    strDisplayCount = "10";
                }
                //如果是自定义内容
                if (strModuleType == "0")
                {
                    // getCustom reads the same layout row again and returns its raw moduleContent,
                    // without the conditions appended above and without any wrapper div.
                    strText = getCustom();
                }//如果是产品调用

                if (strModuleType == "1")
                {
                    strText = getHTML(strContent, strMC, strMT, strMDC, strMore, strDisplayCol, strDisplayCount, strID);
                }

                if (strModuleType == "2")
                {
                    // isPublish is cast to bool, so the column must not be null for type 2 rows.
                    if ((bool)dr["isPublish"])
                    {
                        strText = getRightTop(true);
                    }
                    else
                    {
                        strText = getRightTop(false);
                    }
                }

            }//循环dr结束
            writer.Write(strText);
        }
        /// <summary>
        /// Builds the product grid: a title bar with a More link, then one li per product with its
        /// image, name and price. dCount goes straight into the TOP clause and col into the list
        /// class, so displayCount 10 and displayCol 5 give "select distinct top 10 ..." and ul
        /// class list_5.
        /// </summary>
        private string getHTML(string strWhere, string strCSS, string strTitle, string strCSSbox, string strMore, string col, string dCount,string moduleID)
        {
            StringBuilder sbText = new StringBuilder();
            DataTable dtRendererCP = new DataTable();

            ProductInTagBLL bllPIT = new ProductInTagBLL();
            string strSql = string.Empty;
            //暂时按排序大到小显示，目的是排除另外设置排序为小到大
            strSql = "select distinct top " + dCount + " productID,imageSmall,productName,salePrice,htmlID,orderIndex,imgAlt,imgTitle from productAndTagView where " + strWhere + " order by orderIndex desc";
            // The empty check runs after the string is built but before any query, so an empty
            // condition returns "" without touching the database.
            if (strWhere == "")
            {
                return "";
            }
            dtRendererCP = bllPIT.FillDataTable(strSql);

            // The More link carries the module id as gallery.aspx?m=8- followed by moduleID.
            sbText.Append(" <div class=\"recTop\"><b>" + strTitle + "</b><a href=\"gallery.aspx?m=8-" + moduleID +"\">" + strMore + "...</a></div>");
            sbText.Append(" <div class=\"recMain\">");

            sbText.Append("<ul class=\"list_" + col + "\">");
            foreach (DataRow dr in dtRendererCP.Rows)
            {
                // Links and images come from htmlID and imageSmall; for example, htmlID 42 links
                // to ./products/42.htm in a new window.
                sbText.Append("<li><p><a href=\"./products/" + dr["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\" class=\"imgA\" ><img src=\"" + dr["imageSmall"].ToString().Trim() + "\"  alt=\"" + dr["imgAlt"].ToString().Trim() + "\" title=\"" + dr["imgTitle"].ToString().Trim() + "\" /></a></p> ");
                sbText.Append("<h3><a href=\"./products/" + dr["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\">" + dr["productName"].ToString().Trim() + "</a> ");
                // salePrice is cast to decimal, so a null price throws. Format "C" applies the
                // current culture's currency symbol and decimal places.
                sbText.Append("<span >" + ((decimal)dr["salePrice"]).ToString("C") + "</span></h3></li> ");
            }
            sbText.Append(" </ul> ");
            sbText.Append("</div><!--recMain end-->");
            sbText.Append("<div class=\"recBottom\"></div>");

            dtRendererCP.Dispose();
            return sbText.ToString();
        }
        /// <summary>
        /// Builds the same banner structure as the flash control, wrapped in a topbox div together
        /// with an empty flashRight div, and ends with the flash.js script tag. Unlike flash, it
        /// passes an empty filter to GetDataTable.
        /// </summary>
        private string getRightTop(bool isPublish)
        {
            SiteNoticeBLL bllSiteNotice = new SiteNoticeBLL();
            WebLayoutBLL bllWebLayout = new WebLayoutBLL();
            FlashBLL bllFlash = new FlashBLL();
            string strWhere = string.Empty;
            string strOrderby = string.Empty;
            strOrderby = " orderIndex asc ";
            DataTable dtFlash = new DataTable();
            StringBuilder sbText = new StringBuilder();
            sbText.Append("<div class=\"topbox\"> ");
            sbText.Append("<div class=\"tabs\">");
            sbText.Append("<div id=\"ibanner\">");
            sbText.Append("<div id=\"ibanner_pic\">");
            dtFlash = bllFlash.GetDataTable(strWhere, strOrderby);
            foreach(DataRow dr in dtFlash.Rows)
            {
                sbText.Append("<a href=\"" + dr["linkURL"].ToString().Trim() + "\"><img src=\"" + dr["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }
            sbText.Append("</div>");
            sbText.Append("</div>");
            sbText.Append("</div> ");

            sbText.Append("<div class=\"flashRight\">");
            sbText.Append("</div>");
            sbText.Append("</div><!--topbox end--> ");
            sbText.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");

            return sbText.ToString();
        }
        /// <summary>
        /// Queries the layout table by GUIDCode again and returns the last matching row's
        /// moduleContent, or an empty string when none match.
        /// </summary>
        private string getCustom()
        {

            string strText = string.Empty;
            string strWhere = string.Empty;

            StringBuilder sbText = new StringBuilder();
            WebLayoutBLL bllWebLayout = new WebLayoutBLL();
            strWhere = "GUIDCode=" + strID;
            DataTable dt = new DataTable();

            dt = bllWebLayout.GetDataTable(strWhere);

            foreach (DataRow dr in dt.Rows)
            {
                strText = dr["moduleContent"].ToString().Trim();
            }

            return strText;
        }
    }
}
