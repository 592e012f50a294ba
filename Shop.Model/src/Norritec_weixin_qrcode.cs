using System;

namespace Shop.Model
{
	/// <summary>
	/// Norritec_weixin_qrcode: only the type is named (Shop.SQLDataAccess.Norritec_weixin_qrcode_interface);
	/// no code reads or writes a field of it.
	/// </summary>
	[Serializable]
	public class Norritec_weixin_qrcode
	{
		public Norritec_weixin_qrcode()
		{}
	}
}
