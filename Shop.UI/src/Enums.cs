/*
 * Groups the shop's integer-backed enumerations for gather, message, member, order, page, payment,
 * payment-type and shipping states. Each member has an explicit value, so the stored numbers stay
 * fixed if members are reordered.
 */
namespace Shop.UI
{
    public enum JxcGatherStatus : int
    {
        /// <summary>
        /// Values start at 1, so default(JxcGatherStatus), which is 0, matches no named member. The
        /// same holds for infoOption, pageKinds and payType.
        /// </summary>
        未收款 = 1,
        部分收款 = 2,
        已收款 = 3,
        部分退款 = 4,
        退款 = 5,
    }

    public enum infoOption : int
    {
        pwdErr = 1,
        pwdUserErr = 2,
        regErr = 3,
        sqlInj = 4,
        paraErr = 5,
        orderErr = 6,
    }

    public enum memberStatus : int
    {
        /// <summary>
        /// Starting at 0 makes Inactive the value of an unset memberStatus. orderStatus, payStatus
        /// and shippingStatus likewise default to their first member.
        /// </summary>
        Inactive = 0,
        Disabled = 1,
        Enabled = 2,
    }

    public enum orderStatus : int
    {
        newOrder = 0,
        hand = 1,
        invalid = 2,
        cancel = 3,
        finished = 4,
        arrival = 5,
    }

    public enum pageKinds : int
    {
        下载中心 = 1,
        加盟中心 = 2,
        其他 = 3,
    }

    public enum payStatus : int
    {
        unpaid = 0,
        partialPaid = 1,
        paid = 2,
        partialRefund = 3,
        refund = 4,
        waitToPaid = 5,
        paidSuccess = 6,
        waitToConfirm = 7,
        success = 8,
        canceled = 9,
        appRefund = 10,
        refundSuccess = 11,
        refundCancle = 12,
        creatDeal = 13,
    }

    public enum payType : int
    {
        现金 = 1,
        转账 = 2,
        支票 = 3,
        其他 = 4,
    }

    public enum shippingStatus : int
    {
        Undelivered = 0,
        partialDelivered = 1,
        Delivered = 2,
        partialReturn = 3,
        Return = 4,
    }
}
