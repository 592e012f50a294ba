/*
 * Holds one payment notification keyed by TransID, with order, member and payment keys, a
 * DealFunction string, a transaction date and two flags, IsOrder and IsSuccess.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// PayNotify
	/// </summary>
	[Serializable]
	public class PayNotify : ICloneable
	{
		#region Model
		private string _strTransID;
		private string _strOrderID;
		private string _strMemberID;
		private string _strPaymentID;
		/// <summary>
		/// DealFunction is plain text, and this class never resolves or calls anything from it.
		/// </summary>
		private string _strDealFunction;
		private bool _bIsOrder;
		private DateTime _dtTransDate;
		/// <summary>
		/// IsSuccess defaults to false, so a notification built without setting it reads as
		/// unsuccessful.
		/// </summary>
		private bool _bIsSuccess;
		public PayNotify()
		{}
		public string TransID
		{
			set{ _strTransID=value;}
			get{return _strTransID;}
		}
		public string OrderID
		{
			set{ _strOrderID=value;}
			get{return _strOrderID;}
		}
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		public string PaymentID
		{
			set{ _strPaymentID=value;}
			get{return _strPaymentID;}
		}
		public string DealFunction
		{
			set{ _strDealFunction=value;}
			get{return _strDealFunction;}
		}
		public bool IsOrder
		{
			set{ _bIsOrder=value;}
			get{return _bIsOrder;}
		}
		public DateTime TransDate
		{
			set{ _dtTransDate=value;}
			get{return _dtTransDate;}
		}
		public bool IsSuccess
		{
			set{ _bIsSuccess=value;}
			get{return _bIsSuccess;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; all fields are strings, bools or a DateTime.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
