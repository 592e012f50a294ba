/*
 * Handles Tenpay's server-to-server payment notice. It loads the stored notify record named by
 * `mch_vno`, loads that record's payment method, and uses the method's private key to check the
 * signature. On a valid signature with retcode "0", it switches on the gateway status and does one
 * of three things: sets an order pay-status code, applies a payment through `updateAlipayDB`, or
 * reverses a refund inside a transaction. The fields `payNotifyObj`, `payObj`, `decTmep`,
 * `buyer_id` and `total_fee` are filled by `Page_Load` and read by `updateAlipayDB`, so that
 * method depends on `Page_Load` having run first.
 */
using System;
using Common.Utility;
using Shop.Model;
using Shop.BLL;
namespace Shop.UI.payNotify
{
    public partial class tenpayNotifyAS : System.Web.UI.Page
    {

        /**
        * 财付通：后台通知
        */
        PayNotify payNotifyObj = new PayNotify();
        /// <summary>
        /// Holds the payment method config: PrivateKey verifies the signature and PayFee is
        /// stripped from recharge amounts.
        /// </summary>
        Payment payObj = new Payment();
        /// <summary>
        /// Starts as the raw total_fee and is divided by 100 in whichever branch runs, so each path
        /// must divide it exactly once.
        /// </summary>
        private decimal decTmep;//交易金额
        private string buyer_id = string.Empty;
        private string total_fee = string.Empty;



        private void Page_Load(object sender, EventArgs e)
        {


            //创建ResponseHandler实例
            tenpayLib.MediPayResponse resHandler = new tenpayLib.MediPayResponse(this.Context);

            // Every other object here is loaded from the notify record this value names.
            string strOrderNotifyID = resHandler.getParameter("mch_vno");

            //财付通交易单号
            buyer_id = resHandler.getParameter("buyer_id");
            //根据订单通知ID获取 对应对象
            payNotifyObj = commonFunction.getPayNotify(strOrderNotifyID);

            // Captured before any processing, so a repeated success notice for an already handled
            // record skips updateAlipayDB.
            bool success = payNotifyObj.IsSuccess;

            //获取支付方式对象
            payObj = commonFunction.getPayment(payNotifyObj.PaymentID, "");


            //密钥
            string strKey = payObj.PrivateKey.Trim();
            // The key must be set before isTenpaySign, which uses it to verify the notice.
            resHandler.setKey(strKey);

            //判断签名
            if (resHandler.isTenpaySign())
            {

                //商品金额
                total_fee = resHandler.getParameter("total_fee");
                // Raw amount as sent by the gateway, not yet divided by 100.
                decTmep = total_fee.ToDecimal();
                //应答码
                string strReturnCode = resHandler.getParameter("retcode");
                //判断签名及结果
                if ("0".Equals(strReturnCode))
                {

                    //交易状态
                    //0: 失败
                    //1：无效订单
                    //2：银行处理中（是否支付成功还不确定，显示银行给的支付详情或描述，有些渠道要过几天才变更支付状态）
                    //3: 支付成功
                    //4: 退款单生成
                    //5: 已退款
                    //9：退款中
                    //10：退款失败
                    //8：订单被拒绝
                    //11:对账成功
                    //12:未提供对账文件
                    //13:支付中（确认页面）
                    string strStatus = resHandler.getParameter("status");
                    // int.Parse throws on a non-numeric status. Statuses with no case here change
                    // nothing but still reach doShow.
                    switch (int.Parse(strStatus))
                    {
                        case (int)PayConstant.PayResult.isPaying:
                            // The order codes written here differ from the gateway codes: paying
                            // stays 13, but refund-created becomes 7, refund-failed 8, refunding
                            // 9, refund success 11, checked 10 and no-check-file 12.
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 13);

                            break;

                        case (int)PayConstant.PayResult.isSuccess:


                            // If applying the payment fails, the failure text is written and the
                            // method returns before doShow.
                            if (!success)//如果对象未处理
                            {
                                if (!updateAlipayDB(6))
                                {
                                    Response.Write("支付失败");
                                    return;
                                }
                            }
                            break;
                        case (int)PayConstant.PayResult.isCreatRefund:
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 7);

                            break;
                        //已付款退款失败
                        case (int)PayConstant.PayResult.isReturnFail:
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 8);
                            break;
                        //退款中
                        case (int)PayConstant.PayResult.isReturning:
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 9);
                            break;
                        //退款
                        case (int)PayConstant.PayResult.isReturnSuccess:
                            TransactionManager transManager = new TransactionManager();
                            try
                            {
                                transManager.BeginTransaction();
                                // For a recharge the balance is taken back. With PayFee 0, a
                                // total_fee of 5000 gives 5000 / 1 / 100 = 50, and 50 is deducted.
                                if (!payNotifyObj.IsOrder)
                                {
                                    decTmep = total_fee.ToDecimal() / ((decimal)(1 + payObj.PayFee / 100));
                                    decTmep = decTmep / 100;
                                    commonFunction.updateBalance(transManager, payNotifyObj.MemberID, -decTmep, payNotifyObj.OrderID, "财付通退款");
                                }
                                else
                                {
                                    // For an order only the scale is changed, for example 5000
                                    // becomes 50.
                                    decTmep = decTmep / 100;
                                }


                                //正的表示收款，负的表示退款
                                decimal amount = -decTmep;
                                // The text carries the negative amount to two decimals, such as
                                // -50.00.
                                string des = Server.UrlEncode("财付通退款，退款金额：" + amount.ToString("0.00"));

                                // The refund status, balance change and bill below all commit or
                                // roll back in one transaction.
                                commonFunction.setPayStatus(transManager, payNotifyObj.OrderID, 11);

                                string urlorderid = Server.UrlEncode(payNotifyObj.OrderID);
                                string payer = Server.UrlEncode(payNotifyObj.MemberID);
                                int payUnit = (int)PayConstant.PaymentUnit.member;
                                string Receiptway = Server.UrlEncode(payObj.PaymentID);


                                // A recharge refund adds a pending receipt/payment bill, while an
                                // order refund adds a finished one through addRecPayBill.
                                if (!payNotifyObj.IsOrder)
                                {
                                    //增加待处理收付款单
                                    commonFunction.addPreRecPayBill(urlorderid, 0, "", payer, payUnit, Receiptway, amount, des, true);
                                }
                                else
                                {
                                    //是否充值
                                    commonFunction.addRecPayBill(urlorderid, 0, "", payer, payUnit, Receiptway, amount, des, true);
                                }

                                // The commit comes after every step; any exception rolls all of
                                // them back and writes "fail" instead of "success".
                                transManager.Commit();
                                Response.Write("success");
                            }
                            catch
                            {
                                transManager.Rollback();
                                Response.Write("fail");
                            }
                            break;
                        //对账成功
                        case (int)PayConstant.PayResult.isCheckSuccess:
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 10);

                            break;
                        //未提供对账文件
                        case (int)PayConstant.PayResult.isNoCheck:
                            commonFunction.setPayStatus(null, payNotifyObj.OrderID, 12);
                            break;

                    }
                    // Reached for each handled or unhandled status in the retcode "0" path, except
                    // the failed success branch that returned early.
                    resHandler.doShow();
                    return;

                }
                else
                {
                    // A nonzero retcode changes nothing in the database.
                    Response.Write("支付失败");
                }
            }
            else
            {
                // When the signature does not match, nothing is updated.
                Response.Write("认证签名失败");
            }


        }
        /// <summary>
        /// Applies a successful payment in one transaction and returns false after a rollback on
        /// any exception. Orders get a receipt bill, a pay log, an order log, the new pay status
        /// and a handled mark. Recharges get a balance credit, a handled mark and a pending bill.
        /// iNewStatus is used only on the order path.
        /// </summary>
        public bool updateAlipayDB(int iNewStatus)
        {
            TransactionManager transManager = new TransactionManager();
            try
            {
                ReceiptBillBLL rbbll = new ReceiptBillBLL();
                transManager.BeginTransaction();

                //修改系统方式
                if (payNotifyObj.IsOrder)
                {

                    //创建收款单
                    ReceiptBill rb = new ReceiptBill();
                    PayLogBLL plbll = new PayLogBLL();
                    PayLog plObj = new PayLog();
                    OrderLogBLL bll = new OrderLogBLL();
                    OrderLog model = new OrderLog();
                    // This is the single divide by 100 for the order path; a total_fee of 5000
                    // gives a receipt of 50.
                    decTmep = decTmep / 100;
                    rb.OrderID = payNotifyObj.OrderID;
                    rb.ReceiptAmount = decTmep;
                    rb.PaymentType = payObj.PaymentName;
                    rb.Remark = "财付通收款,买家帐号:" + buyer_id;
                    rb.Receipter = payNotifyObj.MemberID;
                    rb.ReceiptDate = System.DateTime.Now;
                    rb.BookDate = System.DateTime.Now;
                    // The ID is "sk" followed by the current time down to the hundred-thousandth
                    // of a second.
                    rb.ReceiptBillID = "sk" + System.DateTime.Now.ToString("yyMMddHHmmssfffff");
                    rb.Handler = payNotifyObj.MemberID;
                    rb.InvoiceTitle = "";
                    rb.IsComplete = false;
                    rb.IsTrash = false;
                    rb.Poundage = 0;
                    rb.ReceiptAccount = "";
                    // Links the receipt to the gateway transaction recorded in the notify object.
                    rb.TxID = payNotifyObj.TransID;

                    plObj.PayDate = System.DateTime.Now;//付款日期
                    plObj.ReceiptSum = decTmep; //收款总额
                    plObj.RefundSum = 0;//退款金额
                    plObj.Remark = "收款(" + payNotifyObj.MemberID + "," + decTmep + "),订单(" + payNotifyObj.OrderID + "),操作人员(系统)";

                    //增加订单日志
                    model.OrderID = payNotifyObj.OrderID;
                    model.LogDate = DateTime.Now;
                    model.Handler = payNotifyObj.MemberID;
                    // Uses the receipt ID assigned above, so the log names the bill it was created
                    // with.
                    model.LogContent = "收款，收款单号：" + rb.ReceiptBillID;

                    //插入收款单
                    rbbll.Insert(transManager, rb);

                    //更改订单支付日志
                    plbll.Insert(transManager, plObj);
                    //增加订单日志
                    bll.Insert(transManager, model);
                    //更改订单的支付状态
                    commonFunction.setPayStatus(transManager, payNotifyObj.OrderID, iNewStatus);

                    //标记通知对象已处理
                    commonFunction.updatePayNotify(transManager, payNotifyObj.TransID);
                    // updatePayStatus is not given transManager, unlike the calls above.
                    bool success = true;
                    string orderID = Server.UrlEncode(payNotifyObj.OrderID);
                    string paymentID = payNotifyObj.PaymentID;
                    decimal PayAmount = decTmep;

                    commonFunction.updatePayStatus(orderID, paymentID, PayAmount, (int)PayConstant.PayWay.bankCard, success);

                }
                //修改充值方式
                else
                {

                    // Strips the fee and the scale from the raw amount, with the same formula as
                    // the recharge refund; with PayFee 0, 5000 becomes 50.
                    decTmep = total_fee.ToDecimal() / ((decimal)(1 + payObj.PayFee / 100));
                    decTmep = decTmep / 100;

                    // A positive change credits the member, the mirror of the refund path's
                    // negative amount.
                    commonFunction.updateBalance(transManager, payNotifyObj.MemberID, decTmep, payNotifyObj.OrderID, "财付通充值");

                    //标记通知对象已处理
                    commonFunction.updatePayNotify(transManager, payNotifyObj.TransID);

                    string urlorderid = Server.UrlEncode(payNotifyObj.OrderID);

                    int type = (int)PayConstant.PaymentType.Online;

                    string Describe = "";

                    string personname = Server.UrlEncode(payNotifyObj.MemberID);

                    int billType = (int)PayConstant.PayType.alipay;

                    string urlpaymentID = Server.UrlEncode(payObj.PaymentID);

                    decimal amount = decTmep;

                    string des = "财付通充值，充值金额：" + amount.ToString("0.00");

                    // Passed as true, as the order-refund bill is, while the recharge-refund bill
                    // also passes true.
                    bool IsComplete = true;

                    //增加待处理收付款单
                    commonFunction.addPreRecPayBill(
                        urlorderid,
                        type, Describe,
                        personname,
                        billType,
                        urlpaymentID,
                        amount,
                        des,
                        IsComplete);

                }

                // The commit is reached only when every insert and update on the chosen path
                // succeeded.
                transManager.Commit();
                return true;

            }
            catch
            {
                // A false result makes Page_Load write the failure text and skip doShow.
                transManager.Rollback();
                return false;

            }
        }


    }
}
