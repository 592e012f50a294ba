/*
 * Serializable detail record for one member: real name, sex, birthday, address, zip, phone,
 * mobile, several messenger handles and an answer pair. Every value is a string held in a private
 * field behind a plain get/set property, and Clone copies them member-wise.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 会员详细信息
	/// </summary>
	[Serializable]
	public class MemberInfo : ICloneable
	{
		/// <summary>
		/// All sixteen fields start as null, so any property a caller has not set reads as null
		/// rather than as an empty string.
		/// </summary>
		private string _strMemberID = null;
		private string _strRealName = null;
		private string _strSex = null;
		/// <summary>
		/// Birthday is a string, so no date format or range is enforced on it.
		/// </summary>
		private string _strBirthday = null;
		private string _strRealAdd = null;
		private string _strRealZip = null;
		private string _strRealTel = null;
		/// <summary>
		/// The phone, mobile and zip fields are free text with no length or digit checks.
		/// </summary>
		private string _strMobilCode = null;
		private string _strQQ = null;
		private string _strWw = null;
		private string _strSkype = null;
		private string _strMSN = null;
		private string _strYahoo = null;
		private string _strICQ = null;
		/// <summary>
		/// Answer and AnswerKey are stored exactly as assigned; this class neither transforms nor
		/// compares them.
		/// </summary>
		private string _strAnswer = null;
		private string _strAnswerKey = null;

		public MemberInfo()
		{

		}

		public string MemberID
		{
			get 
			{
				return _strMemberID;
			}
			set 
			{
				_strMemberID = value;
			}
		}

		public string RealName
		{
			get 
			{
				return _strRealName;
			}
			set 
			{
				_strRealName = value;
			}
		}

		public string Sex
		{
			get 
			{
				return _strSex;
			}
			set 
			{
				_strSex = value;
			}
		}

		public string Birthday
		{
			get 
			{
				return _strBirthday;
			}
			set 
			{
				_strBirthday = value;
			}
		}

		public string RealAdd
		{
			get 
			{
				return _strRealAdd;
			}
			set 
			{
				_strRealAdd = value;
			}
		}

		public string RealZip
		{
			get 
			{
				return _strRealZip;
			}
			set 
			{
				_strRealZip = value;
			}
		}

		public string RealTel
		{
			get 
			{
				return _strRealTel;
			}
			set 
			{
				_strRealTel = value;
			}
		}

		public string MobilCode
		{
			get 
			{
				return _strMobilCode;
			}
			set 
			{
				_strMobilCode = value;
			}
		}

		public string QQ
		{
			get 
			{
				return _strQQ;
			}
			set 
			{
				_strQQ = value;
			}
		}

		public string Ww
		{
			get 
			{
				return _strWw;
			}
			set 
			{
				_strWw = value;
			}
		}

		public string Skype
		{
			get 
			{
				return _strSkype;
			}
			set 
			{
				_strSkype = value;
			}
		}

		public string MSN
		{
			get 
			{
				return _strMSN;
			}
			set 
			{
				_strMSN = value;
			}
		}

		public string Yahoo
		{
			get 
			{
				return _strYahoo;
			}
			set 
			{
				_strYahoo = value;
			}
		}

		public string ICQ
		{
			get 
			{
				return _strICQ;
			}
			set 
			{
				_strICQ = value;
			}
		}

		public string Answer
		{
			get 
			{
				return _strAnswer;
			}
			set 
			{
				_strAnswer = value;
			}
		}

		public string AnswerKey
		{
			get 
			{
				return _strAnswerKey;
			}
			set 
			{
				_strAnswerKey = value;
			}
		}


		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Because every field is a string, the member-wise copy can be changed without
			// touching the original.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
