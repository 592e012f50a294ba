/*
 * A serializable plain record of five values: an id, a name, a remark, a sort number and a
 * supplier id. Each value sits in a private field behind a get/set property with no checks.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// Norritec_Supplier_Delivery (Shop.SQLDataAccess reads and writes it)
	/// </summary>
	[Serializable]
	public class Norritec_Supplier_Delivery
	{
		#region Model
		private int _id;
		private string _Name;
		private string _Remark;
		private int _Sort;
		private int _Supplier_id;
		/// <summary>
		/// The empty constructor leaves the ints at 0 and the strings null until they are set.
		/// </summary>
		public Norritec_Supplier_Delivery()
		{}
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Name
		{
			set{ _Name=value;}
			get{return _Name;}
		}
		public string Remark
		{
			set{ _Remark=value;}
			get{return _Remark;}
		}
		public int Sort
		{
			set{ _Sort=value;}
			get{return _Sort;}
		}
		public int Supplier_id
		{
			set{ _Supplier_id=value;}
			get{return _Supplier_id;}
		}
		#endregion Model
	}
}
