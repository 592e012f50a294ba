/*
 * Holds one express bill layout: an int id, a name, a CSS style string, a background image string
 * and an enable flag, all exposed as plain properties with no checks. It is [Serializable] and
 * clones with a shallow member copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// ExpressBill：实体类
	/// </summary>
	[Serializable]
    public class ExpressBill:ICloneable
    {
        #region Model
        private int _iExpressBillID;
        private string _strExpressBillName;
        private string _strCssStyle;
        private string _strExprexxBgImg; 
        private bool _bIsEnable;
        public ExpressBill()
        { }
        #region Model
		public int ExpressBillID
		{
			set{ _iExpressBillID=value;}
			get{return _iExpressBillID;}
		}
		public string ExpressBillName
		{
			set{ _strExpressBillName=value;}
			get{return _strExpressBillName;}
		}
		public string CssStyle
		{
			set{ _strCssStyle=value;}
			get{return _strCssStyle;}
		}
		/// <summary>
		/// Backed by _strExprexxBgImg; any lookup of this member by name must use ExprexxBgImg
		/// exactly as written.
		/// </summary>
		public string ExprexxBgImg
		{
			set{ _strExprexxBgImg=value;}
			get{return _strExprexxBgImg;}
		}
		public bool IsEnable
		{
			set{ _bIsEnable=value;}
			get{return _bIsEnable;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
	}
}
