/*
 * Captures one receipt of money against an order: the receiving account and person, the currency
 * and amount, the payment and receipt types, the transaction reference, fee and exchange rate,
 * plus the dates, the handler, and trash and completion flags. Nothing is computed here. The
 * amount, fee and rate are kept side by side, and any net or converted figure is left to callers.
 * Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// ReceiptBill:返回与设置为当前项目收款单类的实体类
	/// </summary>
	[Serializable]
	public class ReceiptBill : ICloneable
	{
		#region Model
		private string _strReceiptBillID;
		private string _strOrderID;
		private string _strReceiptAccount;
		private string _strCurrencyID;
		/// <summary>
		/// ReceiptAmount and Poundage are decimals while ExchangeRate is a double, so converting
		/// 100.00m at a rate of 6.5 needs a cast. (decimal)6.5 times 100.00m gives 650.000.
		/// </summary>
		private decimal _decReceiptAmount;
		private string _strPaymentType;
		private string _strRecieptType;
		private string _strReceipter;
		private string _strRemark;
		private string _strInvoiceTitle;
		/// <summary>
		/// ReceiptDate and BookDate are separate fields that both read DateTime.MinValue until set,
		/// and nothing here requires one to come before the other.
		/// </summary>
		private DateTime _dtReceiptDate;
		private string _strHandler;
		private DateTime _dtBookDate;
		private string _strTxID;
		private decimal _decPoundage;
		private double _dExchangeRate;
		/// <summary>
		/// IsTrash and IsComplete are independent bools that are both false on a new instance, so a
		/// bill can be marked trashed and complete at the same time.
		/// </summary>
		private bool _bIsTrash;
		private bool _bIsComplete;

		public ReceiptBill()
		{
		}
		
		/// <summary>
		/// 收款单ID
		/// </summary>
		public string ReceiptBillID
		{
			set{ _strReceiptBillID = value;}
			get{return _strReceiptBillID;}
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
		/// 收款账号
		/// </summary>
		public string ReceiptAccount
		{
			set{ _strReceiptAccount = value;}
			get{return _strReceiptAccount;}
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
		/// 收款金额
		/// </summary>
		public decimal ReceiptAmount
		{
			set{ _decReceiptAmount = value;}
			get{return _decReceiptAmount;}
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
		/// 收款类型
		/// </summary>
		public string RecieptType
		{
			set{ _strRecieptType = value;}
			get{return _strRecieptType;}
		}
		/// <summary>
		/// 收款人
		/// </summary>
		public string Receipter
		{
			set{ _strReceipter = value;}
			get{return _strReceipter;}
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
		/// 发票抬头
		/// </summary>
		public string InvoiceTitle
		{
			set{ _strInvoiceTitle = value;}
			get{return _strInvoiceTitle;}
		}
		/// <summary>
		/// 收款日期
		/// </summary>
		public DateTime ReceiptDate
		{
			set{ _dtReceiptDate = value;}
			get{return _dtReceiptDate;}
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
		/// 记账日期
		/// </summary>
		public DateTime BookDate
		{
			set{ _dtBookDate = value;}
			get{return _dtBookDate;}
		}
		/// <summary>
		/// 交易号
		/// </summary>
		public string TxID
		{
			set{ _strTxID = value;}
			get{return _strTxID;}
		}
		/// <summary>
		/// 手续费
		/// </summary>
		public decimal Poundage
		{
			set{ _decPoundage = value;}
			get{return _decPoundage;}
		}
		/// <summary>
		/// 汇率
		/// </summary>
		public double ExchangeRate
		{
			set{ _dExchangeRate = value;}
			get{return _dExchangeRate;}
		}
		/// <summary>
		/// 是否为垃圾收款单（可唯一标识为垃圾数据）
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
