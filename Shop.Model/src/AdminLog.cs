/*
 * Serializable record of one administrator log entry: the admin, the sign-in IP and its location
 * text, the message and when it was logged. Properties pass straight through to private fields,
 * and Clone returns a member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 管理员日志
	/// </summary>
	[Serializable]
	public class AdminLog : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strAdminID = null;
		/// <summary>
		/// The IP and its location are plain strings; nothing here parses or checks the address
		/// format.
		/// </summary>
		private string _strSingInIp = null;
		private string _strIpLocation = null;
		private string _strLogContent = null;
		/// <summary>
		/// With no initializer, LogDate reads as DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _dtLogDate;

		public AdminLog()
		{

		}

		public decimal GUIDCode
		{
			get 
			{
				return _decGUIDCode;
			}
			set 
			{
				_decGUIDCode = value;
			}
		}

		/// <summary>
		/// 管理员ID
		/// </summary>
		public string AdminID
		{
			get 
			{
				return _strAdminID;
			}
			set 
			{
				_strAdminID = value;
			}
		}

		/// <summary>
		/// 登录IP
		/// </summary>
		public string SingInIp
		{
			get 
			{
				return _strSingInIp;
			}
			set 
			{
				_strSingInIp = value;
			}
		}

		/// <summary>
		/// IP所在地
		/// </summary>
		public string IpLocation
		{
			get 
			{
				return _strIpLocation;
			}
			set 
			{
				_strIpLocation = value;
			}
		}

		/// <summary>
		/// 日志内容
		/// </summary>
		public string LogContent
		{
			get 
			{
				return _strLogContent;
			}
			set 
			{
				_strLogContent = value;
			}
		}

		/// <summary>
		/// 日志日期
		/// </summary>
		public DateTime LogDate
		{
			get 
			{
				return _dtLogDate;
			}
			set 
			{
				_dtLogDate = value;
			}
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Every field is a string or a DateTime, so the member-wise copy shares nothing that
			// can change under either object.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
