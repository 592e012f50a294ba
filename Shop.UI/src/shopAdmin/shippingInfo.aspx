<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.shippingInfo" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>发货单详情</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>发货单详情</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>发货单号</td><td><asp:Literal ID="Literal1" runat="server"></asp:Literal></td>
            <td>发货日期</td><td><asp:Literal ID="Literal2" runat="server"></asp:Literal></td></tr>
        <tr><td>订单号</td><td><asp:Literal ID="Literal3" runat="server"></asp:Literal></td>
            <td>会员名</td><td><asp:Literal ID="Literal4" runat="server"></asp:Literal></td></tr>
        <tr><td>收货人</td><td><asp:Literal ID="Literal5" runat="server"></asp:Literal></td>
            <td>电话</td><td><asp:Literal ID="Literal6" runat="server"></asp:Literal></td></tr>
        <tr><td>手机</td><td><asp:Literal ID="Literal7" runat="server"></asp:Literal></td>
            <td>邮编</td><td><asp:Literal ID="Literal8" runat="server"></asp:Literal></td></tr>
        <tr><td>地址</td><td colspan="3"><asp:Literal ID="Literal9" runat="server"></asp:Literal></td></tr>
        <tr><td>备注</td><td colspan="3"><asp:Literal ID="Literal10" runat="server"></asp:Literal></td></tr>
    </table>
    <h4>发货商品</h4>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><th>序号</th><th>商品编号</th><th>商品名称</th><th>尺寸</th><th>颜色</th><th>单价</th><th>发货数量</th></tr>
        <asp:Repeater ID="repShippingProduct" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# shippingLine++ %></td>
                    <td><%# Eval("productID") %></td>
                    <td><%# Eval("productName") %></td>
                    <td><%# Eval("productSize") %></td>
                    <td><%# Eval("productColor") %></td>
                    <td><%# Eval("buyPrice", "{0:0.00}") %></td>
                    <td><%# Eval("shippingQty") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p><a href="shippingList.aspx">返回发货单列表</a></p>
    </form>
</body>
</html>
