/*
 * Serializable description of one currency with its ID, name and symbol, exposed through plain
 * get/set properties and copied by Clone.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// 货币列表
	/// </summary>
	[Serializable]
	public class CurrencyList : ICloneable
	{
		/// <summary>
		/// These fields have no initializers, so a new instance has all three properties null until
		/// they are set.
		/// </summary>
		private string _strCurrencyID;
		private string _strCurrencyName;
		private string _strCurrencySymbol;

		public CurrencyList()
		{

		}

		/// <summary>
		/// 货币ID
		/// </summary>
		public string CurrencyID
		{
			get { return _strCurrencyID; }
			set { _strCurrencyID = value; }
		}

		/// <summary>
		/// 货币名称
		/// </summary>
		public string CurrencyName
		{
			get { return _strCurrencyName; }
			set { _strCurrencyName = value; }
		}

		/// <summary>
		/// 货币符号
		/// </summary>
		public string CurrencySymbol
		{
			get { return _strCurrencySymbol; }
			set { _strCurrencySymbol = value; }
		}

		#region ICloneable 成员
		/// <summary>
		/// 浅表复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// All three fields are strings, so the member-wise copy is independent of the
			// original.
			return this.MemberwiseClone();
		}
		#endregion
	}
}
