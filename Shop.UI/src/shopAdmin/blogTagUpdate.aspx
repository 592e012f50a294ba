<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogTagUpdate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改博文标签</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改博文标签</h3> <a href="blogTagList.aspx">博文标签</a>
    <p>标签名称：<asp:TextBox ID="tbTagName" runat="server"></asp:TextBox> <asp:Label ID="lblTagName" runat="server" ForeColor="Red"></asp:Label></p>
    <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
