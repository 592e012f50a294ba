/*
 * Holds one delivery option: its ids, name, brief text and three flags, IsDefault, IsTrash and
 * IsCOD, each false until set.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// DeliveryManager
	/// </summary>
	[Serializable]
	public class DeliveryManager : ICloneable
	{
		#region Model
		private string _strDeliveryID;
		private string _strDeliveryName;
		private string _strExpressID;
		private string _strDeliveryBrief;
		/// <summary>
		/// IsDefault is set per instance, and nothing in this class stops several delivery records
		/// from all having it true.
		/// </summary>
		private bool _bIsDefault;
		private bool _bIsTrash;
        private bool _bIsCOD;
		public DeliveryManager()
		{}
		public string DeliveryID
		{
			set{ _strDeliveryID=value;}
			get{return _strDeliveryID;}
		}
		public string DeliveryName
		{
			set{ _strDeliveryName=value;}
			get{return _strDeliveryName;}
		}
		public string ExpressID
		{
			set{ _strExpressID=value;}
			get{return _strExpressID;}
		}
		public string DeliveryBrief
		{
			set{ _strDeliveryBrief=value;}
			get{return _strDeliveryBrief;}
		}
		public bool IsDefault
		{
			set{ _bIsDefault=value;}
			get{return _bIsDefault;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
        public bool IsCOD
        {
            set { _bIsCOD = value; }
            get { return _bIsCOD; }
        }
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; with only string and bool fields, the copy shares no mutable
        /// state with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
