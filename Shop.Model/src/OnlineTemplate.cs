/*
 * Holds one template record: an int id, a name, CSS content, template content, a replacement
 * template string and an in-use flag, all as plain unchecked properties. It is [Serializable] and
 * clones via a shallow member copy.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// OnlineTemplate：实体类
	/// </summary>
	[Serializable]
    public class OnlineTemplate:ICloneable
    {
        #region Model
        private int _iTmpID;
        private string _strTmpName;
        private string _strCssContent;
        private string _strTmpContent;
        private string _strReplaceTmp;
        private bool _bIsUse;
        public OnlineTemplate()
        { }
        #region Model
		public int TmpID
		{
			set{ _iTmpID=value;}
			get{return _iTmpID;}
		}
		public string TmpName
		{
			set{ _strTmpName=value;}
			get{return _strTmpName;}
		}
		public string CssContent
		{
			set{ _strCssContent=value;}
			get{return _strCssContent;}
		}
		public string TmpContent
		{
			set{ _strTmpContent=value;}
			get{return _strTmpContent;}
		}
		public string ReplaceTmp
		{
			set{ _strReplaceTmp=value;}
			get{return _strReplaceTmp;}
		}
		public bool IsUse
		{
			set{ _bIsUse=value;}
			get{return _bIsUse;}
		}
		#endregion Model
        #endregion Model
        #region ICloneable members

        /// <summary>
        /// Returns a copy as object; the large content strings are shared by reference, which
        /// cannot leak edits because strings are immutable.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion

	}
}
