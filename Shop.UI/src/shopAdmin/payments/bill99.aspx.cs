/*
 * Adds or edits one payment method whose interface mode is "bill99". Page_Load reads the "pid"
 * query value to choose add or edit mode, and on first load in edit mode it fills the form from
 * the stored record. The save button's caption then acts as the mode flag for lbtnSave_Click,
 * which calls paymentAdd or paymentUpdate and redirects back to the same URL. When the default box
 * is checked, both paths clear isDefault on every shop_payment row and write this record inside
 * one transaction, so the new default replaces any earlier one. Results are shown with
 * writeMessage and recorded with writeLog.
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

namespace Shop.UI.shopAdmin.payments
{
    public partial class bill99 : adminPageBase
    {
        /// <summary>
        /// The caption is set on every request, postbacks included, because lbtnSave_Click compares
        /// it against "添加" (add) to pick the save path.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string paymentID = Request.QueryString["pid"]??"";
            // A missing or empty pid means add mode.
            if (paymentID == "")
            {
                this.lbtnSave.Text = "添加";
            }
            else
            {
                this.lbtnSave.Text = "保存";
                // In edit mode the key cannot change here, and paymentUpdate takes the ID from the
                // query string rather than from this box.
                this.tbPaymentID.Enabled = false;
                // Filling the form only on first load stops stored values from overwriting the
                // admin's edits on the postback that runs the save handler.
                if (!IsPostBack)
                {
                    this.initPayment(paymentID);
                }
            }

            this.fckBrief.DisableNativeSpellChecker = false;
            this.fckBrief.ScaytAutoStartup = false;
            this.fckBrief.Skin = "kama";
            // The file browser is attached to the editor only when the session holds an admin ID.
            if (Session["adminID"] != null)
            {
                CKFinder.FileBrowser bwser = new CKFinder.FileBrowser();
                bwser.BasePath = "../../dsfinder/";
                bwser.SetupCKEditor(fckBrief);
            }

            this.showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
                // Set during PreInit, so the value is in place before Page_Load runs.
                this.adminPowerID = "p8";
        }

        /// <summary>
        /// 初始化支付方式信息
        /// </summary>
        /// <param name="paymentID"></param>
        private void initPayment(string paymentID)
        {
            // Doubling single quotes keeps an ID such as a'b inside the quoted literal, as 'a''b'.
            string strWhere = "paymentId = '" + paymentID.Replace("'", "''") + "'";
            Shop.BLL.PaymentBLL bll = new Shop.BLL.PaymentBLL();
            Shop.Model.Payment model = new Shop.Model.Payment();
            // Find fills the passed model in place; the fields below are copied from it.
            bll.Find(model, strWhere);
            this.tbPaymentID.Text = model.PaymentID.Trim();
            this.tbParterId.Text = model.ParterID;
            this.tbPayAccount.Text = model.PayAccount.Trim();
            this.tbPayFee.Text = model.PayFee.ToString();
            // The currency is shown in a label, not an editable box, and its text is read back
            // unchanged on save.
            this.lblpayCurrency.Text = model.PayCurrency;
            this.tbPaymentName.Text = model.PaymentName;
            this.tbPrivateKey.Text = model.PrivateKey;
            this.fckBrief.Text = model.PayBrief;
            this.chkDefault.Checked = model.IsDefault;
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            if (this.lbtnSave.Text == "添加")
            {
                this.paymentAdd();
            }
            else
            {
                paymentUpdate();
            }
            // The redirect reloads the page as a plain GET; after an add the URL still has no pid,
            // so the page comes back in add mode.
            Response.Redirect(Request.RawUrl);
        }

        private void paymentAdd()
        {
            string strSql = string.Empty;
            string strPayName = this.tbPaymentName.Text.Trim();
            string strCurrency = this.lblpayCurrency.Text.Trim();

            string strPayFee = this.tbPayFee.Text.Trim();
            string strPayBrief = this.fckBrief.Text;
            string stlPaterId = this.tbParterId.Text.Trim();
            string strPrivateKey = this.tbPrivateKey.Text.Trim();
            Shop.Model.Payment model = new Payment();
            Shop.BLL.PaymentBLL bll = new PaymentBLL();
            model.PaymentID = this.tbPaymentID.Text.Trim();
            model.PaymentName = strPayName;
            model.PayAccount = this.tbPayAccount.Text.Trim();
            model.PayCurrency = strCurrency;
            // double.Parse throws on an empty or non-numeric fee; this happens before any database
            // call and outside the try blocks.
            model.PayFee = double.Parse(strPayFee);
            model.PayBrief = strPayBrief;
            model.ParterID = stlPaterId;
            model.PrivateKey = strPrivateKey;
            model.InterfaceMode = "bill99";
            // The new method is placed one position after the current highest order index.
            model.OrderIndex = this.getOrderIndex();
            // Fields this form does not edit are stored as empty strings rather than left unset.
            model.PrivateKey2 = "";
            model.PayMode = "";
            model.BankAccount = "";
            model.PrivateKeyFile = "";
            model.PublicKeyiFile = "";
            model.BankPublicKeyFile = "";
            model.ProcessInterface = "";
            model.KeyProtectPassword = "";
            if (chkDefault.Checked)
            {
                model.IsDefault = true;
                Common.Utility.TransactionManager tm = new Common.Utility.TransactionManager();
                try
                {
                    // The statement has no WHERE clause, so it clears isDefault on every row
                    // before the insert marks this one. If any step throws, Rollback restores the
                    // earlier default.
                    strSql = "update shop_payment set isDefault=0";
                    tm.BeginTransaction();
                    bll.ExecuteNonQuery(tm, strSql);
                    bll.Insert(tm, model);
                    tm.Commit();
                    this.writeMessage("添加成功");
                    this.writeLog("添加支付方式" + model.PaymentID + "成功！");
                }
                catch
                {
                    tm.Rollback();
                    this.writeMessage("添加失败");
                    this.writeLog("添加支付方式" + model.PaymentID + "失败！");
                }
            }
            else
            {
                model.IsDefault = false;
                // Only a result of exactly one affected row counts as success; an exception on
                // this path is not caught here.
                if (1 == bll.Insert(model))
                {
                    this.writeMessage("添加成功");
                    this.writeLog("添加支付方式" + model.PaymentID + "成功！");
                }
                else
                {
                    this.writeMessage("添加失败");
                    this.writeLog("添加支付方式" + model.PaymentID + "失败！");
                }
            }
        }

        /// <summary>
        /// The stored record is loaded first so that fields not on this form, such as interface
        /// mode, order index and key files, keep their stored values; only the editable fields are
        /// overwritten.
        /// </summary>
        private void paymentUpdate()
        {
            string strSql = string.Empty;

            string strPayName = this.tbPaymentName.Text.Trim();
            string strCurrency = this.lblpayCurrency.Text.Trim();

            string strPayFee = this.tbPayFee.Text.Trim();
            string strPayBrief = this.fckBrief.Text;
            string stlPaterId = this.tbParterId.Text.Trim();
            string strPrivateKey = this.tbPrivateKey.Text.Trim();

            Shop.Model.Payment model = new Payment();
            Shop.BLL.PaymentBLL bll = new PaymentBLL();
            string paymentID = Request.QueryString["pid"]??"";
            string strWhere = "paymentId='" + paymentID.Replace("'", "''") + "'";
            bll.Find(model, strWhere);
            model.PayAccount = this.tbPayAccount.Text.Trim();
            // The ID comes from the query string, matching the row loaded by Find above.
            model.PaymentID = paymentID;
            model.PaymentName = strPayName;
            model.ParterID = stlPaterId;
            model.PrivateKey = strPrivateKey;
            model.PayFee = double.Parse(strPayFee);
            model.PayBrief = strPayBrief;
            model.PayCurrency = strCurrency;
            if (this.chkDefault.Checked)
            {
                model.IsDefault = true;
                Common.Utility.TransactionManager tm = new Common.Utility.TransactionManager();
                try
                {
                    // The transaction is opened before the reset, so clearing old defaults and
                    // saving this record commit or roll back together.
                    tm.BeginTransaction();
                    strSql = "update shop_payment set isDefault=0";
                    bll.ExecuteNonQuery(tm, strSql);
                    bll.Update(tm, model);
                    tm.Commit();
                    this.writeMessage("修改成功");
                    this.writeLog("修改支付方式" + model.PaymentID + "成功！");
                }
                catch
                {
                    tm.Rollback();
                    this.writeMessage("修改失败");
                    this.writeLog("修改支付方式" + model.PaymentID + "失败！");
                }
            }
            else
            {
                model.IsDefault = false;
                // As in paymentAdd, only exactly one updated row is reported as success.
                if (1 == bll.Update(model))
                {
                    this.writeMessage("修改成功");
                    this.writeLog("修改支付方式" + model.PaymentID + "成功！");
                }
                else
                {
                    this.writeMessage("修改失败");
                    this.writeLog("修改支付方式" + model.PaymentID + "失败！");
                }
            }
        }

        private int getOrderIndex()
        {
            int orderIndex = 0;
            // isnull turns the MAX of an empty table into 0, so the first method gets index 1; if
            // the highest index is 3, the result is 4.
            string strSql = "select isnull(max(orderIndex),0) from shop_payment";
            Shop.BLL.PaymentBLL bll = new PaymentBLL();
            orderIndex = System.Convert.ToInt32(bll.ExecuteScalar(strSql).ToString());
            orderIndex++;
            return orderIndex;
        }
}
}
