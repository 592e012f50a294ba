/*
 * Wraps its child controls in a div of class topbox. RenderControl opens the div, renders the
 * children in the order they sit in Controls, and then closes the div.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
namespace faucet
{
    /// <summary>
    /// flashFrame 的摘要说明
    /// </summary>
    internal class flashFrame : Control
    {
        string strID = string.Empty;
        public flashFrame()
        {
            strID = "";
        }
        public flashFrame(string _id)
        {
            strID = _id;
        }
	    protected override void RenderChildren(System.Web.UI.HtmlTextWriter writer)
        {
            foreach (Control p in Controls)
            {
                p.RenderControl(writer);
            }
        }
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag tagKey = HtmlTextWriterTag.Div;
            // AddAttribute must come before RenderBeginTag, because the writer attaches the
            // attributes it has collected to the next tag it opens.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "topbox");
            writer.RenderBeginTag(tagKey);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
