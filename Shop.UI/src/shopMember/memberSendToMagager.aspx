<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberSendToMagager" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Write a message</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberSendToMagager">
        <h3><asp:Literal ID="Literal1" runat="server" Text="Write a message"></asp:Literal></h3>
        <asp:Literal ID="litScript" runat="server"></asp:Literal>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal2" runat="server" Text="To:"></asp:Literal></td>
                <td><asp:TextBox ID="tbReceiver" runat="server" Text="manager" ReadOnly="true"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal3" runat="server" Text="Subject:"></asp:Literal></td>
                <td><asp:TextBox ID="tbTitle" runat="server" MaxLength="100" Columns="50"></asp:TextBox>
                    <asp:HiddenField ID="hiddenID" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal4" runat="server" Text="Message:"></asp:Literal></td>
                <td><asp:TextBox ID="tbContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox></td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td><asp:LinkButton ID="lbtnSend" runat="server" OnClick="lbtnSend_Click">Send</asp:LinkButton>
                    &nbsp;
                    <asp:LinkButton ID="lbtnDraft" runat="server" OnClick="lbtnDraft_Click">Save as draft</asp:LinkButton></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
