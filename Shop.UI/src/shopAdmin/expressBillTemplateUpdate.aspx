<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.expressBillTemplateUpdate" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改快递单模板</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改快递单模板</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>模板名称</td><td><asp:TextBox ID="tbName" runat="server"></asp:TextBox>
            <asp:Label ID="lblName" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>样式</td><td><asp:TextBox ID="tbCss" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox>
            <asp:Label ID="lblCss" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>快递单背景图片</td><td><asp:FileUpload ID="fileUp" runat="server" />
            <asp:Label ID="lblFileUp" runat="server" CssClass="tip"></asp:Label> (gif/jpg/bmp/png)</td></tr>
        <tr><td>启用</td><td><asp:CheckBox ID="chkEnable" runat="server" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="linBtnSave" runat="server" OnClick="linBtnSave_Click">保存</asp:LinkButton>
            <a href='expressBillContent.aspx?id=<%= Server.UrlEncode(Request["id"] ?? "") %>'>设置打印位置</a></td></tr>
    </table>
    </form>
</body>
</html>
