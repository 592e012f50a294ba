<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.paymentList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>支付方式</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>支付方式</h3>
    <p>添加：<a href="payments/deposit.aspx">预存款支付</a> <a href="payments/bill99.aspx">快钱</a> <a href="payments/payPal.aspx">PayPal</a></p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>编号</th><th>名称</th><th>接口</th><th>币种</th><th>手续费</th><th>默认</th><th>排序</th><th>操作</th></tr>
                <asp:Repeater ID="repPayment" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("paymentID") %></td>
                            <td><%# Eval("paymentName") %></td>
                            <td><%# Eval("interfaceMode") %></td>
                            <td><%# Eval("payCurrency") %></td>
                            <td><%# Eval("payFee") %></td>
                            <td><asp:CheckBox ID="chkDefault" runat="server" AutoPostBack="true" CssClass='<%# Eval("paymentID") %>' Checked='<%# Convert.ToBoolean(Eval("isDefault")) %>' OnCheckedChanged="chkDefault_CheckedChanged" /></td>
                            <td><asp:ImageButton ID="ibtnUP" runat="server" AlternateText="↑" ToolTip="上移" CommandName='<%# Eval("paymentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                <asp:ImageButton ID="ibtnDown" runat="server" AlternateText="↓" ToolTip="下移" CommandName='<%# Eval("paymentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" /></td>
                            <td><%# Array.IndexOf(new string[] { "bill99", "deposit", "payPal" }, Eval("interfaceMode").ToString()) >= 0 ? "<a href='payments/" + Eval("interfaceMode") + ".aspx?pid=" + Server.UrlEncode(Eval("paymentID").ToString()) + "'>修改</a>" : "" %>
                                <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("paymentID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除此支付方式？');">删除</asp:LinkButton></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
