/*
 * Holds one admin role record as plain settable properties over private fields, with no
 * validation, so an unset instance has null strings, a false IsSystem and a CreateDate of
 * DateTime.MinValue.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// AdminRole
	/// </summary>
	[Serializable]
	public class AdminRole : ICloneable
	{
		#region Model
		private string _strRoleID;
		private string _strRoleName;
		private DateTime _dtCreateDate;
		private string _strCreator;
		private bool _bIsSystem;
		private string _strRemark;
		public AdminRole()
		{}
		public string RoleID
		{
			set{ _strRoleID=value;}
			get{return _strRoleID;}
		}
		public string RoleName
		{
			set{ _strRoleName=value;}
			get{return _strRoleName;}
		}
		public DateTime CreateDate
		{
			set{ _dtCreateDate=value;}
			get{return _dtCreateDate;}
		}
		public string Creator
		{
			set{ _strCreator=value;}
			get{return _strCreator;}
		}
		public bool IsSystem
		{
			set{ _bIsSystem=value;}
			get{return _bIsSystem;}
		}
		public string Remark
		{
			set{ _strRemark=value;}
			get{return _strRemark;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// MemberwiseClone gives a shallow copy, but every field here is a string or value type, so
        /// changing the copy's properties never alters the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
