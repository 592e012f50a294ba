<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberSetpwd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Change password</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberSetpwd">
        <h3><asp:Literal ID="Literal1" runat="server" Text="Change password"></asp:Literal></h3>
        <asp:Literal ID="litScript" runat="server"></asp:Literal>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal2" runat="server" Text="Current password:"></asp:Literal></td>
                <td><asp:TextBox ID="tbMemberPwd" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal3" runat="server" Text="New password (6-20 characters):"></asp:Literal></td>
                <td><asp:TextBox ID="tbMemberNewPwd" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal4" runat="server" Text="Confirm new password:"></asp:Literal></td>
                <td><asp:TextBox ID="tbMemberNewPwd2" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox></td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">Save</asp:LinkButton></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
