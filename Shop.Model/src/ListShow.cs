/*
 * Serializable setting for showing one field in a list: its table, its admin, the field name and
 * its title, a shown flag, an option flag and a position. Each property lists its setter before
 * its getter, which does not change how it behaves. Clone returns a member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 列表显示设置
	/// </summary>
	[Serializable]
	public class ListShow : ICloneable
	{
		private decimal _decGUIDCode;
		private string _strTableName = null;
		private string _strAdminID = null;
		private string _strFieldName = null;
		private string _strItemTitle = null;
		/// <summary>
		/// Both flags start false and OrderIndex starts at 0, so a fresh instance has IsShow false
		/// until it is assigned.
		/// </summary>
		private bool _bIsShow = false;
		private bool _bIsOption = false;
		private int _iOrderIndex = 0;

		public ListShow()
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

		public string TableName
		{
			set
			{
				_strTableName =value;
			}
			get
			{
				return _strTableName;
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

		public string FieldName
		{
			set
			{
				_strFieldName =value;
			}
			get
			{
				return _strFieldName;
			}
		}

		public string ItemTitle
		{
			set
			{
				_strItemTitle =value;
			}
			get
			{
				return _strItemTitle;
			}
		}

		public bool IsShow
		{
			set
			{
				_bIsShow =value;
			}
			get
			{
				return _bIsShow;
			}
		}

		public bool IsOption
		{
			set
			{
				_bIsOption =value;
			}
			get
			{
				return _bIsOption;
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
