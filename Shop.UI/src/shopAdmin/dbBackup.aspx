<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.dbBackup" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>数据库备份</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>数据库备份</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>备份文件名</td><td><asp:TextBox ID="tbFileName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbFileName" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>压缩密码</td><td><asp:TextBox ID="tbPwd" runat="server" TextMode="Password"></asp:TextBox> (可不填)</td></tr>
        <tr><td>确认压缩密码</td><td><asp:TextBox ID="tbPwd2" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnBackUp" runat="server" OnClick="lbtnBackUp_Click">备份</asp:LinkButton></td></tr>
    </table>
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
