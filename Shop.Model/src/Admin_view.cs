/*
 * Carries an admin account's fields together with its role's name in one flat object, read and
 * written through plain properties with no checks. Every field is a string, bool or DateTime, so
 * an unset instance has null strings, false flags and DateTime.MinValue dates.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Admin_view
	/// </summary>
	[Serializable]
	public class Admin_view : ICloneable
	{
		#region Model
		private string _strAdminID;
		private string _strRoleID;
		private string _strAdminPwd;
		private bool _bAdminStatus;
		private string _strCreator;
		private DateTime _dtCreateDate;
		private string _strCreatorIP;
		private string _strIPLocation;
		private bool _bIsSystem;
		private string _strAdminName;
		/// <summary>
		/// Both login dates are non-nullable DateTime, so a date never assigned reads as
		/// DateTime.MinValue, not null.
		/// </summary>
		private DateTime _dtLastLoginDate;
		private DateTime _dtRecentLoginDate;
		private string _strRemark;
		private bool _bIsApiUser;
		/// <summary>
		/// RoleName is a separate value next to RoleID, and nothing in this class keeps the two
		/// matching when either one is changed.
		/// </summary>
		private string _strRoleName;
		public Admin_view()
		{}
		public string AdminID
		{
			set{ _strAdminID=value;}
			get{return _strAdminID;}
		}
		public string RoleID
		{
			set{ _strRoleID=value;}
			get{return _strRoleID;}
		}
		public string AdminPwd
		{
			set{ _strAdminPwd=value;}
			get{return _strAdminPwd;}
		}
		public bool AdminStatus
		{
			set{ _bAdminStatus=value;}
			get{return _bAdminStatus;}
		}
		public string Creator
		{
			set{ _strCreator=value;}
			get{return _strCreator;}
		}
		public DateTime CreateDate
		{
			set{ _dtCreateDate=value;}
			get{return _dtCreateDate;}
		}
		public string CreatorIP
		{
			set{ _strCreatorIP=value;}
			get{return _strCreatorIP;}
		}
		public string IPLocation
		{
			set{ _strIPLocation=value;}
			get{return _strIPLocation;}
		}
		public bool IsSystem
		{
			set{ _bIsSystem=value;}
			get{return _bIsSystem;}
		}
		public string AdminName
		{
			set{ _strAdminName=value;}
			get{return _strAdminName;}
		}
		public DateTime LastLoginDate
		{
			set{ _dtLastLoginDate=value;}
			get{return _dtLastLoginDate;}
		}
		public DateTime RecentLoginDate
		{
			set{ _dtRecentLoginDate=value;}
			get{return _dtRecentLoginDate;}
		}
		public string Remark
		{
			set{ _strRemark=value;}
			get{return _strRemark;}
		}
		public bool IsApiUser
		{
			set{ _bIsApiUser=value;}
			get{return _bIsApiUser;}
		}
		public string RoleName
		{
			set{ _strRoleName=value;}
			get{return _strRoleName;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; all fields are strings or value types, so the copy can be
        /// edited without touching the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
