/*
 * Holds an email template as three strings (a name, a title and content), each behind a property
 * that stores and returns the value as given, with Clone for a shallow copy.
 */
namespace Shop.Model
{
    /// <summary>
    /// EmailTemplate:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class EmailTemplate:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EmailTemplate()
        {
        }

        string _strEmailTemplateName;
        string _strEmailTitle;
        /// <summary>
        /// Content is kept verbatim; the class performs no substitution or formatting on the text.
        /// </summary>
        string _strEmailContent;

        /// <summary>
        /// EmailTemplateName
        /// </summary>
        public string EmailTemplateName
        {
            set
            {
                _strEmailTemplateName = value;
            }
            get
            {
                return _strEmailTemplateName;
            }
        }

        /// <summary>
        /// EmailTitle
        /// </summary>
        public string EmailTitle
        {
            set
            {
                _strEmailTitle = value;
            }
            get
            {
                return _strEmailTitle;
            }
        }

        /// <summary>
        /// EmailContent
        /// </summary>
        public string EmailContent
        {
            set
            {
                _strEmailContent = value;
            }
            get
            {
                return _strEmailContent;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // All three fields are strings, so after any later property assignment the shallow
            // copy stays fully independent of the original.
            return MemberwiseClone();
        }
    }
}
