/*
 * Edits one sender record selected by the GUIDCode query value. The first load stores that code in
 * ViewState and fills the form from the matching record. Saving validates with checkData, copies
 * the fields into a new model and updates the row. When "default" is checked, the save first
 * clears isDefault on every row inside one transaction, so the saved row becomes the only default.
 * Every save path writes a message and a log entry, then redirects to the same URL, where
 * Page_Load calls showMessageBox on every request.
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
    public class senderInfoUpdate : adminPageBase
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TextBox tbFromCity;
        protected Label lblFromCity;
        protected TextBox tbName;
        protected Label lblName;
        protected TextBox tbCompanyName;
        protected Label lblCompanyName;
        protected ElreMex.provinceCity proCity;
        protected Label lblCity;
        protected TextBox tbZip;
        protected Label lblZip;
        protected TextBox tbMobi;
        protected Label lblMobi;
        protected TextBox tbTel;
        protected Label lblTel;
        protected TextBox tbAddress;
        protected Label lblAddress;
        protected CheckBox chkIsDefault;
        protected LinkButton linBtnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Without a GUIDCode in the query, record 1 is loaded and later saved.
                string GUIDCode = Request["GUIDCode"] ?? "1";
                // Kept in ViewState so the save postback updates the same row that was loaded.
                ViewState["GUIDCode"] = GUIDCode;
                init(GUIDCode);
            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init(string strGUIDCode)
        {
            SenderInfoBLL siMgr = new SenderInfoBLL();
            SenderInfo si = new SenderInfo();

            int guidCode;
            // Non-numeric text parses to 0, which then matches no record.
            int.TryParse(strGUIDCode, out guidCode);
            siMgr.Find(si, "GUIDCode=" + guidCode);
            // The province/city control is bound before its ProvinceText and CityText are assigned
            // below.
            proCity.DataBind();

            // A GUIDCode of 0 is treated as no record found, and the form is left blank.
            if (si.GUIDCode != 0)
            {
                string oldProName = si.SenderProvince.Trim();
                string oldCityName = si.SenderCity.Trim();

                tbName.Text = si.Sender.Trim();
                proCity.ProvinceText = oldProName;
                proCity.CityText = oldCityName;
                // The stored address has the province and city names in front, and they are
                // stripped for editing. For example, province "P", city "C" and address "PCRoad 1"
                // shows "Road 1". Replace removes every occurrence of that prefix text, not just
                // the leading one.
                tbAddress.Text = si.SenderAddress.Replace(oldProName + oldCityName, "");
                tbTel.Text = si.SenderTel.Trim();
                tbMobi.Text = si.SenderMobil.Trim();
                tbZip.Text = si.SenderZip.Trim();
                tbCompanyName.Text = si.CompanyName.Trim();
                tbFromCity.Text = si.FromCity.Trim();
                chkIsDefault.Checked = si.IsDefault;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected void linBtnSave_Click(object sender, EventArgs e)
        {
            // checkData returns true when a field is invalid; its label already shows the error,
            // so nothing is saved.
            if (checkData())
            {
                return;
            }
            SenderInfoBLL siMgr = new SenderInfoBLL();
            SenderInfo siModel = new SenderInfo();

            // The row to update is the one recorded at first load, not anything in the current
            // form.
            siModel.GUIDCode = ViewState["GUIDCode"].ToString().ToInt();
            siModel.CompanyName = tbCompanyName.Text.Trim();
            siModel.FromCity = tbFromCity.Text.Trim();
            siModel.Sender = tbName.Text.Trim();
            siModel.SenderAddress = tbAddress.Text.Trim();
            siModel.SenderCity = proCity.CityText.Trim();
            // Country is always saved as a fixed value and is not editable on this form.
            siModel.SenderCountry = "中国";
            siModel.SenderMobil = tbMobi.Text.Trim();
            siModel.SenderProvince = proCity.ProvinceText.Trim();
            siModel.SenderTel = tbTel.Text.Trim();
            siModel.SenderZip = tbZip.Text.Trim();
            bool isDefault = chkIsDefault.Checked;
            siModel.IsDefault = isDefault;

            string sqlTxt = string.Empty;

            try
            {
                if (isDefault)
                {
                    // Clears the flag on every sender row. Running it in the same transaction as
                    // the update means the new default and the cleared ones are committed
                    // together.
                    sqlTxt = "update shop_senderInfo set isDefault=0";
                    TransactionManager transaction = new TransactionManager();

                    try
                    {
                        transaction.BeginTransaction();
                        siMgr.ExecuteNonQuery(transaction, sqlTxt);
                        siMgr.Update(transaction, siModel);
                        transaction.Commit();

                        writeMessage("保存成功");
                        writeLog("更新发货信息成功");
                    }
                    catch
                    {
                        // Rolling back restores the cleared flags, so a failed update does not
                        // leave the table with no default.
                        transaction.Rollback();
                        writeMessage("保存失败");
                        writeLog("更新发货信息失败");
                    }
                }
                else
                {
                    // When not marking as default, a single update runs without a transaction, and
                    // other rows' flags are untouched.
                    siMgr.Update(siModel);
                    writeMessage("保存成功");
                    writeLog("更新发货信息成功");
                }
            }
            catch
            {
                writeMessage("保存失败");
                writeLog("更新发货信息失败");
            }
            // Reloads with the same query string, so init re-reads the saved record from the
            // database.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// 检测数据合法性
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            //姓名检测
            lblName.Text = "";
            if (tbName.Text.IsNullOrEmpty())
            {
                lblName.Text = "*不能为空";
                return true;
            }

            //省市检测
            lblCity.Text = "";
            // The control's placeholder texts count as no selection.
            if (proCity.ProvinceText.Trim() == ""
                || proCity.ProvinceText.Trim() == "请选择省份")
            {
                lblCity.Text = "*请选择省份";
                return true;
            }
            if (proCity.CityText.Trim() == ""
                || proCity.CityText.Trim() == "请选择城市")
            {
                lblCity.Text = "*请选择城市";
                return true;
            }

            //邮编检测
            lblZip.Text = "";
            // Zip code is optional, but if given it must pass IsZipCN.
            if (!tbZip.Text.IsNullOrEmpty()
                && !tbZip.Text.IsZipCN())
            {
                lblZip.Text = "*格式不对";
                return true;
            }

            //地址检测
            lblAddress.Text = "";
            // The length check runs before the empty check; both apply to the trimmed text.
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

            //电话检测
            lblTel.Text = "";
            if (tbTel.Text.Trim().IsOverlength(25))
            {
                lblTel.Text = "*超长了";
                return true;
            }
            // Telephone is optional, but a non-empty value must pass IsTel.
            if (!tbTel.Text.Trim().IsTel()
                && !tbTel.Text.Trim().IsNullOrEmpty())
            {
                lblTel.Text = "*格式不对";
                return true;
            }
            // At least one of telephone or mobile is required; the error is shown on the mobile
            // label. That label is cleared only after this check passes.
            if (tbTel.Text.Trim().IsNullOrEmpty()
                && tbMobi.Text.Trim().IsNullOrEmpty())
            {
                lblMobi.Text = "*不能为空";
                return true;
            }

            //手机检测
            lblMobi.Text = "";
            if (tbMobi.Text.Trim().IsOverlength(15))
            {
                lblMobi.Text = "*超长了";
                return true;
            }
            // Mobile is optional once telephone is filled, but a non-empty value must pass
            // IsMobile.
            if (!tbMobi.Text.Trim().IsMobile()
                && !tbMobi.Text.Trim().IsNullOrEmpty())
            {
                lblMobi.Text = "*格式不对";
                return true;
            }

            //公司名称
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

            //出发地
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

            // Every field passed, so false lets the save proceed.
            return false;
        }
    }
}
