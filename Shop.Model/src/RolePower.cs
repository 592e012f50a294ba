/*
 * Pairs a role identifier with a power identifier, an IsPrivilege flag and a decimal GUIDCode, as
 * a serializable property bag with a shallow Clone.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// RolePower:返回与设置为当前项目角色权限表类的实体类
	/// </summary>
	[Serializable]
	public class RolePower : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strRoleID;
		private string _strPowerID;
		/// <summary>
		/// A new instance has IsPrivilege set to false, so an entry created without assigning it
		/// reads as not privileged.
		/// </summary>
		private bool _bIsPrivilege;

		public RolePower()
		{ }
		/// <summary>
		/// 唯一编号
		/// </summary>
		public decimal GUIDCode
		{
			set{ _decGUIDCode = value;}
			get{return _decGUIDCode;}
		}
		/// <summary>
		/// 角色ID
		/// </summary>
		public string RoleID
		{
			set{ _strRoleID = value;}
			get{return _strRoleID;}
		}
		/// <summary>
		/// 权限ID
		/// </summary>
		public string PowerID
		{
			set{ _strPowerID = value;}
			get{return _strPowerID;}
		}
		/// <summary>
		/// 是否为拥有正权限
		/// </summary>
		public bool IsPrivilege
		{
			set{ _bIsPrivilege = value;}
			get{return _bIsPrivilege;}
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
