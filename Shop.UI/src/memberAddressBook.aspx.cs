/*
 * Shows the signed-in member's saved addresses in a drop-down, with a "NewAddress" entry at index
 * 0, and fills the edit form from the chosen entry. On first load the member's default address is
 * preselected, or else the first saved one. Changing the selection refills the form through
 * initAddressInfo. Saving runs checkData and then AddNewAddr, which inserts or updates the address
 * inside a transaction that first clears every default flag of the member. Deleting removes the
 * selected row and, if it was the default, makes the member's highest GUIDCode the new default.
 * Both buttons redirect to the same URL so the list is rebuilt from the database, and every query
 * is keyed by Session["memberID"].
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI
{
    public partial class memberAddressBook : Shop.UI.memberBasePage
    {

        #region Event

        protected void Page_Load(object sender,EventArgs e)
        {
            // The list is built only on the first request; on postbacks the drop-down keeps its
            // view-state items, so the selection event and the buttons read the user's choice.
            if (!IsPostBack)
            {
                //初始地址列表
                initAddr();
            }
        }

        /// <summary>
        /// 初始地址列表
        /// </summary>
        private void initAddr()
        {
            string Wherestr = string.Empty;
            string Orderstr = string.Empty;
            string memberID = string.Empty;
            // Requires a memberID in session, since ToString on a missing entry throws.
            memberID = Session["memberID"].ToString();
            Wherestr = "memberID='" + memberID + "'";
            AddressBookBLL addressBLL = new AddressBookBLL();
            DataTable dtAddr = addressBLL.GetDataTable(Wherestr,Orderstr);
            ddlShipping.DataSource = dtAddr;
            ddlShipping.DataTextField = "address";
            ddlShipping.DataValueField = "GUIDCode";
            ddlShipping.DataBind();

            // Inserted after DataBind, so saved addresses sit at indexes 1..n; the value
            // "newaddress" is the marker that initAddressInfo, AddNewAddr and lbtnDelete_Click
            // check for.
            ddlShipping.Items.Insert(0,new ListItem("NewAddress","newaddress"));
            // With no row flagged as default, index 1 (the first saved address) is chosen; with no
            // saved rows only the marker is left at index 0 and the form starts blank.
            if (dtAddr.Select("isDefault=1").Length == 0)
            {
                if (dtAddr.Rows.Count > 0)
                {
                    ddlShipping.SelectedIndex = 1;
                }
            }
            else
            {
                // If several rows carry isDefault=1, the first row returned by Select is chosen.
                ddlShipping.SelectedValue = dtAddr.Select("isDefault=1")[0]["GUIDCode"].ToString();
            }

            // Fills the form for whichever entry ended up selected, so the form and the drop-down
            // agree on first display.
            initAddressInfo(ddlShipping.SelectedValue);
        }

        /// <summary>
        /// 新增地址
        /// </summary>
        private void AddNewAddr()
        {
            AddressBookBLL addressBLL = new AddressBookBLL();
            TransactionManager tran = new TransactionManager();
            string memberID = string.Empty;
            string FirstName = string.Empty;
            string LastName = string.Empty;
            string Address = string.Empty;
            string City = string.Empty;
            string State = string.Empty;
            string Country = string.Empty;
            string Zip = string.Empty;
            string Phone = string.Empty;

            memberID = Session["memberID"].ToString();
            FirstName = this.tbFirstName.Text.Trim();
            LastName = this.tbLastName.Text.Trim();
            Address = this.tbAddress.Text.Trim();
            City = this.tbCity.Text.Trim();
            State = this.tbState.Text.Trim();
            Country = this.ddlCountry.SelectedValue.Trim();
            Zip = this.tbZip.Text.Trim();
            Phone = this.tbPhone.Text.Trim();
            AddressBook addr = new AddressBook();
            addr.MemberID = memberID;
            addr.FirstName = FirstName;
            addr.LastName = LastName;
            addr.Address = Address;
            addr.City = City;
            addr.State = State;
            addr.Country = Country;
            addr.Zip = Zip;
            addr.Phone = Phone;
            addr.Zip = Zip;
            addr.IsDefault = this.chkDefault.Checked;
            try
            {
                tran.BeginTransaction();
                // The reset runs in the same transaction before the write, so afterwards at most
                // one address is default: the saved one if chkDefault is ticked, otherwise none.
                addressBLL.ExecuteNonQuery(tran,"update shop_addressBook set isDefault=0  where memberID='" + memberID + "'");
                // The marker means insert a new row; any other value is the GUIDCode of the row to
                // overwrite.
                if (ddlShipping.SelectedValue.Trim() == "newaddress")
                {
                    addressBLL.Insert(tran,addr);
                }
                else
                {
                    addr.GUIDCode = ddlShipping.SelectedValue.Trim().ToInt();
                    addressBLL.Update(tran,addr);
                }
                tran.Commit();
            }
            catch
            {
                // Any failure undoes both the flag reset and the write, then rethrows so the
                // exception still reaches the caller.
                tran.Rollback();
                throw;
            }
        }

        private void initAddressInfo(string strGUIDCode)
        {
            if (strGUIDCode.Trim() != "newaddress")
            {
                AddressBookBLL addressBLL = new AddressBookBLL();
                AddressBook addr = new AddressBook();
                // Find fills addr in place from the row whose GUIDCode matches the selected value.
                addressBLL.Find(addr,"GUIDCode=" + strGUIDCode.Trim().ToInt());
                this.tbFirstName.Text = addr.FirstName.Trim();
                this.tbLastName.Text = addr.LastName.Trim();
                this.tbAddress.Text = addr.Address;
                this.tbCity.Text = addr.City.Trim();
                this.tbState.Text = addr.State.Trim();
                // The stored country must match an item in ddlCountry, because a DropDownList
                // rejects a SelectedValue it does not contain.
                this.ddlCountry.SelectedValue = addr.Country.Trim();
                this.tbZip.Text = addr.Zip.Trim();
                this.tbPhone.Text = addr.Phone.Trim();
                this.chkDefault.Checked = addr.IsDefault;
            }
            else
            {
                this.tbFirstName.Text = "";
                this.tbLastName.Text = "";
                this.tbAddress.Text = "";
                this.tbCity.Text = "";
                this.tbState.Text = "";
                // "-1" is the placeholder entry that checkData rejects with "*Please select".
                this.ddlCountry.SelectedValue = "-1";
                this.tbZip.Text = "";
                this.tbPhone.Text = "";
                this.chkDefault.Checked = false;
            }
        }

        /// <summary>
        /// 地址信息基本检查
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Labels are cleared first so messages from an earlier attempt do not linger;
            // lblCountry is cleared further down, just before its own check.
            lblFirstName.Text = "";
            lblLastName.Text = "";
            lblAddress.Text = "";
            lblCity.Text = "";
            lblState.Text = "";
            lblZip.Text = "";
            lblPhone.Text = "";

            // Every check runs instead of stopping at the first failure, so each bad field gets
            // its own message in one round trip.
            bool result = true;
            string firstName = tbFirstName.Text.Trim();
            string lastName = tbLastName.Text.Trim();
            string address = tbAddress.Text.Trim();
            string city = tbCity.Text.Trim();
            string state = tbState.Text.Trim();
            string zip = tbZip.Text.Trim();
            string Phone = tbPhone.Text.Trim();

            if (firstName.IsNullOrEmpty())
            {
                lblFirstName.Text = "*不能空";
                result = false;
            }
            if (firstName.IsOverlength(100))
            {
                lblFirstName.Text = "*超长了";
                result = false;
            }
            if (lastName.IsNullOrEmpty())
            {
                lblLastName.Text = "*不能空";
                result = false;
            }
            if (lastName.IsOverlength(100))
            {
                lblLastName.Text = "*超长了";
                result = false;
            }
            if (address.IsNullOrEmpty())
            {
                lblAddress.Text = "*不能空";
                result = false;
            }
            if (address.IsOverlength(300))
            {
                lblAddress.Text = "*超长了";
                result = false;
            }
            if (city.IsNullOrEmpty())
            {
                lblCity.Text = "*不能空";
                result = false;
            }
            if (city.IsOverlength(50))
            {
                lblCity.Text = "*超长了";
                result = false;
            }
            if (state.IsNullOrEmpty())
            {
                lblState.Text = "*不能空";
                result = false;
            }
            if (state.IsOverlength(20))
            {
                lblState.Text = "*超长了";
                result = false;
            }
            lblCountry.Text = "";
            if (ddlCountry.SelectedValue == "-1")
            {
                lblCountry.Text = "*Please select";
                result = false;
            }
            if (zip.IsNullOrEmpty())
            {
                lblZip.Text = "*不能空";
                result = false;
            }
            if (zip.IsOverlength(20))
            {
                lblZip.Text = "*超长了";
                result = false;
            }
            if (Phone.IsNullOrEmpty())
            {
                lblPhone.Text = "*不能空";
                result = false;
            }
            if (Phone.IsOverlength(100))
            {
                lblPhone.Text = "*超长了";
                result = false;
            }

            return result;
        }

        #endregion event

        /// <summary>
        /// 保存地址
        /// </summary>
        protected void lbtnAdd_Click(object sender,EventArgs e)
        {
            // On a failed check nothing is saved and the page shows the error labels.
            if (checkData() == false)
            {
                return;
            }
            AddNewAddr();
            // A fresh GET of the same URL makes initAddr rebuild the list from the saved data, and
            // a browser refresh does not resubmit the form.
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// 删除
        /// </summary>
        protected void lbtnDelete_Click(object sender,EventArgs e)
        {
            string strGUIDCode = ddlShipping.SelectedValue.Trim();
            // The marker has no stored row, so there is nothing to delete.
            if (strGUIDCode == "newaddress")
            {
                return;
            }
            AddressBookBLL addressBLL = new AddressBookBLL();
            AddressBook addr = new AddressBook();
            // The record is loaded before deletion so its IsDefault flag is still known
            // afterwards.
            addressBLL.Find(addr,"GUIDCode=" + strGUIDCode.ToInt());

            addressBLL.Delete(strGUIDCode);
            if (addr.IsDefault)
            {
                // isnull(..., 0) returns 0 when the member has no addresses left; otherwise it
                // returns the highest remaining GUIDCode, e.g. 9 when 5 and 9 remain.
                strGUIDCode = addressBLL.ExecuteScalar("select isnull(MAX(GUIDCode), 0) AS GUIDCode from shop_addressBook where memberID = '" + Session["memberID"].ToString() + "'").ToString();
                if (strGUIDCode != "0")
                {
                    string sql = "update shop_addressBook set isDefault=1 where GUIDCode=" + strGUIDCode + " and memberID = '" + Session["memberID"].ToString() + "'";
                    addressBLL.ExecuteNonQuery(sql);
                }
            }
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// 选择地址
        /// </summary>
        protected void ddlShipping_SelectedIndexChanged(object sender,EventArgs e)
        {
            // Refills the form for the chosen entry; choosing the marker clears it so that Save
            // inserts a new address.
            string strGUIDCode = ddlShipping.SelectedValue;
            initAddressInfo(strGUIDCode);
        }

    }
}
