<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.shippingList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>发货单</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>发货单</h3>
    <p>
        <asp:DropDownList ID="ddlKind" runat="server"></asp:DropDownList>
        <asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:TextBox ID="tbDateStar" runat="server" onclick="pickDate(this)"></asp:TextBox>
        -
        <asp:TextBox ID="tdDateEnd" runat="server" onclick="pickDate(this)"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">搜索</asp:LinkButton>
        |
        <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click" OnClientClick="return confirmChecked('tabList','确定删除选中的发货单？');">删除</asp:LinkButton>
    </p>
    <table id="tabList" border="1" cellspacing="0" cellpadding="3">
        <tr>
            <th><input type="checkbox" data-all="1" onclick="checkAll(this,'tabList')" /></th>
            <th>序号</th><th>发货单号</th><th>订单号</th><th>配送方式</th><th>物流单号</th><th>收货人</th><th>收货地址</th><th>运费</th><th>发货日期</th>
        </tr>
        <asp:Repeater ID="repShipping" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# Eval("shippBillID") %>' /></td>
                    <td><%# trNum++ %></td>
                    <td><a href='shippingInfo.aspx?id=<%# Server.UrlEncode(Eval("orderID").ToString()) %>&amp;sid=<%# Server.UrlEncode(Eval("shippBillID").ToString()) %>'><%# Eval("shippBillID") %></a></td>
                    <td><a href='orderInfo.aspx?id=<%# Server.UrlEncode(Eval("orderID").ToString()) %>'><%# Eval("orderID") %></a></td>
                    <td><%# Eval("deliveryName") %></td>
                    <td><%# Eval("deliveryBillID") %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("receiptor").ToString()) %></td>
                    <td><%# HttpUtility.HtmlEncode(Eval("receiptorAdd").ToString()) %></td>
                    <td><%# Eval("shippingFee", "{0:0.00}") %></td>
                    <td><%# Eval("shippingDate", "{0:yyyy-MM-dd}") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
