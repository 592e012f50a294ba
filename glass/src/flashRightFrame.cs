/*
 * A container control that encloses its child controls in a div with class flashRight, emitting
 * the children one after another in the order they sit in Controls.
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
    class flashRightFrame : Control
    {
        string strID = string.Empty;
        public flashRightFrame()
        {
            strID = "";
        }
        public flashRightFrame(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// Delegates to each child's RenderControl, so nested containers add their own wrappers.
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

            // Attributes are queued on the writer and attached to the next RenderBeginTag, so this
            // line must stay before it. RenderEndTag closes the flashRight div.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "flashRight");
            writer.RenderBeginTag(divTag);
            this.RenderChildren(writer);

            writer.RenderEndTag();

        }
    }
}
