namespace Shop.UI
{
    /// <summary>
    /// Codes the payment callbacks compare and pass on (payNotify/tenpayNotifyAS).
    /// </summary>
    public class PayConstant
    {
        /// <summary>
        /// Tenpay guarantee-trade status codes (the "status" value of the notification).
        /// </summary>
        public enum PayResult
        {
            isSuccess = 3,
            isCreatRefund = 4,
            isReturnSuccess = 5,
            isReturning = 9,
            isReturnFail = 10,
            isCheckSuccess = 11,
            isNoCheck = 12,
            isPaying = 13
        }

        /// <summary>
        /// Who pays or is paid in a receipt/payment bill.
        /// </summary>
        public enum PaymentUnit
        {
            member = 0
        }

        /// <summary>
        /// Way of payment passed to commonFunction.updatePayStatus (the other callbacks pass 8).
        /// </summary>
        public enum PayWay
        {
            bankCard = 8
        }

        /// <summary>
        /// Bill type of a receipt bill (the other callbacks pass 0).
        /// </summary>
        public enum PaymentType
        {
            Online = 0
        }

        /// <summary>
        /// Kind of receipt (the other callbacks pass 2 for an online top-up).
        /// </summary>
        public enum PayType
        {
            alipay = 2
        }
    }
}
