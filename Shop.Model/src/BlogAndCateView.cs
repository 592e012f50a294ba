/*
 * Combines a blog post's fields with the name of its category in one flat, serializable object.
 * Properties just read and write private fields, so whatever is assigned, including null or empty
 * text, is kept as is. Unset values read as null strings, 0 for OrderIndex, false for IsTrash and
 * DateTime.MinValue for PostDate.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// BlogAndCateView
	/// </summary>
	[Serializable]
	public class BlogAndCateView : ICloneable
	{
		#region Model
		private string _strBlogID;
		private string _strCateID;
		private string _strWebTitle;
		private string _strWebKeyWord;
		private string _strWebDescript;
		private string _strBlogTitle;
		private string _strBlogBrief;
		private string _strBlogContent;
		private DateTime _dtPostDate;
		private string _strAdminID;
		/// <summary>
		/// OrderIndex is a plain int with default 0, so posts never given an index all share the
		/// value 0.
		/// </summary>
		private int _iOrderIndex;
		/// <summary>
		/// IsTrash is only a flag, and this class removes nothing itself when it is true.
		/// </summary>
		private bool _bIsTrash;
		/// <summary>
		/// CateName is held apart from CateID, and setting one does not update the other.
		/// </summary>
		private string _strCateName;
		public BlogAndCateView()
		{}
        public string BlogID
        {
            set { _strBlogID = value; }
            get { return _strBlogID; }
        }
        public string CateID
        {
            set { _strCateID = value; }
            get { return _strCateID; }
        }
        public string WebTitle
        {
            set { _strWebTitle = value; }
            get { return _strWebTitle; }
        }
        public string WebKeyWord
        {
            set { _strWebKeyWord = value; }
            get { return _strWebKeyWord; }
        }
        public string WebDescript
        {
            set { _strWebDescript = value; }
            get { return _strWebDescript; }
        }
        public string BlogTitle
        {
            set { _strBlogTitle = value; }
            get { return _strBlogTitle; }
        }
        public string BlogBrief
        {
            set { _strBlogBrief = value; }
            get { return _strBlogBrief; }
        }
        public string BlogContent
        {
            set { _strBlogContent = value; }
            get { return _strBlogContent; }
        }
        public DateTime PostDate
        {
            set { _dtPostDate = value; }
            get { return _dtPostDate; }
        }
        public string AdminID
        {
            set { _strAdminID = value; }
            get { return _strAdminID; }
        }
        public int OrderIndex
        {
            set { _iOrderIndex = value; }
            get { return _iOrderIndex; }
        }
        public bool IsTrash
        {
            set { _bIsTrash = value; }
            get { return _bIsTrash; }
        }
        public string CateName
        {
            set { _strCateName = value; }
            get { return _strCateName; }
        }
        #endregion Model

        #region 克隆方法
        /// <summary>
        /// Returns a shallow copy from MemberwiseClone; since every field is a string or value
        /// type, edits to the copy stay separate from the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
