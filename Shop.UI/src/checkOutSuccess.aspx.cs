/*
 * Defines the checkout-success page as a basePage subclass whose load handler is empty, so it adds
 * no behaviour of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using Common.Utility;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    public class checkOutSuccess : basePage	
    {    
        protected void Page_Load(object sender, EventArgs e)
        {        
        }
    }
}
