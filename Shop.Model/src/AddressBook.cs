/*
 * Holds one address-book record as thirteen private fields behind public read-write properties,
 * plus a Clone that copies the whole record. Each setter stores its value as given and each getter
 * returns it. No member validates, trims or derives anything, and no call order is required. Every
 * field is a value type or a string, so the shallow copy from Clone shares nothing that a caller
 * could change through the other instance.
 */
namespace Shop.Model
{
    /// <summary>
    /// AddressBook:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class AddressBook:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AddressBook()
        {
        }

        /// <summary>
        /// Declared as decimal, so it holds a number and starts at zero on a new instance; the
        /// class never assigns it itself.
        /// </summary>
        decimal _decGUIDCode;
        /// <summary>
        /// String fields start as null and nothing here replaces null with an empty string, so
        /// readers of any string property must allow for null.
        /// </summary>
        string _strMemberID;
        string _strCountry;
        string _strState;
        string _strCity;
        string _strAddress;
        string _strFirstName;
        string _strMiddleName;
        string _strLastName;
        /// <summary>
        /// Phone and Zip are plain strings, so leading zeros and formatting characters survive
        /// exactly as assigned; there is no parsing or length check.
        /// </summary>
        string _strPhone;
        string _strZip;
        string _strEMail;
        /// <summary>
        /// Starts false. The flag belongs to this record only; nothing in the class clears
        /// IsDefault on other AddressBook instances, so at most one default per MemberID is not
        /// enforced here.
        /// </summary>
        bool _bIsDefault;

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
        /// MemberID
        /// </summary>
        public string MemberID
        {
            set
            {
                _strMemberID = value;
            }
            get
            {
                return _strMemberID;
            }
        }

        /// <summary>
        /// Country
        /// </summary>
        public string Country
        {
            set
            {
                _strCountry = value;
            }
            get
            {
                return _strCountry;
            }
        }

        /// <summary>
        /// State
        /// </summary>
        public string State
        {
            set
            {
                _strState = value;
            }
            get
            {
                return _strState;
            }
        }

        /// <summary>
        /// City
        /// </summary>
        public string City
        {
            set
            {
                _strCity = value;
            }
            get
            {
                return _strCity;
            }
        }

        /// <summary>
        /// Address
        /// </summary>
        public string Address
        {
            set
            {
                _strAddress = value;
            }
            get
            {
                return _strAddress;
            }
        }

        /// <summary>
        /// FirstName
        /// </summary>
        public string FirstName
        {
            set
            {
                _strFirstName = value;
            }
            get
            {
                return _strFirstName;
            }
        }

        /// <summary>
        /// MiddleName
        /// </summary>
        public string MiddleName
        {
            set
            {
                _strMiddleName = value;
            }
            get
            {
                return _strMiddleName;
            }
        }

        /// <summary>
        /// LastName
        /// </summary>
        public string LastName
        {
            set
            {
                _strLastName = value;
            }
            get
            {
                return _strLastName;
            }
        }

        /// <summary>
        /// Phone
        /// </summary>
        public string Phone
        {
            set
            {
                _strPhone = value;
            }
            get
            {
                return _strPhone;
            }
        }

        /// <summary>
        /// Zip
        /// </summary>
        public string Zip
        {
            set
            {
                _strZip = value;
            }
            get
            {
                return _strZip;
            }
        }

        /// <summary>
        /// EMail
        /// </summary>
        public string EMail
        {
            set
            {
                _strEMail = value;
            }
            get
            {
                return _strEMail;
            }
        }

        /// <summary>
        /// IsDefault
        /// </summary>
        public bool IsDefault
        {
            set
            {
                _bIsDefault = value;
            }
            get
            {
                return _bIsDefault;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // MemberwiseClone builds a new object of the same runtime type with every field
            // copied. Strings are immutable, so setting City on the copy to another value leaves
            // the original's City untouched. The result is typed object, so callers cast it back
            // to AddressBook.
            return MemberwiseClone();
        }
    }
}
