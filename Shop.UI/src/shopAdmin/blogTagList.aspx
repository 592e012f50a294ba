<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogTagList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>博文标签</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>博文标签</h3>
    <table border="1" cellspacing="0">
        <tr><th>编号</th><th>标签名称</th><th>博文数</th><th>操作</th></tr>
        <asp:Repeater ID="repTag" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("tagID") %></td>
                    <td><a href='blogTagInfo.aspx?id=<%# Eval("tagID") %>'><%# Eval("tagName") %></a></td>
                    <td><%# Eval("pcount") %></td>
                    <td>
                        <a href='blogTagUpdate.aspx?id=<%# Eval("tagID") %>'>修改</a>
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("tagID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
