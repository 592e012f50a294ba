/*
 * Describes one member level: its identifier and name, the required integral count, the discount
 * rate, whether it is the default, its kind and a trash flag. The class only stores values.
 * Nothing here limits how many levels are marked default or keeps DiscountRate in any range, so
 * those rules belong to the code that loads and saves levels.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// MemberLevel:返回与设置为当前项目会员等级表类的实体类
	/// </summary>
	[Serializable]
	public class MemberLevel : ICloneable
	{
		#region Model
		private string _strLevelID;
		private string _strLevelName;
		private int _iRequiredIntegral;
		/// <summary>
		/// DiscountRate is an int with no range check, and the class applies no scaling, so the
		/// meaning of a value such as 95 is set by the code that reads it.
		/// </summary>
		private int _iDiscountRate;
		private bool _bIsDefault;
		private string _strLevelKind;
		private bool _bIsTrash;

		public MemberLevel()
		{ }
		/// <summary>
		/// 会员等级ID
		/// </summary>
		public string LevelID
		{
			get { return _strLevelID; }
			set { _strLevelID = value; }
		}
		/// <summary>
		/// 等级名称
		/// </summary>
		public string LevelName
		{
			get { return _strLevelName; }
			set { _strLevelName = value; }
		}
		/// <summary>
		/// 必须积分
		/// </summary>
		public int RequiredIntegral
		{
			get { return _iRequiredIntegral; }
			set { _iRequiredIntegral = value; }
		}
		/// <summary>
		/// 享用折扣
		/// </summary>
		public int DiscountRate
		{
			get { return _iDiscountRate; }
			set { _iDiscountRate = value; }
		}
		/// <summary>
		/// 是否为默认等级（新会员的等级）
		/// </summary>
		public bool IsDefault
		{
			get { return _bIsDefault; }
			set { _bIsDefault = value; }
		}
		/// <summary>
		/// 等级种类（表示允许自动提升或手工升级）
		/// </summary>
		public string LevelKind
		{
			get { return _strLevelKind; }
			set { _strLevelKind = value; }
		}
		/// <summary>
		/// 是否为垃圾会员等级（可唯一标识为垃圾数据）
		/// </summary>
		public bool IsTrash
		{
			get { return _bIsTrash; }
			set { _bIsTrash = value; }
		}
		#endregion Model

		#region ICloneable Members
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}
}
