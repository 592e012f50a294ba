/*
 * Holds one power entry with its own PowerID, a ParentID, a MenuID, a RelWeb string and an
 * OrderIndex, all settable without checks.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Power
	/// </summary>
	[Serializable]
	public class Power : ICloneable
	{
		#region Model
		private string _strPowerID;
		private string _strPowerName;
		/// <summary>
		/// ParentID is only stored; nothing here checks that it matches another PowerID or differs
		/// from this one.
		/// </summary>
		private string _strParentID;
		private string _strMenuID;
		private string _strRelWeb;
		private int _iOrderIndex;
		public Power()
		{}
		public string PowerID
		{
			set{ _strPowerID=value;}
			get{return _strPowerID;}
		}
		public string PowerName
		{
			set{ _strPowerName=value;}
			get{return _strPowerName;}
		}
		public string ParentID
		{
			set{ _strParentID=value;}
			get{return _strParentID;}
		}
		public string MenuID
		{
			set{ _strMenuID=value;}
			get{return _strMenuID;}
		}
		public string RelWeb
		{
			set{ _strRelWeb=value;}
			get{return _strRelWeb;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow copy; string and int fields only.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
