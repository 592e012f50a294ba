/*
 * Holds one blog category row as plain properties, each storing exactly what it is given.
 */
using System;

namespace Shop.Model
{
	/// <summary>
	/// BlogCate
	/// </summary>
	[Serializable]
	public class BlogCate : ICloneable
	{
		#region Model
		private string _strCateID;
		/// <summary>
		/// ParentID is another string id held beside CateID, and nothing here checks it against
		/// CateID or any other category.
		/// </summary>
		private string _strParentID;
		private string _strCateName;
		private bool _bIsTrash;
		private int _iOrderIndex;
		public BlogCate()
		{}
		public string CateID
		{
			set{ _strCateID=value;}
			get{return _strCateID;}
		}
		public string ParentID
		{
			set{ _strParentID=value;}
			get{return _strParentID;}
		}
		public string CateName
		{
			set{ _strCateName=value;}
			get{return _strCateName;}
		}
		public bool IsTrash
		{
			set{ _bIsTrash=value;}
			get{return _bIsTrash;}
		}
		public int OrderIndex
		{
			set{ _iOrderIndex=value;}
			get{return _iOrderIndex;}
		}
		#endregion Model

        #region 克隆方法
        /// <summary>
        /// Shallow copy, fully separate here because all fields are strings or value types.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
	}
}
