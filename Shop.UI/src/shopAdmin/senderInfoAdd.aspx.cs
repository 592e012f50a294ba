/*
 * Adds a sender record from a form: validation, a uniqueness check on the ship-from city, then an
 * insert, run inside a transaction when the new record is to become the default. Validation
 * failures and duplicates return early so their label messages stay on the posted page; every
 * other path ends with a redirect to the same URL.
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

namespace Shop.UI.shopAdmin
{
    public partial class senderInfoAdd : adminPageBase
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Bound only on the first request, so a postback does not rebind it.
                proCity.DataBind();

                    
            }
            showMessageBox();
            
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1"; //管理员强制通过
        }

        protected void linBtnSave_Click(object sender, EventArgs e)
        {
            // Cleared here because checkData resets this label only when it reaches its last
            // checks; an earlier failure would otherwise leave a stale duplicate message.
            lblFromCity.Text = "";

            // checkData returns true when a field is invalid, so true means stop.
            if (checkData())
            {
                return;
            }

            SenderInfoBLL sib = new SenderInfoBLL();

            SenderInfo senderInfo = new SenderInfo();

            senderInfo.CompanyName = tbCompanyName.Text.Trim();
            senderInfo.FromCity = tbFromCity.Text.Trim();
            senderInfo.Sender = tbName.Text.Trim();
            senderInfo.SenderAddress = tbAddress.Text.Trim();
            senderInfo.SenderCity = proCity.CityText.Trim();
            // Country is fixed; only province and city come from the selector.
            senderInfo.SenderCountry = "中国";
            senderInfo.SenderMobil = tbMobi.Text.Trim();
            senderInfo.SenderProvince = proCity.ProvinceText.Trim();
            senderInfo.SenderTel = tbTel.Text.Trim();
            senderInfo.SenderZip = tbZip.Text.Trim();
            bool isDefault = chkIsDefault.Checked;
            senderInfo.IsDefault = isDefault;
            string strSql = string.Empty;


            try
            {
                // Ship-from city must be unique; a match stops the save before anything is
                // written.
                string condition = "fromCity='" + senderInfo.FromCity.Replace("'", "''") + "'";
                if (sib.IsExist(condition))
                {
                    lblFromCity.Text = "*发货地已存在";
                    return;
                }

                if (isDefault)//若是默认的
                {
                    // Existing records lose the default flag and the new one is inserted in the
                    // same transaction, so a failed insert rolls the clearing back too.
                    strSql = "update shop_senderInfo set isDefault=0";
                    TransactionManager transactionMgr = new TransactionManager();
                    try
                    {
                        transactionMgr.BeginTransaction();
                        sib.ExecuteNonQuery(transactionMgr, strSql);
                        sib.Insert(transactionMgr, senderInfo);
                        transactionMgr.Commit();
                        writeMessage("保存成功");
                        writeLog("保存发货信息成功");
                    }
                    catch
                    {
                        transactionMgr.Rollback();
                        writeMessage("保存失败");
                        writeLog("保存发货信息失败");
                    }
                }
                else
                {
                    // A non-default record is inserted without a transaction; its failure, like
                    // one from IsExist, falls to the outer catch.
                    sib.Insert(senderInfo);
                    writeMessage("保存成功");
                    writeLog("保存发货信息成功");
                }

            }
            catch
            {
                writeMessage("保存失败");
                writeLog("保存发货信息失败");

            }
            // The redirect issues a fresh GET, clearing the form after both success and failure.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 检查输入的数据
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {

            // Checks run in a fixed order and stop at the first failure, so only one label shows a
            // message; each label is cleared just before its own check, and labels of later fields
            // keep whatever they held.
            lblName.Text = "";
            if (tbName.Text.IsNullOrEmpty())
            {
                lblName.Text = "*不能为空";
                return true;
            }

            lblCity.Text = "";
            if (proCity.ProvinceText.Trim() == "" || proCity.ProvinceText.Trim() == "请选择省份")
            {
                lblCity.Text = "*请选择省份";
                return true;
            }

            if (proCity.CityText.Trim() == "" || proCity.CityText.Trim() == "请选择城市")
            {
                lblCity.Text = "*请选择城市";
                return true;
            } 

            lblZip.Text = "";
            // Postcode is optional; its format is checked only when something is entered.
            if (!tbZip.Text.IsNullOrEmpty() && !tbZip.Text.IsZipCN())
            {
                lblZip.Text = "*格式不对";
                return true;
            }

            lblAddress.Text = "";
            // Address fails if IsOverlength(300) holds or if it is empty after trimming; length is
            // tested first.
            if (tbAddress.Text.Trim().IsOverlength(300))
            {
                lblAddress.Text = "*超长了";
                return true;
            }

            if (tbAddress.Text.Trim().IsNullOrEmpty())
            {
                lblAddress.Text = "*不能为空";
                return true;
            }

            lblTel.Text = "";
            if (tbTel.Text.Trim().IsOverlength(25))
            {
                lblTel.Text = "*超长了";
                return true;
            }
            if (!tbTel.Text.Trim().IsTel() && !tbTel.Text.Trim().IsNullOrEmpty() )
            {
                lblTel.Text = "*格式不对";
                return true;
            }
            // Telephone and mobile are each optional and format-checked when given, but at least
            // one must be filled; the error for both missing goes on the mobile label.
            if (tbTel.Text.Trim().IsNullOrEmpty() && tbMobi.Text.Trim().IsNullOrEmpty())
            {
                lblMobi.Text = "*不能为空";
                return true;
            }

            lblMobi.Text = "";
            if (tbMobi.Text.Trim().IsOverlength(15))
            {
                lblMobi.Text = "*超长了";
                return true;
            }
            if (!tbMobi.Text.Trim().IsMobile() && !tbMobi.Text.Trim().IsNullOrEmpty())
            {
                lblMobi.Text = "*格式不对";
                return true;
            }

            lblCompanyName.Text = "";
            if (tbCompanyName.Text.Trim().IsOverlength(100))
            {
                lblCompanyName.Text = "*超长了";
                return true;
            }

            if (tbCompanyName.Text.Trim().IsNullOrEmpty())
            {
                lblCompanyName.Text = "*不能为空";
                return true;
            }

            lblFromCity.Text = "";
            if (tbFromCity.Text.Trim().IsOverlength(30))
            {
                lblFromCity.Text = "*超长了";
                return true;
            }

            if (tbFromCity.Text.Trim().IsNullOrEmpty())
            {
                lblFromCity.Text = "*不能为空";
                return true;
            }

            return false;
        }

    }
}
