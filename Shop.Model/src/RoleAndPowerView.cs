/*
 * Serializable view row that links a role ID to a power ID, with the power's name and a menu ID.
 * It is exposed through plain properties and copied member-wise by Clone.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 角色权限视图
	/// </summary>
	[Serializable]
	public class RoleAndPowerView : ICloneable
	{
		private string _strRoleID;
		private string _strPowerID;
		private string _strPowerName;
		/// <summary>
		/// Only MenuID has an explicit null initializer, but all four string fields start null
		/// either way.
		/// </summary>
		private string _strMenuID = null;

		public RoleAndPowerView()
		{

		}

		public string RoleID
		{
			get 
			{
				return _strRoleID;
			}
			set 
			{
				_strRoleID = value;
			}
		}

		public string PowerID
		{
			get 
			{
				return _strPowerID;
			}
			set 
			{
				_strPowerID = value;
			}
		}

		public string PowerName
		{
			get 
			{
				return _strPowerName;
			}
			set 
			{
				_strPowerName = value;
			}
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
