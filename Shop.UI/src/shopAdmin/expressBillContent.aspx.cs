/*
 * Edits the label layout printed on one express bill. The first load takes the bill id from "id",
 * defaulting to "1", and keeps it in a hidden field and in ViewState. It renders each visible
 * position row as a positioned div, presets font size and bold from the first row, and puts the
 * bill's CSS into a hidden field. Save parses the hidDivs string posted by client script and
 * updates each position. Add inserts a custom label from the hidden name and content fields. Both
 * handlers redirect back to the page.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class expressBillContent : adminPageBase
    {
        ///<summary>
        ///系统初始化
        ///</summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Request["id"] looks in the query string, then the form, cookies and server
                // variables.
                string strKdID = Request["id"] ?? "1";
                hidId.Value = strKdID;

                // The click handlers read the bill id from this ViewState copy after postback.
                ViewState["kdType"] = strKdID;
                init(strKdID);
                hidName.Value = "";
                hidContent.Value = "";
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1";
        }
        #region 私有成员
        private void init(string strKdID)
        {
            int intKdID;
            // A non-numeric id leaves intKdID at 0, so both queries ask for bill 0.
            int.TryParse(strKdID, out intKdID);
            ExpressBillPositionBLL bllExpressPs = new ExpressBillPositionBLL();
            DataTable dTable = new DataTable();
            //获取快递标签设置信息
            dTable = bllExpressPs.GetDataTable("expressBillID=" + intKdID);
            // Keeps only rows whose isShow value compares equal to 'True'.
            DataRow[] rows = dTable.Select("isShow='True'");
            string strItems = "<div id='divContent'>" + getDivs(rows) + "</div>";

            litDiv.Text = strItems;
            //填充字体大小
            if (rows.Length > 0)
            {
                // The stored size has no unit, so "pt" is appended to match the list's item
                // values, e.g. 12 becomes "12pt".
                ddlFontSize.SelectedIndex = ddlFontSize.Items.IndexOf(ddlFontSize.Items.FindByValue(rows[0]["fontSize"].ToString() + "pt"));
                //填充是否加粗
                chkFontWeight.Checked = bool.Parse(rows[0]["isBold"].ToString());
            }
            //获取快递单样式
            ExpressBillBLL bllExpress = new ExpressBillBLL();
            string strSql = "select cssStyle from shop_expressBill where expressBillID=" + intKdID;
            string mename = Convert.ToString(bllExpress.ExecuteScalar(strSql));
            //设置快递单样式
            hidDivStyle.Value = mename;
        }
        //获取所有div
        private string getDivs(DataRow[] rows)
        {
            StringBuilder sbDivs = new StringBuilder();
            string strGuidCode;
            string strPointCoord;
            foreach (DataRow row in rows)
            {
                //快递标签内容
                strGuidCode = row["GUIDCode"].ToString();
                //快递标签坐标
                strPointCoord = row["pointCoord"].ToString();
                sbDivs.Append("<div id='");
                sbDivs.Append(strGuidCode + "' ");
                sbDivs.Append("style='");
                sbDivs.Append(HttpUtility.HtmlEncode(strPointCoord) + "'>");
                sbDivs.Append(HttpUtility.HtmlEncode(row["expressContName"].ToString()));
                sbDivs.Append("<span class='contentspan' onclick=\"closeSpan('" + strGuidCode + "')\"></span></div>");

            }

            return sbDivs.ToString();
        }
        #endregion

        protected void linBtnSaveDiv_Click(object sender, EventArgs e)
        {
            ExpressBillPositionBLL bllExpressPs = new ExpressBillPositionBLL();
            List<ExpressBillPosition> listExpressPs = new List<ExpressBillPosition>();
            // hidDivs holds records separated by '|', each with fields joined by "{}": GUIDCode,
            // style, isShow, name, e.g. "12{}top:1px;{}True{}Name|13{}...".
            string strHidden = hidDivs.Value.Trim(new char[] { '|' });
            string strDivs = strHidden.Trim(new char[] { '|' });
            string[] arrDivs = strDivs.Split(new char[] { '|' });
            foreach (string strDiv in arrDivs)
            {
                if (strDiv.Trim() != "")
                {
                    // Every non-blank record must have at least four fields, or the indexing below
                    // throws.
                    string[] arrDivAttr = Regex.Split(strDiv, "{}");
                    string strGUIDCode = arrDivAttr[0];
                    string strPointCoord = arrDivAttr[1];
                    string strIsShow = arrDivAttr[2];
                    string strExpressContName = arrDivAttr[3];
                    ExpressBillPosition ebPosition = new ExpressBillPosition();
                    int intGUIDCode;
                    int.TryParse(strGUIDCode, out intGUIDCode);
                    string strwhere = "GUIDCode=" + intGUIDCode;
                    // Loads the stored row first, so fields not set here keep their saved values;
                    // a non-numeric GUID becomes 0.
                    bllExpressPs.Find(ebPosition, strwhere);
                    ebPosition.ExpressBillID = ViewState["kdType"].ToString().ToInt();
                    ebPosition.ExpressContName = strExpressContName;
                    ebPosition.IsShow = bool.Parse(strIsShow);
                    ebPosition.PointCoord = strPointCoord;
                    // The page-wide bold and size settings are copied onto every record.
                    ebPosition.IsBold = chkFontWeight.Checked;
                    // The selected value such as "12pt" is stored as 12.
                    ebPosition.FontSize = ddlFontSize.Value.Replace("pt", "").ToInt();

                    listExpressPs.Add(ebPosition);
                }
            }
            try
            {
                // All parsed records are updated in one call; an exception shows the failure
                // message.
                bllExpressPs.Update(listExpressPs);
                writeMessage("保存成功");
                writeLog("保存订单打印设置成功");
            }
            catch
            {
                writeMessage("保存失败");
                writeLog("保存订单打印设置失败");
            }
            Response.Redirect(Request.RawUrl);
        }
        protected void linBtnAddDiv_Click(object sender, EventArgs e)
        {
            // Name and content come from hidden fields filled by client script; on an empty value
            // the error label is set and no redirect follows, so the label stays visible.
            if (hidName.Value.Trim().IsNullOrEmpty())
            {
                lblName.Text = "*名称为空";
                return;
            }
            if (hidContent.Value.Trim().IsNullOrEmpty())
            {
                lblContent.Text = "*内容为空";
                return;
            }

            ExpressBillPositionBLL bllExpressPs = new ExpressBillPositionBLL();
            ExpressBillPosition ebPosition = new ExpressBillPosition();
            ebPosition.ExpressBillID = ViewState["kdType"].ToString().ToInt();
            ebPosition.ExpressContName = hidName.Value.Trim();
            ebPosition.IsCustom = true;
            ebPosition.IsReceipt = null;
            ebPosition.IsShow = true;
            ebPosition.OrderFieldName = "";
            string fw = "normal";
            string fs = ddlFontSize.Value;
            if (chkFontWeight.Checked)
            {
                fw = "bold";
            }
            // A new label starts at a fixed position, with size and weight inlined, e.g. "12pt"
            // and bold give "top: 18px; left: 366px;font-size:12pt;font-weight:bold;".
            ebPosition.PointCoord = "top: 18px; left: 366px;font-size:" + fs + ";font-weight:" + fw + ";";
            ebPosition.FontSize = ddlFontSize.Value.Replace("pt", "").ToInt();
            ebPosition.IsBold = chkFontWeight.Checked;
            ebPosition.CusDefaultValue = hidContent.Value.Trim();


            try
            {
                bllExpressPs.Insert(ebPosition);
                // The hidden values are cleared only after a successful insert.
                hidName.Value = "";
                hidContent.Value = "";
                writeMessage("添加成功");
                writeLog("添加订单标签设置成功");
            }
            catch
            {
                writeMessage("添加失败");
                writeLog("添加订单标签设置失败");
            }


            Response.Redirect(Request.RawUrl);
        }
    }
}
