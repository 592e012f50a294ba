/*
 * Holds one payment log line: a decimal GUIDCode, a received amount, a refunded amount, a remark
 * and a pay date.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// PayLog
	/// </summary>
	[Serializable]
	public class PayLog : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		/// <summary>
		/// ReceiptSum and RefundSum are stored separately and both default to 0; no net amount is
		/// computed here.
		/// </summary>
		private decimal _decReceiptSum;
		private decimal _decRefundSum;
		private string _strRemark;
		private DateTime _dtPayDate;
		public PayLog()
		{}
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public decimal ReceiptSum
		{
			set{ _decReceiptSum=value;}
			get{return _decReceiptSum;}
		}
		public decimal RefundSum
		{
			set{ _decRefundSum=value;}
			get{return _decRefundSum;}
		}
		public string Remark
		{
			set{ _strRemark=value;}
			get{return _strRemark;}
		}
		public DateTime PayDate
		{
			set{ _dtPayDate=value;}
			get{return _dtPayDate;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow copy, independent since all fields are value types or strings.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
