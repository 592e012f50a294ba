/*
 * Admin page that lists the jpg, gif and png images of one theme together with the site-wide
 * images folder, plus a back link. The tpl query value picks the theme folder under App_Themes.
 * bindrepImgs checks that the resolved folder stays inside App_Themes, and bindImg then walks both
 * folders recursively and returns one row per file for the repeater. The rtn value becomes the
 * back link only when isLocalUrl accepts it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

namespace Shop.UI.shopAdmin
{
    public partial class imgList : adminPageBase
    {
        public int trNum = 0;
        private string strTemplate = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request before bindrepImgs uses it; a missing tpl leaves it empty, and
            // no images are bound.
            strTemplate = Request.QueryString["tpl"] == null ? "" : Request.QueryString["tpl"].ToString();

            bindrepImgs();

            string rtn = Request.QueryString["rtn"] == null ? "" : Request.QueryString["rtn"].ToString();
            // A missing or rejected rtn falls back to the template list page.
            hlrtn.NavigateUrl = isLocalUrl(rtn) ? rtn : "webTemplateList.aspx";



        }
        private static bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            string trimmed = url.Trim();
            string head = trimmed.Split('?', '#')[0];
            if (head.Contains(":") || head.Contains("\\")) return false;
            return !trimmed.StartsWith("//");
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            //赋值管理权限编号用于判断
            this.adminPowerID = "p5";
        }
        //绑定图片列表
        private void bindrepImgs()
        {
            if (strTemplate == "")
            {
                return;
            }

            // The root gets exactly one trailing separator, so the prefix test below cannot match
            // a sibling folder such as App_ThemesOld.
            string themeRoot = Path.GetFullPath(Server.MapPath("~/App_Themes/")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string themeFolder = Path.GetFullPath(Server.MapPath("~/App_Themes/" + strTemplate + "/images"));
            // GetFullPath resolves .. segments, so a tpl such as ../../bin lands outside
            // themeRoot, and the page binds nothing.
            if (!themeFolder.StartsWith(themeRoot, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }


            DataTable dt = new DataTable();
            DataColumn column1 = new DataColumn("imgName", typeof(string));
            DataColumn column2 = new DataColumn("imgType", typeof(string));
            DataColumn column3 = new DataColumn("imgExplain", typeof(string));
            DataColumn column4 = new DataColumn("imgPath", typeof(string));

            dt.Columns.AddRange(new DataColumn[] { column1, column2, column3, column4 });

            // bindImg adds rows to this same table and returns it, so the four columns defined
            // above are the ones it fills.
            dt = bindImg(dt, "~/App_Themes/" + strTemplate + "/images");



            repImgs.DataSource = dt;
            repImgs.DataBind();

        }
        /// <summary>
        /// Appends rows in a fixed order: theme jpg, gif and png, then ~/images/ jpg, gif and png.
        /// Each group is searched through all subfolders and sorted by full path. imgPath becomes
        /// an app-relative URL by cutting the physical folder prefix and turning backslashes into
        /// slashes. For example, ...\App_Themes\blue\images\btn\a.jpg becomes
        /// ~/App_Themes/blue/images/btn/a.jpg. A missing folder makes Directory.GetFiles throw.
        /// </summary>
        private DataTable bindImg(DataTable dt, string strFolder)
        {
            string name = string.Empty;
            string strPath = Server.MapPath(strFolder);
            string path = string.Empty;

            string[] fileArr;

            fileArr = Directory.GetFiles(strPath, "*.jpg", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            DataRow dr;
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = strFolder + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "jpg";
                dr["imgExplain"] = "jpg格式文件";

                dt.Rows.Add(dr);
            }

            fileArr = Directory.GetFiles(strPath, "*.gif", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = strFolder + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "gif";
                dr["imgExplain"] = "gif格式文件";

                dt.Rows.Add(dr);
            }

            fileArr = Directory.GetFiles(strPath, "*.png", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = strFolder + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "png";
                dr["imgExplain"] = "png格式文件";

                dt.Rows.Add(dr);
            }

            // The second half reads the site-wide images folder, so those files are listed
            // whichever tpl is chosen.
            strPath = Server.MapPath("~/images/");

            fileArr = Directory.GetFiles(strPath, "*.jpg", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = "~/images/" + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "jpg";
                dr["imgExplain"] = "jpg格式文件";

                dt.Rows.Add(dr);
            }

            fileArr = Directory.GetFiles(strPath, "*.gif", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = "~/images/" + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "gif";
                dr["imgExplain"] = "gif格式文件";

                dt.Rows.Add(dr);
            }

            fileArr = Directory.GetFiles(strPath, "*.png", SearchOption.AllDirectories);
            Array.Sort(fileArr);
            foreach (var item in fileArr)
            {
                dr = dt.NewRow();
                name = Path.GetFileName(item);
                dr["imgName"] = name;
                path = "~/images/" + item.Replace(strPath, "");
                dr["imgPath"] = path.Replace("\\", "/");
                dr["imgType"] = "png";
                dr["imgExplain"] = "png格式文件";

                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
