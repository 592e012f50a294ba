/*
 * Shows the help center page and takes a guest-book message from its form. Each load titles the
 * page from the application's site name and puts a template control into the left placeholder.
 * That control is built from the application's template setting and the "help" key. On submit,
 * checkData validates the four trimmed fields and writes any messages into their labels. Only when
 * all fields pass is a GuestBook record built and inserted, and the outcome is shown to the user
 * by an alert script placed in a literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Shop.BLL;
using Shop.Model;
namespace Shop.UI
{
    public class help : htmBasePage
    {

        protected System.Web.UI.WebControls.Literal litScript;
        protected System.Web.UI.WebControls.PlaceHolder phlLeft;

        protected System.Web.UI.WebControls.TextBox tbMemberID;
        protected System.Web.UI.WebControls.Label lblMemberID;
        protected System.Web.UI.WebControls.TextBox tbContact;
        protected System.Web.UI.WebControls.Label lblContact;
        protected System.Web.UI.WebControls.TextBox tbBookSubject;
        protected System.Web.UI.WebControls.Label lblBookSubject;
        protected System.Web.UI.WebControls.TextBox tbBookContent;
        protected System.Web.UI.WebControls.Label lblBookContent;
        protected System.Web.UI.WebControls.Button submit;

        protected void Page_Load(object sender, EventArgs e)
        {

            this.Title = "Help Center-" + Application["siteName"];

            // Application["template"] must be set, since calling ToString on a missing entry
            // throws before the control is added.
            string strTemplate = Application["template"].ToString();

            // This also runs on postbacks, because controls added in code must be added again on
            // each request to appear and keep their events.
            this.phlLeft.Controls.Add(templateFactory.createTemplate.CreateControl(strTemplate, "help"));
        }

        protected void submit_Click(object sender, EventArgs e)
        {

            // When any field fails, the handler stops here and the label messages set by checkData
            // show on the re-rendered page.
            if (!checkData())
            {
                return;
            }
            Shop.BLL.GuestBookBLL bll = new Shop.BLL.GuestBookBLL();
            string strMemberID = string.Empty;
            string strContact = string.Empty;
            string strBookSubject = string.Empty;
            string strBookContent = string.Empty;

            strMemberID = tbMemberID.Text.Trim();
            strContact = tbContact.Text.Trim();
            strBookSubject = tbBookSubject.Text.Trim();
            strBookContent = tbBookContent.Text.Trim();
            GuestBook gb = new GuestBook();
            gb.MemberID = strMemberID;
            gb.Contact = strContact;
            gb.BookSubject = strBookSubject;
            gb.BookContent = strBookContent;
            // The time comes from the server clock, not from the form.
            gb.BookTime = DateTime.Now;
            gb.IsTrash = false;
            gb.ParentID = 0;
            try
            {
                // The boxes are cleared only after a successful insert, so after a failure the
                // user keeps the typed text to try again.
                bll.Insert(gb);

                tbMemberID.Text = "";
                tbContact.Text = "";
                tbBookSubject.Text = "";
                tbBookContent.Text = "";
                litScript.Text = "<script>alert('your requests have submited!')</script>";
            }
            catch
            {
                // Any exception from the insert is swallowed and replaced by this generic alert.
                litScript.Text = "<script>alert('Sorry system error,please try again later!')</script>";

            }
        }
        /// <summary>
        /// Checks all four fields and reports every failure, not just the first, by setting b to
        /// false instead of returning early. The labels are cleared first so that messages from an
        /// earlier attempt do not linger. For example, an empty subject with the other fields
        /// passing sets only lblBookSubject and returns false.
        /// </summary>
        private bool checkData()
        {
            lblMemberID.Text = "";
            lblContact.Text = "";
            lblBookSubject.Text = "";
            lblBookContent.Text = "";
            bool b = true;

            string strMemberID = tbMemberID.Text.Trim();
            string strContact = tbContact.Text.Trim();
            string strBookSubject = tbBookSubject.Text.Trim();
            string strBookContent = tbBookContent.Text.Trim();

            if (strMemberID.IsNullOrEmpty())
            {
                this.lblMemberID.Text = "*Required field";

                b = false;
            }
            // The limits passed per field are member ID 20, contact 100, subject 50 and content
            // 1000, and each label text states the same number.
            if (strMemberID.IsOverlength(20))
            {
                this.lblMemberID.Text = "*1- 20 characters";

                b = false;
            }


            if (strContact.IsNullOrEmpty())
            {
                this.lblContact.Text = "*Required field";

                b = false;
            }
            if (strContact.IsOverlength(100))
            {
                this.lblContact.Text = "*1- 100 characters";

                b = false;
            }

            if (strBookSubject.IsNullOrEmpty())
            {

                this.lblBookSubject.Text = "*Required field";

                b = false;

            }
            if (strBookSubject.IsOverlength(50))
            {
                this.lblBookSubject.Text = "*1- 50 characters";

                b = false;
            }




            if (strBookContent.IsNullOrEmpty())
            {

                this.lblBookContent.Text = "*Required field";

                b = false;

            }
            if (strBookContent.IsOverlength(1000))
            {
                this.lblBookContent.Text = "*1- 1000 characters";

                b = false;
            }



            return b;


        }





    }
}
