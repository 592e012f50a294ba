/*
 * Carries one administrator account record in fourteen private fields, each exposed through a
 * read-write property that stores and returns the value unchanged, plus a Clone that copies the
 * whole record. The type is marked serializable, so runtime serialization writes these private
 * fields by name, and renaming one changes the serialized shape. No member depends on another, so
 * properties can be set in any order.
 */
namespace Shop.Model
{
    /// <summary>
    /// Admin:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class Admin:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Admin()
        {
        }

        string _strAdminID;
        string _strRoleID;
        /// <summary>
        /// Stored exactly as assigned; the class does no hashing or comparison of its own, and
        /// Clone and serialization carry this field like every other one.
        /// </summary>
        string _strAdminPwd;
        /// <summary>
        /// The three bool fields (AdminStatus, IsSystem, IsApiUser) start false on a fresh
        /// instance, so an unassigned record reads false for each of them.
        /// </summary>
        bool _bAdminStatus;
        string _strCreator;
        /// <summary>
        /// DateTime fields start at DateTime.MinValue rather than null, so this class alone cannot
        /// tell an unset date from a stored minimum value.
        /// </summary>
        System.DateTime _dtCreateDate;
        /// <summary>
        /// CreatorIP and IPLocation are free strings with no format check, so IPv4 and IPv6 text
        /// are held the same way.
        /// </summary>
        string _strCreatorIP;
        string _strIPLocation;
        bool _bIsSystem;
        string _strAdminName;
        /// <summary>
        /// LastLoginDate and RecentLoginDate are independent fields; no setter copies one into the
        /// other, so assigning RecentLoginDate leaves LastLoginDate as it was.
        /// </summary>
        System.DateTime _dtLastLoginDate;
        System.DateTime _dtRecentLoginDate;
        string _strRemark;
        bool _bIsApiUser;

        /// <summary>
        /// AdminID
        /// </summary>
        public string AdminID
        {
            set
            {
                _strAdminID = value;
            }
            get
            {
                return _strAdminID;
            }
        }

        /// <summary>
        /// RoleID
        /// </summary>
        public string RoleID
        {
            set
            {
                _strRoleID = value;
            }
            get
            {
                return _strRoleID;
            }
        }

        /// <summary>
        /// AdminPwd
        /// </summary>
        public string AdminPwd
        {
            set
            {
                _strAdminPwd = value;
            }
            get
            {
                return _strAdminPwd;
            }
        }

        /// <summary>
        /// AdminStatus
        /// </summary>
        public bool AdminStatus
        {
            set
            {
                _bAdminStatus = value;
            }
            get
            {
                return _bAdminStatus;
            }
        }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator
        {
            set
            {
                _strCreator = value;
            }
            get
            {
                return _strCreator;
            }
        }

        /// <summary>
        /// CreateDate
        /// </summary>
        public System.DateTime CreateDate
        {
            set
            {
                _dtCreateDate = value;
            }
            get
            {
                return _dtCreateDate;
            }
        }

        /// <summary>
        /// CreatorIP
        /// </summary>
        public string CreatorIP
        {
            set
            {
                _strCreatorIP = value;
            }
            get
            {
                return _strCreatorIP;
            }
        }

        /// <summary>
        /// IPLocation
        /// </summary>
        public string IPLocation
        {
            set
            {
                _strIPLocation = value;
            }
            get
            {
                return _strIPLocation;
            }
        }

        /// <summary>
        /// IsSystem
        /// </summary>
        public bool IsSystem
        {
            set
            {
                _bIsSystem = value;
            }
            get
            {
                return _bIsSystem;
            }
        }

        /// <summary>
        /// AdminName
        /// </summary>
        public string AdminName
        {
            set
            {
                _strAdminName = value;
            }
            get
            {
                return _strAdminName;
            }
        }

        /// <summary>
        /// LastLoginDate
        /// </summary>
        public System.DateTime LastLoginDate
        {
            set
            {
                _dtLastLoginDate = value;
            }
            get
            {
                return _dtLastLoginDate;
            }
        }

        /// <summary>
        /// RecentLoginDate
        /// </summary>
        public System.DateTime RecentLoginDate
        {
            set
            {
                _dtRecentLoginDate = value;
            }
            get
            {
                return _dtRecentLoginDate;
            }
        }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            set
            {
                _strRemark = value;
            }
            get
            {
                return _strRemark;
            }
        }

        /// <summary>
        /// IsApiUser
        /// </summary>
        public bool IsApiUser
        {
            set
            {
                _bIsApiUser = value;
            }
            get
            {
                return _bIsApiUser;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy through MemberwiseClone. Every field is a value type or an immutable
            // string, so the copy and the original can be edited separately. The result is
            // returned as object, so a cast to Admin is needed.
            return MemberwiseClone();
        }
    }
}
