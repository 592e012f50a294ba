/*
 * Builds the error page for the current template. A category control is added to the left
 * placeholder, then the id query value picks the message shown and the static file that
 * htmBasePage writes the rendered page to.
 */
using System;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;
using templateFactory;

namespace Shop.UI
{
    public class errorPage : htmBasePage
    {
        protected PlaceHolder phlLeft;
        protected Literal litContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            string strTemplate = Application["template"].ToString();
            phlLeft.Controls.Add(createTemplate.CreateControl(strTemplate, "category"));
            initPage();
        }

        private void initPage()
        {
            ErrorNullPageBLL errBLL = new ErrorNullPageBLL();
            ErrorNullPage errObj = new ErrorNullPage();
            // errObj is passed to Find with an empty filter, and its three message properties are
            // read in the switch below.
            errBLL.Find(errObj, "");
            string strErrorCode = string.Empty;
            strErrorCode = Request.QueryString["id"] ?? "";

            // Only "403" and "404" have their own file and message; a missing id becomes "" and,
            // like any other value, takes the default case.
            switch (strErrorCode)
            {
                case "403":
                    this.htmlFileName = "../NoAccess.htm";
                    this.litContent.Text = errObj.NoAccessMsg;
                    break;
                case "404":
                    this.htmlFileName = "../FileNotFound.htm";
                    this.litContent.Text = errObj.FileNotFoundMsg;
                    break;
                default:
                    this.htmlFileName = "../GenericErrorPage.htm";
                    this.litContent.Text = errObj.GeneralErrMsg;
                    break;
            }
            this.Title = Application["siteName"].ToString();
        }
    }
}
