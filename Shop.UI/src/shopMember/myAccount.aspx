<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberMyAccount" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>My balance</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="myAccount">
        <h3><asp:Literal ID="Literal1" runat="server" Text="My balance"></asp:Literal> <asp:Literal ID="litBalance" runat="server"></asp:Literal></h3>
        <asp:Literal ID="litScript" runat="server"></asp:Literal>
        <table cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th><asp:Literal ID="Literal2" runat="server" Text="Date"></asp:Literal></th>
                <th><asp:Literal ID="Literal3" runat="server" Text="Top up"></asp:Literal></th>
                <th><asp:Literal ID="Literal4" runat="server" Text="Spent"></asp:Literal></th>
                <th><asp:Literal ID="Literal5" runat="server" Text="Balance"></asp:Literal></th>
                <th><asp:Literal ID="Literal6" runat="server" Text="Order No."></asp:Literal></th>
                <th><asp:Literal ID="Literal7" runat="server" Text="Handled by"></asp:Literal></th>
                <th><asp:Literal ID="Literal8" runat="server" Text="Remark"></asp:Literal></th>
            </tr>
            <asp:Repeater ID="repAccount" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("occurTime", "{0:yyyy-MM-dd HH:mm}") %></td>
                        <td><%# Eval("txtRecharge") %></td>
                        <td><%# Eval("txtConsume") %></td>
                        <td><%# Eval("balance", "{0:C}") %></td>
                        <td><%# Eval("orderID") %></td>
                        <td><%# Eval("handler") %></td>
                        <td><%# Eval("remark") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <webdiyer:AspNetPager ID="netPager" runat="server" />
    </div>
    </form>
</body>
</html>
