/*
 * Keeps an index title, key and description under a GUIDCode as a serializable, cloneable object
 * whose properties store strings as given.
 */
using System;

namespace Shop.Model
{
	[Serializable]
	public class SiteSEO:ICloneable
	{	
		#region "Variable Member"
		
		private decimal _decGUIDCode;
		private string _strIndexTitle;
		private string _strIndexKey;
		private string _strIndexDescript;
		#endregion
		
		
		public SiteSEO()
		{ }
		
		public decimal GUIDCode
		{
			set{ _decGUIDCode=value;}
			get{return _decGUIDCode;}
		}
		
		public string IndexTitle
		{
			set{ _strIndexTitle=value;}
			get{return _strIndexTitle;}
		}
		
		public string IndexKey
		{
			set{ _strIndexKey=value;}
			get{return _strIndexKey;}
		}
		
		public string IndexDescript
		{
			set{ _strIndexDescript=value;}
			get{return _strIndexDescript;}
		}
		
		#region ICloneable 成员

		/// <summary>
		/// Returns object, so callers cast it back to SiteSEO; all fields are strings or a decimal,
		/// so the copy is independent of the original.
		/// </summary>
		public object Clone()
		{
		    return this.MemberwiseClone();
		}

		#endregion
	}
}
