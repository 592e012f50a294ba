/*
 * Admin page that writes a site map for the current host into a file at the site root, and names
 * the file after whichever search-engine button was clicked. Each button calls PostUrlSiteMap,
 * which passes the host's base URL and the target path to writeSiteMap.writeMap, records a message
 * and redirects back to this page. Every load shows any pending message.
 */
using System;
using Shop.BLL;
using Shop.Model;
using Shop.UI.admin.adminUtility;

namespace Shop.UI.shopAdmin
{
    public partial class siteMapMaker : adminPageBase
    {
        public string strSiteName = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                strSiteName =
                    "http://" + Request.Url.Authority + "/";
            }

            showMessageBox();

        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Set in OnPreInit so the value is in place before Load runs.
            adminPowerID = "p8";
        }

        private void PostUrlSiteMap(string siteMapName)
        {
            string strSiteAddress = "http://" + Request.Url.Authority + "/" ;
            string strMapPath = Server.MapPath("~/");
            strMapPath += siteMapName;
            writeSiteMap.writeMap(strSiteAddress , strMapPath);
            writeMessage ("生成成功");
            // writeMessage comes before the redirect because Response.Redirect ends the current
            // request.
            Response.Redirect(Request.RawUrl);
        }

        protected void lbtnGoogle_Click(object sender, EventArgs e)
        {
            PostUrlSiteMap("sitemap.xml");
        }

        protected void lbtnBaidu_Click(object sender, EventArgs e)
        {
            PostUrlSiteMap("baiduSiteMap.xml");
        }
         
        protected void lbtnYahoo_Click(object sender, EventArgs e)
        {
            PostUrlSiteMap("SiteMap.txt");
        }

        protected void lbtnLive_Click(object sender, EventArgs e)
        {
            // The Google, Live, Ask and MSN buttons all write sitemap.xml, so each click
            // overwrites what the others produced.
            PostUrlSiteMap("sitemap.xml");
        }
        protected void lbtnAsk_Click(object sender, EventArgs e)
        {
            PostUrlSiteMap("sitemap.xml");
        }
        protected void lbtnMSN_Click(object sender, EventArgs e)
        {
            PostUrlSiteMap("sitemap.xml");
        }
    }
}
