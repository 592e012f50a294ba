/*
 * Serializable site notice: title, content, posting admin, sort position, post date, and checked
 * and trash flags. Each property has its setter written before its getter, which has no effect on
 * behaviour. Clone makes a member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 站点公告
	/// </summary>
	[Serializable]
	public class SiteNotice : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strNoticeTitle = null;
		private string _strNoticeContent = null;
		private string _strAdminID = null;
		/// <summary>
		/// OrderIndex starts at 0, so notices that are never given a position tie on it.
		/// </summary>
		private int _iOrderIndex = 0;
		/// <summary>
		/// PostDate reads as DateTime.MinValue until it is set, and a new notice starts with
		/// IsChecked and IsTrash false.
		/// </summary>
		private DateTime _dtPostDate;
		private bool _bIsChecked = false;
		private bool _bIsTrash = false;

		public SiteNotice()
		{

		}

		public decimal GUIDCode
		{
			set
			{
				_decGUIDCode =value;
			}
			get
			{
				return _decGUIDCode;
			}
		}

		public string NoticeTitle
		{
			set
			{
				_strNoticeTitle =value;
			}
			get
			{
				return _strNoticeTitle;
			}
		}

		public string NoticeContent
		{
			set
			{
				_strNoticeContent =value;
			}
			get
			{
				return _strNoticeContent;
			}
		}

		public string AdminID
		{
			set
			{
				_strAdminID =value;
			}
			get
			{
				return _strAdminID;
			}
		}

		public int OrderIndex
		{
			set
			{
				_iOrderIndex =value;
			}
			get
			{
				return _iOrderIndex;
			}
		}

		public DateTime PostDate
		{
			set
			{
				_dtPostDate =value;
			}
			get
			{
				return _dtPostDate;
			}
		}

		public bool IsChecked
		{
			set
			{
				_bIsChecked =value;
			}
			get
			{
				return _bIsChecked;
			}
		}

		public bool IsTrash
		{
			set
			{
				_bIsTrash =value;
			}
			get
			{
				return _bIsTrash;
			}
		}



		#region ICloneable 成员

		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The fields are only strings and value types, so the copy is independent of the
			// original.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
