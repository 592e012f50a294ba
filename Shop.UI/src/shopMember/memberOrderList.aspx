<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberOrderList" EnableEventValidation="false" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>My orders</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberOrderList">
        <h3><asp:Literal ID="Literal1" runat="server" Text="My orders"></asp:Literal></h3>
        <table cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th><asp:Literal ID="Literal2" runat="server" Text="Order No."></asp:Literal></th>
                <th><asp:Literal ID="Literal3" runat="server" Text="Date"></asp:Literal></th>
                <th><asp:Literal ID="Literal4" runat="server" Text="Amount"></asp:Literal></th>
                <th><asp:Literal ID="Literal5" runat="server" Text="Payment"></asp:Literal></th>
                <th><asp:Literal ID="Literal6" runat="server" Text="Shipping"></asp:Literal></th>
                <th>&nbsp;</th>
            </tr>
            <asp:Repeater ID="repOrder" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("orderID") %></td>
                        <td><%# Eval("orderDate", "{0:yyyy-MM-dd HH:mm}") %></td>
                        <td><%# Eval("grossAmount", "{0:C}") %></td>
                        <td><%# Eval("paymentName") %> <%# ((Shop.UI.payStatus)Convert.ToInt32(Eval("payStatus"))).ToString() %></td>
                        <td><%# ((Shop.UI.shippingStatus)Convert.ToInt32(Eval("shippingStatus"))).ToString() %></td>
                        <td><asp:LinkButton ID="lbtnPay" runat="server" CommandName='<%# Eval("orderID") %>' OnClick="lbtnPay_Click"
                            Visible='<%# Convert.ToInt32(Eval("payStatus")) == (int)Shop.UI.payStatus.unpaid %>'>Pay</asp:LinkButton></td>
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
