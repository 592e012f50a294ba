/*
 * Holds one site subject entry: its id, name and URL, SiteSelect and SiteWhere strings, a
 * PageTarget, IsDisplay and IsURL flags, the SiteSub title, key and description texts, an
 * OrderIndex and IsTrash. Each property stores whatever it is given.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// SiteSubject
	/// </summary>
	[Serializable]
	public class SiteSubject : ICloneable
	{
		#region Model
		private string _strSiteSubjID;
		private string _strSiteSubjName;
		private string _strSiteSubjURL;
		/// <summary>
		/// SiteSelect and SiteWhere are plain strings held here without any parsing or checking.
		/// </summary>
		private string _strSiteSelect;
		private string _strSiteWhere;
		private string _strPageTarget;
		private bool _bIsDisplay;
		/// <summary>
		/// IsURL and SiteSubjURL are set independently, so a true IsURL does not require a URL to
		/// be present.
		/// </summary>
		private bool _bIsURL;
		private string _strSiteSubTitle;
		private string _strSiteSubKey;
		private string _strSiteSubDescript;
		/// <summary>
		/// OrderIndex defaults to 0 and is not kept unique.
		/// </summary>
		private int _iOrderIndex;
		private bool _bIsTrash;
		public SiteSubject()
		{}
		public string SiteSubjID
		{
			set{ _strSiteSubjID=value;}
			get{return _strSiteSubjID;}
		}
		public string SiteSubjName
		{
			set{ _strSiteSubjName=value;}
			get{return _strSiteSubjName;}
		}
		public string SiteSubjURL
		{
			set{ _strSiteSubjURL=value;}
			get{return _strSiteSubjURL;}
		}
		public string SiteSelect
		{
			set{ _strSiteSelect=value;}
			get{return _strSiteSelect;}
		}
		public string SiteWhere
		{
			set{ _strSiteWhere=value;}
			get{return _strSiteWhere;}
		}
		public string PageTarget
		{
			set{ _strPageTarget=value;}
			get{return _strPageTarget;}
		}
		public bool IsDisplay
		{
			set{ _bIsDisplay=value;}
			get{return _bIsDisplay;}
		}
		public bool IsURL
		{
			set{ _bIsURL=value;}
			get{return _bIsURL;}
		}
		public string SiteSubTitle
		{
			set{ _strSiteSubTitle=value;}
			get{return _strSiteSubTitle;}
		}
		public string SiteSubKey
		{
			set{ _strSiteSubKey=value;}
			get{return _strSiteSubKey;}
		}
		public string SiteSubDescript
		{
			set{ _strSiteSubDescript=value;}
			get{return _strSiteSubDescript;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow MemberwiseClone; strings and value types only, so the copy is independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
