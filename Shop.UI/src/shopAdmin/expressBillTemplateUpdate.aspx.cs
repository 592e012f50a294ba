/*
 * Admin page that edits an express bill template. The ID from the request is kept in ViewState,
 * and the name, CSS, enabled flag and stored background file name are loaded on first visit. On
 * save it checks the inputs and, when a valid image is uploaded, reuses the stored file name or
 * creates one. It updates the record, writes the file and redirects to the same URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common.Utility;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public partial class expressBillTemplateUpdate : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The ID comes from the query string or form. A non-numeric value leaves billID at
                // 0.
                string id = Request["id"] ?? "";
                int billID;
                int.TryParse(id, out billID);

                // The raw ID string is kept for the save handler, which converts it with ToInt.
                ViewState["ExpressBillID"] = id;
                ExpressBillBLL bll = new ExpressBillBLL();
                ExpressBill model = new ExpressBill();
                bll.Find(model, "ExpressBillID=" + billID);

                tbName.Text = model.ExpressBillName.Trim();
                tbCss.Text = model.CssStyle.Trim();
                chkEnable.Checked = model.IsEnable;

                // The stored background file name is kept so that a save can reuse it or keep it.
                ViewState["fileName"] = model.ExprexxBgImg;

            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1";
        }
        protected void linBtnSave_Click(object sender, EventArgs e)        
        {
            if (tbName.Text.Trim() == "")
            {
                lblName.Text = "*不能为空";
                return;
            }
            if (tbCss.Text.Trim() == "")
            {
                lblCss.Text = "*不能为空";
                return;
            }
            if (!commonFunction.checkExtension(fileUp,"img"))
            {
                lblFileUp.Text = "*图片格式不对";
                return;
            }
          

            bool bErrorCode = false;//图片格式是否验证通过
            string fileName = string.Empty;//上传文件名
            string path = string.Empty;//定义上床文件保存路径                
            if (fileUp.FileName != "")
            {
                //如果要上传文件         
                if (fileUp.HasFile)
                {
                    //取上传文件保存路径
                    path = Server.MapPath("~/") + "shopAdmin/images/";
                    //取得图片后缀名
                    string extension = System.IO.Path.GetExtension(fileUp.FileName).ToLower();
                    //文件格式只能是图片
                    string[] strExtension = { ".gif", ".jpg", ".bmp", ".png" };//格式判断

                    foreach (string str_Image in strExtension)
                    {
                        if (str_Image.Equals(extension))
                        {
                            bErrorCode = true;//为true则格式验证通过
                            break;
                        }
                    }

                    if (bErrorCode)            //验证通过
                    {

                        // Reusing the stored name makes the new upload replace the old file. A
                        // fresh GUID name is made only when no name is stored.
                        fileName = Convert.ToString(this.ViewState["fileName"]);
                        if (fileName == string.Empty)
                        {
                            fileName = Guid.NewGuid().ToString("N") + extension;
                        }
                    }
                    else        //验证不通过
                    {
                        // With an invalid format fileName stays empty, and the record is still
                        // updated, keeping the old image.
                        writeMessage("文件格式不正确");
                        writeLog("快递图片文件格式不正确");
                    }
                }
                else
                {
                    writeMessage("指定的文件不存在");
                    writeLog("快递图片指定的文件不存在");
                }

            }

            ExpressBill model = new ExpressBill();
            model.ExpressBillID = Extensions.ToInt(this.ViewState["ExpressBillID"].ToString());
            model.ExpressBillName = tbName.Text.Trim();
            model.CssStyle = tbCss.Text.Trim();
            model.IsEnable =chkEnable.Checked;
                                   
            // An empty fileName, meaning no valid upload, keeps the stored image name.
            model.ExprexxBgImg = fileName != string.Empty ? fileName : Convert.ToString(this.ViewState["fileName"]);
            


            ExpressBillBLL bll = new ExpressBillBLL();
            try
            {

                bll.Update(model);

                if (fileName != string.Empty)
                {
                    // The upload is written only after the update succeeds, using the path set
                    // above.
                    fileUp.SaveAs(path + fileName);

                }
                writeMessage("修改成功");
                writeLog("快递单修改成功");
            }
            catch
            {
                writeMessage("修改失败");
                writeLog("快递单修改失败");

            }

            // Reloads the page so the message shows and a refresh does not resubmit.
            Response.Redirect(Request.RawUrl);
        }
    }
}
