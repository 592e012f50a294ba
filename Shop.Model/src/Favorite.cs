/*
 * Holds one favorite entry linking a MemberID to a ProductID, with two dates that read as
 * DateTime.MinValue until set.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Favorite
	/// </summary>
	[Serializable]
	public class Favorite : ICloneable
	{
		#region Model
		/// <summary>
		/// GUIDCode is a decimal, not a Guid, and is 0 on a new instance.
		/// </summary>
		private decimal _decGUIDCode;
		private string _strMemberID;
		private string _strProductID;
		private DateTime _dtAddDate;
		private DateTime _dtOrderExpire;
		public Favorite()
		{}
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string MemberID
		{
			set{ _strMemberID=value;}
			get{return _strMemberID;}
		}
		public string ProductID
		{
			set{ _strProductID=value;}
			get{return _strProductID;}
		}
		public DateTime AddDate
		{
			set{ _dtAddDate=value;}
			get{return _dtAddDate;}
		}
		public DateTime OrderExpire
		{
			set{ _dtOrderExpire=value;}
			get{return _dtOrderExpire;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow copy; every field is a value type or string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
