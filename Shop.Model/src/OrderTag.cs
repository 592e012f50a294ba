/*
 * Holds one tag as a decimal GUIDCode and a TagName string, with plain properties and a shallow
 * Clone.
 */
namespace Shop.Model
{
    /// <summary>
    /// OrderTag:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class OrderTag:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OrderTag()
        {
        }

        decimal _decGUIDCode;
        /// <summary>
        /// TagName starts null and accepts any string, including a duplicate of another tag's name,
        /// since the class checks nothing.
        /// </summary>
        string _strTagName;

        /// <summary>
        /// GUIDCode
        /// </summary>
        public decimal GUIDCode
        {
            set
            {
                _decGUIDCode = value;
            }
            get
            {
                return _decGUIDCode;
            }
        }

        /// <summary>
        /// TagName
        /// </summary>
        public string TagName
        {
            set
            {
                _strTagName = value;
            }
            get
            {
                return _strTagName;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Copies both fields; the caller casts the object result back to OrderTag.
            return MemberwiseClone();
        }
    }
}
