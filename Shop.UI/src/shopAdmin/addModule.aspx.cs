/*
 * Edits which layout modules appear, and in what order, in the home page's left (L) and right (R)
 * columns and the site footer (F) of the template named by tpl, working only on unpublished rows
 * (isPublish=0). First load binds shown rows of each area to the Exist repeaters and hidden ones
 * to the Usable repeaters. lbtnSave_Click reads the hidden fields, hides and deletes removed
 * modules, inserts new custom modules, shows and reorders listed ones, then sets a session flag
 * and redirects; the next load clears the flag and reloads the parent window.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public class addModule : adminPageBase
    {
        protected HtmlForm form1;
        /// <summary>
        /// Hidden fields filled in the browser: lbtnSave_Click reads the removal list from
        /// hiddDeleModule and the per-area order from hiddModuleOrder.
        /// </summary>
        protected HiddenField hiddDeleModule;
        protected HiddenField hiddExistModule;
        protected HiddenField hiddModuleOrder;
        protected Repeater repExistLeft;
        protected Repeater repExistRight;
        protected Repeater repExistFooter;
        protected Repeater repUsableLeft;
        protected Repeater repUsableRight;
        protected Repeater repUsableFooter;
        protected LinkButton lbtnSave;

        private string strTemplate = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Quotes are doubled because the name is put inside SQL string literals in every query
            // below.
            strTemplate = (Request.QueryString["tpl"] ?? "").Replace("'", "''");
            // Set by lbtnSave_Click just before its redirect, so it is seen once, on the GET that
            // follows a save, and removed before the reload script is written.
            if (Session["saveInfo"] != null)
            {
                Session.Remove("saveInfo");
                Response.Write("<script>window.parent.location.reload();</script>");
            }
            if (!IsPostBack)
            {
                initExistModule();
                initUsableModule();
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.adminPowerID = "p5";
        }

        /// <summary>
        /// Binds the displayed modules of each area in orderIndex order: left and right come from
        /// webName 'index', the footer from webName 'site', the same split the master page uses for
        /// its published footer.
        /// </summary>
        private void initExistModule()
        {
            string strExitModule = string.Empty; ;
            DataTable dt = new DataTable();
            WebLayoutBLL layoutBLL = new WebLayoutBLL();

            string strWhere = string.Empty;
            strWhere = " templateName='" + strTemplate + "' and webName='index' and modulePosition='L' and isDisplay=1 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere, "orderIndex asc");
            foreach (DataRow dr in dt.Rows)
            {
                strExitModule = strExitModule + dr["GUIDCode"].ToString() + ",";
            }
            this.repExistLeft.DataSource = dt;
            this.repExistLeft.DataBind();
            dt.Clear();

            strWhere = " templateName='" + strTemplate + "' and webName='index' and modulePosition='R' and isDisplay=1 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere, "orderIndex asc");
            foreach (DataRow dr in dt.Rows)
            {
                strExitModule = strExitModule + dr["GUIDCode"].ToString() + ",";
            }
            this.repExistRight.DataSource = dt;
            this.repExistRight.DataBind();
            dt.Clear();

            strWhere = " templateName='" + strTemplate + "' and webName='site' and modulePosition='F' and isDisplay=1 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere, "orderIndex asc");
            foreach (DataRow dr in dt.Rows)
            {
                strExitModule = strExitModule + dr["GUIDCode"].ToString() + ",";
            }
            this.repExistFooter.DataSource = dt;
            this.repExistFooter.DataBind();
        }

        /// <summary>
        /// Same three areas as initExistModule but with isDisplay=0: modules that exist for the
        /// template and can be added back. No sort order is passed.
        /// </summary>
        private void initUsableModule()
        {
            DataTable dt = new DataTable();
            WebLayoutBLL layoutBLL = new WebLayoutBLL();

            string strWhere = string.Empty;
            strWhere = " templateName='" + strTemplate + "' and webName='index' and modulePosition='L' and isDisplay=0 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere);
            this.repUsableLeft.DataSource = dt;
            this.repUsableLeft.DataBind();
            dt.Clear();

            strWhere = " templateName='" + strTemplate + "' and webName='index' and modulePosition='R' and isDisplay=0 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere);
            this.repUsableRight.DataSource = dt;
            this.repUsableRight.DataBind();
            dt.Clear();

            strWhere = " templateName='" + strTemplate + "' and webName='site' and modulePosition='F' and isDisplay=0 and isPublish=0";
            dt = layoutBLL.GetDataTable(strWhere);
            this.repUsableFooter.DataSource = dt;
            this.repUsableFooter.DataBind();
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string strExistModule = string.Empty;
            string strModuleOrder = string.Empty;
            string strExisLeft = string.Empty;
            string strExisRight = string.Empty;
            string strExisFooter = string.Empty;
            string strNewLeft = string.Empty;
            string strNewRight = string.Empty;
            string strNewFooter = string.Empty;

            // Keeps only digits and commas and trims outer commas, e.g.
            // "moduleItem12,moduleItem15," becomes "12,15", which is used directly in an IN list.
            strExistModule = Regex.Replace(hiddDeleModule.Value.ToString(), "[^0-9,]", "").Trim(new char[] { ',' });
            // Order value with the "moduleItem" prefix removed: three comma lists for left, right
            // and footer separated by ';'. Example: "moduleItem3,moduleItemnew1;moduleItem7;"
            // gives "3,new1", "7" and "". With fewer than two semicolons, indexing [1] or [2]
            // throws.
            strModuleOrder = hiddModuleOrder.Value.ToString().Trim(new char[] { ',' }).Replace("moduleItem", "");
            string bstr1 = strModuleOrder.Split(new char[] { ';' })[0];
            strExisLeft = bstr1.Trim(new char[] { ',' });
            string bstr2 = strModuleOrder.Split(new char[] { ';' })[1];
            strExisRight = bstr2.Trim(new char[] { ',' });
            string bstr3 = strModuleOrder.Split(new char[] { ';' })[2];
            strExisFooter = bstr3.Trim(new char[] { ',' });
            string update = string.Empty;
            string update2 = string.Empty;
            string update3 = string.Empty;
            WebLayoutBLL layoutBLL = new WebLayoutBLL();
            WebLayout layoutObj = new WebLayout();
            // Removed modules are hidden first. Then every hidden, non-system, unpublished row of
            // this template is deleted, so usable custom modules go too, while system modules stay
            // and can be added back.
            if (!strExistModule.IsNullOrEmpty())
            {
                update = " update  shop_webLayout set isDisplay=0 where GUIDCode in(" + strExistModule + ")";
                update2 = "delete shop_webLayout where isDisplay=0 and isSystem=0 and isPublish=0 and templateName='" + strTemplate + "'";
                layoutBLL.ExecuteNonQuery(update);
                layoutBLL.ExecuteNonQuery(update2);
            }
            // An empty area splits into one "" item, which matches neither branch below and adds
            // nothing.
            string[] strExisL = strExisLeft.Split(new char[] { ',' });
            string[] strExisR = strExisRight.Split(new char[] { ',' });
            string[] strExisF = strExisFooter.Split(new char[] { ',' });
            string strLastGUID = string.Empty;
            foreach (string s in strExisL)
            {
                // Any item containing "new" becomes a fresh custom module: type 0, default
                // content, shown, unpublished, not system, edited by editCusModule.aspx. layoutObj
                // is reused for each insert, so every property is set again. The new GUIDCode is
                // read back as the largest GUIDCode in the table. The cast needs ExecuteScalar to
                // return a boxed decimal, and ToString("0") writes it without decimals, e.g. 57 as
                // "57".
                if (s.Contains("new"))
                {
                    layoutObj.ModuleContent = "请添加内容";
                    layoutObj.ModuleCSS1 = "";
                    layoutObj.ModuleCSS2 = "";
                    layoutObj.DisplayCol = 5;
                    layoutObj.DisplayCount = 10;
                    layoutObj.ModuleName = "";
                    layoutObj.ModulePosition = "L";
                    layoutObj.SubModulePosition = "";
                    layoutObj.ModuleTitle = "自定义模块";
                    layoutObj.ModuleType = 0;
                    layoutObj.OrderIndex = 0;
                    layoutObj.ProductTag = "";
                    layoutObj.TemplateName = strTemplate;
                    layoutObj.WebName = "index";
                    layoutObj.IsDisplay = true;
                    layoutObj.IsPublish = false;
                    layoutObj.IsSystem = false;
                    layoutObj.ModuleBrief = "";
                    layoutObj.Editor = "editCusModule.aspx";
                    layoutBLL.Insert(layoutObj);
                    decimal d = (decimal)layoutBLL.ExecuteScalar("select max(GUIDCode) from shop_webLayout");
                    strLastGUID = d.ToString("0");
                    strNewLeft = strNewLeft + strLastGUID + ",";
                }
                else if (Regex.IsMatch(s, "^[0-9]+$"))
                {
                    strNewLeft = strNewLeft + s + ",";

                }
            }
            foreach (string s in strExisR)
            {
                // Same as the left loop, with position "R".
                if (s.Contains("new"))
                {
                    layoutObj.ModuleContent = "请添加内容";
                    layoutObj.ModuleCSS1 = "";
                    layoutObj.ModuleCSS2 = "";
                    layoutObj.DisplayCol = 5;
                    layoutObj.DisplayCount = 10;
                    layoutObj.ModuleName = "";
                    layoutObj.ModulePosition = "R";
                    layoutObj.SubModulePosition = "";
                    layoutObj.ModuleTitle = "自定义模块";
                    layoutObj.ModuleType = 0;
                    layoutObj.OrderIndex = 0;
                    layoutObj.ProductTag = "";
                    layoutObj.TemplateName = strTemplate;
                    layoutObj.WebName = "index";
                    layoutObj.IsDisplay = true;
                    layoutObj.IsPublish = false;
                    layoutObj.IsSystem = false;
                    layoutObj.ModuleBrief = "";
                    layoutObj.Editor = "editCusModule.aspx";
                    layoutBLL.Insert(layoutObj);
                    decimal d = (decimal)layoutBLL.ExecuteScalar("select max(GUIDCode) from shop_webLayout");
                    strLastGUID = d.ToString("0");
                    strNewRight = strNewRight + strLastGUID + ",";
                }
                else if (Regex.IsMatch(s, "^[0-9]+$"))
                {
                    strNewRight = strNewRight + s + ",";

                }
            }
            foreach (string s in strExisF)
            {
                // Same again, with position "F" and webName "site", matching the footer filters
                // used when the page loads.
                if (s.Contains("new"))
                {
                    layoutObj.ModuleContent = "请添加内容";
                    layoutObj.ModuleCSS1 = "";
                    layoutObj.ModuleCSS2 = "";
                    layoutObj.DisplayCol = 5;
                    layoutObj.DisplayCount = 10;
                    layoutObj.ModuleName = "";
                    layoutObj.ModulePosition = "F";
                    layoutObj.SubModulePosition = "";
                    layoutObj.ModuleTitle = "自定义模块";
                    layoutObj.ModuleType = 0;
                    layoutObj.OrderIndex = 0;
                    layoutObj.ProductTag = "";
                    layoutObj.TemplateName = strTemplate;
                    layoutObj.WebName = "site";
                    layoutObj.IsDisplay = true;
                    layoutObj.IsPublish = false;
                    layoutObj.IsSystem = false;
                    layoutObj.ModuleBrief = "";
                    layoutObj.Editor = "editCusModule.aspx";
                    layoutBLL.Insert(layoutObj);
                    strLastGUID = ((decimal)layoutBLL.ExecuteScalar("select max(GUIDCode) from shop_webLayout")).ToString("0");
                    strNewFooter = strNewFooter + strLastGUID + ",";
                }
                else if (Regex.IsMatch(s, "^[0-9]+$"))
                {
                    strNewFooter = strNewFooter + s + ",";

                }
            }
            // Each list was built as "id," per item, so trimming the trailing comma leaves ids
            // separated by single commas, or "" when none were kept.
            strNewLeft = strNewLeft.Trim(new char[] { ',' });
            strNewRight = strNewRight.Trim(new char[] { ',' });
            strNewFooter = strNewFooter.Trim(new char[] { ',' });
            //更新数据库.
            if (!strNewLeft.IsNullOrEmpty())
            {
                // Every listed module, new or kept, is shown and its orderIndex reset to 0; the
                // loops below then give each one its position.
                update = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strNewLeft + ")";
                layoutBLL.ExecuteNonQuery(update);
            }
            if (!strNewRight.IsNullOrEmpty())
            {
                update2 = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strNewRight + ")";
                layoutBLL.ExecuteNonQuery(update2);
            }
            if (!strNewFooter.IsNullOrEmpty())
            {
                update3 = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strNewFooter + ")";
                layoutBLL.ExecuteNonQuery(update3);
            }
            //更新排序
            string[] aL = strNewLeft.Split(new char[] { ',' });
            string[] aR = strNewRight.Split(new char[] { ',' });
            string[] aF = strNewFooter.Split(new char[] { ',' });
            // orderIndex is the item's position in its area list, e.g. "4,9,57" gives module 4
            // index 0, module 9 index 1 and module 57 index 2. Splitting "" yields one empty item,
            // which the check skips.
            for (int index = 0; index < aL.Length; index++)
            {
                if (!aL[index].IsNullOrEmpty())
                {
                    update = " update  shop_webLayout set orderIndex=" + index.ToString() + " where GUIDCode =" + aL[index];
                    layoutBLL.ExecuteNonQuery(update);
                }
            }
            for (int index = 0; index < aR.Length; index++)
            {
                if (!aR[index].IsNullOrEmpty())
                {
                    update = " update  shop_webLayout set orderIndex=" + index.ToString() + " where GUIDCode =" + aR[index];
                    layoutBLL.ExecuteNonQuery(update);
                }
            }
            for (int index = 0; index < aF.Length; index++)
            {
                if (!aF[index].IsNullOrEmpty())
                {
                    update = " update  shop_webLayout set orderIndex=" + index.ToString() + " where GUIDCode =" + aF[index];
                    layoutBLL.ExecuteNonQuery(update);
                }
            }
            // The flag and the redirect to the same URL make the browser send a fresh GET. The
            // repeaters are then bound again from the saved rows, and Page_Load can reload the
            // parent window.
            Session["saveInfo"] = "保存成功";
            Response.Redirect(Request.RawUrl);
        }
    }
}
