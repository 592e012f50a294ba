using System;
using System.Web.UI;

namespace Shop.UI
{
    /// <summary>
    /// Storefront page base. It gives each page the theme of the current site template
    /// (Application["appTheme"], as the master page reads it), so Page.Theme names the template.
    /// </summary>
    public class basePage : Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            object objTheme = Application["appTheme"];
            if (objTheme != null && objTheme.ToString() != "")
            {
                Theme = objTheme.ToString();
            }
        }
    }
}
