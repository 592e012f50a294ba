<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.printAccount" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>打印对账单</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <style type="text/css">
        @media print { .noPrint { display: none; } }
        .title { font-size: <%= ddlTitleFontSize.SelectedValue %>; font-weight: <%= chkTitleBold.Checked ? "bold" : "normal" %>; }
        .head { font-size: <%= ddlHeadFontSize.SelectedValue %>; font-weight: <%= chkHeadBold.Checked ? "bold" : "normal" %>; }
        .content { font-size: <%= ddlContentFontSize.SelectedValue %>; font-weight: <%= chkContentBold.Checked ? "bold" : "normal" %>; }
    </style>
    <input type="hidden" id="HiddenCreator" runat="server" />
    <div class="noPrint">
        标题字号：<asp:DropDownList ID="ddlTitleFontSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTitleFontSize_SelectedIndexChanged"></asp:DropDownList>
        <asp:CheckBox ID="chkTitleBold" runat="server" Text="粗体" AutoPostBack="true" OnCheckedChanged="chkTitleBold_CheckedChanged" />
        <asp:CheckBox ID="chkLogo" runat="server" Text="Logo" Checked="true" AutoPostBack="true" OnCheckedChanged="chkLogo_CheckedChanged" />
        表头字号：<asp:DropDownList ID="ddlHeadFontSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlHeadFontSize_SelectedIndexChanged"></asp:DropDownList>
        <asp:CheckBox ID="chkHeadBold" runat="server" Text="粗体" AutoPostBack="true" OnCheckedChanged="chkHeadBold_CheckedChanged" />
        内容字号：<asp:DropDownList ID="ddlContentFontSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlContentFontSize_SelectedIndexChanged"></asp:DropDownList>
        <asp:CheckBox ID="chkContentBold" runat="server" Text="粗体" AutoPostBack="true" OnCheckedChanged="chkContentBold_CheckedChanged" />
        <asp:DropDownList ID="ddlPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPageSize_SelectedIndexChanged"></asp:DropDownList>
        <input type="button" value="打印" onclick="window.print()" />
    </div>
    <div style='display:<%= chkLogo.Checked ? "block" : "none" %>'><img id="imgLogo" runat="server" alt="logo" /></div>
    <p class="title">预存款对账单：<%= Server.HtmlEncode(Request.QueryString["id"] ?? "demo_member") %></p>
    <table border="1" cellspacing="0" cellpadding="3" width="100%">
        <tr class="head"><th>时间</th><th>充值</th><th>消费</th><th>余额</th><th>订单号</th><th>备注</th></tr>
        <asp:Repeater ID="repAccount" runat="server">
            <ItemTemplate>
                <tr class="content">
                    <td><%# Eval("occurTime", "{0:yyyy-MM-dd HH:mm}") %></td>
                    <td><%# Eval("txtRecharge") %></td>
                    <td><%# Eval("txtConsume") %></td>
                    <td><%# Eval("balance", "{0:C}") %></td>
                    <td><%# Eval("orderID") %></td>
                    <td><%# Eval("remark") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div class="noPrint"><webdiyer:AspNetPager ID="netPager" runat="server" /></div>
    </form>
</body>
</html>
