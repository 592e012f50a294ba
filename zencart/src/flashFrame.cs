/*
 * Wraps whatever child controls it holds in a div with class topbox. It reads no data, and only
 * its children supply content.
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

namespace zencart
{
    internal class flashFrame:Control 
    {
        private string strID=System.String.Empty;//模块的唯一标识
        public flashFrame()
        {
            this.strID = "";
        }
        public flashFrame(string _id)
        {
            this.strID = _id;
        }
        /// <summary>
        /// Child controls are rendered in collection order. With no children, nothing is written
        /// between the div's opening and closing tags.
        /// </summary>
        protected override void RenderChildren(HtmlTextWriter writer)
        {
            foreach (Control c in Controls)
            {
                c.RenderControl(writer);
            }

        }
        /// <summary>
        /// The class attribute must be added before RenderBeginTag, because HtmlTextWriter attaches
        /// pending attributes to the next tag it opens.
        /// </summary>
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag tag = HtmlTextWriterTag.Div;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "topbox");
            writer.RenderBeginTag(tag);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
