/*
 * Renders one layout module of a page column as raw HTML. Render looks up layout rows whose
 * GUIDCode matches the id given to the constructor, reads each row's settings and, by module type,
 * builds markup from stored custom content, a product query or a list of banner image links. Each
 * helper runs its own business-layer query and returns a string. Render writes the string set by
 * the last row with a known module type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

namespace zencart
{
    public class rightColumnItem : System.Web.UI.Control
    {
        /// <summary>
        /// Key matched against GUIDCode in both layout lookups; the parameterless constructor
        /// leaves it empty.
        /// </summary>
        private string strID = String.Empty;
        /// <summary>
        /// Link text for the product list header, reset in Render before each use.
        /// </summary>
        private string strMore = String.Empty;
        public rightColumnItem()
        {
            strID = "";
        }

        public rightColumnItem(string _id)
        {
            strID = _id;
        }  

        protected override void Render(HtmlTextWriter writer)
        {
            string strTag = String.Empty;
            string strContent = String.Empty;
            string strCSS1 = String.Empty;
            string strTitle = String.Empty;
            string strCSS2 = String.Empty;
            string strCol = String.Empty;
            string strCount = String.Empty;

            strMore = "More...";

            string strReturn = String.Empty;
            Shop.BLL.WebLayoutBLL bll = new Shop.BLL.WebLayoutBLL();
            string strWhere = String.Empty;
            string strTypeID = String.Empty;

            // The id is appended unquoted, so the condition is GUIDCode= followed by the id
            // exactly as given.
            strWhere = "GUIDCode="+strID;
            DataTable dt = new DataTable();
            dt = bll.GetDataTable(strWhere);

            // Each matching row overwrites the settings, and only rows of type 0, 1 or 2 replace
            // strReturn; with no matching row, or none of those types, an empty string is written.
            foreach (DataRow dr in dt.Rows)
            {
                strTag = dr["productTag"].ToString().Trim();
                strContent = dr["moduleContent"].ToString().Trim();
                strCSS1 = dr["moduleCSS1"].ToString().Trim();
                strTitle = dr["moduleTitle"].ToString().Trim();
                strCSS2 = dr["moduleCSS2"].ToString().Trim();
                strTypeID = dr["moduleType"].ToString().Trim();
                strCol = dr["displayCol"].ToString().Trim();
                strCount = dr["displayCount"].ToString().Trim();

                // Appends the listing filters to the stored condition, e.g. tagID=3 becomes
                // tagID=3 and (isOnsale=1) and (isTemplate=0) and ( isTrash=0).
                if(strContent!=""){
                       strContent += " and (isOnsale=1) and (isTemplate=0) and ( isTrash=0)";
                   }
                    // Blank column and count settings fall back to 5 and 10; blank content stays
                    // empty, which makes getHTML return an empty string.
                    if(strCol==""){
                       strCol="5";
                    }
                   if(strCount==""){
                       strCount="10";
                   }

                    // Type 0 does not use the row already read but queries again for the raw
                    // moduleContent, without the filters added above.
                    if (strTypeID == "0")
                    {
                        //自定义
                        strReturn = getCustom();
                    }


                    if (strTypeID == "1")
                    {
                        //产品列表
                        strReturn = getHTML(strContent, strCSS1, strTitle, strCSS2, strMore, strCol, strCount, strID);
                    }

                    if (strTypeID == "2")
                    {                       
                        //首页右上栏模块

                        if ((Boolean)dr["isPublish"])
                        {
                            strReturn = getRightTop(true);
                        }
                        else
                        {
                            strReturn = getRightTop(false);
                        }
                        
                    }

            }
            writer.Write(strReturn);
        }

        /// <summary>
        /// 获取模块_产品列表
        /// </summary>
        /// <param name="strWhere">sql条件</param>
        /// <param name="strCSS">CSS名称</param>
        /// <param name="strTitle">标题</param>
        /// <param name="strMore">查看更多链接文本</param>
        /// <returns></returns>
        private string getHTML(string strWhere,string strCSS,string strTitle,string strCSSbox,string strMore,string col,string dCount,string moduleID)
        {
            StringBuilder sb = new StringBuilder();

            DataTable dt = new DataTable();
            Shop.BLL.ProductInTagBLL pb = new Shop.BLL.ProductInTagBLL();
            int intCount;
            // Non-numeric counts, e.g. abc, become 10; the number goes straight into the TOP
            // clause.
            if (!int.TryParse(dCount, out intCount))
            {
                intCount = 10;
            }
            // The caller's condition follows where unchanged, and rows come back highest
            // orderIndex first.
            string strSQL = "select distinct top " + intCount + " productID,imageSmall,productName,salePrice,htmlID,orderIndex,imgAlt,imgTitle from productAndTagView where " + strWhere + " order by orderIndex desc";
            // The SQL text is built before this check but is not run when there is no condition.
            if (strWhere == "")
            {
                return "";
            }
            dt = pb.FillDataTable(strSQL);


            // The More link points to gallery.aspx with m set to 8- followed by the module id.
            sb.Append(" <div class=\"recTop\"><b>" + strTitle + "</b><a href=\"gallery.aspx?m=8-"+moduleID+"\">"+strMore+"...</a></div>");
            sb.Append(" <div class=\"recMain\">");
            // The column setting only picks a CSS class, e.g. col 5 gives list_5.
            sb.Append("<ul class=\"list_"+col+"\">");
            foreach (DataRow dr in dt.Rows)
            {
                // Each product links to a static page under ./products named by htmlID, e.g.
                // htmlID p12 gives ./products/p12.htm, opened in a new window.
                sb.Append("<li><p><a href=\"./products/"  + dr["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\" class=\"imgA\" ><img src=\""+dr["imageSmall"].ToString().Trim()+"\"  alt=\"" + dr["imgAlt"].ToString().Trim() + "\" title=\"" + dr["imgTitle"].ToString().Trim() + "\" /></a></p> ");
                sb.Append("<h3><a href=\"./products/" + dr["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\">" + dr["productName"].ToString().Trim() + "</a> ");
                // salePrice must be a decimal column; the C format uses the current culture's
                // currency symbol.
                sb.Append("<span >"+((Decimal)dr["salePrice"]).ToString("C")+"</span></h3></li> ");
            }
            sb.Append(" </ul> ");
            sb.Append("</div><!--recMain end-->");
            sb.Append("<div class=\"recBottom\"></div>");
            dt.Dispose();
            return sb.ToString();
        }

        private string getRightTop(Boolean isPublish) {
            Shop.BLL.SiteNoticeBLL SiteNoticeBLL = new Shop.BLL.SiteNoticeBLL();
            Shop.BLL.WebLayoutBLL WebLayoutBLL = new Shop.BLL.WebLayoutBLL();
            Shop.BLL.FlashBLL FlashBLL = new Shop.BLL.FlashBLL();
            string strWhere = string.Empty;
            string strOrderBy = string.Empty;
            strWhere = "";
            // An empty condition with ascending orderIndex fetches every banner row in display
            // order.
            strOrderBy = " orderIndex asc ";
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class=\"topbox\"> ");
            sb.Append("<div class=\"tabs\">");
            sb.Append("<div id=\"ibanner\">");
            sb.Append("<div id=\"ibanner_pic\">");
            dt = FlashBLL.GetDataTable(strWhere, strOrderBy);
            foreach(DataRow dr in dt.Rows){	
                // Each banner becomes a link wrapping its image inside the ibanner_pic container,
                // with an empty alt text.
                sb.Append("<a href=\"" + dr["linkURL"].ToString().Trim() + "\"><img src=\""+dr["imgURL"].ToString().Trim()+"\" alt=\"\" /></a>");
            }
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div> ");
            sb.Append("<div class=\"flashRight\">");
            sb.Append("</div>");
            sb.Append("</div><!--topbox end--> ");
            sb.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");
            return sb.ToString();
        }

        private string getCustom()
        {
            string strReturn = String.Empty;

            string strWhere = String.Empty;

            Shop.BLL.WebLayoutBLL bll = new Shop.BLL.WebLayoutBLL();
            strWhere = "GUIDCode=" + strID;
            DataTable dt = new DataTable();
            dt = bll.GetDataTable(strWhere);

            foreach (DataRow dr in dt.Rows)
            {
                // With several matching rows the last one's trimmed content wins; with none, the
                // empty string is returned.
                strReturn = dr["moduleContent"].ToString().Trim();
            }
            return strReturn;
        }
    }
}
