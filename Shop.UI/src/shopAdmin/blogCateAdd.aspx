<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogCateAdd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加博文类别</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" Text="添加博文类别"></asp:Label></h3> <a href="blogCateList.aspx">博文类别列表</a>
    <table>
        <tr><td>所属父类别：</td><td><asp:DropDownList ID="ddlParentID" runat="server"></asp:DropDownList> <asp:Label ID="lblParentID" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>类别名称：</td><td><asp:TextBox ID="tbCateName" runat="server"></asp:TextBox> <asp:Label ID="lblCateName" runat="server" ForeColor="Red"></asp:Label></td></tr>
    </table>
    <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">添加</asp:LinkButton>
    </form>
</body>
</html>
