/*
 * Holds the SMS notification settings: an account name and password for the SMS service, four
 * switches for order, member, message and payment notifications, and a manager's mobile number. It
 * only stores values, and Clone returns a shallow copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// SmsSet:返回与设置为当前项目SMS短信服务设置类的实体类
	/// </summary>
	[Serializable]
	public class SmsSet : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strSMSUserID;
		private string _strSMSPwd;
		/// <summary>
		/// The four notify flags are separate bools that default to false, so a new instance reads
		/// as all notifications off, and turning one on does not affect the others.
		/// </summary>
		private bool _bOrderNotify;
		private bool _bMemberNotify;
		private bool _bMessageNotify;
		private bool _bPayNotify;
		/// <summary>
		/// ManagerMobi is a single string with no format check, so the class holds one number, in
		/// whatever form it was given.
		/// </summary>
		private string _strManagerMobi;

		public SmsSet()
		{ }
		public decimal GUIDCode
		{
			set { _decGUIDCode = value; }
			get { return _decGUIDCode; }
		}
		/// <summary>
		/// SMS服务的账户名
		/// </summary>
		public string SMSUserID
		{
			set { _strSMSUserID = value; }
			get { return _strSMSUserID; }
		}
		/// <summary>
		/// SMS密码
		/// </summary>
		public string SMSPwd
		{
			set { _strSMSPwd = value; }
			get { return _strSMSPwd; }
		}
		/// <summary>
		/// 新订单通知
		/// </summary>
		public bool OrderNotify
		{
			set { _bOrderNotify = value; }
			get { return _bOrderNotify; }
		}
		/// <summary>
		/// 新会员通知
		/// </summary>
		public bool MemberNotify
		{
			set { _bMemberNotify = value; }
			get { return _bMemberNotify; }
		}
		/// <summary>
		/// 留言通知
		/// </summary>
		public bool MessageNotify
		{
			set { _bMessageNotify = value; }
			get { return _bMessageNotify; }
		}
		/// <summary>
		/// 订单付款通知
		/// </summary>
		public bool PayNotify
		{
			set { _bPayNotify = value; }
			get { return _bPayNotify; }
		}
		/// <summary>
		/// 管理人手机
		/// </summary>
		public string ManagerMobi
		{
			set { _strManagerMobi = value; }
			get { return _strManagerMobi; }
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
