/*
 * Supplies the frame shared by content pages: the template's header, a repeater of footer modules,
 * the template's bottom control, a bookmark script and a powered-by line. Page_Load reads the
 * template and theme names from application state, then binds repFooter to the layout rows shown
 * in the site footer. repFooter_ItemDataBound turns each bound row into module controls and
 * depends on strTemplate, which Page_Load sets before the DataBind call.
 */
using System;
using System.Data;
using Shop.BLL;
using Shop.Model;
using templateFactory;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Shop.UI
{
    public class master : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected PlaceHolder phHeader;
        protected ContentPlaceHolder ContentPlaceHolder1;
        protected Repeater repFooter;
        protected PlaceHolder phFooter;
        protected Literal litOnline;
        protected Literal litbBookmarkit;
        protected Literal litPowered;

        private string strTemplate = string.Empty;
        private string strTheme = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            strTemplate = Application["template"].ToString();
            strTheme = Application["appTheme"].ToString();
            phHeader.Controls.Add(createTemplate.CreateControl(strTemplate, "header", "", strTheme));
            WebLayoutBLL layoutBLL = new WebLayoutBLL();
            string strWhere = string.Empty;
            string strOrderBy = string.Empty;
            DataTable dt = new DataTable();

            strOrderBy = " orderIndex asc ";
            // Reads only published rows (isPublish=1), whereas the admin module editor changes
            // unpublished rows, so its edits show here only once matching rows with isPublish=1
            // exist. orderIndex asc sets the footer order.
            strWhere = " templateName='" + strTemplate + "' and webName='site' and modulePosition='F' and isDisplay=1 and isPublish=1";
            dt = layoutBLL.GetDataTable(strWhere, strOrderBy);
            repFooter.DataSource = dt;
            repFooter.DataBind();
            //取得页脚
            phFooter.Controls.Add(createTemplate.CreateControl(strTemplate, "bottom"));
            if (!IsPostBack)
            {
                initOnline();
            }
            initBookmakit();
            litPowered.Text = "<div style='text-align:center;'>Powered by <a href='http://www.jaltara.com' target='_blank'>Jaltara</a>&nbsp;v2.0.1&nbsp;&nbsp;Inc  ©2011 All Rights reserved</div><br/>";
        }


        /// <summary>
        /// ResolveClientUrl("~") gives the application root relative to the folder of the current
        /// request, so a page one folder down gets a path that goes up one level.
        /// </summary>
        protected string rootPath
        {
            get
            {
                return ResolveClientUrl("~");
            }
        }
        /// <summary>
        /// Defines a bookmarkit() script that passes siteURL and siteName from application state to
        /// window.external.addFavorite as two single-quoted script strings.
        /// </summary>
        private void initBookmakit()
        {
            string strBrowser = string.Empty;
            string strTitle = string.Empty;
            strTitle = Application["siteName"].ToString();
            strBrowser = Application["siteURL"].ToString();
            litbBookmarkit.Text = "<script>function bookmarkit(){window.external.addFavorite('"
                        + strBrowser + "','"
                        + strTitle + "')}</script>";

        }

        private void initOnline()
        {
            litOnline.Text = "<link href='kf/floatqqnew/qq.css' rel='stylesheet' type='text/css' />"+
"<script src='kf/floatqqnew/qq.js' type='text/javascript'></script>";
        }

        /// <summary>
        /// Reads the item's GUIDCode from its hidden field, loads the layout rows for it, and adds
        /// one control per row to the item's placeholder. moduleType "0" is a custom module, built
        /// with the "custom" template name and the row's GUIDCode; any other type uses moduleName
        /// as the template control to create.
        /// </summary>
        protected void repFooter_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            string strGUID = string.Empty; ;
            HiddenField hid = e.Item.FindControl("hidGUIDCode") as HiddenField;
            strGUID = hid.Value;
            PlaceHolder ph = e.Item.FindControl("ph") as PlaceHolder;
            WebLayoutBLL layoutBLL = new WebLayoutBLL();
            DataTable dt = layoutBLL.GetDataTable("GUIDCode=" + strGUID);
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["moduleType"].ToString().Trim() == "0")
                {
                    ph.Controls.Add(templateFactory.createTemplate.CreateControl(strTemplate, "custom", dr["GUIDCode"].ToString().Trim()));
                }
                else
                {
                    ph.Controls.Add(templateFactory.createTemplate.CreateControl(strTemplate, dr["moduleName"].ToString().Trim(), dr["GUIDCode"].ToString().Trim()));
                }
            }
        }
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            base.Render(writer);
        }
    }
}
