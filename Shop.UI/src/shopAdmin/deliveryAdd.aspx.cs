/*
 * Admin form that creates a delivery method from a shipping company, a name, base and additional
 * weight fees, optional insurance, and either one fee for all regions or fees per region. On save,
 * checkData validates the inputs and getDeliveryID picks the next five-digit ID. One transaction
 * then clears other defaults if needed, inserts the fee rows and inserts the delivery record, and
 * any error rolls all of it back. The region picker is a nested repeater fed by a fixed list of
 * comma-separated country groups. The chosen regions and their fees come back encoded in
 * hidDesignatedArea.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using Common.Utility;
using System.Data.SqlClient;
using System.Collections.Generic;
using CKEditor.NET;
using CKFinder;

namespace Shop.UI.shopAdmin
{
	public class deliveryAdd : adminPageBase
	{
		protected HtmlHead Head1;
		protected HtmlForm form1;
		protected DropDownList ddlExpress;
		protected Label lblExpress;
		protected TextBox tbDeliveryName;
		protected Label lblDeliveryName;
		protected RadioButton rbtnAllSame;
		protected RadioButton rbtnAreaFee;
		protected DropDownList ddlBaseWeight;
		protected DropDownList ddlRelWeight;
		protected CheckBox chkIsInsure;
		protected TextBox tbInsureRate;
		protected Label lblInsureRate;
		protected TextBox tbDecMinInsureFee;
		protected Label lblDecMinInsureFee;
		protected TextBox tbDecBaseFee;
		protected Label lblDecBaseFee;
		protected TextBox tbDecRelFee;
		protected Label lblDecRelFee;
		protected CheckBox chkHdfk;
		protected CheckBox chkDefault;
		protected TextBox tbDefault1;
		protected Label lblDefault1;
		protected TextBox tbDefault2;
		protected Label lblDefault2;
		protected TextBox tbShippingRegion;
		protected TextBox tb1;
		protected TextBox tb2;
		protected CheckBox chkHdfk1;
		protected CheckBox chkIsDefault;
		protected CKEditorControl fckDeliveryBrief;
		protected LinkButton lbtnSave;
		protected Repeater repProvince;
		protected HiddenField hidDesignatedArea;

		protected void Page_Load(object sender, EventArgs e)
		{
			if(!IsPostBack)
			{
				bindDdlExpress();
				initProvince();
				
			}
			// The editor settings are applied on every request, postbacks included, not only on
			// first load.
			fckDeliveryBrief.DisableNativeSpellChecker = false;
			fckDeliveryBrief.ScaytAutoStartup = false;
			fckDeliveryBrief.Skin = "kama";

			// The CKFinder file browser is attached only while the session holds an adminID.
			if( Session["adminID"]!=null )
			{
				FileBrowser _fileBrowser = new FileBrowser();
				_fileBrowser.BasePath = "../dsfinder/";
				_fileBrowser.SetupCKEditor(fckDeliveryBrief);
			}


			showMessageBox();
		}


		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			adminPowerID = "p8";
		}

		/// <summary>
		/// Fourteen rows, each holding up to five names in one comma-separated string;
		/// repProvince_ItemDataBound splits each row into its inner repeater.
		/// </summary>
		private void initProvince()
		{
			DataTable provinceDt = new DataTable();
			provinceDt.Columns.Add("ProvinceNames");
			DataRow row = provinceDt.NewRow();
			row["ProvinceNames"] ="All,Agentina,Albania,Andorra,Armenia";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Australia,Austria,Belgium,Bosnia And Herzegowina,Bulgaria";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Brazil,Russian Federation,Cambodia,Canada,Croatia";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Cyprus,Czech Republic,Denmark,Estonia";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Finland,France,Germany,Greece,Hong Kong";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Hungary,Iceland,Indonesia,Ireland,Israel";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Italy,Japan,Jordan,Latvia,Lithuania";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Luxembourg,New Zealand,Norway,Macedonia,Malaysia";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Malta,Moldova,Monaco,Mongolia,Myanmar";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Oman,Philippines,Poland,Portugal,Qatar";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Romania,Saudi Arabia,Serbia And Montenegro,Singapore,Slovenia";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="South Korea,Spain,Sweden,Switzerland,Netherlands";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="Taiwan Of China,Thailand,Turkey,Ukraine,United Arab Emirates";
			provinceDt.Rows.Add(row);

			row = provinceDt.NewRow();
			row["ProvinceNames"] ="United Kingdom";
			provinceDt.Rows.Add(row);

			repProvince.DataSource = provinceDt;
			repProvince.DataBind();
			
		}

		protected void repProvince_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Header, footer and separator items carry no lblProvinceNames, so only data items are
			// handled.
			if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Label lblName = e.Item.FindControl("lblProvinceNames") as Label;
				
				// Relies on the label already holding the row's ProvinceNames string. Empty pieces
				// are skipped, so "A,,B" yields two rows.
				string [] names = lblName.Text.Split(',');
				DataTable dt = new DataTable();
				dt.Columns.Add("provinceName");
				DataRow row ;
				foreach (string name in names)
				{
					if (!name.IsNullOrEmpty())
					{
						
						row = dt.NewRow();
						row["provinceName"] = name;
						dt.Rows.Add(row);
						
					}
				}
				Repeater repName = e.Item.FindControl("repProvinceName") as Repeater;
				repName.DataSource = dt;
				repName.DataBind();
			
			}
		}

		private void bindDdlExpress()
		{
			DeliveryCompanyBLL bll = new DeliveryCompanyBLL();
			DataTable dt = bll.GetDataTable();
			ddlExpress.DataSource = dt;
			ddlExpress.DataTextField = "expressName";
			// checkData treats SelectedIndex 0 as no company chosen.
			ddlExpress.DataValueField = "expressID";
			ddlExpress.DataBind();
		}

		protected void lbtnSave_Click(object sender, EventArgs e)
		{
			// checkData returns true when it finds an error; the error text is then already in the
			// labels, so the save stops.
			if (checkData())
			{
				return ;
			}
			

			string deliveryName = tbDeliveryName.Text.Trim();
			string expressID = ddlExpress.SelectedValue.Trim();
			string baseWeight = ddlBaseWeight.SelectedValue.Trim();
			string baseFee = tbDecBaseFee.Text.Trim();
			string relWeight = ddlRelWeight.SelectedValue.Trim();
			string relFee = tbDecRelFee.Text.Trim();
			int insureRate = 0;
			decimal minInsureFee = 0;
			
			// When insurance is unchecked, both the rate and the minimum fee stay 0 on every fee
			// row.
			if (chkIsInsure.Checked)
			{
				insureRate = tbInsureRate.Text.Trim().ToInt();
				minInsureFee = tbDecMinInsureFee.Text.Trim().ToDecimal();
			}
			string deliveryBrief = fckDeliveryBrief.Text;

			DeliveryManagerBLL deliveryManagerBll = new DeliveryManagerBLL();
			DeliveryManager deliveryManagerModel = new DeliveryManager();
			// The ID is taken by a separate query before the transaction starts, and every fee row
			// below reuses it.
			deliveryManagerModel.DeliveryID = getDeliveryID();
			deliveryManagerModel.DeliveryName = deliveryName;
			deliveryManagerModel.ExpressID = expressID;
			deliveryManagerModel.DeliveryBrief = deliveryBrief;
			deliveryManagerModel.IsTrash = false;
			deliveryManagerModel.IsDefault = chkIsDefault.Checked;
			TransactionManager tm = new TransactionManager();
			DeliveryFeeBLL deliveryFeeBll = new DeliveryFeeBLL();

			try
			{
				tm.BeginTransaction();
				
				// Clears isDefault on every existing method, so after commit only the new one is
				// marked default.
				if (deliveryManagerModel.IsDefault)
				{
					//取消其它方式的默认设置
					string sql2 = "update shop_deliveryManager set isDefault = 0";
					deliveryManagerBll.ExecuteNonQuery(tm,sql2);
				}

				// A single fee row with empty State and SubItem 0 covers every region.
				if (rbtnAllSame.Checked)
				{
					DeliveryFee deliveryFeeModel = new DeliveryFee();
					deliveryFeeModel.BaseFee = baseFee.ToDecimal();
					deliveryFeeModel.BaseWeight = baseWeight.ToInt();
					deliveryFeeModel.City = "";
					deliveryFeeModel.DeliveryID = deliveryManagerModel.DeliveryID;
					deliveryFeeModel.InsureRate = insureRate;
					deliveryFeeModel.IsCOD = chkHdfk.Checked;
					deliveryFeeModel.IsDefaultFee = false;
					deliveryFeeModel.MinInsureFee = minInsureFee;
					deliveryFeeModel.State = "";
					deliveryFeeModel.RelFee = relFee.ToDecimal();
					deliveryFeeModel.RelWeight = relWeight.ToInt();
					deliveryFeeModel.IsAllSame = true;
					deliveryFeeModel.SubItem = 0;
					deliveryFeeModel.IsCOD = chkHdfk.Checked;
					deliveryFeeBll.Insert(tm,deliveryFeeModel);
				}
				else
				{
					List<DeliveryFee> listFees = new List<DeliveryFee>() ;
					
				
					// The hidden value is parsed as groups separated by '!', each
					// "regions|baseFee|relFee|cod", with comma-separated regions. For example,
					// "France,Spain|10|5|1!Japan|20|8|0" gives France and Spain as SubItem 1 with
					// fees 10/5 and COD on, and Japan as SubItem 2 with fees 20/8 and COD off.
					if (!hidDesignatedArea.Value.IsNullOrEmpty())
					{
						int i = 1;
						string [] itemArray = hidDesignatedArea.Value.Split('!');
						foreach (string item in itemArray)
						{
							string[] sArray = item.Split('|');
							string[] mArray = sArray[0].Split(',');
							foreach (string m in mArray)
							{
								if (!m.IsNullOrEmpty())
								{
									DeliveryFee model = new DeliveryFee();
									model.State = m;
									model.BaseFee = sArray[1].ToDecimal();
									model.BaseWeight = baseWeight.ToInt();
									model.City = "";
									model.DeliveryID = deliveryManagerModel.DeliveryID;
									model.InsureRate = insureRate;
									model.IsAllSame = false;
									// Only the exact string "1" turns cash on delivery on.
									model.IsCOD = (sArray[3] == "1" ? true : false);
									model.IsDefaultFee = false;
									model.MinInsureFee = minInsureFee;
									model.RelFee = sArray[2].ToDecimal();
									model.RelWeight = relWeight.ToInt();
									model.SubItem = i;
									listFees.Add(model);
								}
							}
							// The group counter advances once per group, even when a group has no
							// non-empty region.
							i++;
						}
					}
					
					//默认运送方式的模型
					DeliveryFee deliveryFeeModelDefault;
					// Adds one extra row flagged IsDefaultFee, with empty State, COD off and fees
					// from tbDefault1 and tbDefault2.
					if(chkDefault.Checked)
					{
						deliveryFeeModelDefault = new DeliveryFee();
						deliveryFeeModelDefault.State = "";
						deliveryFeeModelDefault.BaseFee = tbDefault1.Text.ToDecimal();
						deliveryFeeModelDefault.BaseWeight = baseWeight.ToInt();
						deliveryFeeModelDefault.City = "";
						deliveryFeeModelDefault.DeliveryID = deliveryManagerModel.DeliveryID;
						deliveryFeeModelDefault.InsureRate = insureRate;
						deliveryFeeModelDefault.IsAllSame = false;
						deliveryFeeModelDefault.IsCOD = false;
						deliveryFeeModelDefault.IsDefaultFee = true;
						deliveryFeeModelDefault.MinInsureFee = minInsureFee;
						deliveryFeeModelDefault.RelFee = tbDefault2.Text.ToDecimal();
						deliveryFeeModelDefault.RelWeight = relWeight.ToInt();
						deliveryFeeModelDefault.SubItem = 0;
						listFees.Add(deliveryFeeModelDefault);
					}
					
					// Called even when the list is empty, which happens when no area was
					// designated and no default fee was checked.
					deliveryFeeBll.Insert(tm,listFees);
				}
				// The delivery record goes in after its fee rows, and the commit covers both.
				deliveryManagerBll.Insert(tm,deliveryManagerModel);
				tm.Commit();
				writeMessage("添加成功");
				writeLog("添加配送方式" + deliveryManagerModel.DeliveryID + "成功");
			}
			catch(Exception )
			{
				// The rollback also undoes the isDefault reset on the other methods.
				tm.Rollback();
				writeMessage("添加失败");
				writeLog("添加配送方式" + deliveryManagerModel.DeliveryID + "失败");
			}
			// The page reloads its own URL whether the save succeeded or failed, so the form
			// starts empty again.
			Response.Redirect(Request.RawUrl);
		}
		/// <summary>
		/// Takes the highest existing deliveryID plus one, padded to five digits. An empty table
		/// gives 0 and then "00001"; a maximum of 42 gives "00043". Values above 99999 get more
		/// than five digits.
		/// </summary>
		private string getDeliveryID()
		{
			//新配送ID为ID最大值+1，前面加0补全5位
			string strDeliveryID = string.Empty;
			int intMaxSubjectID = 0;
            string sql = "select isnull( max(deliveryID),0) from shop_deliveryManager";
            DeliveryManagerBLL bll = new DeliveryManagerBLL();
			intMaxSubjectID = bll.ExecuteScalar(sql).ToString().ToInt();
			intMaxSubjectID ++;
            strDeliveryID = intMaxSubjectID.ToString("00000");
			return strDeliveryID;
		}

		/// <summary>
		/// Returns true if any check fails. Each label is cleared before its own check, and money
		/// fields are checked only when they are not empty, so blank fees pass.
		/// </summary>
		public bool checkData()
		{
			bool blCheck = false;

			lblExpress.Text = "";
			if (ddlExpress.SelectedIndex == 0)
			{
				lblExpress.Text = "*请选择物流公司";
				blCheck = true;
			}
			
			lblDeliveryName.Text = "";
			if (tbDeliveryName.Text.Trim().IsNullOrEmpty())
			{
				lblDeliveryName.Text = "*配送方式不能为空";
				blCheck = true;
			}
			if (chkIsInsure.Checked)
			{
				lblInsureRate.Text = "";
				if (!tbInsureRate.Text.Trim().IsNullOrEmpty())
				{
					if (!tbInsureRate.Text.Trim().IsMoney())
					{
						lblInsureRate.Text = "*费率格式不正确";
						blCheck = true;
					}
				}
				lblDecMinInsureFee.Text = "";
				if (!tbDecMinInsureFee.Text.Trim().IsNullOrEmpty())
				{
					if (!tbDecMinInsureFee.Text.Trim().IsMoney())
					{
						lblDecMinInsureFee.Text = "*最低保价金额格式不正确";
						blCheck = true;
					}
				}
			}
			if (rbtnAllSame.Checked)
			{
				lblDecBaseFee.Text = "";
				if (!tbDecBaseFee.Text.Trim().IsNullOrEmpty())
				{
					if (!tbDecBaseFee.Text.Trim().IsMoney())
					{
						lblDecBaseFee.Text = "*首重费用格式不正确";
						blCheck = true;
					}
				}
				lblDecRelFee.Text = "";
				if (!tbDecRelFee.Text.Trim().IsNullOrEmpty())
				{
					if (!tbDecRelFee.Text.Trim().IsMoney())
					{
						lblDecRelFee.Text = "*续重费用格式不正确";
						blCheck = true;
					}
				}
			}
			if (chkDefault.Checked)
			{
				lblDefault1.Text = "";
				if (!tbDefault1.Text.Trim().IsNullOrEmpty())
				{
					if (!tbDefault1.Text.Trim().IsMoney())
					{
						lblDefault1.Text = "*首重费用格式不正确";
						blCheck = true;
					}
				}
				lblDefault2.Text = "";
				// The additional-weight default fee uses the same IsMoney rule as the other fee
				// fields.
				if (!tbDefault2.Text.Trim().IsNullOrEmpty())
				{
					if (!tbDefault2.Text.Trim().IsMoney())
					{
						lblDefault2.Text = "*续重费用格式不正确";
						blCheck = true;
					}
				}
			}
			return blCheck;
		}

	}
}
