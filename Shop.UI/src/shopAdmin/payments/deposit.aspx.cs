/*
 * Admin page for adding or editing a deposit-type payment method. A pid query value switches the
 * page to edit mode: the save button reads 保存, the ID box is locked, and initPayment fills the
 * form on first load. Without pid, the button reads 添加. lbtnSave_Click branches on that button
 * text. In add mode it builds a new Payment with InterfaceMode "deposit" and empty gateway fields;
 * in edit mode it reloads the stored row and changes name, fee, brief and the default flag. When
 * the default box is checked, clearing isDefault on every payment and the insert or update run in
 * one transaction. Each path then writes a message and a log entry and redirects back to the same
 * URL.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Utility;
using Shop.BLL;
using Shop.Model;
using CKEditor.NET;
using CKFinder;

namespace Shop.UI.shopAdmin.payments
{
    public partial class deposit : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing pid is treated as empty, which means add mode.
            string paymentID = Request.QueryString["pid"] ?? "";
            if (paymentID == "")
            {
                lbtnSave.Text = "添加";
            }
            else
            {
                lbtnSave.Text = "保存";
                tbPaymentID.Enabled = false;
                // The record is loaded only on the first request, so a postback keeps the values
                // the admin typed.
                if (!IsPostBack)
                {
                    initPayment(paymentID);
                }
            }


            fckBrief.DisableNativeSpellChecker = false;
            fckBrief.ScaytAutoStartup = false;
            fckBrief.Skin = "kama";
            // The file browser is attached to the editor only while an admin session exists.
            if (Session["adminID"] != null)
            {
                FileBrowser fb = new FileBrowser();
                fb.BasePath = "../../dsfinder/";
                fb.SetupCKEditor(fckBrief);
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p8";
        }

        private void initPayment(string paymentID)
        {
            // Quotes are doubled so the ID stays inside the SQL string literal.
            string strWhere = "paymentId='" + paymentID.Replace("'", "''") + "'";
            PaymentBLL paymentBLL = new PaymentBLL();
            Payment paymentItem = new Payment();

            // Find fills paymentItem in place; the Trim calls below need PaymentID, PaymentName
            // and PayCurrency to be non-null.
            paymentBLL.Find(paymentItem, strWhere);
            tbPaymentID.Text = paymentItem.PaymentID.Trim();
            tbPaymentName.Text = paymentItem.PaymentName.Trim();
            lblpayCurrency.Text = paymentItem.PayCurrency.Trim();
            tbPayFee.Text = paymentItem.PayFee.ToString();
            fckBrief.Text = paymentItem.PayBrief;
            chkDefault.Checked = paymentItem.IsDefault;
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            string paraName = tbPaymentName.Text.Trim();//在线支付名称
            // The currency is read from a label, not from an editable box.
            string paraCurrency = lblpayCurrency.Text.Trim();
            string paraFee = tbPayFee.Text.Trim();
            string paraBrief = fckBrief.Text;

            string updateSQL = string.Empty;
            Payment paymentItem = new Payment();
           
            PaymentBLL paymentBLL = new PaymentBLL();

            try
            {
                // The mode comes from the button caption set in Page_Load, so changing those
                // captions also changes which branch runs here.
                if (lbtnSave.Text == ("添加"))
                {
                    /*参数获取,添加操作*/
                    paymentItem.PaymentID = tbPaymentID.Text.Trim();
                    paymentItem.PaymentName = paraName;
                    paymentItem.PayCurrency = paraCurrency;
                    // Double.Parse throws on unreadable text, which lands in the outer catch and
                    // reports 保存失败.
                    paymentItem.PayFee = Double.Parse(paraFee);
                    paymentItem.PayBrief = paraBrief;
                    paymentItem.InterfaceMode = "deposit";
                    // A new payment goes to the end of the order, at the current maximum plus one.
                    paymentItem.OrderIndex = getOrderIndex();

                    paymentItem.ParterID = "";
                    paymentItem.PrivateKey = "";
                    paymentItem.PrivateKey2 = "";
                    paymentItem.PayMode = "";
                    paymentItem.BankAccount = "";
                    paymentItem.PrivateKeyFile = "";
                    paymentItem.PublicKeyiFile = "";
                    paymentItem.BankPublicKeyFile = "";

                    paymentItem.ProcessInterface = "";
                    paymentItem.KeyProtectPassword = "";
                    if (chkDefault.Checked)
                    {
                        paymentItem.IsDefault = true;
                        // Every row loses its default flag before this one is inserted as default.
                        // Both steps share the transaction, so a failure rolls back both.
                        updateSQL = "update shop_payment set isDefault=0";
                        TransactionManager ts = new TransactionManager();
                        try
                        {
                            ts.BeginTransaction();
                            paymentBLL.ExecuteNonQuery(ts, updateSQL);
                            paymentBLL.Insert(ts, paymentItem);
                            ts.Commit();

                            writeMessage("添加成功");
                            writeLog("添加支付方式" + "[" + paymentItem.PaymentID + "]成功！");
                        }
                        catch
                        {
                            ts.Rollback();
                            writeMessage("添加失败");
                            writeLog("添加支付方式" + "[" + paymentItem.PaymentID + "]失败！");
                        }

                    }
                    else
                    {
                        paymentItem.IsDefault = false;
                        // Without the default flag, only an Insert return of exactly 1 counts as
                        // success.
                        if (1 == paymentBLL.Insert(paymentItem))
                        {
                            writeMessage("添加成功");
                            writeLog("添加支付方式" + "[" + paymentItem.PaymentID + "]成功！");
                        }
                        else
                        {
                            writeMessage("添加失败");
                            writeLog("添加支付方式" + "[" + paymentItem.PaymentID + "]失败！");
                        }
                    }
                }
                else
                {
                    /*参数获取,修改操作*/
                    string _paymentID = Request.QueryString["pid"] ?? "00005";
                    // The stored row is reloaded by pid, so only name, fee, brief and the default
                    // flag change; other fields keep their stored values.
                    string _strWhere = "paymentID='" + _paymentID.Replace("'", "''") + "'";
                    paymentBLL.Find(paymentItem, _strWhere);
                    paymentItem.PaymentName = paraName;
                    paymentItem.PayFee = Double.Parse(paraFee);
                    paymentItem.PayBrief = paraBrief;
                    if (chkDefault.Checked)
                    {
                        paymentItem.IsDefault = true;
                        updateSQL = "update shop_payment set isDefault=0";
                        TransactionManager ts = new TransactionManager();
                        try
                        {
                            ts.BeginTransaction();
                            paymentBLL.ExecuteNonQuery(ts, updateSQL);
                            paymentBLL.Update(ts, paymentItem);
                            ts.Commit();
                            writeMessage("修改成功");
                            writeLog("修改支付方式" + "[" + paymentItem.PaymentID + "]成功！");
                        }
                        catch
                        {
                            ts.Rollback();
                            writeMessage("修改失败");
                            writeLog("修改支付方式" + "[" + paymentItem.PaymentID + "]失败！");
                        }

                    }
                    else
                    {
                        paymentItem.IsDefault = false;
                        // As with insert, only a return of exactly 1 counts as success.
                        if (1 == paymentBLL.Update(paymentItem))
                        {
                            writeMessage("修改成功");
                            writeLog("修改支付方式" + "[" + paymentItem.PaymentID + "]成功！");
                        }
                        else
                        {
                            writeMessage("修改失败");
                            writeLog("修改支付方式" + "[" + paymentItem.PaymentID + "]失败！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                writeMessage("保存失败");
                writeLog("修改支付方式" + "[" + paymentItem.PaymentID + "]失败！" + ex.Message);
            }

            // Redirecting to the same URL turns the postback into a fresh request, which in edit
            // mode reloads the saved values.
            Response.Redirect(Request.RawUrl);
        }

        private int getOrderIndex()
        {
            // The scalar text is parsed as int; an empty table gives 0, so the first index is 1.
            int orderIndex = 0;
            string sql = "select isnull(max(orderIndex),0) from shop_payment ";
            PaymentBLL paymentBLL = new PaymentBLL();
            orderIndex = int.Parse(paymentBLL.ExecuteScalar(sql).ToString());
            orderIndex++;
            return orderIndex;
        }
    }
}
