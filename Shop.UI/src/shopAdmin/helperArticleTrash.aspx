<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.helperArticleTrash" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>帮助文章回收站</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>帮助文章回收站</h3>
    <div>
        <asp:LinkButton ID="lbtnRefresh" runat="server" OnClick="lbtnRefresh_Click">还原选中</asp:LinkButton>
        <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click" OnClientClick="return confirm('确定彻底删除选中的文章？');">删除选中</asp:LinkButton>
        <asp:LinkButton ID="lbtnClear" runat="server" OnClick="lbtnClear_Click" OnClientClick="return confirm('确定清空回收站？');">清空回收站</asp:LinkButton>
    </div>
    <table border="1" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this, 'chk')" /></th><th>编号</th><th>标题</th></tr>
        <asp:Repeater ID="repHelperParent" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# string.Concat((char)39, Eval("helperID"), (char)39) %>' /></td>
                    <td><%# Eval("helperID") %></td>
                    <td><b><%# Eval("helperTitle") %></b></td>
                </tr>
                <asp:Repeater ID="rptHelper" runat="server" DataSource='<%# bindHelperByParent(Eval("helperID")) %>'>
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# string.Concat((char)39, Eval("helperID"), (char)39) %>' /></td>
                            <td><%# Eval("helperID") %></td>
                            <td>∟<%# Eval("helperTitle") %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
