<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.accountInfo" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>会员预存款</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>会员预存款：<%= Server.HtmlEncode(Request.QueryString["id"] ?? "") %></h3>
    <p>当前余额：<asp:Literal ID="litAccountBalance" runat="server"></asp:Literal></p>
    <p>变更金额（正数为充值，负数为退款）：<asp:TextBox ID="tbAccountBalanceAdd" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbAccountBalanceAdd"
            ValidationExpression="^-?\d+(\.\d{1,2})?$" ErrorMessage="*金额格式不对" CssClass="tip" Display="Dynamic"></asp:RegularExpressionValidator>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbAccountBalanceAdd"
            ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></p>
    <p>备注：<asp:TextBox ID="tbAccountRemark" runat="server" Columns="50"></asp:TextBox></p>
    <p><asp:LinkButton ID="linkBtnAccount" runat="server" OnClick="linkBtnAccount_Click">保存</asp:LinkButton>
        <a href="accountList.aspx">返回账户列表</a>
        <a href='printAccount.aspx?id=<%= Server.UrlEncode(Request.QueryString["id"] ?? "") %>' target="_blank">打印对账单</a></p>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><th>时间</th><th>充值</th><th>消费</th><th>余额</th><th>订单号</th><th>经手人</th><th>备注</th></tr>
        <asp:Repeater ID="repAccount" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("occurTime") %></td>
                    <td><%# Eval("recharge", "{0:0.00}") %></td>
                    <td><%# Eval("consume", "{0:0.00}") %></td>
                    <td><%# Eval("balance", "{0:0.00}") %></td>
                    <td><%# Eval("orderID") %></td>
                    <td><%# Eval("handler") %></td>
                    <td><%# Eval("remark") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    <p>共 <asp:Literal ID="litTotalRecord" runat="server"></asp:Literal> 条记录；合计充值 <asp:Literal ID="litRecharge" runat="server"></asp:Literal>，
        消费 <asp:Literal ID="litConsume" runat="server"></asp:Literal>，余额 <asp:Literal ID="litBalance" runat="server"></asp:Literal></p>
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
