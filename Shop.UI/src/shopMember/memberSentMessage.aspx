<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopMember.memberSentMessage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Sent messages</title>
    <script type="text/javascript" src="../js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberSentMessage">
        <h3><asp:Literal ID="Literal1" runat="server" Text="Sent messages"></asp:Literal></h3>
        <asp:Literal ID="litScript" runat="server"></asp:Literal>
        <div class="toolbar">
            <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" OnClientClick="return confirm('Delete the selected messages?');" />
            <asp:Label ID="lblCount" runat="server"></asp:Label>
        </div>
        <table cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th>&nbsp;</th>
                <th><asp:Literal ID="Literal2" runat="server" Text="Subject"></asp:Literal></th>
                <th><asp:Literal ID="Literal3" runat="server" Text="To"></asp:Literal></th>
                <th><asp:Literal ID="Literal4" runat="server" Text="Date"></asp:Literal></th>
            </tr>
            <asp:Repeater ID="repMsg" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><asp:CheckBox ID="cboID" runat="server" CssClass='<%# Eval("GUIDCode") %>' /></td>
                        <td><a href="javascript:void(0);" onclick="showMessage('<%# Eval("GUIDCode") %>',0,'msg<%# Eval("GUIDCode") %>');"><%# Eval("messageSubject") %></a>
                            <div id='msg<%# Eval("GUIDCode") %>' class="msgContent" style="display:none;"></div></td>
                        <td><%# Eval("receiver") %></td>
                        <td><%# Eval("postDate", "{0:yyyy-MM-dd HH:mm}") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <div class="toolbar">
            <asp:Button ID="btnDelete2" runat="server" Text="Delete" OnClick="btnDelete_Click" OnClientClick="return confirm('Delete the selected messages?');" />
            <asp:Label ID="lblCount1" runat="server"></asp:Label>
        </div>
    </div>
    </form>
</body>
</html>
