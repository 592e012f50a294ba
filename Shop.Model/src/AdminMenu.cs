/*
 * Serializable view row for one admin menu entry: its ID, display name, parent ID, class and web
 * names, and a sort position. Plain get/set properties sit over private fields, and Clone gives a
 * member-wise copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 管理员菜单视图
	/// </summary>
	[Serializable]
	public class AdminMenu : ICloneable
	{
		private string _strMenuID;
		private string _strMenuName = null;
		/// <summary>
		/// ParentID accepts any string and is null by default; no check here ties it to another
		/// entry's MenuID.
		/// </summary>
		private string _strParentID = null;
		private string _strClassName = null;
		private string _strWebName = null;
		/// <summary>
		/// OrderIndex starts at 0, so entries that are never given a position share the same value.
		/// </summary>
		private int _iOrderIndex = 0;

		public AdminMenu()
		{

		}

		public string MenuID
		{
			get 
			{
				return _strMenuID;
			}
			set 
			{
				_strMenuID = value;
			}
		}

		public string MenuName
		{
			get 
			{
				return _strMenuName;
			}
			set 
			{
				_strMenuName = value;
			}
		}

		public string ParentID
		{
			get 
			{
				return _strParentID;
			}
			set 
			{
				_strParentID = value;
			}
		}

		public string ClassName
		{
			get 
			{
				return _strClassName;
			}
			set 
			{
				_strClassName = value;
			}
		}

		public string WebName
		{
			get 
			{
				return _strWebName;
			}
			set 
			{
				_strWebName = value;
			}
		}

		public int OrderIndex
		{
			get 
			{
				return _iOrderIndex;
			}
			set 
			{
				_iOrderIndex = value;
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
