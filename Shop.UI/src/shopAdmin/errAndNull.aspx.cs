/*
 * Admin page for editing four site messages: no access, file not found, empty result and general
 * error. On first load it reads the stored record with GUIDCode=1 into four CKEditor controls.
 * Saving replaces the whole shop_errorNullPage table with one new row inside a transaction. It
 * then regenerates the error HTML and refreshes the NullText value in Application state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using Common.Utility;
using CKEditor.NET;
using CKFinder;

namespace Shop.UI.shopAdmin
{
	public class errAndNull : adminPageBase
	{
		protected HtmlForm form1;
		protected CKEditorControl fckNoAccessMsg;
		protected CKEditorControl fckFileNotFoundMsg;
		protected CKEditorControl fckNullMessage;
		protected CKEditorControl fckGeneralErrMsg;
		protected LinkButton lbtnAdd;

		protected void Page_Load(object sender, EventArgs e)
		{
			if(!IsPostBack)
			{
				initPage();
			}
			// Each of the four editors gets the same settings on every request, and the file
			// browser is attached only while the session holds an adminID.
			fckFileNotFoundMsg.DisableNativeSpellChecker = false;
			fckFileNotFoundMsg.ScaytAutoStartup = false;
			fckFileNotFoundMsg.Skin = "kama";

			if( Session["adminID"]!=null )
			{
				FileBrowser _fileBrowser = new FileBrowser();
				_fileBrowser.BasePath = "../dsfinder/";
				_fileBrowser.SetupCKEditor(fckFileNotFoundMsg);
			}


			fckGeneralErrMsg.DisableNativeSpellChecker = false;
			fckGeneralErrMsg.ScaytAutoStartup = false;
			fckGeneralErrMsg.Skin = "kama";

			if( Session["adminID"]!=null )
			{
				FileBrowser _fileBrowser = new FileBrowser();
				_fileBrowser.BasePath = "../dsfinder/";
				_fileBrowser.SetupCKEditor(fckGeneralErrMsg);
			}


			fckNoAccessMsg.DisableNativeSpellChecker = false;
			fckNoAccessMsg.ScaytAutoStartup = false;
			fckNoAccessMsg.Skin = "kama";

			if( Session["adminID"]!=null )
			{
				FileBrowser _fileBrowser = new FileBrowser();
				_fileBrowser.BasePath = "../dsfinder/";
				_fileBrowser.SetupCKEditor(fckNoAccessMsg);
			}


			fckNullMessage.DisableNativeSpellChecker = false;
			fckNullMessage.ScaytAutoStartup = false;
			fckNullMessage.Skin = "kama";

			if( Session["adminID"]!=null )
			{
				FileBrowser _fileBrowser = new FileBrowser();
				_fileBrowser.BasePath = "../dsfinder/";
				_fileBrowser.SetupCKEditor(fckNullMessage);
			}

			showMessageBox();

		}

		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			// The same power code as the delivery page, set after the base PreInit runs.
			adminPowerID = "p8";
		}

		private void initPage()
		{
			ErrorNullPage model = new ErrorNullPage();
			ErrorNullPageBLL bll = new ErrorNullPageBLL();
			string noAccessMsg = string.Empty;
			string fileNotFoundMsg = string.Empty;
			string nullMessage=string.Empty;
			string generalErrMsg=string.Empty;
			
			// Find fills the model in place. A non-empty NoAccessMsg is taken to mean a record
			// exists; otherwise the editors keep their markup content.
			bll.Find(model,"GUIDCode=1");
			if(!model.NoAccessMsg.IsNullOrEmpty())
			{
				noAccessMsg = model.NoAccessMsg.Trim();
				fileNotFoundMsg = model.FileNotFoundMsg.Trim();
				nullMessage = model.NullMessage.Trim();
				generalErrMsg = model.GeneralErrMsg.Trim();
				fckNoAccessMsg.Text = noAccessMsg;
				fckFileNotFoundMsg.Text = fileNotFoundMsg;
				fckNullMessage.Text = nullMessage;
				fckGeneralErrMsg.Text = generalErrMsg;
			}
		}

		protected void lbtnAdd_Click(object sender, EventArgs e)
		{
			string noAccessMsg = string.Empty;
			string fileNotFoundMsg = string.Empty;
			string nullMessage=string.Empty;
			string generalErrMsg=string.Empty;
			noAccessMsg = fckNoAccessMsg.Text.Trim();
			fileNotFoundMsg = fckFileNotFoundMsg.Text.Trim();
			nullMessage = fckNullMessage.Text.Trim();
			generalErrMsg = fckGeneralErrMsg.Text.Trim();

			ErrorNullPage model = new ErrorNullPage();
			model.NoAccessMsg = noAccessMsg;
			model.FileNotFoundMsg = fileNotFoundMsg;
			model.NullMessage = nullMessage;
			model.GeneralErrMsg = generalErrMsg;

			ErrorNullPageBLL bll = new ErrorNullPageBLL();
			// Truncate and insert run on the same transaction manager and are committed together,
			// so the table ends with exactly one row. A failure in either step calls Rollback
			// instead.
			string sql="truncate table shop_errorNullPage";
			TransactionManager tm = new TransactionManager();
			try
			{
				tm.BeginTransaction();
				bll.ExecuteNonQuery(tm,sql);
                bll.Insert(tm,model);
				tm.Commit();
				// Runs only after the commit, so the regenerated HTML is built after the new row
				// is saved.
				createHTML.createErrorHTML();
				// Keeps the application-wide NullText value in step with the saved row, so it does
				// not wait for a restart.
				Application["NullText"] = model.NullMessage;
				writeMessage("保存成功");
				writeLog("保存出错信息成功");
			}
			catch
			{
				tm.Rollback();
				writeMessage("保存失败");
				writeLog("保存出错信息失败");
			}
			// Reloads the page as a non-postback, so initPage reads back what was just saved.
			Response.Redirect(Request.RawUrl);	
		}
	}
}
