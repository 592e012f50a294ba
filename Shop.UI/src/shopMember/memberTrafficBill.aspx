<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberTrafficBill" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>My shipments</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberTrafficBill">
        <h3><asp:Literal ID="Literal1" runat="server" Text="My shipments"></asp:Literal></h3>
        <table cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th><asp:Literal ID="Literal2" runat="server" Text="Bill No."></asp:Literal></th>
                <th><asp:Literal ID="Literal3" runat="server" Text="Order No."></asp:Literal></th>
                <th><asp:Literal ID="Literal4" runat="server" Text="Delivery"></asp:Literal></th>
                <th><asp:Literal ID="Literal5" runat="server" Text="Tracking No."></asp:Literal></th>
                <th><asp:Literal ID="Literal6" runat="server" Text="Shipped on"></asp:Literal></th>
                <th><asp:Literal ID="Literal7" runat="server" Text="Shipping fee"></asp:Literal></th>
                <th><asp:Literal ID="Literal8" runat="server" Text="Received"></asp:Literal></th>
            </tr>
            <asp:Repeater ID="repShipping" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("shippBillID") %></td>
                        <td><%# Eval("orderID") %></td>
                        <td><%# Eval("deliveryName") %> <%# Eval("expressName") %></td>
                        <td><%# Eval("deliveryBillID") %></td>
                        <td><%# Eval("shippingDate", "{0:yyyy-MM-dd}") %></td>
                        <td><%# Eval("shippingFee", "{0:C}") %></td>
                        <td><%# true.Equals(Eval("isReceipt")) ? "Yes" : "No" %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div class="tip"><asp:Literal ID="litTip" runat="server"></asp:Literal></div>
        <webdiyer:AspNetPager ID="netPager" runat="server" />
    </div>
    </form>
</body>
</html>
