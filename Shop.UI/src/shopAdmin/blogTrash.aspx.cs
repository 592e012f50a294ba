/*
 * Admin page for the blog recycle bin, meaning shop_blogs rows with isTrash=1. It lists them 20
 * per page. The admin can restore or permanently delete the checked rows, or empty the whole bin.
 * Each row's checkbox carries its blog ID, URL-encoded, in CssClass. The handlers turn those IDs
 * into a quoted IN list, run SQL through BlogsBLL, write a message and a log entry, then redirect
 * to the same URL so the list is bound again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Common.Utility;
using System.Data.SqlClient;
namespace Shop.UI.shopAdmin
{
	public class blogTrash : adminPageBase
	{
		protected HtmlForm form1;
		protected LinkButton lbtnClear;
		protected LinkButton lbtnDelete;
		protected LinkButton lbtnRefresh;
		protected Repeater repBlog;
		protected Wuqi.Webdiyer.AspNetPager netPager;
			public int trNum;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			showMessageBox();
			if(!IsPostBack)
			{
				initBlogList();

			}
			
		}


		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			// Set after the base PreInit runs, so adminPowerID holds "p5" before Load.
			adminPowerID = "p5";
		}

		private  void initBlogList()
		{
			int recordCount = 0;
			int pageCount = 1;

			DataTable dt = new DataTable();
            BlogAndCateViewBLL _blogBLL = new BlogAndCateViewBLL();
			string strWhere = string.Empty;

			strWhere = " isTrash=1 " ;
			try
			{
				// A missing or non-numeric page value makes int.Parse throw, and the catch falls
				// back to page 1.
				pageCount = int.Parse(Request.QueryString["page"]);
			}
			catch
			{
				pageCount = 1;
			}
			try
			{
				// If the query fails, the empty table is bound and recordCount stays 0, so the
				// pager shows no records.
				dt =_blogBLL.GetPageDataTable(strWhere,20,pageCount,out recordCount,"orderIndex desc");
			}
			catch
			{
				
			}
			repBlog.DataSource = dt;
			repBlog.DataBind();
			netPager.PageSize = 20;
			netPager.RecordCount = recordCount;
		}


		protected void lbtnRefresh_Click(object sender, EventArgs e)
		{
			string blogList = string.Empty;
			string strSQL = string.Empty;

			foreach (RepeaterItem item in repBlog.Items)
			{
				CheckBox chk = item.FindControl("ItemChk") as CheckBox;
				if (chk.Checked)
				{
					// Each ID is URL-decoded and its single quotes are doubled so it fits inside a
					// SQL string literal. For example, CssClass "a%27b" becomes 'a''b',.
					blogList += "'"+Server.UrlDecode(chk.CssClass.Trim()).Replace("'", "''") + "',";
				}
			}
			// Removes the trailing comma. When nothing is checked, the list is empty and the
			// statement has nothing inside IN().
			blogList = blogList.Trim(',');
			strSQL = "update  shop_blogs set isTrash=0  where blogID in(" + blogList + ")";
			BlogsBLL bll  = new BlogsBLL();
			try
			{
				bll.ExecuteNonQuery(strSQL);
				writeMessage("还原成功");
				writeLog("还原博文成功：" + blogList);
			}
			catch
			{
				writeMessage("还原失败");
				writeLog("还原博文失败：" + blogList);
			}
			// Redirecting makes the next request a non-postback, so initBlogList rebinds the list
			// after the change.
			Response.Redirect(Request.RawUrl);	
		}

		protected void lbtnDelete_Click(object sender, EventArgs e)
		{
			//删除被选中的博客
			string blogList = string.Empty;
			string strSQL = string.Empty;
			DataTable dt = new DataTable();
			foreach (RepeaterItem item in repBlog.Items)
			{
				CheckBox chk = item.FindControl("ItemChk") as CheckBox;
				if (chk.Checked)
				{
					blogList += "'"+Server.UrlDecode(chk.CssClass.Trim()).Replace("'", "''") + "',";
				}
			}
			blogList = blogList.Trim(',');
			BlogsBLL bll  = new BlogsBLL();
			strSQL = "delete  shop_blogs where blogID in(" + blogList + ")";
			try
			{
				bll.ExecuteNonQuery(strSQL);
				writeMessage("删除成功");
				writeLog("删除博文成功：" + blogList);
			}
			catch
			{
				writeMessage("删除失败");
				writeLog("删除博文失败：" + blogList);
			}
			Response.Redirect(Request.RawUrl);
		}

		protected void lbtnClear_Click(object sender, EventArgs e)
		{
			//清空回收站
			BlogsBLL bll  = new BlogsBLL();
			string strSQL = string.Empty;
			DataTable dt = new DataTable();
			// Ignores the checkboxes and removes every trashed row.
			strSQL = "delete  shop_blogs where isTrash=1";
			try
			{
				bll.ExecuteNonQuery(strSQL);
				writeMessage("清空成功");
				writeLog("清空博文成功");
			}
			catch
			{
				writeMessage("清空失败");
				writeLog("清空博文失败");
			}
			Response.Redirect(Request.RawUrl);
		}

	}
}
