<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.smtpSet" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>邮件设置</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>邮件设置</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>发送方式</td><td><asp:RadioButtonList ID="rbtnConfig" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Selected="True">SMTP服务器</asp:ListItem>
                <asp:ListItem Value="2">本机发送</asp:ListItem>
            </asp:RadioButtonList></td></tr>
        <tr><td>发件人邮箱</td><td><asp:TextBox ID="tbEmail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbEmail" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>发件人名称</td><td><asp:TextBox ID="tbUser" runat="server"></asp:TextBox></td></tr>
        <tr><td>SMTP服务器</td><td><asp:TextBox ID="tbServer" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="tbServer" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>端口</td><td><asp:TextBox ID="tbPort" runat="server" Text="25"></asp:TextBox></td></tr>
        <tr><td>SMTP用户名</td><td><asp:TextBox ID="tbSmtpUser" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="tbSmtpUser" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>SMTP密码</td><td><asp:TextBox ID="tbSmtpPwd" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="tbSmtpPwd" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton></td></tr>
    </table>
    </form>
</body>
</html>
