<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.payments.bill99" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>快钱</title>
    <script type="text/javascript" src="../js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>快钱</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>编号</td><td><asp:TextBox ID="tbPaymentID" runat="server" Text="bill99"></asp:TextBox></td></tr>
        <tr><td>名称</td><td><asp:TextBox ID="tbPaymentName" runat="server" Text="快钱"></asp:TextBox></td></tr>
        <tr><td>币种</td><td><asp:Label ID="lblpayCurrency" runat="server" Text="CNY"></asp:Label></td></tr>
        <tr><td>商户编号</td><td><asp:TextBox ID="tbParterId" runat="server"></asp:TextBox></td></tr>
        <tr><td>收款账户</td><td><asp:TextBox ID="tbPayAccount" runat="server"></asp:TextBox></td></tr>
        <tr><td>密钥</td><td><asp:TextBox ID="tbPrivateKey" runat="server" Columns="50"></asp:TextBox></td></tr>
        <tr><td>手续费</td><td><asp:TextBox ID="tbPayFee" runat="server" Text="0"></asp:TextBox></td></tr>
        <tr><td>设为默认</td><td><asp:CheckBox ID="chkDefault" runat="server" /></td></tr>
        <tr><td>说明</td><td><CKEditor:CKEditorControl ID="fckBrief" runat="server" Rows="8" Columns="60" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
            <a href="../paymentList.aspx">返回支付方式</a></td></tr>
    </table>
    </form>
</body>
</html>
