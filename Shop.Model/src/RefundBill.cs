/*
 * Captures one refund against an order: who receives it, to which account and bank, in what
 * currency and amount, by which payment and refund type, how much integral is deducted, the refund
 * and booking dates, a remark, the handler, and trash and completion flags. It only stores values.
 * No link is enforced between RefundSum and any receipt for the same order. Clone returns a
 * shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// RefundBill:返回与设置为当前项目退款单类的实体类
	/// </summary>
	[Serializable]
	public class RefundBill : ICloneable
	{
		#region Model
		private string _strRefundBillID;
		private string _strOrderID;
		private string _strRefunder;
		private string _strRefunderAccount;
		private string _strCurrencyID;
		/// <summary>
		/// RefundSum is a decimal with no sign or limit check, so a negative or oversized amount is
		/// stored as given.
		/// </summary>
		private decimal _decRefundSum;
		private string _strPaymentType;
		private string _strRefundType;
		private string _strRefundBank;
		/// <summary>
		/// DeductIntegral is an int, so a deduction is a whole count that cannot exceed
		/// int.MaxValue. A negative value is accepted as is.
		/// </summary>
		private int _iDeductIntegral;
		/// <summary>
		/// RefundDate and BookDate both read DateTime.MinValue until they are assigned.
		/// </summary>
		private DateTime _dtRefundDate;
		private DateTime _dtBookDate;
		private string _strRemark;
		private string _strHandler;
		/// <summary>
		/// Both flags start false, and setting one does not change the other.
		/// </summary>
		private bool _bIsTrash;
		private bool _bIsComplete;

		public RefundBill()
		{
		}
		
		/// <summary>
		/// 退款单ID
		/// </summary>
		public string RefundBillID
		{
			set{ _strRefundBillID = value;}
			get{return _strRefundBillID;}
		}
		/// <summary>
		/// 订单ID
		/// </summary>
		public string OrderID
		{
			set{ _strOrderID = value;}
			get{return _strOrderID;}
		}
		/// <summary>
		/// 退款人
		/// </summary>
		public string Refunder
		{
			set{ _strRefunder = value;}
			get{return _strRefunder;}
		}
		/// <summary>
		/// 退款账号
		/// </summary>
		public string RefunderAccount
		{
			set{ _strRefunderAccount = value;}
			get{return _strRefunderAccount;}
		}
		/// <summary>
		/// 币种ID
		/// </summary>
		public string CurrencyID
		{
			set{ _strCurrencyID = value;}
			get{return _strCurrencyID;}
		}
		/// <summary>
		/// 退款金额
		/// </summary>
		public decimal RefundSum
		{
			set{ _decRefundSum = value;}
			get{return _decRefundSum;}
		}
		/// <summary>
		/// 支付方式
		/// </summary>
		public string PaymentType
		{
			set{ _strPaymentType = value;}
			get{return _strPaymentType;}
		}
		/// <summary>
		/// 退款类型
		/// </summary>
		public string RefundType
		{
			set{ _strRefundType = value;}
			get{return _strRefundType;}
		}
		/// <summary>
		/// 退款银行
		/// </summary>
		public string RefundBank
		{
			set{ _strRefundBank = value;}
			get{return _strRefundBank;}
		}
		/// <summary>
		/// 扣除积分
		/// </summary>
		public int DeductIntegral
		{
			set{ _iDeductIntegral = value;}
			get{return _iDeductIntegral;}
		}
		/// <summary>
		/// 退款日期
		/// </summary>
		public DateTime RefundDate
		{
			set{ _dtRefundDate = value;}
			get{return _dtRefundDate;}
		}
		/// <summary>
		/// 记账日期
		/// </summary>
		public DateTime BookDate
		{
			set{ _dtBookDate = value;}
			get{return _dtBookDate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _strRemark = value;}
			get{return _strRemark;}
		}
		/// <summary>
		/// 操作员
		/// </summary>
		public string Handler
		{
			set{ _strHandler = value;}
			get{return _strHandler;}
		}
		/// <summary>
		/// 是否为垃圾退款单（可唯一标识为垃圾数据）
		/// </summary>
		public bool IsTrash
		{
			set{ _bIsTrash = value;}
			get{return _bIsTrash;}
		}
		/// <summary>
		/// 是否完成
		/// </summary>
		public bool IsComplete
		{
			set{ _bIsComplete = value;}
			get{return _bIsComplete;}
		}
		#endregion Model

		#region ICloneable Members

		public object Clone()
		{
            return this.MemberwiseClone();
		}

		#endregion
	}
}
