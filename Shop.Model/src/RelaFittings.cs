/*
 * Relates a ProductID to a RelaProductID with a GUIDCode and an OrderIndex. The setters accept any
 * strings, including the same ID for both, and Clone returns an independent memberwise copy.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class RelaFittings:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strProductID;
		private string _strRelaProductID;
		private int _iOrderIndex;
		#endregion
		
		
		public RelaFittings()
		{ }
		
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
		
		/// <summary>
		/// OrderIndex defaults to 0 when not set.
		/// </summary>
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		
		#region ICloneable 成员

		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
