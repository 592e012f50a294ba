<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberIndex" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Account summary</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberIndex">
        <asp:PlaceHolder ID="phInfoNote" runat="server">
            <div class="infoNote">
                <asp:Literal ID="Literal3" runat="server" Text="Orders waiting for payment:"></asp:Literal>
                <asp:Label ID="lblNonPayCount" runat="server" CssClass="red"></asp:Label>
                <asp:Literal ID="Literal4" runat="server" Text=""></asp:Literal>
                <asp:Literal ID="litView" runat="server"></asp:Literal>
            </div>
        </asp:PlaceHolder>
        <h3><asp:Literal ID="Literal1" runat="server" Text="Account summary"></asp:Literal></h3>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal5" runat="server" Text="My points"></asp:Literal></td>
                <td><asp:Literal ID="Literal6" runat="server" Text=":"></asp:Literal> <asp:Label ID="lblInteg" runat="server"></asp:Label>
                    <asp:Literal ID="Literal7" runat="server" Text="point(s)"></asp:Literal></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal8" runat="server" Text="My balance"></asp:Literal></td>
                <td><asp:Literal ID="Literal9" runat="server" Text=":"></asp:Literal> <asp:Label ID="lblDeposit" runat="server"></asp:Label>
                    <asp:Literal ID="Literal10" runat="server" Text=""></asp:Literal></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal11" runat="server" Text="My orders"></asp:Literal></td>
                <td><asp:Literal ID="Literal12" runat="server" Text=":"></asp:Literal> <asp:Label ID="lblCounter" runat="server"></asp:Label>
                    <asp:Literal ID="Literal13" runat="server" Text="order(s)"></asp:Literal></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
