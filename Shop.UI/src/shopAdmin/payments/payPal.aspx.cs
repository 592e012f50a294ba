/*
 * Adds or edits one payment method record with interface mode "payPal". A pid query value selects
 * edit mode: the record is loaded into the form on the first GET and the ID box is locked; without
 * pid the page adds a new record. The save button's text doubles as the mode flag that
 * lbtnSave_Click reads. Saving with the default box checked clears isDefault on every shop_payment
 * row and writes this record inside one transaction.
 */
namespace Shop.UI.shopAdmin.payments
{
    using Shop.BLL;
    using Shop.Model;
    using CKEditor.NET;
    using CKFinder;
    using Common.Utility;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class payPal : adminPageBase
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p8";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing pid becomes "", which means add mode.
            string paymentID = Request.QueryString["pid"] ?? "";
            if (paymentID == "")
            {
                lbtnSave.Text = "添加";
            }
            else
            {
                // Page_Load runs before the click handler on each postback, so this label is
                // always set by the time lbtnSave_Click compares it.
                lbtnSave.Text = "保存";
                tbPaymentID.Enabled = false;
                if (!IsPostBack)
                {
                    // Runs only on the first GET, so values typed before a postback are not
                    // replaced by the stored ones.
                    initPayment(paymentID);
                }
            }
            //以下为编辑器调用服务端CKFinder的代码
            fckBrief.DisableNativeSpellChecker = false;
            fckBrief.ScaytAutoStartup = false;
            fckBrief.Skin = "kama";
            // The CKFinder file browser is wired to the editor only when a Session adminID value
            // is present.
            if (Session["adminID"]!=null)
            {
                FileBrowser _FileBrowser = new FileBrowser();
                _FileBrowser.BasePath = "../../dsfinder/";
                _FileBrowser.SetupCKEditor(this.fckBrief);
            }
            this.showMessageBox();
        }
        private void initPayment(string paymentID)
        {
            // Single quotes are doubled so the ID stays inside the SQL literal; for example, a'b
            // becomes 'a''b'.
            string strWhere = "paymentId = '" + paymentID.Replace("'", "''") + "'";
            PaymentBLL paymentBLL = new PaymentBLL();
            Payment payment = new Payment();
            paymentBLL.Find(payment, strWhere);
            this.tbPaymentID.Text = payment.PaymentID.Trim();
            this.tbParterId.Text = payment.ParterID.Trim();
            this.tbPayFee.Text = payment.PayFee.ToString();
            // The currency is shown in a Label and is not editable here; saving writes back
            // whatever text the label holds.
            this.lblpayCurrency.Text = payment.PayCurrency;
            tbPaymentName.Text = payment.PaymentName;
            this.tbPrivateKey.Text = payment.PrivateKey;
            this.tbPrivateKey2.Text = payment.PrivateKey2;
            this.fckBrief.Text = payment.PayBrief;
            chkDefault.Checked = payment.IsDefault;
        }
        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            bool update = false;
            string sql = string.Empty;
            string PayAccount = "";
            string PaymentName = this.tbPaymentName.Text.Trim();
            string payCurrency = this.lblpayCurrency.Text.Trim();
            string PayFee = this.tbPayFee.Text.Trim();
            string PayBrief = this.fckBrief.Text;
            string ParterID = this.tbParterId.Text.Trim();
            string PrivateKey = this.tbPrivateKey.Text.Trim();
            string PrivateKey2 = this.tbPrivateKey2.Text.Trim();

            Payment pay = new Payment();
            PaymentBLL payBLL = new PaymentBLL();
            if (lbtnSave.Text == "添加")
            {
                // In add mode the ID comes from the editable text box; in edit mode it comes from
                // pid instead.
                pay.PaymentID = this.tbPaymentID.Text.Trim();
                pay.PayAccount = PayAccount;
                pay.PaymentName = PaymentName;
                pay.PayCurrency = payCurrency;
                // Expects numeric fee text; double.Parse throws a FormatException otherwise.
                pay.PayFee = double.Parse(PayFee);
                pay.PayBrief = PayBrief;
                pay.ParterID = ParterID;
                pay.PrivateKey = PrivateKey;
                pay.InterfaceMode = "payPal";
                pay.PayMode = "live";
                // New records are placed after all existing ones in order; see getOrderIndex.
                pay.OrderIndex = this.getOrderIndex();
                pay.PrivateKey2 = PrivateKey2;
                pay.PayMode = "";
                pay.BankAccount = "";
                pay.PrivateKeyFile = "";
                pay.PublicKeyiFile = "";
                pay.BankPublicKeyFile = "";
                pay.ProcessInterface = "";
                pay.KeyProtectPassword = "";
                if (this.chkDefault.Checked)
                {
                    pay.IsDefault = true;

                    TransactionManager transaction = new TransactionManager();
                    try
                    {
                        // Resetting every row and inserting in the same transaction means the
                        // committed state has this record as the only default.
                        sql = "update shop_payment set isDefault=0";
                        transaction.BeginTransaction();
                        payBLL.ExecuteNonQuery(transaction, sql);
                        payBLL.Insert(transaction, pay);
                        transaction.Commit();

                        this.writeMessage("添加成功");
                        this.writeLog("添加支付方式" + pay.PaymentID + "成功！");
                    }
                    catch
                    {
                        // Rollback also undoes the reset, so the previous default survives a
                        // failed insert.
                        transaction.Rollback();
                        this.writeMessage("添加失败");
                        this.writeLog("添加支付方式" + pay.PaymentID + "失败！");
                    }
                }
                else
                {
                    pay.IsDefault = false;
                    // Success is judged by Insert returning 1.
                    if (1 == payBLL.Insert(pay))
                    {
                        this.writeMessage("添加成功");
                        this.writeLog("添加支付方式" + pay.PaymentID + "成功！");
                    }
                    else
                    {
                        this.writeMessage("添加失败");
                        this.writeLog("添加支付方式" + pay.PaymentID + "失败！");
                    }
                }
            }
            else
            {
                // Falls back to "00001" when pid is absent.
                string id = Request.QueryString["pid"] ?? "00001";
                string where = "paymentId='" + id.Replace("'", "''") + "'";
                // The stored record is loaded first, so fields this form does not edit, such as
                // InterfaceMode and OrderIndex, keep their loaded values in the object passed to
                // Update.
                payBLL.Find(pay, where);
                pay.PaymentID = id;
                pay.PaymentName = PaymentName;
                pay.PayAccount = PayAccount;
                pay.ParterID = ParterID;
                pay.PrivateKey = PrivateKey;
                pay.PayFee = Double.Parse(PayFee);
                pay.PayBrief = PayBrief;
                pay.PayCurrency = payCurrency;
                pay.PrivateKey2 = PrivateKey2;
                if (this.chkDefault.Checked)
                {
                    pay.IsDefault = true;
                    TransactionManager transaction = new TransactionManager();
                    try
                    {
                        transaction.BeginTransaction();
                        sql = "update shop_payment set isDefault=0";
                        payBLL.ExecuteNonQuery(transaction, sql);
                        payBLL.Update(transaction, pay);
                        transaction.Commit();

                        this.writeMessage("修改成功");
                        this.writeLog("修改支付方式" + pay.PaymentID + "成功！");
                        update = true;
                    }
                    catch
                    {
                        transaction.Rollback();
                        this.writeMessage("修改失败");
                        this.writeLog("修改支付方式" + pay.PaymentID + "失败！");
                    }
                }
                else
                {
                    pay.IsDefault = false;
                    // Without the default box, the row is saved with isDefault false and other
                    // rows are left untouched.
                    if (1 == payBLL.Update(pay))
                    {
                        this.writeMessage("保存成功");
                        this.writeLog("修改支付方式" + pay.PaymentID + "成功！");
                        update = true;
                    }
                    else
                    {
                        this.writeMessage("修改失败");
                        this.writeLog("修改支付方式" + pay.PaymentID + "失败！");
                    }
                }

            }
            // Only a successful edit sets update, and it then writes a script that reloads the
            // parent window. Adds and failed saves redirect to the same URL instead.
            if (update)
            {
                Response.Write("<script>parent.window.location.reload();</script>");
            }
            else
            {
                Response.Redirect(Request.RawUrl);
            }
        }
        /// <summary>
        /// Returns one more than the largest orderIndex. isnull maps an empty table to 0, so the
        /// first record gets 1, and a table whose max is 4 gives 5.
        /// </summary>
        private int getOrderIndex()
        {
            int OrderIndex = 0;
            string sql = "select isnull(max(orderIndex),0) from shop_payment";
            PaymentBLL payBLL = new PaymentBLL();
            OrderIndex = Convert.ToInt32(payBLL.ExecuteScalar(sql).ToString());
            OrderIndex++;
            return OrderIndex;
        }
    }
}
