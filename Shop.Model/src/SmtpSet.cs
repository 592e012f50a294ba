/*
 * Serializable SMTP sending settings: send type, sender address and name, server, port, user and
 * password. Each is a string behind a plain get/set property, and Clone gives a member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Stmp邮件发送设置
	/// </summary>
	[Serializable]
	public class SmtpSet : ICloneable
	{
		private string _strSendType;
		private string _strYourEmail;
		private string _strYourName;
		private string _strSmptServer;
		/// <summary>
		/// The port is held as a string, so a caller that needs a number has to parse it. Nothing
		/// here rejects a non-numeric value or one above 65535.
		/// </summary>
		private string _strSmptPort;
		private string _strSmptUser;
		/// <summary>
		/// The password is held as given in a plain string field; the class neither encodes nor
		/// hides it.
		/// </summary>
		private string _strSmptPwd;

		public SmtpSet()
		{

		}
		/// <summary>
		/// 发信方式
		/// </summary>
		public string SendType
		{
			get 
			{
				return _strSendType;
			}
			set 
			{
				_strSendType = value;
			}
		}
		/// <summary>
		/// 管理员Email
		/// </summary>
		public string YourEmail
		{
			get 
			{
				return _strYourEmail;
			}
			set 
			{
				_strYourEmail = value;
			}
		}
		/// <summary>
		/// 邮件名称
		/// </summary>
		public string YourName
		{
			get 
			{
				return _strYourName;
			}
			set 
			{
				_strYourName = value;
			}
		}
		/// <summary>
		/// SMTP服务器
		/// </summary>
		public string SmptServer
		{
			get 
			{
				return _strSmptServer;
			}
			set 
			{
				_strSmptServer = value;
			}
		}
		/// <summary>
		/// SMTP端口
		/// </summary>
		public string SmptPort
		{
			get 
			{
				return _strSmptPort;
			}
			set 
			{
				_strSmptPort = value;
			}
		}
		/// <summary>
		/// 邮件用户名
		/// </summary>
		public string SmptUser
		{
			get 
			{
				return _strSmptUser;
			}
			set 
			{
				_strSmptUser = value;
			}
		}
		/// <summary>
		/// 邮件密码
		/// </summary>
		public string SmptPwd
		{
			get 
			{
				return _strSmptPwd;
			}
			set 
			{
				_strSmptPwd = value;
			}
		}

		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
