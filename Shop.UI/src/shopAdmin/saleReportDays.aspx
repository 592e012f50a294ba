<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.saleReportDays" %>
<%@ Register Assembly="DundasWebChart" Namespace="Dundas.Charting.WebControl" TagPrefix="DCWC" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>日销售报表</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>日销售报表</h3>
    <p>从 <asp:TextBox ID="tbStarTime" runat="server" onclick="pickDate(this)"></asp:TextBox>
        到 <asp:TextBox ID="tbEndTime" runat="server" onclick="pickDate(this)"></asp:TextBox>
        <asp:ImageButton ID="imgBtnZhu" runat="server" AlternateText="柱状图" ToolTip="柱状图" OnClick="imgBtnZhu_Click" />
        <asp:ImageButton ID="imgBtnZhe" runat="server" AlternateText="折线图" ToolTip="折线图" OnClick="imgBtnZhe_Click" />
        <asp:ImageButton ID="imgBtnBing" runat="server" AlternateText="饼图" ToolTip="饼图" OnClick="imgBtnBing_Click" />
        <asp:CheckBox ID="chkShowLine" runat="server" Text="显示曲线" AutoPostBack="true" OnCheckedChanged="chkShowLine_CheckedChanged" />
    </p>
    <DCWC:Chart ID="ReportMonths" runat="server">
        <Titles>
            <DCWC:Title Name="repTitle" />
        </Titles>
        <Series>
            <DCWC:Series Name="Series_Months" />
            <DCWC:Series Name="Series_MonthsLine" />
        </Series>
        <ChartAreas>
            <DCWC:ChartArea Name="Default" />
        </ChartAreas>
    </DCWC:Chart>
    </form>
</body>
</html>
