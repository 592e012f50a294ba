/*
 * Admin page that adds an express bill template from a name and an uploaded background image. On
 * save it checks the name and extension and names the file by timestamp. In one transaction it
 * inserts the template with the next ID and copies the position rows of template 1 to the new ID,
 * then saves the image. Success or failure is reported through writeMessage and writeLog, and a
 * chosen file ends with a redirect to the same URL.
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
using System.Collections.Generic;


namespace Shop.UI.shopAdmin
{
    public partial class expressBillTemplateAdd : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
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
            // checkExtension with "img" must accept the upload before any of the steps below run.
            if (!commonFunction.checkExtension(fileUp,"img"))
            {
                lblFileUp.Text = "*图片格式不对";
                return;
            }


            bool bErrorCode = false;//图片格式是否验证通过
            string fileName = string.Empty;//上传文件名
            string path = string.Empty;//定义上床文件保存路径                
            // When no file is chosen, nothing is saved and the page is not redirected.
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

                    // The lowercased extension must equal one of the four listed, e.g. ".JPG"
                    // passes as ".jpg" while ".jpeg" fails.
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

                        // The file name is the date, the time and five fraction-of-second digits,
                        // followed by the extension.
                        fileName = System.DateTime.Now.ToString("yyyy-MM-ddHHmmssfffff");
                        fileName += extension;

                        TransactionManager tran = new TransactionManager();
                        try
                        {
                            ExpressBill model = new ExpressBill();

                            ExpressBillBLL bll = new ExpressBillBLL();


                            tran.BeginTransaction();
                            // The new ID is one more than the current maximum, read inside the
                            // transaction. For example a maximum of 7 gives 8, and an empty table
                            // gives 1.
                            model.ExpressBillID = Extensions.ToInt(GetId(tran));
                            model.ExpressBillName = tbName.Text.Trim();

                            // The style fixes a 1000×479 box with the uploaded image as a
                            // non-repeating background.
                            model.CssStyle = "width:1000px;height:479px;background-image:url(images/" + fileName + ");background-repeat:no-repeat;position:relative;";
                            model.IsEnable = true;
                            model.ExprexxBgImg = fileName;
                            bll.Insert(model);

                            if (fileName != string.Empty)
                            {
                                // The file is saved only after the template row is inserted.
                                fileUp.SaveAs(path + fileName);

                            }

                            //将模板信息带过去
                            ExpressBillPositionBLL bllPosition = new ExpressBillPositionBLL();
                            List<ExpressBillPosition> lstPosition = new List<ExpressBillPosition>();
                            // The position rows of template 1 are the starting layout, and each
                            // copy is given the new template's ID before the insert.
                            bllPosition.Find(lstPosition, "expressBillID=1");
                            foreach (ExpressBillPosition item in lstPosition)
                            {
                                item.ExpressBillID = model.ExpressBillID;
                            }
                            // The copied positions are inserted in the transaction, and the commit
                            // follows.
                            bllPosition.Insert(tran, lstPosition);
                            tran.Commit();
                            writeMessage("添加成功");
                            writeLog("快递模板添加成功");
                        }
                        catch
                        {
                            tran.Rollback();
                            writeMessage("添加失败");
                            writeLog("快递模板添加失败");
                        }
                    }
                    else        //验证不通过
                    {
                        writeMessage("文件格式不正确");
                        writeLog("快递模板图片文件格式不正确");
                    }
                }
                else
                {
                    writeMessage("指定的文件不存在");
                    writeLog("快递模板图片指定的文件不存在");
                }

                // Reloads the page so the message shows and a refresh does not resubmit.
                Response.Redirect(Request.RawUrl);
            }
        }

        /// <summary>
        /// 获取下一个快递单编号
        /// </summary>
        /// <returns></returns>
        private string GetId(TransactionManager trans)
        {
            string strID = string.Empty;
            // isnull turns an empty table into '0', so the first template gets ID 1.
            string strSql = "SELECT isnull(MAX(expressBillID),'0') FROM shop_expressBill ";
            ExpressBillBLL bll = new ExpressBillBLL();
            try
            {

                strID = bll.ExecuteScalar(trans, strSql).ToString();
                strID = (Extensions.ToInt(strID) + 1).ToString();
            }
            catch
            {
                // Rethrows so that the caller's catch rolls back the transaction.
                throw;
            }
            return strID;

        }
    }
}
