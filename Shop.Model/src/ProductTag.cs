/*
 * Pairs a tag id with a tag name as plain properties, and supports serialization and shallow
 * cloning.
 */
using System;

namespace Shop.Model
{
    [Serializable]
    public class ProductTag:ICloneable
    {
        private string _strTagID;

        public string TagID
        {
            get { return _strTagID; }
            set { _strTagID = value; }
        }

        private string _strTagName;

        public string TagName
        {
            get { return _strTagName; }
            set { _strTagName = value; }
        }

        #region ICloneable members

        /// <summary>
        /// Both fields are strings, so the shallow copy is independent of the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
    }
}
