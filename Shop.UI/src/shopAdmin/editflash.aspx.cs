/*
 * Manages the slideshow image rows in shop_flash for the template of one web layout record. Every
 * request resolves the template name from the layout whose GUIDCode matches the "id" query value.
 * The first load lists that template's images by orderIndex. Delete removes a row and then its
 * image file. Up and down swap orderIndex with the nearest neighbour in one transaction. Save
 * uploads an image, normalises the link and inserts a row with the next order number, and refresh
 * reloads the parent window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class editFlash : adminPageBase
    {
        /// <summary>
        /// Filled in every Page_Load, before any click handler runs; the handlers use it to limit
        /// their queries to the current template.
        /// </summary>
        public string strTemplate = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string strID = string.Empty;
            strID = Request.QueryString["id"] ?? "";
            int intID;
            // A missing or non-numeric id leaves intID at 0, so the lookup asks for GUIDCode=0.
            int.TryParse(strID, out intID);
            //获取当前页面对应的模板名称
            WebLayoutBLL bll = new WebLayoutBLL();
            WebLayout weblayout = new WebLayout();
            bll.Find(weblayout, "GUIDCode=" + intID);
            strTemplate = weblayout.TemplateName.Trim();
            if (!IsPostBack)
            {

                //初始化flash
                initFlash();
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        #region 私有方法
        /// <summary>
        /// 初始化flash
        /// </summary>
        private void initFlash()
        {
            string strWhere = string.Empty;
            FlashBLL bll = new FlashBLL();
            DataTable dTable = new DataTable();
            strWhere = "templateName='" + strTemplate.Replace("'", "''") + "'";
            dTable = bll.GetDataTable(strWhere, " orderIndex asc");
            repFlash.DataSource = dTable;
            repFlash.DataBind();
            // The table has already been bound, so it is disposed right after binding.
            dTable.Dispose();
        }
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            // Each row's button carries that row's GUIDCode in its CommandName.
            string strID = ((LinkButton)sender).CommandName.Trim();
            FlashBLL bll = new FlashBLL();
            Flash flash = new Flash();
            //find图片名称
            bll.Find(flash, "Guidcode='" + strID.Replace("'", "''") + "'");

            int i = bll.Delete(strID);
            // Only exactly one deleted row counts as success, and only then is the image file
            // removed.
            if (i == 1)
            {
                //删除图片模块
                deleImg(flash.ImgURL);
                writeLog("删除Flash[" + strID + "]成功！");
            }
            else
            {
                writeLog("删除Flash[" + strID + "]失败！");
            }
            // Rebinding is needed because this handler does not redirect.
            initFlash();
        }

        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string strID = ((ImageButton)sender).CommandName.Trim();
            // Each button's CssClass carries its row's current orderIndex; a non-numeric value
            // throws here.
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSql = string.Empty;
            FlashBLL bll = new FlashBLL();
            string strWhere = string.Empty;
            DataTable dTable = new DataTable();
            strWhere = "templateName='" + strTemplate.Replace("'", "''") + "'";
            // Finds the nearest row in the same template with a larger orderIndex. For the last
            // row nothing is found and nothing changes.
            strSql = "select top 1 GUIDCode,orderIndex from shop_flash where " + strWhere + " and orderIndex >" + orderIndex + " order by orderIndex asc";

            dTable = bll.FillDataTable(strSql);

            if (dTable.Rows.Count > 0)
            {
                TransactionManager tm = new TransactionManager();
                tm.BeginTransaction();
                try
                {
                    bll.ExecuteNonQuery(tm, "update shop_flash set orderIndex = " + Convert.ToInt32(dTable.Rows[0]["orderIndex"]) + " where GUIDCode='" + strID.Replace("'", "''") + "'");
                    // The two orders are swapped, e.g. rows A=3 and B=5 become A=5 and B=3; on any
                    // error both updates roll back.
                    bll.ExecuteNonQuery(tm, "update shop_flash set orderIndex = " + orderIndex + " where GUIDCode='" + dTable.Rows[0]["GUIDCode"].ToString().Replace("'", "''") + "'");
                    tm.Commit();
                }
                catch
                {
                    tm.Rollback();
                }
            }
            
            initFlash();
        }

        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string strID = ((ImageButton)sender).CommandName.Trim();
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSql = string.Empty;
            FlashBLL bll = new FlashBLL();
            string strWhere = string.Empty;
            DataTable dTable = new DataTable();
            strWhere = "templateName='" + strTemplate.Replace("'", "''") + "'";
            // Mirror of the down handler: the nearest row with a smaller orderIndex, taken in
            // descending order.
            strSql = "select top 1 GUIDCode,orderIndex from shop_flash where " + strWhere + " and orderIndex <" + orderIndex + " order by orderIndex desc";

            dTable = bll.FillDataTable(strSql);

            if (dTable.Rows.Count > 0)
            {
                TransactionManager tm=new TransactionManager();
                tm.BeginTransaction();
                try
                {
                    bll.ExecuteNonQuery(tm,"update shop_flash set orderIndex = " + Convert.ToInt32(dTable.Rows[0]["orderIndex"]) + " where GUIDCode='" + strID.Replace("'", "''") + "'");
                    // Same swap as moving down, with the neighbour above.
                    bll.ExecuteNonQuery(tm,"update shop_flash set orderIndex = " + orderIndex + " where GUIDCode='" + dTable.Rows[0]["GUIDCode"].ToString().Replace("'", "''") + "'");
                    tm.Commit();
                }
                catch
                {
                    tm.Rollback();
                }
            }
            
            initFlash();
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        private void deleImg(string strFile)
        {
            // An empty stored path means there is no file to remove.
            if (strFile == "")
            {
                return;
            }
            string strServerPath = string.Empty;
            // The stored path starts with "./", so "./flash/a.jpg" becomes "../flash/a.jpg",
            // relative to this admin folder; that matches the "../flash/" upload folder.
            strServerPath = Server.MapPath("." + strFile);
            // File.Delete does not throw when the file does not exist.
            System.IO.File.Delete(strServerPath);
        }
        #endregion

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            //验证文件上传
            if (!commonFunction.checkExtension(fileImg, "img"))
            {
                lblFileImg.Text = "*图片格式不对";
                return;
            }

            string strServerPath = string.Empty;
            string strLinkURL = string.Empty;
            string strFileName = string.Empty;
            FlashBLL bll = new FlashBLL();
            Flash flash = new Flash();
            ImageSave saveImg = new ImageSave();

            //上传广告图片;
            if (fileImg.HasFile)
            {
                // SaveImg sets strFileName through the ref parameter; that name is used to build
                // the stored ImgURL.
                saveImg.SaveImg(fileImg, "../flash/", ref strFileName);
            }
            else
            {
                // Response.Redirect ends the request here, so the code below never runs without an
                // uploaded file.
                Response.Redirect(Request.RawUrl);
            }
            //链接URL
            strLinkURL = tbLinkURL.Text.Trim();
            //验证并修改链接
            if (!strLinkURL.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                strLinkURL = "http://" + strLinkURL.Replace("http://", "");
            }

            //赋业务值
            flash.TemplateName = strTemplate;
            // FlashID is the next order number padded to three digits, e.g. 7 becomes "007".
            flash.FlashID = getOrderIndex().ToString("000");

            flash.LinkURL = strLinkURL;
            flash.ImgURL = "./flash/" + strFileName;
            flash.OrderIndex = getOrderIndex();

            //插入一条新flash信息
            if (1 == bll.Insert(flash))
            {
                writeLog("Flash图片添加成功！");

            }
            else
            {
                writeLog("Flash图片添加失败！");
                // When the insert fails, the image that was just uploaded is removed.
                deleImg(flash.ImgURL);
            }

            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// 获取orderIndex
        /// </summary>
        private int getOrderIndex()
        {
            string strSql = string.Empty;
            FlashBLL bll = new FlashBLL();
            int sum = 0;
            // The maximum is taken over the whole table, not just this template; an empty table
            // gives 0, so the first image gets 1.
            strSql = "SELECT isnull(MAX(orderIndex),0) FROM shop_flash";
            // The direct int cast requires the scalar to come back as an int.
            sum = (int)bll.ExecuteScalar(strSql);
            sum++;
            return sum;
        }

        protected void lbtnRefres_Click(object sender, EventArgs e)
        {
            // Writes a script that reloads the page's parent window, which holds this page in a
            // frame.
            Response.Write("<script>window.parent.location.reload();</script>");
        }
    }
}
