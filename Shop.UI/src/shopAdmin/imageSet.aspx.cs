/*
 * Edits the single stored image-settings record: sizes for small, middle and large pictures, their
 * placeholder images, and the watermark mode with its text settings or image. On first load the
 * font-size list is filled and the form is loaded from the stored record. Saving reads the form
 * and keeps the stored placeholder and watermark paths unless new files are uploaded. It then
 * clears the table and inserts the new record in one transaction, so the table ends with this one
 * row. Every save attempt ends with a redirect to the same URL.
 */
using System;

using Shop.BLL;
using Common.Utility;
using Shop.Model;


namespace Shop.UI.shopAdmin
{
    public partial class imageSet : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                this.initPage();
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Permission ID for this page, set during PreInit after the base handler.
            adminPowerID = "p8";
        }

        private void initPage()
        {
            // Eleven size options are added; index 6 selects "24" as the default when no stored
            // record is found.
            this.ddlFontSize.Items.Add("10");
            this.ddlFontSize.Items.Add("12");
            this.ddlFontSize.Items.Add("14");
            this.ddlFontSize.Items.Add("16");
            this.ddlFontSize.Items.Add("18");
            this.ddlFontSize.Items.Add("20");
            this.ddlFontSize.Items.Add("24");
            this.ddlFontSize.Items.Add("26");
            this.ddlFontSize.Items.Add("30");
            this.ddlFontSize.Items.Add("36");
            this.ddlFontSize.Items.Add("48");
            this.ddlFontSize.SelectedIndex = 6;
            this.ddlFontFamily.Items.Add("Verdana");
            SiteImageSet model = new SiteImageSet();
            SiteImageSetBLL bll = new SiteImageSetBLL();
            // "1=1" matches any row; a null MarkText after Find is taken to mean there is no
            // stored record.
            bll.Find(model, "1=1");
            if (model.MarkText != null)
            {
                this.tbbHeight.Text = model.AlbumHeight.ToString();
                this.tbbWidth.Text = model.AlbumWidth.ToString();
                this.tbmHeight.Text = model.ParticularHeight.ToString();
                this.tbmWidth.Text = model.ParticularWidth.ToString();
                this.tbsHeight.Text = model.MiniatureHeight.ToString();
                this.tbsWidth.Text = model.MiniatureWidth.ToString();
                // Modes 1 and 2 also emit a call to the client function switchType with the mode
                // number; mode 0 and any unknown value only check rbtn0.
                switch (model.Watermark)
                {
                    case 0:
                        this.rbtn0.Checked = true;
                        break;
                    case 1:
                        this.rbtn1.Checked = true;
                        this.litMsg.Text = "<script type=\"text/javascript\">switchType('1');</script>";
                        break;
                    case 2:
                        this.rbtn2.Checked = true;
                        this.litMsg.Text = "<script type=\"text/javascript\">switchType('2');</script>";
                        break;
                    default:
                        this.rbtn0.Checked = true;
                        break;
                }
                this.tbWatermarkText.Text = model.MarkText;
                this.inputcolor.Text = model.MarkTextColor;
                // If the stored size, for example 22, is not one of the listed values, setting
                // SelectedValue throws ArgumentOutOfRangeException.
                this.ddlFontSize.SelectedValue = model.MarkTextSize.ToString();
                this.tbTransparence.Text = model.Transparence.ToString();
            }



        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            SiteImageSet model = new SiteImageSet();
            SiteImageSetBLL bll = new SiteImageSetBLL();
            int miniatureWidth = 0;
            int miniatureHeight = 0;
            int particularWidth = 0;
            int particularHeight = 0;
            int albumWidth = 0;
            int albumHeight = 0;
            int watermark = 0;
            // This starting value is replaced by the dropdown's value further down.
            int markTextSize = 12;
            // Neither position is read from the form, so both are always saved as 0.
            int markTextPosition = 0;
            int markImgPosition = 0;
            int transparence = 0;
            // The stored record supplies the current image paths, so a save without uploads keeps
            // them; ?? turns a missing path into an empty string.
            SiteImageSet stored = new SiteImageSet();
            bll.Find(stored, "1=1");
            string miniatureDefaultImg = stored.MiniatureDefaultImg ?? string.Empty;
            string particularDefaultImg = stored.ParticularDefaultImg ?? string.Empty;
            string albumDefaultImg = stored.AlbumDefaultImg ?? string.Empty;
            string markText = string.Empty;
            string markTextColor = string.Empty;
            string markImg = stored.MarkImg ?? string.Empty;
            string strPath = string.Empty;
            string strPaht2 = string.Empty;
            string strPath3 = string.Empty;

            miniatureWidth = this.tbsWidth.Text.ToInt();
            miniatureHeight = this.tbsHeight.Text.ToInt();
            particularWidth = this.tbmWidth.Text.ToInt();
            particularHeight = this.tbmHeight.Text.ToInt();
            albumWidth = this.tbbWidth.Text.ToInt();
            albumHeight = this.tbbHeight.Text.ToInt();
            markTextSize = this.ddlFontSize.SelectedValue.ToInt();
            markTextColor = this.inputcolor.Text;
            transparence = this.tbTransparence.Text.ToInt();
            // The ifs run in order, so the last checked button wins; with none checked the mode
            // stays 0.
            if (rbtn0.Checked)
            {
                watermark = 0;
            }
            if (rbtn1.Checked)
            {
                watermark = 1;
            }
            if (rbtn2.Checked)
            {
                watermark = 2;
            }
            // If checkExtension returns false for any of the four upload controls, nothing is
            // saved.
            if (!commonFunction.checkExtension(this.sDefaultUp, "img") || !commonFunction.checkExtension(this.mDefaultUp, "img") || !commonFunction.checkExtension(this.bDefaultUp, "img") || !commonFunction.checkExtension(this.markFileUpload, "img"))
            {
                this.writeMessage("图片格式不对");
            }
            else
            {

                // Uploads overwrite fixed .jpg names, whatever the uploaded type. The file is
                // saved one level up, at ../images/default/smallDefault.jpg, while the record
                // stores the path "./images/default/smallDefault.jpg".
                if (this.sDefaultUp.HasFile)
                {
                    strPath = @"../images/default/smallDefault.jpg";
                    this.sDefaultUp.SaveAs(Server.MapPath(strPath));
                    miniatureDefaultImg = @"./images/default/smallDefault.jpg";

                }
                if (this.mDefaultUp.HasFile)
                {
                    strPaht2 = @"../images/default/middleDefault.jpg";
                    this.mDefaultUp.SaveAs(Server.MapPath(strPaht2));
                    particularDefaultImg = @"./images/default/middleDefault.jpg";
                }
                if (this.bDefaultUp.HasFile)
                {
                    strPath3 = @"../images/default/bigDefault.jpg";
                    this.bDefaultUp.SaveAs(Server.MapPath(strPath3));
                    albumDefaultImg = @"./images/default/bigDefault.jpg";
                }

                if (this.markFileUpload.HasFile)
                {
                    // The watermark image is written to ../images/watermark.jpg, and the record
                    // stores "./images/watermark.jpg".
                    markImg = @"./images/watermark.jpg";
                    this.markFileUpload.SaveAs(Server.MapPath(@"../images/watermark.jpg"));
                }
                // An empty watermark text is saved as "", which is not null, so initPage still
                // treats the record as stored.
                markText = this.tbWatermarkText.Text.Trim();
                model.MiniatureWidth = miniatureWidth;
                model.MiniatureHeight = miniatureHeight;
                model.MiniatureDefaultImg = miniatureDefaultImg;
                model.ParticularWidth = particularWidth;
                model.ParticularHeight = particularHeight;
                model.ParticularDefaultImg = particularDefaultImg;
                model.AlbumWidth = albumWidth;
                model.AlbumHeight = albumHeight;
                model.AlbumDefaultImg = albumDefaultImg;
                model.MarkTextSize = markTextSize;
                model.MarkTextColor = markTextColor;
                model.MarkTextPosition = markTextPosition;
                model.MarkImgPosition = markImgPosition;
                model.MarkText = markText;
                model.Transparence = transparence;
                model.MarkImg = markImg;
                model.Watermark = watermark;

                string strSql = string.Empty;
                // The truncate and the insert share one transaction and are committed together.
                strSql = " truncate table shop_siteImageSet ";
                TransactionManager tran = new TransactionManager();
                try
                {
                    tran.BeginTransaction();
                    bll.ExecuteNonQuery(tran, strSql);
                    bll.Insert(tran, model);
                    tran.Commit();
                    this.writeMessage("保存成功！");
                    this.writeLog("新保存了图片设置");
                }
                catch
                {
                    // On failure the transaction is rolled back and a message is shown, but no log
                    // entry is written.
                    tran.Rollback();
                    this.writeMessage("保存失败！");
                }
            }
            // Runs after success, failure or a rejected extension, so each outcome reloads the
            // page.
            Response.Redirect(Request.RawUrl);


        }
    }
}
