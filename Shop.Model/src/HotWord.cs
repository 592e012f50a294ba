/*
 * Stores one SearchKey with a GUIDCode and an OrderIndex as a serializable, cloneable object;
 * OrderIndex is a plain int defaulting to 0, and the setters accept any value, duplicates
 * included.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class HotWord:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strSearchKey;
		private int _iOrderIndex;
		#endregion
		
		
		public HotWord()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string SearchKey
		{
			set{ _strSearchKey=value;}
			get{return _strSearchKey;}
		}
		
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
