<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.customPageUpdate" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改自定义页面</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改自定义页面</h3> <a href="customPageList.aspx">自定义页面列表</a>
    <table>
        <tr><td>页面编号（文件名）：</td><td><asp:TextBox ID="tbPageID" runat="server" ReadOnly="true"></asp:TextBox>.htm <asp:Label ID="lblPageID" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>页面名称：</td><td><asp:TextBox ID="tbPageName" runat="server"></asp:TextBox> <asp:Label ID="lblPageName" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>页面类别：</td><td><asp:DropDownList ID="ddlPageKind" runat="server"></asp:DropDownList> <asp:Label ID="lblPageKind" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页标题：</td><td><asp:TextBox ID="tbWebTitle" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblWebTitle" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页关键字：</td><td><asp:TextBox ID="tbWebKeyWord" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblWebKeyWord" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页描述：</td><td><asp:TextBox ID="tbWebDescript" runat="server" TextMode="MultiLine" Columns="60" Rows="3"></asp:TextBox> <asp:Label ID="lblWebDescript" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>页面内容：</td><td><CKEditor:CKEditorControl ID="fckPageContent" runat="server"></CKEditor:CKEditorControl></td></tr>
    </table>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
