/*
 * Pairs a ProductID with a RelaProductID under a decimal GUIDCode and an OrderIndex; nothing here
 * stops both ids being equal or the pair repeating.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// RelaCombination
	/// </summary>
	[Serializable]
	public class RelaCombination : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strProductID;
		private string _strRelaProductID;
		private int _iOrderIndex;
		public RelaCombination()
		{}
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		public string ProductID
		{
			set{ _strProductID=value;}
			get{return _strProductID;}
		}
		public string RelaProductID
		{
			set{ _strRelaProductID=value;}
			get{return _strRelaProductID;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; the copy holds only strings and value types, so it stands
        /// alone.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
