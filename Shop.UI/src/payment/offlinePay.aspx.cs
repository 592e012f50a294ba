/*
 * Sends every request straight to the payment message page with a fixed confirmation text for
 * offline payment, without reading or storing any order data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;   //加入这个用于StreamReader
using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.payment
{
	public class offlinePay : System.Web.UI.Page
	{
		protected HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			string returnUrl = string.Empty;
			// The text is passed in the msg query parameter without URL encoding.
			returnUrl = "~/payMessage.aspx?msg=" + "Success! We will contact you within 48hrs in working days";
			Response.Redirect(returnUrl);
		}

	}
}
