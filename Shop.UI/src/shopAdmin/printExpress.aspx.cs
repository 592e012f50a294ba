/*
 * Lets an admin check an order's shipping address and start printing an express bill for it. On
 * first load, Page_Load keeps the order ID and sender ("from") ID in ViewState, init fills the
 * recipient fields from the order and the sender labels from a chosen or default sender record,
 * and a repeater lists the enabled bill types. linBtnSave_Click validates with checkData and
 * writes the edited address back to the order. linBtnTtKd_Click validates through getUrl and
 * redirects to printExpressBillContent.aspx, passing the address, bill type and sender in the
 * query string. Changing the sender dropdown reloads the page with the new "from" value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Shop.UI.shopAdmin
{
    public partial class printExpress : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Request[] searches the query string, form, cookies and server variables; when no
                // id value arrives, the fixed order ID literal is used.
                string strOrderId = Request["id"] ?? "10040323525559377879";
                string strFromId = Request["from"] ?? "";
                // Storing both IDs in ViewState lets the postback handlers reuse them without
                // reading the request again.
                this.ViewState["OrderId"] = strOrderId;
                this.ViewState["fromid"] = strFromId;
                this.init(strOrderId, strFromId);

                //绑定打印方式

                Shop.BLL.ExpressBillBLL bll = new Shop.BLL.ExpressBillBLL();
                // Only bill types with isEnable=1 are bound to the repeater.
                DataTable dt = bll.GetDataTable("isEnable=1");
                this.repKdType.DataSource = dt;
                this.repKdType.DataBind();
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Set during PreInit, before Page_Load runs.
            this.adminPowerID = "p1";
        }

        /// <summary>
        /// 订单初始化
        /// </summary>
        /// <param name="strOrderId"></param>
        /// <param name="strFromId"></param>
        private void init(string strOrderId, string strFromId)
        {

            // Both models are filled in place by Find; a lookup that matches nothing leaves them
            // with their initial values.
            Shop.BLL.OrderBLL bll = new Shop.BLL.OrderBLL();
            Shop.BLL.SenderInfoBLL sbll = new Shop.BLL.SenderInfoBLL();

            Shop.Model.Order model = new Shop.Model.Order();
            Shop.Model.SenderInfo smodel = new Shop.Model.SenderInfo();

            bll.Find(model, "OrderID='" + strOrderId.Replace("'", "''") + "'");
            //如果ID为空
            if (strFromId.IsNullOrEmpty())
            {
                // With no sender ID given, the sender record flagged isDefault=1 is used.
                sbll.Find(smodel, "isDefault=1");
            }
            else
            {
                long fromId;
                // TryParse leaves 0 when the text is not a number, so "from=abc" searches
                // GUIDCode=0, and only the parsed number reaches the filter.
                long.TryParse(strFromId, out fromId);
                sbll.Find(smodel, "GUIDCode=" + fromId);
            }

            //客户信息
            this.tbFirstName.Text = model.FirstName.Trim();
            this.tbLastName.Text = model.LastName.Trim();
            this.tbAddress.Text = model.Address;
            this.tbCity.Text = model.City.Trim();
            this.tbState.Text = model.State.Trim();
            this.ddlCountry.SelectedValue = model.Country.Trim();
            this.tbZip.Text = model.Zip.Trim();
            this.tbPhone.Text = model.Phone.Trim();
            this.tbRemark.Text = model.Remark.Trim();


            // All senders are listed with the default first ("isDefault desc"), so when a default
            // exists it is row 0.
            DataTable dt = sbll.GetDataTable("", "isDefault desc");
            this.ddlDiDian.DataSource = dt;
            this.ddlDiDian.DataTextField = "fromCity";
            this.ddlDiDian.DataValueField = "GUIDCode";
            this.ddlDiDian.DataBind();
            //默认发货地址
            this.ddlDiDian.SelectedValue = smodel.FromCity;

            // A GUIDCode of 0 is treated as "no sender found", and the labels are then taken from
            // the list instead.
            if (smodel.GUIDCode != 0)
            {
                this.lblName2.Text = smodel.Sender.Trim();
                this.lblDq.Text = smodel.SenderProvince + " " + smodel.SenderCity;
                this.lblDz.Text = smodel.SenderAddress.Trim();
                this.lblDh.Text = smodel.SenderTel.Trim();
                this.lblSj.Text = smodel.SenderMobil.Trim();
                this.lblYb.Text = smodel.SenderZip.Trim();
                // The dropdown selection follows the requested from value kept in ViewState.
                this.ddlDiDian.SelectedValue = ViewState["fromid"].ToString();
            }
            else
            {
                // Fallback case: row 0 is the default sender because of the sort order. An empty
                // list leaves the sender labels unchanged.
                if (dt.Rows.Count > 0)
                {
                    this.lblName2.Text = dt.Rows[0]["sender"].ToString().Trim();
                    this.lblDq.Text = dt.Rows[0]["SenderProvince"].ToString().Trim() + " " + dt.Rows[0]["SenderCity"].ToString().Trim();
                    this.lblDz.Text = dt.Rows[0]["SenderAddress"].ToString().Trim();
                    this.lblDh.Text = dt.Rows[0]["SenderTel"].ToString().Trim();
                    this.lblSj.Text = dt.Rows[0]["SenderMobil"].ToString().Trim();
                    this.lblYb.Text = dt.Rows[0]["SenderZip"].ToString().Trim();
                    this.ddlDiDian.SelectedValue = ViewState["fromid"].ToString();
                }
            }
        }

        protected void linBtnSave_Click(object sender, EventArgs e)
        {
            // Validation runs first; on failure the error labels set by checkData are shown and
            // nothing is saved.
            if (!this.checkData())
            {
                return;
            }
            Shop.BLL.OrderBLL bll = new Shop.BLL.OrderBLL();
            Shop.Model.Order model = new Shop.Model.Order();

            // The order is reloaded by the ID kept in ViewState, so the save applies to the order
            // shown on first load even if the query changes.
            bll.Find(model, "OrderID='" + ViewState["OrderId"].ToString().Replace("'", "''") + "'");

            string strFirstName = string.Empty;
            string strLastName = string.Empty;

            string strAddress = string.Empty;
            string strCity = string.Empty;
            string strState = string.Empty;
            string strCountry = string.Empty;
            string strZip = string.Empty;
            string strPhone = string.Empty;
            string strRemark = string.Empty;


            strFirstName = this.tbFirstName.Text.Trim();
            strLastName = this.tbLastName.Text.Trim();
            strAddress = this.tbAddress.Text.Trim();
            strCity = this.tbCity.Text.Trim();
            strState = this.tbState.Text.Trim();
            // The country is saved as the dropdown value; getUrl sends the item's display text
            // instead.
            strCountry = this.ddlCountry.SelectedValue.Trim();
            strZip = this.tbZip.Text.Trim();
            strPhone = this.tbPhone.Text.Trim();
            strRemark = this.tbRemark.Text.Trim();

            model.FirstName = strFirstName;
            model.LastName = strLastName;
            model.Address = strAddress;
            model.City = strCity;
            model.State = strState;
            model.Country = strCountry;
            model.Zip = strZip;
            model.Phone = strPhone;
            model.Zip = strZip;
            model.Remark = strRemark;
            try
            {
                // The return value of Update is not checked; only an exception is reported as a
                // failure.
                bll.Update(model);
                writeMessage("保存成功");
                writeLog("保存收货信息成功");

            }
            catch
            {
                writeMessage("保存失败");
                writeLog("保存收货信息失败");
            }
            // Redirecting to the same URL reloads the page with the saved values and the queued
            // message.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Clears every error label and then runs each check without stopping early, so all invalid
        /// fields are flagged at once. An empty string passes the length check, so at most one
        /// message applies per field. The limits are 100 for names and phone, 300 for address, 50
        /// for city and 20 for state and zip. The remark is not checked.
        /// </summary>
        private bool checkData()
        {
            this.lblFirstName.Text = "";
            this.lblLastName.Text = "";
            this.lblAddress.Text = "";
            this.lblCity.Text = "";
            this.lblState.Text = "";
            this.lblZip.Text = "";
            this.lblPhone.Text = "";

            bool IsVaild = true;

            string strFirstName = this.tbFirstName.Text.Trim();
            string strLastName = this.tbLastName.Text.Trim();
            string strAddress = this.tbAddress.Text.Trim();
            string strCity = this.tbCity.Text.Trim();
            string strState = this.tbState.Text.Trim();
            string strZip = this.tbZip.Text.Trim();
            string strPhone = this.tbPhone.Text.Trim();

            if (strFirstName.IsNullOrEmpty())
            {
                this.lblFirstName.Text = "*不能空";
                IsVaild = false;
            }
            if (strFirstName.IsOverlength(100))
            {
                this.lblFirstName.Text = "*超长了";
                IsVaild = false;
            }
            if (strLastName.IsNullOrEmpty())
            {
                this.lblLastName.Text = "*不能空";
                IsVaild = false;
            }
            if (strLastName.IsOverlength(100))
            {
                this.lblLastName.Text = "*超长了";
                IsVaild = false;
            }
            if (strAddress.IsNullOrEmpty())
            {
                this.lblAddress.Text = "*不能空";
                IsVaild = false;
            }
            if (strAddress.IsOverlength(300))
            {
                this.lblAddress.Text = "*超长了";
                IsVaild = false;
            }
            if (strCity.IsNullOrEmpty())
            {
                this.lblCity.Text = "*不能空";
                IsVaild = false;
            }
            if (strCity.IsOverlength(50))
            {
                this.lblCity.Text = "*超长了";
                IsVaild = false;
            }
            if (strState.IsNullOrEmpty())
            {
                this.lblState.Text = "*不能空";
                IsVaild = false;
            }
            if (strState.IsOverlength(20))
            {
                this.lblState.Text = "*超长了";
                IsVaild = false;
            }

            // "-1" is the dropdown's placeholder value, meaning no country was chosen.
            this.lblCountry.Text = "";
            if (this.ddlCountry.SelectedValue == "-1")
            {
                this.lblCountry.Text = "*请选择";
                IsVaild = false;
            }

            if (strZip.IsNullOrEmpty())
            {
                this.lblZip.Text = "*不能空";
                IsVaild = false;
            }
            if (strZip.IsOverlength(20))
            {
                this.lblZip.Text = "*超长了";
                IsVaild = false;
            }
            if (strPhone.IsNullOrEmpty())
            {
                this.lblPhone.Text = "*不能空";
                IsVaild = false;
            }
            if (strPhone.IsOverlength(100))
            {
                this.lblPhone.Text = "*超长了";
                IsVaild = false;
            }
            return IsVaild;
        }

        /// <summary>
        /// Builds the query string for the print page and returns "" when validation fails, which
        /// callers treat as a signal to stop. The result has no leading "?", and the order ID comes
        /// last, unencoded, from ViewState.
        /// </summary>
        private string getUrl()
        {
            if (!this.checkData())
            {
                return "";
            }
            // The sender error label is cleared only after the form passes validation.
            this.lblDiDian.Text = "";
            string strFirstName = string.Empty;
            string strLastName = string.Empty;

            string strAddress = string.Empty;
            string strCity = string.Empty;
            string strState = string.Empty;
            string strCountry = string.Empty;
            string strZip = string.Empty;
            string strPhone = string.Empty;
            string strRemark = string.Empty;


            strFirstName = this.tbFirstName.Text.Trim();
            strLastName = this.tbLastName.Text.Trim();
            strAddress = this.tbAddress.Text.Trim();
            strCity = this.tbCity.Text.Trim();
            strState = this.tbState.Text.Trim();
            strCountry = this.ddlCountry.SelectedItem.Text.Trim();
            strZip = this.tbZip.Text.Trim();
            strPhone = this.tbPhone.Text.Trim();
            strRemark = this.tbRemark.Text.Trim();
            // An empty remark is sent as "0" instead of an empty value.
            strRemark = this.tbRemark.Text.Trim() == "" ? "0" : this.tbRemark.Text.Trim();

            // Values are URL encoded so characters such as '&', '=' or '#' stay inside their field.
            string url = "firstName=" + HttpUtility.UrlEncode(strFirstName) + "&";
            url += "lastName=" + HttpUtility.UrlEncode(strLastName) + "&";
            url += "city=" + HttpUtility.UrlEncode(strCity) + "&";
            url += "state=" + HttpUtility.UrlEncode(strState) + "&";
            // For example, a city of "A&B" is sent as "city=A%26B&", so the "&" does not start a
            // new parameter.
            url += "country=" + HttpUtility.UrlEncode(strCountry) + "&";
            url += "zip=" + HttpUtility.UrlEncode(strZip) + "&";
            url += "phone=" + HttpUtility.UrlEncode(strPhone) + "&";
            url += "remark=" + HttpUtility.UrlEncode(strRemark) + "&";
            url += "address=" + HttpUtility.UrlEncode(strAddress) + "&";
            // The string ends without "&", so the caller adds "&kdtype=..." directly.
            url += "id=" + ViewState["OrderId"].ToString();
            return url;
        }

        protected void linBtnTtKd_Click(object sender, EventArgs e)
        {
            // With no sender addresses, printing stops before validation and shows a prompt next
            // to the dropdown.
            if (this.ddlDiDian.Items.Count == 0)
            {
                this.lblDiDian.Text = "*您还没有发货地址";
                return;
            }
            string url = this.getUrl();
            if (url != "")
            {
                // The bill type comes from the CommandArgument of the button that was clicked; the
                // sender sent is the dropdown's selected GUIDCode.
                url += "&kdtype=" + (sender as LinkButton).CommandArgument;
                url += "&from=" + this.ddlDiDian.SelectedValue;
                Response.Redirect("printExpressBillContent.aspx?" + url);
            }
        }

        protected void ddlDiDian_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strUrl = string.Empty;

            // The new sender is passed as "from", so the fresh GET runs init with that sender
            // record.
            string strFrom = this.ddlDiDian.SelectedValue.Trim();
            // The order ID is read from the request here rather than from ViewState, using the
            // same fallback literal as Page_Load.
            string strOrderId = Request["id"] ?? "10040323525559377879";
            strUrl = "printExpress.aspx?id=" + strOrderId + "&from=" + strFrom;
            Response.Redirect(strUrl);
        }
}
}
