using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI
{
    public partial class memberCenter : memberBasePage
    {
        public string strIframeSrcUrl = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            //查询当前用户的短消息收件箱消息数
            setMessageCount();
            //显示会员当前积分
            setMemberInte();
            //左右框架滑动菜单
            strIframeSrcUrl = Request.QueryString["url"] ?? "";
            // Only these three pages may be loaded in the frame; any other url value falls back to
            // the member index.
            if (strIframeSrcUrl != "./shopMember/memberFavorite.aspx" && strIframeSrcUrl != "./shopMember/memberOrderList.aspx" && strIframeSrcUrl != "./shopMember/memberMemberInfo.aspx")
            {
                strIframeSrcUrl = "./shopMember/memberIndex.aspx";
            }
            //是否显示优惠卷模块
            myCoupon.Visible = (bool)Application["isCoupon"];

            setMemberInfo();
        }

 
        #region 私有方法
        private void setMemberInfo()
        {
            string strWhere = "memberID='" + Session["memberID"].ToString().Replace("'", "''") + "'";
            MemberBLL bll = new MemberBLL();
            Member member = new Member();
            bll.Find(member, strWhere);
            litName.Text = member.FirstName + "." + member.LastName;
        }
        /// <summary>
        /// 查询当前用户的短消息收件箱消息数
        /// </summary>
        private void setMessageCount()
        {
            string strMemberID = string.Empty;
            string strWhere = string.Empty;

            SiteMessageBLL bll = new SiteMessageBLL();

            strMemberID = Session["memberID"].ToString();
            // Counts only messages with status 1, the ones the unread count and sound alert are
            // based on.
            strWhere = "select count(1) from shop_siteMessage where receiver='" + strMemberID.Replace("'", "''") + "' and messageStatus=1";
            int messageCount = (int)bll.ExecuteScalar(strWhere);

            lblMsgCount.Text = messageCount.ToString();
            if (messageCount > 0)
            {
                litVoice.Text = "<bgsound src=\"voice/msgVoice.wav\" autostart=\"true\" loop=\"1\">";
            }
            else
            {
                litVoice.Text = "";
            }
        }
        /// <summary>
        /// 显示会员当前积分
        /// </summary>
        private void setMemberInte()
        {
            string strWhere = string.Empty;
            string strMemberID = string.Empty;
            strMemberID = Session["memberID"].ToString();

            MemberIntegralBLL bll = new MemberIntegralBLL();

            strWhere = "SELECT ISNULL(SUM(increase) - SUM(changed), 0) AS balance " +
" FROM shop_memberIntegral WHERE (memberID = '" + strMemberID.Replace("'", "''") + "')";

            string text = string.Empty;
            text = GetLocalResourceObject("points").ToString();
            // The "++" placeholder in the resource text is replaced with the points balance.
            text = text.Replace("++", bll.ExecuteScalar(strWhere).ToString());
            litPoints.Text = text;
        }
        #endregion
    }
}
