<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberDeposit" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Top up</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Literal ID="litLanguage" runat="server"></asp:Literal>
    <div class="memberDeposit">
        <h3><asp:Literal ID="Literal1" runat="server" Text="Top up your account"></asp:Literal></h3>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal2" runat="server" Text="Amount:"></asp:Literal></td>
                <td><asp:TextBox ID="tbAccount" runat="server" MaxLength="10"></asp:TextBox>
                    <asp:Literal ID="Literal3" runat="server" Text="(more than 0)"></asp:Literal></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal4" runat="server" Text="Currency:"></asp:Literal></td>
                <td><asp:DropDownList ID="ddlCurrent" runat="server">
                        <asp:ListItem Value="USD">USD $</asp:ListItem>
                    </asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal5" runat="server" Text="Payment:"></asp:Literal></td>
                <td><asp:RadioButtonList ID="rbtnList" runat="server" RepeatLayout="Flow" RepeatDirection="Vertical"></asp:RadioButtonList></td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td><asp:Button ID="btnPay" runat="server" Text="Pay" OnClick="btnPay_Click" /></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
