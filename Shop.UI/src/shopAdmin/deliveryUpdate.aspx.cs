/*
 * Edits one delivery method, named by the did query value, on an admin page with power ID p8. The
 * first request fills the courier list, the region picker repeaters and the form from the stored
 * DeliveryManager row and its DeliveryFee rows. Saving validates with checkData, then in one
 * transaction deletes all fee rows of the method, writes the new set, clears the default flag of
 * every method when this one becomes default, and updates the method row. Fee rows form either one
 * all-areas row, or area groups numbered by SubItem from 1 plus an optional other-areas row with
 * SubItem 0; area groups travel to and from the browser in hidDesignatedArea.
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
using Shop.BLL;
using Shop.Model;
using System.Collections.Generic;
using System.Text;
using Common.Utility;
using CKFinder;

namespace Shop.UI.shopAdmin
{
    public partial class deliveryUpdate : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a did value the page loads nothing and the editor below is left
            // unconfigured.
            String strDeliveryID = Request.QueryString["did"] ?? "";
            if (strDeliveryID == "")
            {
                return;
            }

            if (!IsPostBack)
            {
                bindDdlExpress();
                initProvince();
                initDelivery(strDeliveryID);
            }
            // Editor settings are applied on every request, not only the first; the file browser
            // is attached only while adminID is in session.
            this.fckDeliveryBrief.DisableNativeSpellChecker = false;
            this.fckDeliveryBrief.ScaytAutoStartup = false;
            this.fckDeliveryBrief.Skin = "kama";
            if (Session["adminID"] != null) { FileBrowser fileBrowser = new FileBrowser(); fileBrowser.BasePath = "../dsfinder/"; fileBrowser.SetupCKEditor(this.fckDeliveryBrief); }

            this.showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.adminPowerID = "p8";
        }

        //绑定省份下拉列表
        private void initProvince()
        {
            // Each row holds one comma-separated group of region names; repProvince shows one item
            // per group and repProvince_ItemDataBound splits it for the inner repeater.
            System.Data.DataTable dt = new DataTable();
            dt.Columns.Add("ProvinceNames");
            DataRow dr = dt.NewRow();
            dr["ProvinceNames"] = "All,Agentina,Albania,Andorra,Armenia";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Australia,Austria,Belgium,Bosnia And Herzegowina,Bulgaria";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Brazil,Russian Federation,Cambodia,Canada,Croatia";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Cyprus,Czech Republic,Denmark,Estonia";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Finland,France,Germany,Greece,Hong Kong";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Hungary,Iceland,Indonesia,Ireland,Israel";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Italy,Japan,Jordan,Latvia,Lithuania";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Luxembourg,New Zealand,Norway,Macedonia,Malaysia";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Malta,Moldova,Monaco,Mongolia,Myanmar";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Oman,Philippines,Poland,Portugal,Qatar";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Romania,Saudi Arabia,Serbia And Montenegro,Singapore,Slovenia";
            dt.Rows.Add(dr);


            dr = dt.NewRow();
            dr["ProvinceNames"] = "South Korea,Spain,Sweden,Switzerland,Netherlands";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "Taiwan Of China,Thailand,Turkey,Ukraine,United Arab Emirates";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["ProvinceNames"] = "United Kingdom";
            dt.Rows.Add(dr);


           
            repProvince.DataSource = dt;
            repProvince.DataBind();
        }

        //为每组地区绑定地区名称
        protected void repProvince_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items are skipped; only data items are expected to
            // contain lblProvinceNames and repProvinceName.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // ItemDataBound fires after the item's own bindings, so the label already has its
                // bound text, which is split here on commas.
                string strProvinceNames = (e.Item.FindControl("lblProvinceNames") as Label).Text;
                string[] sArray = strProvinceNames.Split(new char[] {','});
               
                DataTable dtprovinceNames = new DataTable();
                dtprovinceNames.Columns.Add("provinceName");
                DataRow dr;
                foreach (string s in sArray)
                {
                    // Empty pieces, such as from a doubled or trailing comma, are dropped.
                    if(!s.IsNullOrEmpty())
                    {
                        dr = dtprovinceNames.NewRow();
                        dr["provinceName"] = s;
                        dtprovinceNames.Rows.Add(dr);
                    }
                    
                }
                
                Repeater rpprovinceName = e.Item.FindControl("repProvinceName") as Repeater;
                rpprovinceName.DataSource = dtprovinceNames;
                rpprovinceName.DataBind();

            }
        }

        //绑定物流公司
        private void bindDdlExpress()
        {
            DeliveryCompanyBLL expressBLL = new DeliveryCompanyBLL();
            // checkData rejects SelectedIndex 0, so the first entry of this list counts as no
            // courier chosen.
            System.Data.DataTable dt = expressBLL.GetDataTable();
            ddlExpress.DataSource = dt;
            ddlExpress.DataTextField = "expressName";
            ddlExpress.DataValueField = "expressID";
            ddlExpress.DataBind();
        }

        //初始化配送方式
        private void initDelivery(string strDeliveryID)
        {
            this.lblDeliveryID.Text = strDeliveryID;
            // Quotes are doubled for the SQL literal; the same filter selects the method row here
            // and its fee rows below.
            string strWhere = "deliveryId = '" + strDeliveryID.Replace("'", "''") + "'";
            DeliveryManagerBLL deliveryBLL = new DeliveryManagerBLL();
            DeliveryManager delModel = new DeliveryManager();
            deliveryBLL.Find(delModel, strWhere);


            // Setting Text selects the list item whose value equals the stored express ID.
            this.ddlExpress.Text = delModel.ExpressID;
            this.tbDeliveryName.Text = delModel.DeliveryName;
            this.fckDeliveryBrief.Text = delModel.DeliveryBrief;
            this.chkIsDefault.Checked = delModel.IsDefault;


            // 重量及运费
            DeliveryFeeBLL feeBLL = new DeliveryFeeBLL();
            List<DeliveryFee> feeList = new List<DeliveryFee>();

            // Sorting by subItem ascending puts a SubItem 0 row first when one exists (the
            // all-areas or other-areas row) and leaves the highest group number last.
            feeBLL.Find(feeList, strWhere, "subItem asc");
            // No fee rows: the per-area option is preselected with every fee field empty.
            if (feeList.Count == 0)
            {
                this.rbtnAreaFee.Checked = true;
                return;
            }

            // Weights and insurance are read from the first row only, since lbtnSave writes the
            // same values into every row.
            this.ddlBaseWeight.SelectedValue = feeList[0].BaseWeight.ToString();
            this.ddlRelWeight.SelectedValue = feeList[0].RelWeight.ToString();
            // Insurance shows as on when either value is positive; saving with the box unchecked
            // stores both as 0.
            if (feeList[0].InsureRate > 0 || feeList[0].MinInsureFee > 0)
            {
                this.chkIsInsure.Checked = true;
                this.tbInsureRate.Text = feeList[0].InsureRate.ToString();
                this.tbDecMinInsureFee.Text = feeList[0].MinInsureFee.ToString("0.00");
            }

            if (feeList[0].IsAllSame)
            {
                tbDecBaseFee.Text = feeList[0].BaseFee.ToString("0.00");
                tbDecRelFee.Text = feeList[0].RelFee.ToString("0.00");
                chkHdfk.Checked = feeList[0].IsCOD;
                this.rbtnAllSame.Checked = true;
            }
            else
            {
                // Groups are numbered from 1 to the last row's SubItem; every number in that range
                // needs at least one row, because partFeeList[0] is read for each. With only the
                // other-areas row, iCount is 0 and the hidden field stays empty.
                int iCount = feeList[feeList.Count-1].SubItem;//分组数量
                StringBuilder sbAll = new StringBuilder();
                for (int i = 1; i <= iCount ; i++)
                {
                    // Fees and COD come from the group's first row; all its state names are joined
                    // with commas.
                    List<DeliveryFee> partFeeList = feeList.FindAll(delFee => delFee.SubItem == i);
                    String sState = String.Empty;
                    foreach(DeliveryFee fee in partFeeList)
                    {
                        sState +=fee.State + ",";
                    }
                    sState = sState.Trim(new char[]{','});
                    // Example: group 1 with France and Italy, base 10, extra 5 and COD on appends
                    // France,Italy|10.00|5.00|1! and the final Trim drops the trailing '!'.
                    sbAll.Append(sState + "|");
                    sbAll.Append(partFeeList[0].BaseFee.ToString("0.00") + "|");
                    sbAll.Append(partFeeList[0].RelFee.ToString("0.00") + "|");
                    sbAll.Append( partFeeList[0].IsCOD ? "1" : "0");
                    sbAll.Append("!");
                }

                this.hidDesignatedArea.Value = sbAll.ToString().Trim(new char[]{'!'});

                this.rbtnAreaFee.Checked = true;

                // Because of the sort, feeList[0] is the other-areas row when one was saved, and
                // its IsDefaultFee flag fills the default-fee fields.
                if (feeList[0].IsDefaultFee)
                {
                    this.tbDefault1.Text = feeList[0].BaseFee.ToString("0.00");
                    this.tbDefault2.Text = feeList[0].RelFee.ToString("0.00");
                    this.chkDefault.Checked = true;
                }
            }
        }

        protected void lbtnSave_Click(object sender, EventArgs e)
        {
            // checkData returns true when any field fails, so true means stop with the error
            // labels shown.
            if (this.checkData())//验证数据
            {
                return;
            }

            string strDeliveryName = this.tbDeliveryName.Text.Trim();
            string strExpressID = this.ddlExpress.SelectedValue.Trim();
            String strBaseWeight = this.ddlBaseWeight.SelectedValue.Trim();
            String strBaseFee = this.tbDecBaseFee.Text.Trim();
            String strRelWeight = this.ddlRelWeight.SelectedValue.Trim();
            String strRelFee = this.tbDecRelFee.Text.Trim();

            int iInsureRate = 0; 
            decimal decMinInsureFee = 0;
            if (this.chkIsInsure.Checked)
            {
                // Left at 0 when insurance is off, which initDelivery reads back as an unchecked
                // box.
                iInsureRate = this.tbInsureRate.Text.Trim().ToInt();
                decMinInsureFee = this.tbDecMinInsureFee.Text.Trim().ToDecimal();
            }
            string strDeliveryBrief = this.fckDeliveryBrief.Text;

            //创建前台对象
            DeliveryManagerBLL deliveryBLL = new DeliveryManagerBLL();
            DeliveryManager delModel = new DeliveryManager();

            string strWhere = "deliveryID='" + lblDeliveryID.Text.Trim().Replace("'", "''") + "'";
            // Loading the stored row first keeps properties not set below at their saved values
            // when Update writes the model back.
            deliveryBLL.Find(delModel, strWhere);


            // The ID comes from the label filled on the first load, so the save does not depend on
            // the query string.
            delModel.DeliveryID = lblDeliveryID.Text.Trim();
            delModel.DeliveryName = strDeliveryName;
            delModel.ExpressID = strExpressID;
            delModel.DeliveryBrief = strDeliveryBrief;
            delModel.IsTrash = false;
            delModel.IsDefault = this.chkIsDefault.Checked;

            TransactionManager myTransaction = new TransactionManager();
            DeliveryFeeBLL feeBLL = new DeliveryFeeBLL();

            // Reuses the escaped filter, so every fee row of this method is deleted and the full
            // set rebuilt from the form; saving replaces rather than merges.
            String sqlDel = "delete from shop_deliveryFee where " + strWhere;
            

            try
            {
                myTransaction.BeginTransaction();

                feeBLL.ExecuteNonQuery(myTransaction, sqlDel);
                // Clearing isDefault on every method first, then Update setting this one, leaves
                // this method as the single default when the box is checked.
                if (delModel.IsDefault)
                {
                    sqlDel = "update shop_deliveryManager set isDefault = 0";
                    deliveryBLL.ExecuteNonQuery(myTransaction, sqlDel);
                }

                // All-areas mode stores one row with empty State, SubItem 0 and IsAllSame true.
                if (rbtnAllSame.Checked)
                {
                    DeliveryFee feeObj = new DeliveryFee()
                    {
                        BaseFee = strBaseFee.ToDecimal(),
                        BaseWeight = strBaseWeight.ToInt(),
                        City = "",
                        DeliveryID = delModel.DeliveryID,
                        InsureRate = iInsureRate,                       
                        IsCOD = this.chkHdfk.Checked ,
                        IsDefaultFee = false,
                        MinInsureFee = decMinInsureFee,
                        State = "",  //省市
                        RelFee = strRelFee.ToDecimal(),
                        RelWeight = strRelWeight.ToInt(),
                        IsAllSame = true,
                        SubItem = 0
                    };
                    

                    feeBLL.Insert(myTransaction, feeObj);
                }
                else
                {
                    List<DeliveryFee> feeList = new List<DeliveryFee>();
                    if (!this.hidDesignatedArea.Value.IsNullOrEmpty())
                    {
                        int iSubItem = 1;
                        // Parses the format initDelivery wrote: for France,Italy|10.00|5.00|1 the
                        // parts are names, base fee, extra fee and COD flag, giving one row per
                        // name with SubItem set to the group's position from 1. A group with fewer
                        // than four parts throws, and the catch below rolls everything back.
                        String[] arrAll = this.hidDesignatedArea.Value.Split(new char[]{'!'});
                        foreach (String a in arrAll)
                        {
                            String[] arrParts = a.Split(new char[]{'|'});
                            String [] arrCityOrState = arrParts[0].Split(new char[] {','});
                            foreach (String sName in arrCityOrState)
                            {
                                if (!sName.IsNullOrEmpty())
                                {
                                    DeliveryFee feeObj = new DeliveryFee()
                                    {
                                        State = sName,
                                        BaseFee = arrParts[1].ToDecimal(),
                                        BaseWeight = strBaseWeight.ToInt(),
                                        City = "",
                                        DeliveryID = delModel.DeliveryID,
                                        InsureRate = iInsureRate,
                                        IsAllSame = false,
                                        IsCOD = arrParts[3] == "1" ? true : false,
                                        IsDefaultFee = false,
                                        MinInsureFee = decMinInsureFee,
                                        RelFee = arrParts[2].ToDecimal(),
                                        RelWeight = strRelWeight.ToInt(),
                                        SubItem = iSubItem
                                    };
                                    feeList.Add(feeObj);
                                }
                            }
                            // Counted per group, even one whose name list is empty, so numbers
                            // follow group position.
                            iSubItem++;
                        }
                    }
                    // The other-areas row has no state, SubItem 0 and IsDefaultFee true, which is
                    // how initDelivery recognises it.
                    if (this.chkDefault.Checked)
                    {
                        //其它地区
                        DeliveryFee feeObj = new DeliveryFee()
                        {
                            State = "",
                            BaseFee = this.tbDefault1.Text.ToDecimal(),
                            BaseWeight = strBaseWeight.ToInt(),
                            City = "",
                            DeliveryID = delModel.DeliveryID,
                            InsureRate = iInsureRate,
                            IsAllSame = false,
                            IsCOD = false,
                            IsDefaultFee = true,
                            MinInsureFee = decMinInsureFee,
                            RelFee = this.tbDefault2.Text.ToDecimal(),
                            RelWeight = strRelWeight.ToInt(),
                            SubItem = 0
                        };
                        feeList.Add(feeObj);
                    }
                    // The list is empty when there are no groups and no other-areas fee; the form
                    // then reopens in per-area mode with empty fields.
                    feeBLL.Insert(myTransaction, feeList);
                   
                }

                // The method row is written last, inside the same transaction as the fee rows and
                // the default reset.
                deliveryBLL.Update(myTransaction, delModel);
                myTransaction.Commit();
                this.writeMessage("修改成功");
                this.writeLog("修改配送方式" + delModel.DeliveryID + "成功");
            }
            catch
            {
                // Any failure, including a parse error, undoes the fee delete and the default
                // reset as well.
                myTransaction.Rollback();
                this.writeMessage("修改失败");
                this.writeLog("修改配送方式" + delModel.DeliveryID + "失败");
            }
            // Reloading the same URL runs a first-request load again, so the form shows what is
            // now stored.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Returns true when any check fails; each error label is cleared just before its test so
        /// old messages disappear. Empty money fields pass, and the insurance, all-areas and
        /// other-areas fields are tested only when their option is on; area groups in
        /// hidDesignatedArea are not checked here.
        /// </summary>
        public bool checkData()
        {
            bool bCheck = false;

            this.lblExpress.Text = "";//物流公司验证
            if (ddlExpress.SelectedIndex == 0)
            {
                this.lblExpress.Text = "*请选择物流公司";
                bCheck = true;
            }
            this.lblDeliveryName.Text = "";//配送方式验证
            if (this.tbDeliveryName.Text.Trim().IsNullOrEmpty())
            {
                this.lblDeliveryName.Text = "*配送方式不能为空";
                bCheck = true;
            }
            if (chkIsInsure.Checked)//保价验证
            {
                this.lblInsureRate.Text = "";
                if (!this.tbInsureRate.Text.Trim().IsNullOrEmpty() && !tbInsureRate.Text.Trim().IsMoney())
                {
                    this.lblInsureRate.Text = "*费率格式不正确";
                    bCheck = true;
                }

                this.lblDecMinInsureFee.Text = "";
                if (!tbDecMinInsureFee.Text.Trim().IsNullOrEmpty() && !tbDecMinInsureFee.Text.Trim().IsMoney())
                {
                    this.lblDecMinInsureFee.Text = "*最低保价金额格式不正确";
                    bCheck = true;
                }
            }
            //start 所有地区相同选项的验证
            if (rbtnAllSame.Checked)
            {
               
                this.lblDecBaseFee.Text = "";
                if (!this.tbDecBaseFee.Text.Trim().IsNullOrEmpty() && !this.tbDecBaseFee.Text.Trim().IsMoney())
                {
                    this.lblDecBaseFee.Text = "*首重费用格式不正确";
                    bCheck = true;
                }
                this.lblDecRelFee.Text = "";
                if (!this.tbDecRelFee.Text.Trim().IsNullOrEmpty() && !this.tbDecRelFee.Text.Trim().IsMoney())
                {
                    this.lblDecRelFee.Text = "*续重费用格式不正确";
                    bCheck = true;
                }
            }

            //其它地区验证
            if (this.chkDefault.Checked)
            {

                this.lblDefault1.Text = "";
                if (!this.tbDefault1.Text.Trim().IsNullOrEmpty() && !this.tbDefault1.Text.Trim().IsMoney())
                {
                    this.lblDefault1.Text = "*首重费用格式不正确";
                    bCheck = true;
                }
                this.lblDefault2.Text = "";
                if (!this.tbDefault2.Text.Trim().IsNullOrEmpty() && !this.tbDefault2.Text.Trim().IsMoney())
                {
                    this.lblDefault2.Text = "*续重费用格式不正确";
                    bCheck = true;
                }                
            }
            //end

            return bCheck;
        }
    }
}
