/*
 * Data-layer exception carrying only a message, passed to the base Exception.
 */
using System;

namespace Common.Utility
{
	/// <summary>
	/// 数据访问层异常，消息中带异常信息和SQL语句
	/// </summary>
	[Serializable]
	public class DALException : Exception
	{
		public DALException(string message)
			: base(message)
		{
		}
	}
}
