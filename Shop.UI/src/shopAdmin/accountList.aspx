<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.accountList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>预存款账户</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>预存款账户</h3>
    <p>会员名：<asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">搜索</asp:LinkButton>
        <asp:LinkButton ID="lbtnExport" runat="server" OnClick="lbtnExport_Click">导出</asp:LinkButton>
        <a href="accountReport.aspx">预存款报表</a></p>
    <p>截至 <asp:Literal ID="litDate" runat="server"></asp:Literal>，全站充值 <asp:Literal ID="litRechange" runat="server"></asp:Literal>，
        消费 <asp:Literal ID="litConsume" runat="server"></asp:Literal>，余额 <asp:Literal ID="litBalance" runat="server"></asp:Literal></p>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><th>会员名</th><th>充值</th><th>消费</th><th>余额</th><th>操作</th></tr>
        <asp:Repeater ID="repAccount" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("memberID") %></td>
                    <td><%# Eval("recharge", "{0:C}") %></td>
                    <td><%# Eval("consume", "{0:C}") %></td>
                    <td><%# Eval("balance", "{0:C}") %></td>
                    <td><a href='accountInfo.aspx?id=<%# Server.UrlEncode(Eval("memberID").ToString()) %>'>明细/充值</a>
                        <a href='printAccount.aspx?id=<%# Server.UrlEncode(Eval("memberID").ToString()) %>' target="_blank">打印对账单</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
        <tr><td>本页合计</td><td><asp:Literal ID="litWebRecharge" runat="server"></asp:Literal></td>
            <td><asp:Literal ID="litWebConsume" runat="server"></asp:Literal></td>
            <td><asp:Literal ID="litWebBalance" runat="server"></asp:Literal></td><td></td></tr>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
