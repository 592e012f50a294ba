/*
 * Holds one returned-item line: a decimal GUIDCode, a ReshippingID, the ProductID with colour and
 * size strings, a decimal BuyPrice and a double ReturnQty. Each property simply stores and returns
 * its field, and Clone copies the line shallowly.
 */
namespace Shop.Model
{
    /// <summary>
    /// ReturnProduct:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class ReturnProduct:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ReturnProduct()
        {
        }

        decimal _decGUIDCode;
        /// <summary>
        /// ReshippingID is a plain string; nothing loads or checks the record it names.
        /// </summary>
        string _strReshippingID;
        string _strProductID;
        /// <summary>
        /// Colour and size are stored as given and are not validated against the product's own
        /// values.
        /// </summary>
        string _strProductColor;
        string _strProductSize;
        /// <summary>
        /// BuyPrice is decimal while ReturnQty is double, so a line total needs an explicit cast:
        /// BuyPrice 19.99 and ReturnQty 2.0 give 19.99m * (decimal)2.0 = 39.98.
        /// </summary>
        decimal _decBuyPrice;
        /// <summary>
        /// ReturnQty accepts zero, negative and fractional values, and nothing checks it against
        /// any other quantity.
        /// </summary>
        double _dReturnQty;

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
        /// ReshippingID
        /// </summary>
        public string ReshippingID
        {
            set
            {
                _strReshippingID = value;
            }
            get
            {
                return _strReshippingID;
            }
        }

        /// <summary>
        /// ProductID
        /// </summary>
        public string ProductID
        {
            set
            {
                _strProductID = value;
            }
            get
            {
                return _strProductID;
            }
        }

        /// <summary>
        /// ProductColor
        /// </summary>
        public string ProductColor
        {
            set
            {
                _strProductColor = value;
            }
            get
            {
                return _strProductColor;
            }
        }

        /// <summary>
        /// ProductSize
        /// </summary>
        public string ProductSize
        {
            set
            {
                _strProductSize = value;
            }
            get
            {
                return _strProductSize;
            }
        }

        /// <summary>
        /// BuyPrice
        /// </summary>
        public decimal BuyPrice
        {
            set
            {
                _decBuyPrice = value;
            }
            get
            {
                return _decBuyPrice;
            }
        }

        /// <summary>
        /// ReturnQty
        /// </summary>
        public double ReturnQty
        {
            set
            {
                _dReturnQty = value;
            }
            get
            {
                return _dReturnQty;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy returned as object. All seven fields are value types or strings, so the
            // copy is independent of the original.
            return MemberwiseClone();
        }
    }
}
