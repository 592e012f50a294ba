/*
 * Serializable view row for an out-of-stock notice request: the member, product and e-mail, when
 * it was booked, and sent and trash flags. Extra product fields sit alongside it: name, on-sale
 * flag, notice date, HtmlID and OutProductID. All properties are plain field accessors, and Clone
 * copies member-wise.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 缺货通知登记视图
	/// </summary>
	[Serializable]
	public class OosProduct_view : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strMemberID = null;
		private string _strProductID = null;
		private string _strEMail = null;
		/// <summary>
		/// BookDate has no initializer and reads as DateTime.MinValue until it is set; IsSent and
		/// IsTrash start false.
		/// </summary>
		private DateTime _dtBookDate;
		private bool _bIsSent = false;
		private bool _bIsTrash = false;
		//========
		//附加部分
		//========
		private string _strProductName = null;
		/// <summary>
		/// The extra fields are independent of ProductID. Setting ProductID does not update
		/// ProductName or IsOnSale, so whoever fills the row sets each one separately.
		/// </summary>
		private bool _bIsOnSale = false;
		/// <summary>
		/// NoticeDate is a string while BookDate is a DateTime, so callers format or parse
		/// NoticeDate themselves; nothing validates it.
		/// </summary>
		private string _strNoticeDate = null;
		private string _strHtmlID;
		private string _strOutProductID;

		public OosProduct_view()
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

		public string ProductID
		{
			get 
			{
				return _strProductID;
			}
			set 
			{
				_strProductID = value;
			}
		}

		public string EMail
		{
			get 
			{
				return _strEMail;
			}
			set 
			{
				_strEMail = value;
			}
		}

		public DateTime BookDate
		{
			get 
			{
				return _dtBookDate;
			}
			set 
			{
				_dtBookDate = value;
			}
		}

		public bool IsSent
		{
			get 
			{
				return _bIsSent;
			}
			set 
			{
				_bIsSent = value;
			}
		}

		public bool IsTrash
		{
			get 
			{
				return _bIsTrash;
			}
			set 
			{
				_bIsTrash = value;
			}
		}

		//=============
		//附加属性部分
		//=============
		public string ProductName
		{
			get
			{
				return _strProductName;
			}
			set
			{
				_strProductName = value;
			}
		}

		public bool IsOnSale
		{
			get
			{
				return _bIsOnSale;
			}
			set
			{
				_bIsOnSale = value;
			}
		}

		public string NoticeDate
		{
			get
			{
				return _strNoticeDate;
			}
			set
			{
				_strNoticeDate = value;
			}
		}

		public string HtmlID
		{
			get { return _strHtmlID; }
			set { _strHtmlID = value; }
		}
		public string OutProductID
		{
			get { return _strOutProductID; }
			set { _strOutProductID = value; }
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
