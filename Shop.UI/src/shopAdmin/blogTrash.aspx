<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogTrash" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>博文回收站</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <h3>博文回收站</h3> <a href="blogList.aspx">博文列表</a>
    <div>
        <asp:LinkButton ID="lbtnRefresh" runat="server" OnClick="lbtnRefresh_Click">还原选中</asp:LinkButton>
        <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click" OnClientClick="return confirm('确定彻底删除选中的博文？');">删除选中</asp:LinkButton>
        <asp:LinkButton ID="lbtnClear" runat="server" OnClick="lbtnClear_Click" OnClientClick="return confirm('确定清空回收站？');">清空回收站</asp:LinkButton>
    </div>
    <table border="1" cellspacing="0">
        <tr><th><input type="checkbox" onclick="checkAll(this, 'ItemChk')" /></th><th>编号</th><th>标题</th><th>类别</th><th>发布时间</th></tr>
        <asp:Repeater ID="repBlog" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="ItemChk" runat="server" CssClass='<%# Server.UrlEncode(Eval("blogID").ToString()) %>' /></td>
                    <td><%# Eval("blogID") %></td>
                    <td><%# Eval("blogTitle") %></td>
                    <td><%# Eval("cateName") %></td>
                    <td><%# Eval("postDate") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
