<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.adminPageBase" %>
<%@ Assembly Name="Shop.DAL" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="System.Data.SqlClient" %>
<%@ Import Namespace="Shop.BLL" %>
<%@ Import Namespace="Shop.Model" %>
<script runat="server">
    // The waybill printout printExpress.aspx sends the admin to: the shown labels of the chosen
    // waybill template (kdtype) at the positions set in expressBillContent.aspx, filled with the
    // recipient from the query string and the chosen sender (from).
    protected override void OnPreInit(EventArgs e)
    {
        base.OnPreInit(e);
        adminPowerID = "p1";
    }

    protected string billStyle = string.Empty;
    protected List<ExpressBillPosition> labels = new List<ExpressBillPosition>();
    protected SenderInfo senderInfo = new SenderInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        int kdType;
        int.TryParse(Request.QueryString["kdtype"], out kdType);
        int fromID;
        int.TryParse(Request.QueryString["from"], out fromID);

        ExpressBill bill = new ExpressBill();
        new ExpressBillBLL().Find(bill, "expressBillID=@expressBillID", new SqlParameter("@expressBillID", kdType));
        billStyle = bill.CssStyle ?? "";
        new ExpressBillPositionBLL().Find(labels, "expressBillID=@expressBillID and isShow=1", new SqlParameter("@expressBillID", kdType));
        new SenderInfoBLL().Find(senderInfo, "GUIDCode=@GUIDCode", new SqlParameter("@GUIDCode", fromID));
    }

    // The text of one label: a custom label prints its own content, a sender label the sender's
    // data, a recipient label the query string value of its order field.
    protected string labelText(ExpressBillPosition label)
    {
        if (label.IsCustom)
        {
            return label.CusDefaultValue;
        }
        switch (label.OrderFieldName)
        {
            case "senderName":
                return senderInfo.Sender;
            case "senderAddress":
                return senderInfo.SenderProvince + senderInfo.SenderCity + senderInfo.SenderAddress;
            case "senderPhone":
                return (senderInfo.SenderTel + " " + senderInfo.SenderMobil).Trim();
            case "firstName":
                return Request.QueryString["firstName"] + " " + Request.QueryString["lastName"];
        }
        return Request.QueryString[label.OrderFieldName ?? ""];
    }
</script>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>打印快递单</title>
    <style type="text/css">
        @media print { .noPrint { display: none; } }
        #bill div { position: absolute; white-space: nowrap; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <p class="noPrint"><input type="button" value="打印" onclick="window.print()" />
        <a href="javascript:history.back();">返回</a></p>
    <div id="bill" style="<%= HttpUtility.HtmlAttributeEncode(billStyle) %>;position:relative;">
        <% foreach (ExpressBillPosition label in labels) { %>
        <div style="<%= HttpUtility.HtmlAttributeEncode(label.PointCoord) %>"><%= HttpUtility.HtmlEncode(labelText(label)) %></div>
        <% } %>
    </div>
    </form>
</body>
</html>
