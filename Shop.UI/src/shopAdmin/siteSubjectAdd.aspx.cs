/*
 * Admin page that adds a site subject record. First load binds three checkbox repeaters: top-level
 * product categories, with GetData giving the children of each, then brands, then tags; nothing is
 * preselected. On save it reads the form and fills blank title, keyword and description fields
 * with the name. It normalises the URL and takes the next ID and order index from table maxima.
 * After checkData passes, setWhere turns the ticked boxes into a selection string and a filter
 * clause on siteObj, which is then inserted before the page redirects to itself.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Shop.UI.shopAdmin
{
    public partial class siteSubjectAdd : adminPageBase
    {
        /// <summary>
        /// Nothing shown assigns this, so GetData splits an empty string and marks no child
        /// category as selected.
        /// </summary>
        private string strCateList = string.Empty;

        /// <summary>
        /// Filled partly by lbtnSave_Click and partly by setWhere before the insert.
        /// </summary>
        private Model.SiteSubject siteObj = new Model.SiteSubject();

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Empty arguments mean no preselection; an item would be marked only if its ID
                // were itself empty.
                displayCate("");
                initBrand("");
                initTag("");               
            }
            showMessageBox();
        }                
        #endregion

        #region OnPreInit
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Set after base.OnPreInit has run.
            adminPowerID = "p5";
        }
        #endregion

        #region lbtnSave_Click
        protected void lbtnSave_Click(object sender, EventArgs e)
        {           
            string strSiteSubjName = this.tbSiteSubjName.Text.Trim();
            string strSiteSubjURL = string.Empty;
            bool blDisplayStatus = this.chkIsDisplay.Checked;
            // The ID and order index are queried before validation, so these queries run even when
            // checkData later fails.
            string strSiteSubjID = getNewID();
            int iOrderIndex = getOrderIndex(); 
            string strPageTarget = string.Empty;
            string strSiteSub_Title = string.Empty;
            string strSiteSubKey = string.Empty;
            string strSiteSubDescript = string.Empty;

            strSiteSub_Title = this.tbSiteSubTitle.Text.Trim();
            strSiteSubKey = this.tbSiteSubKey.Text.Trim();
            strSiteSubDescript = this.tbSiteSubDescript.Text.Trim();
            // A blank title, keyword or description falls back to the subject name, e.g. name
            // "Sale" with empty fields saves "Sale" in all three.
            if (strSiteSub_Title.IsNullOrEmpty())
            {
                strSiteSub_Title = strSiteSubjName;
            }
            if (strSiteSubKey.IsNullOrEmpty())
            {
                strSiteSubKey = strSiteSubjName;
            }
            if (strSiteSubDescript.IsNullOrEmpty())
            {
                strSiteSubDescript = strSiteSubjName;
            }

            if (this.chkPageTarget.Checked)
            {
                strPageTarget = "_blank";
            }
            else
            {
                strPageTarget = "_self";
            }
            strSiteSubjURL = this.tbURL.Text.Trim().ToLower();
            if (!strSiteSubjURL.IsNullOrEmpty() && !strSiteSubjURL.StartsWith("https://"))
            {
                strSiteSubjURL = "http://" + strSiteSubjURL.Replace("http://", "");
            }
            BLL.SiteSubjectBLL siteBLL = new BLL.SiteSubjectBLL();
            // On failure it returns without redirecting, so the error labels set by checkData are
            // shown.
            if (!checkData())
            {
                return;
            }
            siteObj.SiteSubjName = strSiteSubjName;
            siteObj.PageTarget = strPageTarget;
            siteObj.IsDisplay = blDisplayStatus;
            siteObj.SiteSubjID = strSiteSubjID;
            siteObj.OrderIndex = iOrderIndex;
            siteObj.SiteSubjURL = strSiteSubjURL;
            siteObj.IsURL = this.chkIsUrl.Checked;
            siteObj.SiteSubTitle = strSiteSub_Title;
            siteObj.SiteSubKey = strSiteSubKey;
            siteObj.SiteSubDescript = strSiteSubDescript;
            // Must run before Insert, because it sets SiteSelect and SiteWhere on siteObj.
            setWhere();
            try
            {
                siteBLL.Insert(siteObj);
                writeMessage("添加成功");
                writeLog("添加栏目" + siteObj.SiteSubjID + "成功");
            }
            catch
            {
                writeMessage("添加失败");
                writeLog("添加栏目" + siteObj.SiteSubjID + "失败");
            }
            // The redirect sits after the try/catch, so the page reloads on both success and
            // failure.
            Response.Redirect(Request.RawUrl);
        }
        #endregion

        #region checkData()
        /// <summary>
        /// Every check runs, so several fields can be flagged at once; the labels are cleared first
        /// so errors from an earlier postback do not remain.
        /// </summary>
        private bool checkData()
        {
            this.lblSiteSubjName.Text = "";
            this.lblSiteSubTitle.Text = "";
            this.lblSiteSubKey.Text = "";
            this.lblSiteSubDescript.Text = "";
            bool blFlag = true;
            string strSiteSubjName = this.tbSiteSubjName.Text.Trim();
            string strSiteSubTitle = this.tbSiteSubTitle.Text.Trim();
            string strSiteSubKey = this.tbSiteSubKey.Text.Trim();
            string strSiteSubDescript = this.tbSiteSubDescript.Text.Trim();
            if (strSiteSubjName.IsNullOrEmpty())
            {
                this.lblSiteSubjName.Text = "*不能为空";
                blFlag = false;
            }
            // Shares the name label with the empty check; only one of the two can apply to a given
            // value.
            if (strSiteSubjName.IsOverlength(50))
            {
                this.lblSiteSubjName.Text = "*超长了";
                blFlag = false;
            }
            if (strSiteSubTitle.IsOverlength(1000))
            {
                this.lblSiteSubTitle.Text = "*超长了";
                blFlag = false;
            }
            if (strSiteSubKey.IsOverlength(1000))
            {
                this.lblSiteSubKey.Text = "*超长了";
                blFlag = false;
            }
            if (strSiteSubDescript.IsOverlength(1000))
            {
                this.lblSiteSubDescript.Text = "*超长了";
                blFlag = false;
            }
            return blFlag;
        }
        #endregion

        #region getNewID() 获得最新栏目ID
        private string getNewID()
        {
            string strNo = string.Empty;
            int iNo = 0;
            string strSQL = "select isNull(max(siteSubjID),0) from shop_siteSubject";
            BLL.SiteSubjectBLL siteBLL = new BLL.SiteSubjectBLL();
            // The maximum ID is read as a number, incremented and zero-padded to five digits: max
            // "00041" gives "00042", and an empty table gives 0 and so "00001". Values above 99999
            // are printed in full.
            strNo = (siteBLL.ExecuteScalar(strSQL)).ToString();
            iNo = int.Parse(strNo);
            iNo ++;
            strNo = iNo.ToString("00000");
            return strNo;
        }
        #endregion

        #region getOrderIndex() 获得最大排序值
        private int getOrderIndex()
        {
            int iNo = 0;
            // An empty table gives 0, so the first subject gets order index 1.
            string strSQL = "select isNull(max(OrderIndex),0) from shop_siteSubject";
            BLL.SiteSubjectBLL siteBLL = new BLL.SiteSubjectBLL();
            iNo = int.Parse((siteBLL.ExecuteScalar(strSQL)).ToString());
            iNo++;
            return iNo;   
        }
        #endregion

        #region displayCate(string _strCateList)

        private void displayCate(string strCateList)
        {
            string strSQL = string.Empty;
            BLL.ProductCateBLL cateBLL = new BLL.ProductCateBLL();
            DataTable dtCate = new DataTable();
            // Only categories whose parentID is '0' are bound here; their children come from
            // GetData.
            strSQL = "parentID='" + "0" + "'";
            dtCate = cateBLL.GetDataTable(strSQL, "orderIndex asc");
            string strItem = string.Empty;
            string[] strItemArr = strCateList.Split(',');
            strItem = string.Empty;
            // The status column is added after the query, and each row is set true when its
            // trimmed categoryID equals a trimmed item of the list, e.g. "3, 7" marks categories 3
            // and 7.
            dtCate.Columns.Add("status",Type.GetType("System.Boolean"));
            bool blFlag = false;
            for (int i = 0; i < dtCate.Rows.Count; i++)
            {
                strItem = dtCate.Rows[i]["categoryID"].ToString().Trim();
                blFlag = false;
                for (int j = 0; j < strItemArr.Length; j++)
                {
                    if (strItem == strItemArr[j].Trim())
                    {
                        blFlag = true;
                        break;
                    }                                       
                }
                dtCate.Rows[i]["status"] = blFlag;
            }
            repParent.DataSource = dtCate;
            repParent.DataBind();
        }
        #endregion

        #region GetData(object obj) 子栏目数据绑定
        protected DataTable GetData(object obj)
        {
            string strCateParent = string.Empty;
            // The argument's trimmed text is used as the parent ID in the filter.
            strCateParent = obj.ToString().Trim();
            string strSQL = string.Empty;
            BLL.ProductCateBLL cateBLL = new BLL.ProductCateBLL();
            DataTable dtCate = new DataTable();
            strSQL = "parentID='" + strCateParent + "'";
            dtCate = cateBLL.GetDataTable(strSQL,"orderIndex asc");
            string strItem = string.Empty;
            string[] strItemArr = strCateList.Split(',');
            bool blFlag = false;
            dtCate.Columns.Add("status",Type.GetType("System.Boolean"));
            for (int j = 0; j < dtCate.Rows.Count; j++)
            {
                strItem = dtCate.Rows[j]["categoryID"].ToString().Trim();
                blFlag = false;
                for (int k = 0; k < strItemArr.Length; k++)
                {
                    if (strItem == strItemArr[k].Trim())
                    {
                        blFlag = true;
                        break;
                    }
                }
                dtCate.Rows[j]["status"] = blFlag;
            }
            return dtCate;
        }
        #endregion

        #region initTag(string _strTagID) 初始化标签
        private void initTag(string strTagID)
        {
            string strItem = string.Empty;
            BLL.ProductTagBLL tagBLL = new BLL.ProductTagBLL();
            DataTable dtTag = new DataTable();
            dtTag = tagBLL.GetDataTable();
            string strStatus = string.Empty;
            dtTag.Columns.Add("status", Type.GetType("System.Boolean"));
            for (int i = 0; i < dtTag.Rows.Count; i++)
            {
                strStatus = (dtTag.Rows[i]["tagID"]).ToString().Trim();               
                // This is a substring match on the whole argument, so "12" would also mark tags
                // with ID "1" or "2".
                if (strTagID.Contains(strStatus))
                {
                    dtTag.Rows[i]["status"] = true;
                }
                else
                {
                    dtTag.Rows[i]["status"] = false;
                }                
            }
            repTag.DataSource = dtTag;
            repTag.DataBind();
        }
        #endregion

        #region initBrand(string _strBrandID) 初始化品牌
        private void initBrand(string strBrandID)
        {
            string strItem = string.Empty;
            BLL.BrandBLL brandBLL = new BLL.BrandBLL();
            DataTable dtBrand = new DataTable();
            dtBrand = brandBLL.GetDataTable();
            string strStatus = string.Empty;
            dtBrand.Columns.Add("status", Type.GetType("System.Boolean"));
            for (int i = 0; i < dtBrand.Rows.Count; i++)
            {
                strStatus = (dtBrand.Rows[i]["brandID"]).ToString().Trim();
                // Same substring match as initTag, applied to brand IDs.
                if (strBrandID.Contains(strStatus))
                {
                    dtBrand.Rows[i]["status"] = true;
                }
                else
                {
                    dtBrand.Rows[i]["status"] = false;
                }
            }
            repBrand.DataSource = dtBrand;
            repBrand.DataBind();
        }
        #endregion       

        #region setWhere() 从repeater里获得多个窗口的参数
        private void setWhere()
        {
            string strSiteSelect = string.Empty;//用于回显去除判断
            string strSQLWhere = string.Empty;//用于产品查询用的
            string strWhereCate = string.Empty;
            string strWhereTag = string.Empty;
            string strWhereBrand = string.Empty;
            
            for (int i = 0; i < repParent.Items.Count; i ++)
            {
                // Each checkbox's CssClass holds the ID written into the lists below.
                Repeater repChild = repParent.Items[i].FindControl("repChild") as Repeater;
                CheckBox cbxPCate = repParent.Items[i].FindControl("pCateItem") as CheckBox;
                // Checked children are added whether or not their parent is checked; a checked
                // parent also adds its own ID first.
                if (cbxPCate.Checked)
                {
                    strWhereCate += cbxPCate.CssClass + ",";
                    for (int j = 0; j < repChild.Items.Count; j++)
                    {
                        CheckBox cbxSCate = repChild.Items[j].FindControl("sCateItem") as CheckBox;
                        if (cbxSCate.Checked)
                        {
                            strWhereCate += cbxSCate.CssClass + ",";
                        }
                    }
                }
                else 
                {

                    for (int j = 0; j < repChild.Items.Count; j++)
                    {
                        CheckBox cbxSCate = repChild.Items[j].FindControl("sCateItem") as CheckBox;
                        if (cbxSCate.Checked)
                        {
                            strWhereCate += cbxSCate.CssClass + ",";
                        }
                    }
                }
            }
            // Trim(',') removes the trailing comma left by the loop, e.g. "3,12," becomes "3,12".
            strWhereCate = strWhereCate.Trim(',');

            for (int i = 0; i < repBrand.Items.Count; i++)
            {                
                CheckBox cbxBrand = repBrand.Items[i].FindControl("brandItem") as CheckBox;
                if (cbxBrand.Checked)
                {
                    strWhereBrand += cbxBrand.CssClass + ",";
                }
            }
            strWhereBrand = strWhereBrand.Trim(',');

            for (int i = 0; i < repTag.Items.Count; i++)
            {              
                CheckBox cbxTag = repTag.Items[i].FindControl("tagItem") as CheckBox;
                if (cbxTag.Checked)
                {
                    strWhereTag += cbxTag.CssClass + ",";
                }
            }
            strWhereTag = strWhereTag.Trim(',');

            // The three lists are joined by semicolons and may be empty, e.g. "3,12;5;" when no
            // tag is ticked, or ";;" when nothing is ticked.
            strSiteSelect = strWhereCate + ";" + strWhereBrand + ";" + strWhereTag;

            // Non-empty lists are joined with OR, e.g. "categoryID in(3,12) or brandID in(5)";
            // with nothing ticked SiteWhere is empty.
            if (!strWhereCate.IsNullOrEmpty())
            {
                strSQLWhere = "categoryID in(" + strWhereCate + ")";
            }
            if (!strWhereBrand.IsNullOrEmpty())
            {
                if (strSQLWhere!="")
                {
                    strSQLWhere += " or brandID in(" + strWhereBrand + ")";
                }
                else
                {
                    strSQLWhere = "brandID in(" + strWhereBrand + ")";
                }
            }
            if (!strWhereTag.IsNullOrEmpty())
            {
                if (strSQLWhere!="")
                {
                    strSQLWhere += " or tagID in(" + strWhereTag + ")";
                }
                else
                {
                    strSQLWhere = "tagID in(" + strWhereTag + ")";
                }
            }
            siteObj.SiteSelect = strSiteSelect;
            siteObj.SiteWhere = strSQLWhere;
        }
        #endregion
    }
}
