/*
 * Holds one template entry: a TemplateName, a TemplateTitle, an AppTheme string and an IsCurrent
 * flag. Each is exposed through a property that stores and returns the value unchanged, and Clone
 * gives a shallow copy.
 */
namespace Shop.Model
{
    /// <summary>
    /// SiteTemplates:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [System.Serializable]
    public class SiteTemplates:System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SiteTemplates()
        {
        }

        string _strTemplateName;
        string _strTemplateTitle;
        /// <summary>
        /// AppTheme is a free string and is not checked against any theme that exists.
        /// </summary>
        string _strAppTheme;
        /// <summary>
        /// IsCurrent belongs to one instance; setting it true on one SiteTemplates does nothing to
        /// the others, so a single current template is not enforced by this class.
        /// </summary>
        bool _bIsCurrent;

        /// <summary>
        /// TemplateName
        /// </summary>
        public string TemplateName
        {
            set
            {
                _strTemplateName = value;
            }
            get
            {
                return _strTemplateName;
            }
        }

        /// <summary>
        /// TemplateTitle
        /// </summary>
        public string TemplateTitle
        {
            set
            {
                _strTemplateTitle = value;
            }
            get
            {
                return _strTemplateTitle;
            }
        }

        /// <summary>
        /// AppTheme
        /// </summary>
        public string AppTheme
        {
            set
            {
                _strAppTheme = value;
            }
            get
            {
                return _strAppTheme;
            }
        }

        /// <summary>
        /// IsCurrent
        /// </summary>
        public bool IsCurrent
        {
            set
            {
                _bIsCurrent = value;
            }
            get
            {
                return _bIsCurrent;
            }
        }

        /// <summary>
        /// Clone object
        /// </summary>
        /// <returns>object</returns>
        public object Clone() 
        {	
            // Shallow copy of the four fields, returned as object.
            return MemberwiseClone();
        }
    }
}
