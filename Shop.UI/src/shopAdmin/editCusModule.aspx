<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.editCusModule" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑自定义模块</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>编辑自定义模块</h3>
    <p>模块标题：<asp:TextBox ID="tbTitle" runat="server" Columns="40"></asp:TextBox></p>
    <CKEditor:CKEditorControl ID="fckContent" runat="server"></CKEditor:CKEditorControl>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
