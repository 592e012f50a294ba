<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.accountReport" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>预存款报表</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>预存款报表</h3>
    <p>从 <asp:TextBox ID="tbStartDate" runat="server" onclick="pickDate(this)"></asp:TextBox>
        到 <asp:TextBox ID="tbEndDate" runat="server" onclick="pickDate(this)"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">查询</asp:LinkButton>
        <asp:LinkButton ID="lbtnExport" runat="server" OnClick="lbtnExport_Click">导出</asp:LinkButton></p>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><th>时间</th><th>会员名</th><th>充值</th><th>消费</th><th>余额</th><th>订单号</th><th>经手人</th><th>备注</th></tr>
        <asp:Repeater ID="repAccount" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("occurTime") %></td>
                    <td><%# Eval("memberID") %></td>
                    <td><%# Eval("recharge", "{0:0.00}") %></td>
                    <td><%# Eval("consume", "{0:0.00}") %></td>
                    <td><%# Eval("balance", "{0:0.00}") %></td>
                    <td><%# Eval("orderID") %></td>
                    <td><%# Eval("handler") %></td>
                    <td><%# Eval("remark") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
        <tr><td colspan="2">本页合计</td><td><asp:Literal ID="litWebRecharge" runat="server"></asp:Literal></td>
            <td><asp:Literal ID="litWebConsume" runat="server"></asp:Literal></td>
            <td><asp:Literal ID="litWebBalance" runat="server"></asp:Literal></td><td colspan="3"></td></tr>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
