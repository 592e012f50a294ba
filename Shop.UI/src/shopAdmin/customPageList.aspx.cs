/*
 * Admin page that lists custom pages 20 per page, with an empty filter and empty ordering, and
 * deletes them one at a time. The delete handler reads the page ID from the clicked LinkButton's
 * CommandName. It removes the record, then removes the matching .htm file at the site root if one
 * exists. It logs the outcome and reloads the same URL.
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

namespace Shop.UI.shopAdmin
{
	public class customPageList :adminPageBase 
	{
		public int trNum;
		protected HtmlForm form1;
		protected Repeater repPage;
		protected Wuqi.Webdiyer.AspNetPager netPager;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				initPage();
			}
			showMessageBox();
		}


		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			adminPowerID = "p5";
		}

		private void initPage()
		{
			string where = string.Empty ;
			string orderBy = string.Empty;
			int pageCount = 0;
			int recordCount = 0;
			int pageSize = 20;
			DataTable dtCustomPage = new DataTable();
			CustomPageBLL bllCustomPage = new CustomPageBLL();
			
			// A result of 0 from ToInt is treated as page 1 below.
			pageCount = Request.QueryString["page"].ToInt();

			if (pageCount == 0)
			{
				pageCount = 1;
			}

			dtCustomPage = bllCustomPage.GetPageDataTable(where,pageSize,pageCount,out recordCount,orderBy);

			repPage.DataSource = dtCustomPage;
			repPage.DataBind();


			netPager.PageSize = pageSize;
			netPager.RecordCount = recordCount;
		}
		

		protected void lbtnDel_Click(object sender, EventArgs e)
		{
			string compoundID = string.Empty;
			compoundID = ((LinkButton)sender).CommandName.Trim();
			CustomPageBLL bll = new CustomPageBLL();

			try
			{
				bll.Delete(compoundID);
				writeMessage("删除成功");
				writeLog("删除自定义页面[" + compoundID + ".htm]成功");
				string filePath = string.Empty;
				// This runs only after bll.Delete has returned, so the file stays when deleting
				// the record throws.
				filePath = Server.MapPath("~/"+compoundID+".htm");
				if (System.IO.File.Exists(filePath))
				{
					System.IO.File.Delete(filePath);
				}
			}
			catch
			{
				writeMessage("删除失败");
				writeLog("删除自定义页面[" + compoundID + ".htm]失败");
			}
			Response.Redirect(Request.RawUrl);
		}
	}
}
