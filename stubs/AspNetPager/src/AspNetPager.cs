// Stand-in for the pager control Wuqi.Webdiyer.AspNetPager (assembly AspNetPager), which no
// package registry serves. It has only the members the shop's pages use: RecordCount, PageSize,
// CurrentPageIndex and the PageChanged event. It renders a row of page links.
// - A page that handles PageChanged (OnPageChanged="..." in the markup) gets postback links: a
//   click sets CurrentPageIndex and raises PageChanged.
// - Every other page gets plain links to the same URL with the query parameter "page" set, which
//   the admin and member lists read from Request.QueryString["page"].
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        // query parameter of the URL mode
        private const string PageParameter = "page";
        // how many numbered links are shown around the current page
        private const int NumericButtonCount = 10;

        private static readonly object EventPageChanged = new object();

        public AspNetPager() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value < 0 ? 0 : value; }
        }

        /// <summary>
        /// 每页记录数,默认10
        /// </summary>
        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value < 1 ? 1 : value; }
        }

        /// <summary>
        /// 当前页(从1开始). In URL mode it is the "page" value of the request.
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                if (!IsPostBackMode && Context != null)
                {
                    int index;
                    if (int.TryParse(Context.Request.QueryString[PageParameter], out index) && index > 0)
                    {
                        return index;
                    }
                    return 1;
                }
                object o = ViewState["CurrentPageIndex"];
                return o == null ? 1 : (int)o;
            }
            set { ViewState["CurrentPageIndex"] = value < 1 ? 1 : value; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        private int PageCount
        {
            get { return (RecordCount + PageSize - 1) / PageSize; }
        }

        /// <summary>
        /// 换页后触发
        /// </summary>
        public event EventHandler PageChanged
        {
            add { Events.AddHandler(EventPageChanged, value); }
            remove { Events.RemoveHandler(EventPageChanged, value); }
        }

        private bool IsPostBackMode
        {
            get { return Events[EventPageChanged] != null; }
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[EventPageChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int index;
            if (!int.TryParse(eventArgument, out index))
            {
                return;
            }
            CurrentPageIndex = index;
            OnPageChanged(EventArgs.Empty);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int pageCount = PageCount;
            if (pageCount <= 1)
            {
                return;
            }
            int current = CurrentPageIndex;
            if (current > pageCount)
            {
                current = pageCount;
            }
            int first = Math.Max(1, current - NumericButtonCount / 2);
            int last = Math.Min(pageCount, first + NumericButtonCount - 1);
            first = Math.Max(1, last - NumericButtonCount + 1);

            RenderLink(writer, 1, "首页", current != 1);
            RenderLink(writer, current - 1, "上一页", current > 1);
            for (int i = first; i <= last; i++)
            {
                RenderLink(writer, i, i.ToString(), i != current);
            }
            RenderLink(writer, current + 1, "下一页", current < pageCount);
            RenderLink(writer, pageCount, "尾页", current != pageCount);
            writer.Write(" 共" + pageCount + "页 " + RecordCount + "条记录");
        }

        private void RenderLink(HtmlTextWriter writer, int index, string text, bool enabled)
        {
            writer.Write(" ");
            if (!enabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "current");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.Write(HttpUtility.HtmlEncode(text));
                writer.RenderEndTag();
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Href, IsPostBackMode
                ? Page.ClientScript.GetPostBackClientHyperlink(this, index.ToString())
                : PageUrl(index));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(HttpUtility.HtmlEncode(text));
            writer.RenderEndTag();
        }

        /// <summary>
        /// The request URL with "page" set to index. The other parameters are kept as sent, so
        /// their encoding is not changed.
        /// </summary>
        private string PageUrl(int index)
        {
            HttpRequest request = Context.Request;
            string query = request.Url.Query.TrimStart('?');
            StringBuilder sb = new StringBuilder();
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                if (string.Equals(HttpUtility.UrlDecode(name), PageParameter, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                sb.Append(pair).Append('&');
            }
            sb.Append(PageParameter).Append('=').Append(index);
            return request.Path + "?" + sb.ToString();
        }
    }
}
