/*
 * Lets an admin edit one link record, picked by the numeric "id" query value. On first load,
 * initPage fills the form from the record. On save, lbtnSave_Click loads the same record again,
 * overwrites it with the form values and any newly uploaded image, and passes it to
 * LinksBLL.Update. Both paths build the same "GUIDCode=" filter through getGuidCode. After a
 * successful update the replaced image file is removed from disk, and each save ends by
 * redirecting back to the page's own URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public class friendsUpdate : adminPageBase
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Literal litScript;
        protected TextBox tbLinkText;
        protected TextBox tbLinkURL;
        protected System.Web.UI.WebControls.Image imgPic;
        protected FileUpload fileImg;
        protected TextBox tbDate;
        protected CheckBox chkRecom;
        protected CheckBox chkImg;
        protected LinkButton lbtnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
            // The readonly attribute is added on every request, postbacks included, so the date
            // box is never left editable.
            tbDate.Attributes.Add("readonly", "readonly");
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        /// <summary>
        /// 取得编号（只接受数字）
        /// </summary>
        string getGuidCode()
        {
            // A missing or non-numeric id falls back to "1", and a parsed value is rewritten in
            // canonical form. For example, "007" becomes "7" and "abc" becomes "1". This keeps the
            // filter text a plain number.
            string strGuid = Request.QueryString["id"] ?? "1";
            long guidValue;
            if (!long.TryParse(strGuid, out guidValue))
            {
                return "1";
            }
            return guidValue.ToString();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        void initPage()
        {
            string strGuid = string.Empty;
            string strWhere = string.Empty;

            LinksBLL linkBll = new LinksBLL();
            Links links = new Links();
            strGuid = getGuidCode();
            strWhere = "GUIDCode=" + strGuid;
            linkBll.Find(links, strWhere);

            // A null LinkText is taken to mean no record matched, and in that case the controls
            // stay empty.
            if (links.LinkText != null)
            {
                tbLinkText.Text = links.LinkText.Trim();
                tbLinkURL.Text = links.LinkURL;
                tbDate.Text = links.ExpireDate.ToString("yyyy-MM-dd");
                if (links.ImgURL.Trim() != "")
                {
                    // Stored paths look like "./upload/friends/x.jpg". Adding "." gives
                    // "../upload/friends/x.jpg", which is relative to this shopAdmin page.
                    imgPic.ImageUrl = "." + links.ImgURL.Trim();
                }
                else
                {
                    imgPic.Visible = false;
                }
                chkImg.Checked = links.IsImg;
                chkRecom.Checked = links.IsRecommend;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            //判断上传文件格式 图片
            if (!commonFunction.checkExtension(fileImg, "img"))
            {
                writeMessage("图片格式不对");
                // Response.Redirect ends the response here by default, so a file with a rejected
                // extension never reaches the save below.
                Response.Redirect(Request.RawUrl);
            }
            string strGuid = string.Empty;
            string strWhere = string.Empty;
            string oldImage = string.Empty;
            string newImgUrl = string.Empty;
            LinksBLL linksBll = new LinksBLL();
            Links links = new Links();
            strGuid = getGuidCode();
            strWhere = "GUIDCode=" + strGuid;
            linksBll.Find(links, strWhere);
            string strText = tbLinkText.Text.Trim();
            string strUrl = tbLinkURL.Text.Trim();
            strUrl = strUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? strUrl : "http://" + strUrl.Replace("http://", "");
            string strDate = tbDate.Text.Trim();

            //判断是否有文件上传
            if (fileImg.HasFile)
            {
                //上传文件
                ImageSave image = new ImageSave();
                //如果上传成功，得到上传路径，然后删掉原来图片 
                if (image.SaveImg(fileImg, "../upload/friends/", ref newImgUrl))
                {
                    //得到原来图片
                    oldImage = links.ImgURL.Trim();
                }
                links.ImgURL = "./upload/friends/" + newImgUrl;
            }

            links.LinkText = strText;
            links.LinkURL = strUrl;
            links.IsImg = chkImg.Checked;
            links.IsRecommend = chkRecom.Checked;
            if (strDate != "")
            {
                // An empty date box leaves the ExpireDate loaded from the database unchanged.
                links.ExpireDate = DateTime.Parse(strDate);
            }
            try
            {
                linksBll.Update(links);
                // Deletion follows Update, so if Update throws, the old image is still on disk.
                deleImg(oldImage);
                writeMessage("修改成功！");
                writeLog("修改友情链接[" + strText + "]成功！");
            }
            catch
            {
                writeMessage("修改失败！");
                writeLog("修改友情链接[" + strText + "]失败！");
            }
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="strFile"></param>
        void deleImg(string strFile)
        {
            // An empty path means there is nothing to delete. This happens when no new image was
            // saved.
            if (strFile == "")
            {
                return;
            }
            string strImg = string.Empty;
            // The same "." prefix as in initPage maps the stored "./upload/..." path to the
            // physical file.
            strImg = Server.MapPath("." + strFile);
            System.IO.File.Delete(strImg);
        }
    }
}
