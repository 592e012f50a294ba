/*
 * Drives a checkout step where a signed-in member picks a shipping address, a delivery method and
 * a payment method. On the first request the page fills the currency list, the payment and
 * delivery repeaters and the address list, then copies the selected address into the form fields.
 * Choosing another address refills those fields. Clicking next validates the fields, gathers the
 * checked delivery and payment choices into purchaseInfo, saves the address in a transaction,
 * stores the table in Session and redirects to order confirmation.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Common.Utility;



namespace Shop.UI
{
    public partial class shipping : memberBasePage
    {
        #region   变量
        /// <summary>
        /// Collects the order choices under fixed keys (deliveryID, deliveryName, paymentID,
        /// paymentName, AddressBook). It belongs to this page instance only and reaches the next
        /// page through Session["purchaseInfo"].
        /// </summary>
        private Hashtable  purchaseInfo = new Hashtable();
        #endregion

        #region 事件
        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request, so a postback keeps the member's
            // selections instead of rebinding and choosing the defaults again.
            if (!IsPostBack)
            {
                initCurrency();
                
                initPayType();
                initDeliverType();
                 // initAddr also fills the address fields from whichever entry it selects.
                 initAddr();
               

            }
            // This runs on every request. The cast needs Application["isCoupon"] to hold a bool; a
            // missing value makes the unboxing throw.
            CouponDIV.Visible = (bool)Application["isCoupon"];
        }
        #endregion

        #region  方法
         private void initCurrency()
         {
             // USD is the only currency offered.
             this.ddlCurrency.Items.Add(new ListItem("USD $", "USD"));
         }

        private void initAddr()
        {

            string memberid = string.Empty;
            // Without a member ID the query runs with an empty string, so no rows come back and
            // the list holds only the new-address entry.
            if (Session["memberID"] == null)
            {
                memberid = "";
            }
            else
            {
                memberid = Session["memberID"].ToString();
            }

            Shop.BLL.AddressBookBLL bll = new Shop.BLL.AddressBookBLL();
            DataTable dt = bll.FillDataTable("select GUIDCode,address,isDefault from shop_addressBook where memberID=@memberID",new SqlParameter("@memberID",memberid));
         

             this.ddlShipping.DataSource = dt;
             this.ddlShipping.DataTextField = "address";
             this.ddlShipping.DataValueField = "GUIDCode";
             this.ddlShipping.DataBind();

          

             // The new-address entry is inserted at index 0 after binding, which moves every
             // stored address down one place. The selection logic below depends on that shift.
             this.ddlShipping.Items.Insert(0, new ListItem("NewAddress", "newaddress"));

          
            // With no row flagged default, the first stored address (index 1) is selected. With no
            // stored addresses, index 0, the new-address entry, stays selected. Example: two
            // addresses, neither flagged, selects the first of them.
            if (dt.Select("isDefault=1").Length==0)
            {
               

                if (dt.Rows.Count > 0)
                {
                    this.ddlShipping.SelectedIndex = 1;
                }
            }
            else
            {                
                // If several rows are flagged default, the first row returned is the one selected.
                this.ddlShipping.SelectedValue =dt.Select("isDefault=1")[0]["GUIDCode"].ToString() ;
              
            }

            initAddressInfo(this.ddlShipping.SelectedValue);
        }



        private void initAddressInfo(string strGUIDCode)
        {
            // The new-address marker clears the form. Any other value is treated as an address
            // key.
            if (strGUIDCode.Trim() != "newaddress")
            {
                Shop.BLL.AddressBookBLL bll = new Shop.BLL.AddressBookBLL();
                Shop.Model.AddressBook model = new Shop.Model.AddressBook();
                // The key is converted to an int and written into the filter text, so a value of
                // "42" looks up "GUIDCode=42". The fields are then read from the same model
                // object.
                bll.Find(model, "GUIDCode=" + Extensions.ToInt(strGUIDCode.Trim()));

                this.tbFirstName.Text = model.FirstName.Trim();
                this.tbLastName.Text = model.LastName.Trim();
                this.tbAddress.Text = model.Address ;
                this.tbCity.Text = model.City.Trim();
                this.tbState.Text = model.State.Trim();
                this.ddlCountry.SelectedValue = model.Country.Trim();
                this.tbZip.Text = model.Zip.Trim();
                this.tbPhone.Text = model.Phone.Trim();

                this.tbEMail.Text = model.EMail.Trim();
                this.tbMiddleName.Text = model.MiddleName.Trim();
            }
            else
            {
                this.tbFirstName.Text = "";
                this.tbLastName.Text = "";
                this.tbAddress.Text = "";
                this.tbCity.Text = "";
                this.tbState.Text = "";

                // -1 is the country placeholder that checkData rejects, so a new address has to
                // pick a country.
                this.ddlCountry.SelectedValue = "-1";


                this.tbZip.Text = "";
                this.tbPhone.Text = "";
                this.tbMiddleName.Text = "";

                this.tbEMail.Text = "";


            }
        }
        private void initPayType()
        {

            Shop.BLL.PaymentBLL bll = new Shop.BLL.PaymentBLL();
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strOrderBy = string.Empty;

            // PayPal modes are left out. The ordering puts default methods first, then sorts by
            // orderIndex.
            strWhere = "interfaceMode<>'payPal'";
            strOrderBy = "isDefault desc, orderIndex asc";

            dt = bll.GetDataTable(strWhere, strOrderBy);
            #region 异常处理
            // With no payment methods the next button is disabled, so the checkout cannot go on.
            if (dt.Rows.Count == 0)
            {
                this.ibtnNext.Enabled = false;
                this.ibtnNext.ToolTip = "Sorry,System error!";
                this.lblTip.Text = "Sorry,System error!";
            }
            else
            {
                #region 系统支付未导入


                // When no non-PayPal method is flagged default in the table, the first bound row
                // is set to default in memory only. This gives the repeater one default row, and
                // nothing here writes it back to the database.
                string strCount = "select count(1) from shop_payment where interfaceMode<>'payPal' and isDefault=1";

                if (  Extensions.ToInt(bll.ExecuteScalar(strCount).ToString()) == 0)
                {
                    dt.Rows[0]["isDefault"] = true;
                }
                #endregion
            }



            #endregion

            this.repPay.DataSource = dt;
            this.repPay.DataBind();

        }



        private void initDeliverType()
        {

            Shop.BLL.DeliveryManagerBLL bll = new Shop.BLL.DeliveryManagerBLL();
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strOrderBy = string.Empty;

         
            // No filter is set, so the where text is empty. Defaults come first, then rows are
            // sorted by deliveryID.
            strOrderBy = "isDefault desc, deliveryID asc";

            dt = bll.GetDataTable(strWhere, strOrderBy);

        

            this.repDeliver.DataSource = dt;
            this.repDeliver.DataBind();

            #region 异常处理
            // Binding happens before this check, so an empty repeater still renders while the next
            // button is disabled.
            if (dt.Rows.Count == 0)
            {
                this.ibtnNext.Enabled = false;
                this.ibtnNext.ToolTip = "Sorry,System error!";
                this.lblTip.Text = "Sorry,System error!";
            }
            #endregion
        }



        /// <summary>
        /// Saves the form's address for the member and records it in purchaseInfo. In one
        /// transaction it clears every isDefault flag of the member, then inserts a new row or
        /// updates the selected one with IsDefault true. After commit, the address used is the
        /// member's only default. Session["memberID"] must be set, because ToString is called on
        /// it.
        /// </summary>
        private void AddNewAddr()
        {
            Shop.BLL.AddressBookBLL bll = new Shop.BLL.AddressBookBLL();
            TransactionManager tran = new TransactionManager();
            string strMemberID = string.Empty;
            string strFirstName = string.Empty;
            string strLastName = string.Empty;
            string strAddress = string.Empty;
            string strCity = string.Empty;
            string strState = string.Empty;
            string strCountry = string.Empty;
            string strZip = string.Empty;
            string strPhone = string.Empty;

            strMemberID = Session["memberID"].ToString(); 

            strFirstName = this.tbFirstName.Text.Trim();
            strLastName = this.tbLastName.Text.Trim();
            strAddress = this.tbAddress.Text.Trim();
            strCity = this.tbCity.Text.Trim();
            strState = this.tbState.Text.Trim();
            strCountry = this.ddlCountry.SelectedValue.Trim();
            strZip = this.tbZip.Text.Trim();
            strPhone = this.tbPhone.Text.Trim();

            Shop.Model.AddressBook model = new Shop.Model.AddressBook();
            model.MemberID = strMemberID;
            model.FirstName = strFirstName;
            model.LastName = strLastName;
            model.Address = strAddress;
            model.City = strCity;
            model.State = strState;
            model.Country = strCountry;
            model.Zip = strZip;
            model.Phone = strPhone;
            model.Zip = strZip;
            model.IsDefault = true;
            model.MiddleName = this.tbMiddleName.Text.Trim();
            model.EMail = this.tbEMail.Text.Trim();

            try
            {
                tran.BeginTransaction();
                bll.ExecuteNonQuery(tran, "update shop_addressBook set isDefault=0  where memberID=@memberID", new SqlParameter("@memberID", strMemberID));


                // If the member picks an existing address and edits the fields, that stored
                // address is overwritten rather than a new one added.
                if (this.ddlShipping.SelectedValue.Trim() == "newaddress")
                {
                    bll.Insert(tran, model);
                }
                else
                {
                    model.GUIDCode  = Extensions.ToInt(this.ddlShipping.SelectedValue.Trim());
                    bll.Update(tran, model);
                }

                tran.Commit();
                // The key is added only after commit, so it is present only when the save
                // succeeded.
                purchaseInfo.Add("AddressBook", model);
            }
            catch
            {
                // The rollback also undoes the flag reset. The rethrow stops the click handler
                // before it writes the session or redirects.
                tran.Rollback();
                purchaseInfo.Remove("AddressBook");
                throw;
            }


        }

        #region 数据校验
        /// <summary>
        /// 数据有效性校验
        /// </summary>
        private bool checkData()
        {
            // Every message label is cleared first so that messages from an earlier postback do
            // not remain. lblCountry is cleared just before its own check.
            this.lblFirstName.Text = "";
            this.lblLastName.Text = "";
            this.lblAddress.Text = "";
            this.lblCity.Text = "";
            this.lblState.Text = "";
          
            this.lblZip.Text = "";
            this.lblPhone.Text = "";

            this.lblMiddleName.Text = "";
            this.lblEMail.Text = "";


            // Every check runs even after one fails, so all field errors show at once. When two
            // checks hit the same field, the later message replaces the earlier one.
            bool blnIsValid = true;

            string firstname = this.tbFirstName.Text.Trim();
            string lastname = this.tbLastName.Text.Trim();
            string address = this.tbAddress.Text.Trim();
            string city = this.tbCity.Text.Trim();
            string state = this.tbState.Text.Trim();
          
            string zip = this.tbZip.Text.Trim();
            string phone = this.tbPhone.Text.Trim();



            this.lblMiddleName.Text = "";
            this.lblEMail.Text = "";

            string middlename = this.tbMiddleName.Text.Trim();
            string email = this.tbEMail.Text.Trim();


            // Middle name and email are optional. Only their length is checked, plus the format
            // for email, and an empty email passes.
            if (Extensions.IsOverlength(middlename, 100))
            {
                this.lblMiddleName.Text = "*MiddleName must contain 100 characters";
                blnIsValid = false;
            }

            if (Extensions.IsOverlength(email, 100))
            {
                this.lblEMail.Text = "*Email must contain 100 characters";
                blnIsValid = false;
            }
            // When an email is both too long and malformed, this message replaces the length
            // message.
            if (!Extensions.IsEmail(email) && !Extensions.IsNullOrEmpty(email))
            {
                this.lblEMail.Text = "*Your Email is incorrect";
                blnIsValid = false;
            }


          


            if (Extensions.IsNullOrEmpty(firstname))
            {
                this.lblFirstName.Text = "*Required field ";
                blnIsValid = false;
            }

            if (Extensions.IsOverlength(firstname, 100))
            {
                this.lblFirstName.Text = "*FirstName must contain 100 characters";
                blnIsValid = false;
            }

            if (Extensions.IsNullOrEmpty(lastname))
            {
                this.lblLastName.Text = "*Required field ";
                blnIsValid = false;
            }



            if (Extensions.IsOverlength(lastname, 100))
            {
                this.lblLastName.Text = "*LastName must contain 100 characters";
                blnIsValid = false;
            }

            if (Extensions.IsNullOrEmpty(address))
            {
                this.lblAddress.Text = "*Required field ";
                blnIsValid = false;
            }

            if (Extensions.IsOverlength(address, 300))
            {
                this.lblAddress.Text = "*Address must contain 300 characters";
                blnIsValid = false;
            }

            if (Extensions.IsNullOrEmpty(city))
            {
                this.lblCity.Text = "*Required field ";
                blnIsValid = false;
            }
            if (Extensions.IsOverlength(city, 50))
            {
                this.lblCity.Text = "*City must contain 50 characters";
                blnIsValid = false;
            }
            if (Extensions.IsNullOrEmpty(state))
            {
                this.lblState.Text = "*Required field";
                blnIsValid = false;
            }
            if (Extensions.IsOverlength(state, 100))
            {
                this.lblState.Text = "*State must contain 100 characters ";
                blnIsValid = false;
            }

            this.lblCountry.Text = "";
            // Country is a list selection, so the placeholder is its only failing value and there
            // is no length check.
            if (this.ddlCountry.SelectedValue == "-1")
            {
                this.lblCountry.Text = "*Please select";
                blnIsValid = false;
            }


            if (Extensions.IsNullOrEmpty(zip))
            {
                this.lblZip.Text = "*Required field ";
                blnIsValid = false;
            }
            if (Extensions.IsOverlength(zip, 20))
            {
                this.lblZip.Text = "*Zip must contain 20 characters";
                blnIsValid = false;
            }

            if (Extensions.IsNullOrEmpty(phone))
            {
                this.lblPhone.Text = "*Required field";
                blnIsValid = false;
            }
            if (Extensions.IsOverlength(phone, 100))
            {
                this.lblPhone.Text = "*Phone must contain 100 characters";
                blnIsValid = false;
            }
            return blnIsValid;
        }
        #endregion
        #endregion

        #region 优惠券验证－功能待定

        /// <summary>
        /// The entered code is not looked up; the label reads "disabled" whatever is typed.
        /// </summary>
        protected void lbtnCheckCoupon_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            string couponid = this.tbCouponID.Text.Trim();



            this.lblCheckCoupon.Text = "disabled";
        }
        #endregion



        
       

        protected void ibtnNext_Click(object sender, ImageClickEventArgs e)
        {
            #region  数据校验
            bool blnIsValid = checkData();

            // Invalid input stops here with the field labels already set, leaving purchaseInfo and
            // the session untouched.
            if (!blnIsValid)
            {
                return;
            }
            #endregion


            RadioButton rbtType = null;
            #region  配送方式


            // The table starts empty because Hashtable.Add throws if a key already exists.
            purchaseInfo.Clear();

            // The loop takes the first checked delivery radio button, whose CssClass carries the
            // delivery ID and whose Text carries the name. If none is checked, no delivery keys
            // are added.
            for (int i = 0; i < this.repDeliver.Items.Count; i++)
            {
                rbtType = this.repDeliver.Items[i].FindControl("rbtDeliverType") as RadioButton;

                if (rbtType.Checked)
                {
                    purchaseInfo.Add("deliveryID", rbtType.CssClass);
                    purchaseInfo.Add("deliveryName", rbtType.Text);
                    break;
                }
            }
            #endregion

            #region  支付方式

            // The same scan is done for payment, reading the ID from the CssClass of rbtPayType.
            for (int i = 0; i < this.repPay.Items.Count; i++)
            {
                rbtType = this.repPay.Items[i].FindControl("rbtPayType") as RadioButton;

                if (rbtType.Checked)
                {
                    purchaseInfo.Add("paymentID", rbtType.CssClass);
                    purchaseInfo.Add("paymentName", rbtType.Text);
                    break;
                }
            }
            #endregion



            // The address is saved after the choices are gathered and adds the AddressBook key. If
            // the save throws, the session keeps its previous purchaseInfo and no redirect
            // happens.
            AddNewAddr();
            Session["purchaseInfo"] = purchaseInfo;


            Response.Redirect("orderConfirmation.aspx");



        }
        /// <summary>
        /// This runs on postback when the address list changes. "newaddress" clears the form, and
        /// any other value loads that stored address.
        /// </summary>
        protected void ddlShipping_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strGUIDCode = this.ddlShipping.SelectedValue;
            this.initAddressInfo(strGUIDCode);
        }

    }
}
