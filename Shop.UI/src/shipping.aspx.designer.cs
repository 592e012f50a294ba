using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Shop.UI
{
    public partial class shipping
    {
        protected ScriptManager ScriptManager1;
        protected DropDownList ddlCurrency;
        protected Repeater repPay;
        protected Repeater repDeliver;
        protected UpdatePanel UpdatePanel1;
        protected DropDownList ddlShipping;
        protected TextBox tbFirstName;
        protected Label lblFirstName;
        protected TextBox tbMiddleName;
        protected Label lblMiddleName;
        protected TextBox tbLastName;
        protected Label lblLastName;
        protected TextBox tbEMail;
        protected Label lblEMail;
        protected TextBox tbAddress;
        protected Label lblAddress;
        protected TextBox tbCity;
        protected Label lblCity;
        protected TextBox tbState;
        protected Label lblState;
        protected DropDownList ddlCountry;
        protected Label lblCountry;
        protected TextBox tbZip;
        protected Label lblZip;
        protected TextBox tbPhone;
        protected Label lblPhone;
        protected HtmlGenericControl CouponDIV;
        protected TextBox tbCouponID;
        protected LinkButton lbtnCheckCoupon;
        protected Label lblCheckCoupon;
        protected ImageButton ibtnNext;
        protected Label lblTip;
    }
}
