/*
 * Records one log entry for an order: the order identifier, when it happened, what was written and
 * who handled it. It is a set of serializable get/set properties, and Clone returns a shallow
 * copy.
 */
using System;
namespace Shop.Model
{
	/// <summary>
	/// OrderLog:返回与设置为当前项目订单日志类的实体类
	/// </summary>
	[Serializable]
	public class OrderLog : ICloneable
	{
		#region Model
		private decimal _decGUIDCode;
		private string _strOrderID;
		/// <summary>
		/// A LogDate that is never assigned reads back as DateTime.MinValue, so code that sorts or
		/// filters entries by date should treat that value as unset.
		/// </summary>
		private DateTime _dtLogDate;
		private string _strLogContent;
		private string _strHandler;

		public OrderLog()
		{ }
		public decimal GUIDCode
		{
			get { return _decGUIDCode; }
			set { _decGUIDCode = value; }
		}
		/// <summary>
		/// 订单ID
		/// </summary>
		public string OrderID
		{
			get { return _strOrderID; }
			set { _strOrderID = value; }
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime LogDate
		{
			get { return _dtLogDate; }
			set { _dtLogDate = value; }
		}
		/// <summary>
		/// 日志内容
		/// </summary>
		public string LogContent
		{
			get { return _strLogContent; }
			set { _strLogContent = value; }
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public string Handler
		{
			get { return _strHandler; }
			set { _strHandler = value; }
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
