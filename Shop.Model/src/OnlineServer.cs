/*
 * Holds one entry with a ServerID, a CServerCode string, an int OrderIndex and an IsDisplay flag,
 * each stored and returned by a plain property, plus Clone for a shallow copy.
 */
namespace Shop.Model
{
    /// <summary>
    /// OnlineServer:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class OnlineServer:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OnlineServer()
        {
        }

        string _strServerID;
        /// <summary>
        /// CServerCode is stored verbatim as text; the class neither inspects nor encodes it.
        /// </summary>
        string _strCServerCode;
        int _iOrderIndex;
        /// <summary>
        /// Starts false, so a newly built entry reads IsDisplay false until it is set.
        /// </summary>
        bool _bIsDisplay;

        /// <summary>
        /// ServerID
        /// </summary>
        public string ServerID
        {
            set
            {
                _strServerID = value;
            }
            get
            {
                return _strServerID;
            }
        }

        /// <summary>
        /// CServerCode
        /// </summary>
        public string CServerCode
        {
            set
            {
                _strCServerCode = value;
            }
            get
            {
                return _strCServerCode;
            }
        }

        /// <summary>
        /// OrderIndex
        /// </summary>
        public int OrderIndex
        {
            set
            {
                _iOrderIndex = value;
            }
            get
            {
                return _iOrderIndex;
            }
        }

        /// <summary>
        /// IsDisplay
        /// </summary>
        public bool IsDisplay
        {
            set
            {
                _bIsDisplay = value;
            }
            get
            {
                return _bIsDisplay;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // MemberwiseClone copies all four fields; the result is object and needs a cast.
            return MemberwiseClone();
        }
    }
}
