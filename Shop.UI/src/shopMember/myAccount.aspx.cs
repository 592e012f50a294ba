/*
 * Lists the logged-in member's account entries ten per page, newest first by occurTime, with the
 * page number taken from the page query string and defaulting to 1. Each load, postback or not,
 * rebuilds the table, adds text columns that show recharge and consume as currency or as a
 * non-breaking space when zero, binds it to the repeater, and gives the pager the page size and
 * total count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Common.Utility;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.shopMember
{
    /// <summary>
    /// 我的账户
    /// </summary>
    public class memberMyAccount : memberBasePage
    {
        protected HtmlForm form1;
        protected Literal litScript;
        protected Literal Literal1;
        protected Literal litBalance;
        protected Literal Literal2;
        protected Literal Literal3;
        protected Literal Literal4;
        protected Literal Literal5;
        protected Literal Literal6;
        protected Literal Literal7;
        protected Literal Literal8;
        protected Repeater repAccount;
        protected Wuqi.Webdiyer.AspNetPager netPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            initPage();
        }

        private void initPage()
        {
            AccountBLL bllObj = new AccountBLL();
            DataTable dt = new DataTable();

            string strCondition = string.Empty;
            string strOrderBy = string.Empty;
            string strMemberID = string.Empty;

            int intRecordCount = 0;
            int intPageIndex = 0;
            int pageSize = 10;

            // Single quotes in the member ID are doubled because it goes into a quoted condition
            // string.
            strMemberID = Session["memberID"].ToString().Replace("'", "''");

            //列表条件
            strCondition = " memberID='" + strMemberID + "'";
            strOrderBy = " occurTime desc ";        //排序

            // A missing page parameter means page 1; the ToInt extension converts the text.
            intPageIndex = (Request.QueryString["page"] ?? "1").ToInt();
            dt = bllObj.GetPageDataTable(strCondition, pageSize, intPageIndex, out intRecordCount, strOrderBy);

            // Display columns are added after the query so the repeater binds formatted text
            // instead of raw decimals.
            dt.Columns.Add("txtRecharge", typeof(string));
            dt.Columns.Add("txtConsume", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The cast needs recharge and consume to be non-null decimal values; a zero amount
                // renders as &nbsp;, leaving the cell visually blank.
                if ((decimal)dt.Rows[i]["recharge"] == 0)
                {
                    dt.Rows[i]["txtRecharge"] = "&nbsp;";
                }
                else
                {
                    dt.Rows[i]["txtRecharge"] = ((decimal)dt.Rows[i]["recharge"]).ToString("C");
                }

                if ((decimal)dt.Rows[i]["consume"] == 0)
                {
                    dt.Rows[i]["txtConsume"] = "&nbsp;";
                }
                else
                {
                    dt.Rows[i]["txtConsume"] = ((decimal)dt.Rows[i]["consume"]).ToString("C");
                }
            }

            repAccount.DataSource = dt;
            repAccount.DataBind();

            netPager.PageSize = pageSize;
            netPager.RecordCount = intRecordCount;
        }
    }
}
