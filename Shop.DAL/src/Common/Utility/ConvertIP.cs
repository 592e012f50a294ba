namespace Common.Utility
{
	/// <summary>
	/// IP地址转换
	/// </summary>
	public class ConvertIP
	{
		/// <summary>
		/// 把点分的IPv4地址(a.b.c.d)转为 shop_IPCategory 的 StartIP/EndIP 所存的整数
		/// (a*2^24+b*2^16+c*2^8+d，按int存)；不是IPv4地址时返回0
		/// </summary>
		public static int IpToInt(string strIP)
		{
			string[] parts = (strIP ?? "").Trim().Split('.');
			if (parts.Length != 4)
			{
				return 0;
			}
			uint ip = 0;
			foreach (string part in parts)
			{
				byte b;
				if (!byte.TryParse(part, out b))
				{
					return 0;
				}
				ip = (ip << 8) | b;
			}
			return unchecked((int)ip);
		}
	}
}
