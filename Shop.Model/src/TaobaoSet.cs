/*
 * Holds one settings record of five strings and an IsSync flag, each stored exactly as assigned
 * with no checks.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// TaobaoSet
	/// </summary>
	[Serializable]
	public class TaobaoSet : ICloneable
	{
		#region Model
		private string _strTaobaoApp;
		private string _strTaobaoSecret;
		private string _strTaobaoName;
		private string _strBkID;
		private string _strStorageID;
		/// <summary>
		/// IsSync defaults to false on a new instance.
		/// </summary>
		private bool _bIsSync;
		public TaobaoSet()
		{}
		public string TaobaoApp
		{
			set{ _strTaobaoApp=value;}
			get{return _strTaobaoApp;}
		}
		public string TaobaoSecret
		{
			set{ _strTaobaoSecret=value;}
			get{return _strTaobaoSecret;}
		}
		public string TaobaoName
		{
			set{ _strTaobaoName=value;}
			get{return _strTaobaoName;}
		}
		public string BkID
		{
			set{ _strBkID=value;}
			get{return _strBkID;}
		}
		public string StorageID
		{
			set{ _strStorageID=value;}
			get{return _strStorageID;}
		}
		public bool IsSync
		{
			set{ _bIsSync=value;}
			get{return _bIsSync;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// MemberwiseClone copies all six fields into a new object; being strings and a bool, they
        /// share no mutable state.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
