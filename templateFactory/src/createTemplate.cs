/*
 * Builds web controls by loading an assembly by name and creating the type whose full name is that
 * assembly name, a dot, then the module name. The overload with no extra arguments goes through a
 * helper that swallows failures and yields null. The overloads taking an id, or an id and theme,
 * pass these to the constructor and let load or construction errors propagate. A second helper
 * keeps created objects in the shared template cache, keyed by type name.
 */
using System.Web;
using System.Reflection;
using System.Web.Caching;
using System.Web.UI;
namespace templateFactory
{
public sealed class createTemplate
    {
        #region CreateObject

        private static object CreateObjectNoCache(string path, string CacheKey)
        {


            try
            {

                object objObject = System.Reflection.Assembly.Load(path).CreateInstance(CacheKey);
                return objObject;
            }
            catch
            {

                return null;
            }
        }
        /// <summary>
        /// A cache hit returns the same shared instance on every call. A failed load or creation
        /// caches nothing usable, so the next call tries again.
        /// </summary>
        private static object CreateObject(string path, string CacheKey)
        {

            object objObject = templateCache.GetCache(CacheKey);

            if (objObject == null)
            {
                try
                {
                    objObject = System.Reflection.Assembly.Load(path).CreateInstance(CacheKey);

                    templateCache.SetCache(CacheKey, objObject);
                }
                catch
                {

                    objObject = null;
                }

            }
            return objObject;
        }



        #endregion
        #region 创建控件
        public static System.Web.UI.Control CreateControl(string strTempalte, string moduleName)
        {
            string strFullName = strTempalte;

            // For example, "Site.Tpl" and "Header" give the type name "Site.Tpl.Header". Each call
            // gets its own instance, as a control belongs to one page.
            string CacheKey = strFullName + "." + moduleName;

            object obj = CreateObjectNoCache(strFullName, CacheKey);

            return (System.Web.UI.Control)obj;
        }

        public static System.Web.UI.Control CreateControl(string strTempalte, string moduleName, string id, string theme)
        {
            string strFullName = strTempalte;




            object[] obj = new object[]
          { 
        
             id,
             theme
          };
            // The type name is matched ignoring case, and the constructor is chosen to fit a
            // string id and theme; a result that is not a Control makes the cast throw.
            object oclass = System.Reflection.Assembly.Load(strFullName).CreateInstance(strFullName + "." + moduleName, true, BindingFlags.Default, null, obj, null, null);

            return (System.Web.UI.Control)oclass;
        }


        public static System.Web.UI.Control CreateControl(string strTempalte, string moduleName, string id)
        {
            string strFullName = strTempalte;




            object[] obj = new object[]
        { 
        
             id  
        };
            object oclass = System.Reflection.Assembly.Load(strFullName).CreateInstance(strFullName + "." + moduleName, true, BindingFlags.Default, null, obj, null, null);

            return (System.Web.UI.Control)oclass;
        }




        #endregion


    }


}
