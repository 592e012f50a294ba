/*
 * A visual editor for the index layout of one site template, named by the tpl query string.
 * OnPreInit finds the template and applies its theme. On the first load, Page_Load builds the
 * header and footer controls and binds three repeaters with draft layout rows (isPublish=0) for
 * the left column, right column and site footer. For each bound item, an ItemDataBound handler
 * loads that module's row, adds its template control and writes an edit icon. Render rewrites the
 * finished HTML for use inside the admin folder. Save stores the module order posted in a hidden
 * field, and Publish replaces the published rows with copies of the draft rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;
using System.Data;
using Common.Utility;
using System.Data.SqlClient;
using System.IO;
using templateFactory;
namespace Shop.UI.shopAdmin
{
    public partial class editIndex : adminPageBase
    {
        /// <summary>
        /// Set in OnPreInit from the tpl query string; every query and CreateControl call on this
        /// page uses it to pick the template.
        /// </summary>
        public string strTemplate = string.Empty;
        string strTheme = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //首页左侧和右侧的数据动态绑定
                phHeader.Controls.Add(createTemplate.CreateControl(strTemplate, "header", "",strTheme));
                phFooter.Controls.Add(createTemplate.CreateControl(strTemplate, "bottom"));
                setIndexLeft();
                setSiteFooter();
            }

            showMessageBox();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // The template name has its single quotes removed, and the template row is looked up
            // to get its AppTheme.
            base.OnPreInit(e);
            strTemplate = (Request.QueryString["tpl"] ?? "").Replace("'", "");
            SiteTemplatesBLL stBLL = new SiteTemplatesBLL();
            SiteTemplates siteTemplates = new SiteTemplates();
            string whereStr = string.Empty;
            whereStr = "templateName='" + strTemplate + "'";
            stBLL.Find(siteTemplates, whereStr);
            strTheme = siteTemplates.AppTheme;
            // ASP.NET allows Theme to be set only during PreInit, which is why the lookup happens
            // here and not in Page_Load.
            Theme = strTheme;

            //权限控制关键词
            adminPowerID = "p5";
        }

        /// <summary>
        /// 最终输出内容
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // The page is rendered into a string buffer so its HTML can be rewritten before it
            // reaches the real writer.
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Web.UI.HtmlTextWriter htmlTextWriter = new System.Web.UI.HtmlTextWriter(stringWriter);

            base.Render(htmlTextWriter);

            string html = stringWriter.ToString();

            //去掉代码中的会员处理代码
            html = html.Replace(@"<script type=""text/javascript"">memberInfo();</script>", "");
            //替换flash路径和编辑时的弹框,须严格按照Vision 2008中代码构成
            html = html.Replace(@"./js/flash.js", @"../js/flash.js");
            // Storefront click and hover handlers and new-window targets are stripped, so they do
            // not run inside the editor.
            html = html.Replace(@"onclick=""deliverSearch();""", "");
            html = html.Replace(@"onmousemove=""showCart(this);""", "");
            html = html.Replace(@"onmouseout=""hideCart();""", "");
            //注意顺序不能换
            html = html.Replace(@"./flash/", @"../flash/");
            html = html.Replace(@"./upload/", @"../upload/");
            html = html.Replace("target='_blank'", "");
            html = html.Replace(@"target=""_blank""", "");
            // A "?" right after href=" is removed for link tags and javascript hrefs.
            html = html.Replace(@"<link href=""?", @"<link href=""");
            html = html.Replace(@"href=""?javascript", @"href=""javascript");
            writer.Write(html);
        }

        /// <summary>
        ///首页左侧和右侧的数据动态绑定
        /// </summary>
        private void setIndexLeft()
        {
            // Loads the displayed draft modules of this template's index page, left ('L') then
            // right ('R'), each sorted by orderIndex. Binding each repeater fires its
            // ItemDataBound handler once per row.
            WebLayoutBLL wBLL = new WebLayoutBLL();
            string whereStr = string.Empty;
            string orderStr = string.Empty;
            DataTable dt = new DataTable();

            orderStr = " orderIndex asc ";
            whereStr = " templateName='" + strTemplate + "' and webName='index' and modulePosition='L' and isDisplay=1 and isPublish=0";
            dt = wBLL.GetDataTable(whereStr, orderStr);
            repLeft.DataSource = dt;
            repLeft.DataBind();

            whereStr = " templateName='" + strTemplate + "' and webName='index' and modulePosition='R' and isDisplay=1 and isPublish=0";
            dt.Clear();
            dt = wBLL.GetDataTable(whereStr, orderStr);
            repRight.DataSource = dt;
            repRight.DataBind();
        }

        /// <summary>
        /// 设置站点页脚
        /// </summary>
        private void setSiteFooter()
        {
            // Footer modules come from webName 'site' at position 'F', with the same display,
            // draft and order rules as the index columns.
            WebLayoutBLL wBLL = new WebLayoutBLL();
            string whereStr = string.Empty;
            string orderStr = string.Empty;
            DataTable dt = new DataTable();

            orderStr = " orderIndex asc ";
            whereStr = " templateName='" + strTemplate + "' and webName='site' and modulePosition='F' and isDisplay=1 and isPublish=0";
            dt = wBLL.GetDataTable(whereStr, orderStr);
            repFooter.DataSource = dt;
            repFooter.DataBind();
        }

        /// <summary>
        /// 首页右侧栏的动态绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repRight_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // For each right-column item, this reads the GUIDCode from the item's hidden field and
            // loads that layout row. It then fills the item by moduleType: type 0 adds the
            // "custom" control, type 1 adds "rightColumnItem", and type 2 builds a frame holding
            // the R01 and R02 sub-modules. When the row has no editor page, the icon shows an
            // alert that the module cannot be edited. Otherwise, it calls editModule2 with the
            // editor page plus "?id=" and the GUIDCode.
            string guidCode = string.Empty;
            string whereStr = string.Empty;
            string editor = string.Empty;

            HiddenField hidGUIDCode = e.Item.FindControl("hidGUIDCode") as HiddenField;
            guidCode = hidGUIDCode.Value;
            PlaceHolder phRight = e.Item.FindControl("phRight") as PlaceHolder;
            Literal litEditor = e.Item.FindControl("litEditor") as Literal;
            Literal litRightItemHeader = e.Item.FindControl("litRightItemHeader") as Literal;
            string rightWhereStr = string.Empty;
            string rightOrderStr = " orderIndex asc ";
            DataTable rightDt = new DataTable();
            WebLayoutBLL wBLL = new WebLayoutBLL();

            // GUIDCode is concatenated without quotes, so it is treated as a number; every
            // returned row is handled by the loop.
            DataTable dt = wBLL.GetDataTable("GUIDCode=" + guidCode);
            foreach (DataRow dr in dt.Rows)
            {
                editor = dr["editor"].ToString().Trim();
                if (dr["moduleType"].ToString().Trim() == "0")
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + dr["moduleTitle"].ToString().Trim() + "\"></span>";
                    }
                    litRightItemHeader.Text = " <div class='rightItemHeader'><span class='titleSpan'>" + dr["moduleTitle"].ToString().Trim() + "</span></div>";
                    phRight.Controls.Add(createTemplate.CreateControl(strTemplate, "custom", dr["GUIDCode"].ToString().Trim()));
                }

                if (dr["moduleType"].ToString().Trim() == "1")
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + dr["moduleTitle"].ToString().Trim() + "\"></span>";
                    }
                    litRightItemHeader.Text = " <div class='rightItemHeader'><span class='titleSpan'>" + dr["moduleTitle"].ToString().Trim() + "</span></div>";
                    phRight.Controls.Add(createTemplate.CreateControl(strTemplate, "rightColumnItem", dr["GUIDCode"].ToString().Trim()));                    
                }

                if (dr["moduleType"].ToString().Trim() == "2")
                {
                    // Type 2 combines its sub-modules into one item: their edit icons are added to
                    // editStr, and moduleCount counts how many were added.
                    int moduleCount = 0;
                    editor = "";
                    string editStr = string.Empty;
                    // The left frame takes the R01 modules and the right frame takes the R02
                    // modules. The right frame is then nested inside the left one.
                    Control controlLeft = createTemplate.CreateControl(strTemplate, "flashFrame");
                    Control controlRight = createTemplate.CreateControl(strTemplate, "flashRightFrame");

                    rightWhereStr = " templateName='" + strTemplate + "' and webName='index' and modulePosition='R01' and isDisplay=1 and isPublish=0";
                    rightDt.Clear();
                    rightDt = wBLL.GetDataTable(rightWhereStr, rightOrderStr);
                    controlLeft.Controls.Clear();
                    foreach (DataRow rightDr in rightDt.Rows)
                    {
                        editor = rightDr["editor"].ToString().Trim();
                        whereStr = rightDr["GUIDCode"].ToString().Trim();
                        // A sub-module of type 0 uses the "custom" control; any other type uses
                        // its own moduleName as the template control name.
                        if (rightDr["moduleType"].ToString().Trim() == "0")
                        {
                            if (editor == "")
                                editStr += "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                            else
                            {
                                editor = editor + "?id=" + whereStr;
                                editStr += "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + rightDr["moduleTitle"].ToString().Trim() + "\"></span>";
                            }
                            moduleCount++;
                            controlLeft.Controls.Add(createTemplate.CreateControl(strTemplate, "custom", rightDr["GUIDCode"].ToString().Trim()));
                        }
                        else
                        {
                            if (editor == "")
                                editStr += "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                            else
                            {
                                editor = editor + "?id=" + whereStr;
                                editStr += "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + rightDr["moduleTitle"].ToString().Trim() + "\"></span>";
                            }
                            moduleCount++;
                            // Non-custom sub-modules are always given an edit icon, and when they
                            // have no editor page that icon is the alert.
                            controlLeft.Controls.Add(createTemplate.CreateControl(strTemplate, rightDr["moduleName"].ToString().Trim(), rightDr["GUIDCode"].ToString().Trim()));
                        }
                    }

                    rightWhereStr = " templateName='" + strTemplate + "' and webName='index' and modulePosition='R02' and isDisplay=1 and isPublish=0";
                    rightDt.Clear();
                    rightDt = wBLL.GetDataTable(rightWhereStr, rightOrderStr);
                    controlRight.Controls.Clear();
                    foreach (DataRow rightDr in rightDt.Rows)
                    {
                        editor = rightDr["editor"].ToString().Trim();
                        whereStr = rightDr["GUIDCode"].ToString().Trim();
                        if (rightDr["moduleType"].ToString().Trim() == "0")
                        {
                            if (editor == "")
                                editStr += "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                            else
                            {
                                editor = editor + "?id=" + whereStr;
                                editStr += "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + rightDr["moduleTitle"].ToString().Trim() + "\"></span>";
                            }
                            moduleCount++;
                            controlRight.Controls.Add(createTemplate.CreateControl(strTemplate, "custom", rightDr["GUIDCode"].ToString().Trim()));
                        }
                        else
                        {
                            if (editor == "")
                                editStr += "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                            else
                            {
                                editor = editor + "?id=" + whereStr;
                                editStr += "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"" + rightDr["moduleTitle"].ToString().Trim() + "\"></span>";
                            }
                            moduleCount++;
                            controlRight.Controls.Add(createTemplate.CreateControl(strTemplate, rightDr["moduleName"].ToString().Trim(), rightDr["GUIDCode"].ToString().Trim()));
                        }
                    }
                    // The right frame is added to the left frame after the R01 modules, so it
                    // renders after them.
                    controlLeft.Controls.Add(controlRight);
                    phRight.Controls.Add(controlLeft);

                    litEditor.Text = editStr;
                    // moduleCount equals the number of edit icons in editStr, and the header
                    // narrows by 30px for each one. For example, 3 sub-modules give 730 - 90 =
                    // 640px.
                    int flashWidth = 730 - moduleCount * 30;
                    litRightItemHeader.Text = " <div class='rightItemHeader' style='width:" + flashWidth +"px;' ><span class='titleSpan'>" + dr["moduleTitle"].ToString().Trim() + "</span></div>";
                }
            }
        }

        /// <summary>
        /// 保存布局,左侧和右侧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            // hiddModuleOrder holds three groups separated by ';' for left, right and footer. Each
            // group is a comma list of "moduleItem" plus a GUIDCode. After the prefix is removed,
            // only digits, commas, semicolons and whitespace are accepted; otherwise nothing is
            // saved.
            WebLayoutBLL wBLL = new WebLayoutBLL();

            string strTemp = hiddModuleOrder.Value.Replace("moduleItem","").Trim(',');
            if (!strTemp.All(c => char.IsDigit(c) || c == ',' || c == ';' || char.IsWhiteSpace(c)))
            {
                return;
            }
            // Index [2] needs at least two semicolons in the value; with fewer, this indexing
            // throws.
            string strLeft = strTemp.Split(';')[0];
            string strLeftTrim = strLeft.Trim(',');
            string strRight = strTemp.Split(';')[1];
            string strRightTrim = strRight.Trim(',');
            string strFooter = strTemp.Split(';')[2];
            string strFooterTrim = strFooter.Trim(',');
            string[] arrayLeft = strLeftTrim.Split(',');
            string[] arrayRight = strRightTrim.Split(',');
            string[] arrayFooter = strFooterTrim.Split(',');
            string sqlString = string.Empty;
            string sqlStringLeft = string.Empty;
            string sqlStringRight = string.Empty;
            string sqlStringFooter = string.Empty;

            //都重新设置显示
            if (!strLeftTrim.IsNullOrEmpty())
            {
                // Every listed module is first set to displayed with orderIndex 0. The loops below
                // then give each module its position. For example, a left group of "12,5" gives
                // GUIDCode 12 order 0 and GUIDCode 5 order 1.
                sqlStringLeft = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strLeftTrim + ")";
                wBLL.ExecuteNonQuery(sqlStringLeft);
            }
            if (!strRightTrim.IsNullOrEmpty())
            {
                sqlStringRight = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strRightTrim + ")";
                wBLL.ExecuteNonQuery(sqlStringRight);
            }
            if (!strFooterTrim.IsNullOrEmpty())
            {
                sqlStringFooter = " update  shop_webLayout set isDisplay=1,orderIndex=0 where GUIDCode in(" + strFooterTrim + ")";
                wBLL.ExecuteNonQuery(sqlStringFooter);
            }
            for (int i = 0; i < arrayLeft.Length; i++)
            {
                // An empty entry inside a group is skipped but still uses up its index. With
                // "12,,5", module 5 gets order 2.
                if (!arrayLeft[i].IsNullOrEmpty())
                {
                    sqlString = " update  shop_webLayout set orderIndex=" + i + " where GUIDCode =" + arrayLeft[i];
                    wBLL.ExecuteNonQuery(sqlString);
                }
            }
            for (int i = 0; i < arrayRight.Length; i++)
            {
                if (!arrayRight[i].IsNullOrEmpty())
                {
                    sqlString = " update  shop_webLayout set orderIndex=" + i + " where GUIDCode =" + arrayRight[i];
                    wBLL.ExecuteNonQuery(sqlString);
                }
            }
            for (int i = 0; i < arrayFooter.Length; i++)
            {
                if (!arrayFooter[i].IsNullOrEmpty())
                {
                    sqlString = " update  shop_webLayout set orderIndex=" + i + " where GUIDCode =" + arrayFooter[i];
                    wBLL.ExecuteNonQuery(sqlString);
                }
            }

            //更新
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 首页左侧栏的动态绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repLeft_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Does the same for a left-column item: it reads the GUIDCode from hidLeftGUIDCode and
            // loads that row. Type 0 gets the "custom" control and any other type gets its
            // moduleName control. The edit icon's title is always the same fixed text.
            string guidCode = string.Empty;
            string editor = string.Empty;

            HiddenField hidLeftGUIDCode = e.Item.FindControl("hidLeftGUIDCode") as HiddenField;
            guidCode = hidLeftGUIDCode.Value;
            PlaceHolder phLeft = e.Item.FindControl("phLeft") as PlaceHolder;
            Literal litEditor = e.Item.FindControl("litEditor") as Literal;
            WebLayoutBLL wBLL = new WebLayoutBLL();
            DataTable dt = wBLL.GetDataTable("GUIDCode="+guidCode);
            foreach (DataRow dr in dt.Rows)
            {
                editor = dr["editor"].ToString().Trim();
                if (dr["moduleType"].ToString().Trim() == "0")
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"编辑模块\"></span>";
                    }
                    phLeft.Controls.Add(createTemplate.CreateControl(strTemplate, "custom", dr["GUIDCode"].ToString().Trim()));
                }
                else
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"系统模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"编辑模块\"></span>";
                    }
                    phLeft.Controls.Add(createTemplate.CreateControl(strTemplate, dr["moduleName"].ToString().Trim(), dr["GUIDCode"].ToString().Trim()));
                }
            }
        }

        /// <summary>
        /// 首页发布
        /// 注意： 发布的时候只能更新首页和站点的两条记录内容，重新生成才将页配注一起加入到更新对象
        /// 站点页面发布和产品详情页发布，不用再处理（实时根据isPublish来获取）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ltnPublish_Click(object sender, EventArgs e)
        {
            // Publishing copies every draft row for this template's index and site pages and marks
            // each copy as published. Inside one transaction, it deletes the existing published
            // rows for those pages and inserts the copies. Any exception rolls back both steps,
            // and the redirect then follows in either case.
            string deleteStr = string.Empty;
            string whereStr = string.Empty;
            WebLayoutBLL wBLL = new WebLayoutBLL();
            List<WebLayout> webLayoutList = new List<WebLayout>();
            whereStr="templateName='"+strTemplate+"' and (webName='index' or webName='site') and isPublish=0";
            deleteStr = "delete shop_webLayout where templateName='" + strTemplate + "' and (webName='index' or webName='site') and isPublish=1";
            wBLL.Find(webLayoutList,whereStr);
            for (int i = 0; i < webLayoutList.Count; i++)
            {
                webLayoutList[i].IsPublish = true;
            }
            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();
                wBLL.ExecuteNonQuery(tran, deleteStr);
                wBLL.Insert(tran, webLayoutList);
                tran.Commit();
                writeMessage("发布成功，请重新生成静态页！");
                writeLog("首页发布成功！");
            }
            catch
            {
                tran.Rollback();
                writeMessage("发布失败！");
                writeLog("首页发布失败！");
            }

            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 站点页脚的动态绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void repFooter_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Does the same for a footer item: type 0 gets the "custom" control and any other type
            // gets its moduleName control. The edit icon's title is the same in both branches.
            string guidCode = string.Empty;
            string editor = string.Empty;

            HiddenField hidGUIDCode = e.Item.FindControl("hidGUIDCode") as HiddenField;
            guidCode = hidGUIDCode.Value;
            PlaceHolder phFooter = e.Item.FindControl("phFooter") as PlaceHolder;
            Literal litEditor = e.Item.FindControl("litEditor") as Literal;
            WebLayoutBLL wBLL = new WebLayoutBLL();
            DataTable dt = wBLL.GetDataTable("GUIDCode=" + guidCode);
            foreach (DataRow dr in dt.Rows)
            {
                editor = dr["editor"].ToString().Trim();
                if (dr["moduleType"].ToString().Trim() == "0")
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"编辑模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"编辑模块\"></span>";
                    }
                    phFooter.Controls.Add(createTemplate.CreateControl(strTemplate, "custom", dr["GUIDCode"].ToString().Trim()));
                }
                else
                {
                    if (editor == "")
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"alert('系统模块不可编辑')\"  title=\"编辑模块\"></span>";
                    else
                    {
                        editor = editor + "?id=" + guidCode;
                        litEditor.Text = "<span class=\"editSpan\"  onclick=\"editModule2('" + editor + "')\"  title=\"编辑模块\"></span>";
                    }
                    phFooter.Controls.Add(createTemplate.CreateControl(strTemplate, dr["moduleName"].ToString().Trim(), dr["GUIDCode"].ToString().Trim()));
                }
            }
        }
    }
}
