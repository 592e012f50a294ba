/*
 * A container control that wraps the child controls added to it in a div with class topbox,
 * rendering each child in Controls order.
 */
using System.Data.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace glass
{
    class flashFrame : Control
    {
        string strID = string.Empty;
        public flashFrame()
        {
            strID = "";
        }
        public flashFrame(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// Each child renders through its own RenderControl, so a child that is itself a container
        /// emits its own wrapper inside this one.
        /// </summary>
        protected override void RenderChildren(HtmlTextWriter writer)
        {
            foreach (Control ctrSon in this.Controls)
            {
                ctrSon.RenderControl(writer);
            }
        }
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag divTag = HtmlTextWriterTag.Div;

            // The class attribute must be queued before RenderBeginTag, because HtmlTextWriter
            // applies pending attributes to the next opening tag. RenderEndTag then closes that
            // same div after the children.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "topbox");
            writer.RenderBeginTag(divTag);
            this.RenderChildren(writer);

            writer.RenderEndTag();

        }
    }
}
