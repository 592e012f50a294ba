<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.smsSet" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>短信设置</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>短信设置</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>短信账号</td><td><asp:TextBox ID="tbSMSUserID" runat="server"></asp:TextBox>
            <asp:Label ID="lblSMSUserID" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>短信密码</td><td><asp:TextBox ID="tbSMSPwd" runat="server"></asp:TextBox>
            <asp:Label ID="lblSMSPwd" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>管理员手机</td><td><asp:TextBox ID="tbManagerMobi" runat="server" Columns="50"></asp:TextBox>
            <asp:Label ID="lblManagerMobi" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>短信通知</td><td>
            <asp:CheckBox ID="chbOrderNotify" runat="server" Text="新订单" />
            <asp:CheckBox ID="chbMemberNotify" runat="server" Text="新会员" />
            <asp:CheckBox ID="chbMessageNotify" runat="server" Text="新留言" />
            <asp:CheckBox ID="chbPayNotify" runat="server" Text="付款" /></td></tr>
        <tr><td>短信余额</td><td>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:Label ID="lblBalance" runat="server"></asp:Label>
                    <asp:LinkButton ID="lbtnRead" runat="server" OnClick="lbtnRead_Click">查询余额</asp:LinkButton>
                </ContentTemplate>
            </asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton></td></tr>
    </table>
    <asp:Literal ID="liteMsg" runat="server"></asp:Literal>
    </form>
</body>
</html>
