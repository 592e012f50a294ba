<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberOos" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Out-of-stock bookings</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberOos">
        <h3><asp:Literal ID="Literal1" runat="server" Text="Out-of-stock bookings"></asp:Literal></h3>
        <table cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th><asp:Literal ID="Literal2" runat="server" Text="Product"></asp:Literal></th>
                <th><asp:Literal ID="Literal3" runat="server" Text="Booked on"></asp:Literal></th>
                <th><asp:Literal ID="Literal4" runat="server" Text="Notified"></asp:Literal></th>
                <th><asp:Literal ID="Literal5" runat="server" Text="Notice date"></asp:Literal></th>
                <th><asp:Literal ID="Literal6" runat="server" Text="Delete"></asp:Literal></th>
            </tr>
            <asp:Repeater ID="repProduct" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><a href='../products/<%# Eval("htmlID") %>.htm' target="_blank"><%# Eval("productName") %></a></td>
                        <td><%# Eval("bookDate", "{0:yyyy-MM-dd}") %></td>
                        <td><%# true.Equals(Eval("isSent")) ? "Yes" : "No" %></td>
                        <td><%# Eval("noticeDate") %></td>
                        <td><asp:LinkButton ID="lbtnDelete" runat="server" CommandName='<%# Eval("GUIDCode") %>' OnClick="lbtnDelete_Click" OnClientClick="return confirm('Delete?');">Delete</asp:LinkButton></td>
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
