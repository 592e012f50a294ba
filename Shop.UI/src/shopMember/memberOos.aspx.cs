/*
 * Member page listing the logged-in member's out-of-stock booking records, ten per page with the
 * newest bookDate first. The list is rebuilt on every request. Each row's delete button removes
 * one record by its GUID and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.shopMember
{
    public partial class memberOos : memberBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // initPage runs on postbacks too, so the repeater and pager are rebuilt before any
            // click handler.
            initPage();
        }

        private void initPage()
        {
            OosProduct_viewBLL oosProductBll = new OosProduct_viewBLL();
            DataTable dt = new DataTable();

            // The member ID comes from the session, and ToString throws if "memberID" is missing.
            string strWhere = "memberID='" + sqlEscape(Session["memberID"].ToString()) + "'";
            int pageCount = 0;
            int recordCount = 0;
            int pageSize = 10;
            // The "page" query value selects which page GetPageDataTable returns; the total count
            // comes back through recordCount.
            pageCount = Request.QueryString["page"].ToInt(1);

            dt = oosProductBll.GetPageDataTable(strWhere, pageSize, pageCount, out recordCount, "bookDate desc");
            repProduct.DataSource = dt;
            repProduct.DataBind();
            if (dt.Rows.Count < 1)
                litTip.Text = this.GetLocalResourceObject("empty").ToString();

            // The pager works out its page links from the page size and the total record count.
            netPager.PageSize = pageSize;
            netPager.RecordCount = recordCount;
        }

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            // The record's GUID travels in the clicked button's CommandName.
            string guid = ((LinkButton)sender).CommandName;
            Shop.BLL.OosBookBLL oosBll = new OosBookBLL();

            oosBll.Delete(guid);
            // Redirecting to the same URL reloads the list without the deleted record.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string sqlEscape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
