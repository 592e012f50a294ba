/*
 * A server control that writes HTML for one page-layout module, picked by the ID passed to its
 * constructor. Render loads that module's layout rows from WebLayoutBLL, fills in defaults and
 * dispatches on moduleType. Type "0" (getCustom) returns the stored content as is, "1" (getHTML)
 * builds a product list from a query, and "2" (getRightTop) builds a banner block from FlashBLL
 * rows. Only the string built for the last row processed is written to the output.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Shop.BLL;
using Shop.Model;

namespace faucet
{
    /// <summary>
    /// rightColumnItem 的摘要说明
    /// </summary>
   public class rightColumnItem : Control
    {
        /// <summary>
        /// Module ID, concatenated directly after "GUIDCode=" in the layout queries of both Render
        /// and getCustom.
        /// </summary>
        string strID = string.Empty; 
        /// <summary>
        /// Link text for the list header, assigned on each Render before getHTML is called.
        /// </summary>
        string strMore = string.Empty;

         public rightColumnItem()
        {
            strID = "";
        }
        public rightColumnItem(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Walks every layout row matching strID, and each row with moduleType 0, 1 or 2 replaces
        /// return_string. With no rows, or no row of those types, an empty string is written.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string temW = string.Empty; 
            string temSearch = string.Empty;

            string moduleContent = string.Empty;
            string moduleCSS1 = string.Empty;
            string moduleTitle = string.Empty;
            string moduleCSS2 = string.Empty;
            string moduleType = string.Empty;
            string displayCol = string.Empty;
            string displayCount = string.Empty;

            strMore = "More...";
            string return_string = string.Empty ;

            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            string strWhere = string.Empty;
            string strSort = string.Empty;
           
            DataTable dtWebLayout = new DataTable();
            strWhere = "GUIDCode=" + strID;
            dtWebLayout = webBLL.GetDataTable(strWhere);
          
            foreach (DataRow drWebLayout in dtWebLayout.Rows)
            {
                // Read here but not used further in this method.
                string  productName = drWebLayout["productTag"].ToString().Trim()  ;
                 
                moduleContent = drWebLayout["moduleContent"].ToString().Trim();
                moduleCSS1 = drWebLayout["moduleCSS1"].ToString().Trim();
                moduleTitle = drWebLayout["moduleTitle"].ToString().Trim();
                moduleCSS2 = drWebLayout["moduleCSS2"].ToString().Trim();
                moduleType = drWebLayout["moduleType"].ToString().Trim();
                displayCol = drWebLayout["displayCol"].ToString().Trim();
                displayCount = drWebLayout["displayCount"].ToString().Trim();



                // A non-empty moduleContent is treated as a SQL condition, and on-sale,
                // non-template and non-trashed filters are appended to it. The appended text
                // starts with " and " including a leading space, so it is separated from the
                // stored condition.
                if (moduleContent!="")
                {
                    moduleContent = moduleContent + " and (isOnsale=1) and (isTemplate=0) and ( isTrash=0)";
                }
                // Empty display settings fall back to 5 columns and 10 items. For example, empty
                // values give the CSS class "list_5" and "top 10" in getHTML's query.
                if (displayCol =="")
                {
                    displayCol = "5";
                }
                if (displayCount=="" )
                {
                    displayCount = "10";
                }
 
                // The three checks are separate ifs, not else-ifs. A row with another moduleType
                // leaves return_string as the previous row left it.
                if (moduleType == "0")
                {
                    //cus
                    return_string = getCustom();
                }
                if (moduleType == "1")
                {
                    

                    return_string =  getHTML(moduleContent, moduleCSS1, moduleTitle, moduleCSS2, strMore, displayCol, displayCount, strID);
                }
                if (moduleType == "2")
                {
                    // The cast requires isPublish to hold a boolean. A DBNull value would throw
                    // here.
                    if ((bool)drWebLayout["isPublish"])
                    {
                        return_string = getRightTop(true) ;
                       
                    }
                    else
                    {
                        return_string = getRightTop( false);
                    }

                }
                 
            }

            writer.Write(return_string);
        }


        /// <summary>
        /// HTML代码
        /// </summary>
        /// <param name="strWhere">SQL条件语句</param>
        /// <param name="strCSS">CSSClassName</param>
        /// <param name="strTitle">栏目中文标题</param>
        /// <param name="strCSSbox">CSS</param>
        /// <param name="strMore">更多链接文字</param>
        /// <returns></returns>
        private string getHTML(string strWhere, string strCSS, string strTitle, string strCSSbox, string strMore, string col, string dCount, string moduleID)
        {
            StringBuilder strBhtml = new StringBuilder();
            DataTable dtModeul = new DataTable();

            ProductInTagBLL productInTagBLL = new ProductInTagBLL();

            string strSQL;
            // dCount and strWhere are pasted into the SQL text as is. The query is only executed
            // after the empty-condition check below.
            strSQL =  "select distinct top " + dCount + " productID,imageSmall,productName,salePrice,htmlID,orderIndex,imgAlt,imgTitle from productAndTagView where " + strWhere + " order by orderIndex desc";

            // With no condition the module produces no markup at all, not even its header.
            if (strWhere=="")
            {
                return "";
            }

            dtModeul = productInTagBLL.FillDataTable(strSQL);

            // For module ID X the header links to "gallery.aspx?m=8-X".
            strBhtml.Append(" <div class=\"recTop\"><b>" + strTitle + "</b><a href=\"gallery.aspx?m=8-" + moduleID + "\">" + strMore + "...</a></div>");
            strBhtml.Append(" <div class=\"recMain\">");
            strBhtml.Append("<ul class=\"list_" + col + "\">");

            foreach (DataRow drModul in dtModeul.Rows)
            {
                // Each product links to "./products/{htmlID}.htm" in a new window. The image and
                // title use the same htmlID.
                strBhtml.Append("<li><p><a href=\"./products/" + drModul["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\" class=\"imgA\" ><img src=\"" + drModul["imageSmall"].ToString().Trim() + "\"  alt=\"" + drModul["imgAlt"].ToString().Trim() + "\" title=\"" + drModul["imgTitle"].ToString().Trim() + "\" /></a></p> ");
                strBhtml.Append("<h3><a href=\"./products/" + drModul["htmlID"].ToString().Trim() + ".htm\" target=\"_blank\">" + drModul["productName"].ToString().Trim() + "</a> ");
                // The salePrice column must be a decimal, or the cast throws. "C" formats it as
                // currency for the current thread culture.
                strBhtml.Append("<span >" + ((decimal)drModul["salePrice"]).ToString("C") + "</span></h3></li> ");
            }
            strBhtml.Append(" </ul> ");

            strBhtml.Append("</div><!--recMain end-->");

            strBhtml.Append("<div class=\"recBottom\"></div>");

             
            dtModeul.Dispose();

            return strBhtml.ToString();
        }

   

       /// <summary>
        /// 首页Flash
       /// </summary>
       /// <returns></returns>
        private string getRightTop(bool isPublish)
        {
            Shop.BLL.SiteNoticeBLL SiteNoticeBLL = new Shop.BLL.SiteNoticeBLL();
            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            Shop.BLL.FlashBLL flashBLL = new Shop.BLL.FlashBLL();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            strSort = " orderIndex asc ";

            DataTable dtWebLayout = new DataTable();

            StringBuilder strBhtml = new StringBuilder();


            strBhtml.Append("<div class=\"topbox\"> ");

            strBhtml.Append("<div class=\"tabs\">");
            strBhtml.Append("<div id=\"ibanner\">");
            strBhtml.Append("<div id=\"ibanner_pic\">");
            // The empty strWhere is passed to FlashBLL together with the sort order.
            dtWebLayout = flashBLL.GetDataTable(strWhere, strSort);

            foreach (DataRow drWeb in dtWebLayout.Rows)
            {
                strBhtml.Append("<a href=\"" + drWeb["linkURL"].ToString().Trim() + "\"><img src=\"" + drWeb["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }

            strBhtml.Append("</div>");
            strBhtml.Append("</div>");
            strBhtml.Append("</div> ");


            strBhtml.Append("<div class=\"flashRight\">");

            strBhtml.Append("</div>");
            strBhtml.Append("</div><!--topbox end--> ");
            // The script tag comes after the banner markup, so the ibanner elements already exist
            // when the browser runs it.
            strBhtml.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");

           

            return strBhtml.ToString() ;
        }

       /// <summary>
       /// 获取Custom
       /// </summary>
       /// <returns></returns>
       private string getCustom()
       {
           string strCusContent = string.Empty;

           string strWhere = string.Empty;

           Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
           strWhere = "GUIDCode=" + strID;
           DataTable dtWebLayout = new DataTable();
           dtWebLayout = webBLL.GetDataTable(strWhere);
           foreach (DataRow drWeb in dtWebLayout.Rows)
           {
               strCusContent = drWeb["moduleContent"].ToString().Trim();
           }
           return strCusContent;
       }

    }
}
