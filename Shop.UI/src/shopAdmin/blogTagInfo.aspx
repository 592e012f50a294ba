<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogTagInfo" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>标签下的博文</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>标签下的博文</h3> <a href="blogTagList.aspx">博文标签</a>
    <table border="1" cellspacing="0">
        <tr><th>博文编号</th><th>标题</th><th>发布时间</th><th>发布人</th><th>操作</th></tr>
        <asp:Repeater ID="repTag" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("blogID") %></td>
                    <td><a href='blogUpdate.aspx?id=<%# Eval("blogID") %>'><%# Eval("blogTitle") %></a></td>
                    <td><%# Eval("postDate") %></td>
                    <td><%# Eval("adminID") %></td>
                    <td><asp:LinkButton ID="lbtnRemove" runat="server" CommandName='<%# Eval("GUIDCode") %>' OnClick="lbtnRemove_Click">移出标签</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
