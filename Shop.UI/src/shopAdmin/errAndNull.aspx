<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.errAndNull" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>错误页与空页面</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>错误页与空页面</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>无权访问</td><td><CKEditor:CKEditorControl ID="fckNoAccessMsg" runat="server" Rows="6" Columns="70" /></td></tr>
        <tr><td>页面不存在</td><td><CKEditor:CKEditorControl ID="fckFileNotFoundMsg" runat="server" Rows="6" Columns="70" /></td></tr>
        <tr><td>无记录</td><td><CKEditor:CKEditorControl ID="fckNullMessage" runat="server" Rows="6" Columns="70" /></td></tr>
        <tr><td>一般错误</td><td><CKEditor:CKEditorControl ID="fckGeneralErrMsg" runat="server" Rows="6" Columns="70" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">保存</asp:LinkButton></td></tr>
    </table>
    </form>
</body>
</html>
