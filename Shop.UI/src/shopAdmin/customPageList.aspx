<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.customPageList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>自定义页面</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>自定义页面</h3> <a href="customPageadd.aspx">添加自定义页面</a>
    <table border="1" cellspacing="0">
        <tr><th>页面编号</th><th>页面名称</th><th>类别</th><th>网页标题</th><th>操作</th></tr>
        <asp:Repeater ID="repPage" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href='../<%# Eval("pageID") %>.htm' target="_blank"><%# Eval("pageID") %>.htm</a></td>
                    <td><%# Eval("pageName") %></td>
                    <td><%# Eval("pageKind") %></td>
                    <td><%# Eval("webTitle") %></td>
                    <td>
                        <a href='customPageUpdate.aspx?id=<%# Server.UrlEncode(Eval("pageID").ToString()) %>'>修改</a>
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("pageID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
