<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.templateGet" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板打包</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>模板打包</h3>
    <p>模板名称：<asp:DropDownList ID="ddlFile" runat="server"></asp:DropDownList> <asp:Label ID="lblFile" runat="server" ForeColor="Red"></asp:Label></p>
    <asp:LinkButton ID="linbFile" runat="server" OnClick="linbFile_Click">打包</asp:LinkButton>
    <p>打包结果在网站的 download/&lt;模板名称&gt;/ 文件夹中（主题文件夹、&lt;模板名称&gt;.sql 和 &lt;模板名称&gt;.dll）。</p>
    </form>
</body>
</html>
