/*
 * Renders its child controls inside a single div of class flashRight. The overridden RenderControl
 * writes the opening tag, hands the writer to RenderChildren, and then writes the closing tag.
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
    /// flashRightFrame 的摘要说明
    /// </summary>
    internal class flashRightFrame : Control
    {
        string strID = string.Empty;
        public flashRightFrame()
        {
            strID = "";
        }
        public flashRightFrame(string _id)
        {
            strID = _id;
        }
        protected override void RenderChildren(System.Web.UI.HtmlTextWriter writer)
        {
            // Children render in the order they were added to Controls. With no children the
            // output is an empty div.
            foreach (Control p in Controls)
            {
                p.RenderControl(writer);
            }
        }
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag tagKey = HtmlTextWriterTag.Div;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "flashRight");
            writer.RenderBeginTag(tagKey);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
