<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.orderNoteAdd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Order note</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="orderNoteAdd">
        <asp:Label ID="lblTip" runat="server" CssClass="red"></asp:Label>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal3" runat="server" Text="Title:"></asp:Literal></td>
                <td><asp:TextBox ID="tbNoteTitle" runat="server" MaxLength="100" Columns="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal2" runat="server" Text="Note:"></asp:Literal></td>
                <td><asp:TextBox ID="tbNoteContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60"></asp:TextBox></td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td><asp:LinkButton ID="lbtnSendNote" runat="server" OnClick="lbtnSendNote_Click">Send</asp:LinkButton>
                    &nbsp; <a id="aRtn" runat="server">Back</a></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
