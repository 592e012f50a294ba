<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.payments.payPal" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>PayPal</title>
    <script type="text/javascript" src="../js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>PayPal Express Checkout</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>编号</td><td><asp:TextBox ID="tbPaymentID" runat="server" Text="payPal"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPaymentID" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbPaymentID" ValidationExpression="^[A-Za-z0-9_]{1,20}$" ErrorMessage="*只能是字母、数字或下划线" CssClass="tip" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
        <tr><td>名称</td><td><asp:TextBox ID="tbPaymentName" runat="server" Text="PayPal Express Checkout"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvPaymaterName" runat="server" ControlToValidate="tbPaymentName" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>币种</td><td><asp:Label ID="lblpayCurrency" runat="server" Text="USD"></asp:Label></td></tr>
        <tr><td>API用户名</td><td><asp:TextBox ID="tbParterId" runat="server" Columns="50"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbParterId" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>API密码</td><td><asp:TextBox ID="tbPrivateKey" runat="server" Columns="50"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvPrivateKey" runat="server" ControlToValidate="tbPrivateKey" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>API签名</td><td><asp:TextBox ID="tbPrivateKey2" runat="server" Columns="50"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvPrivateKey2" runat="server" ControlToValidate="tbPrivateKey2" ErrorMessage="*不能为空" CssClass="tip" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
        <tr><td>手续费</td><td><asp:TextBox ID="tbPayFee" runat="server" Text="0"></asp:TextBox>
            <asp:RegularExpressionValidator ID="revPayFee" runat="server" ControlToValidate="tbPayFee" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="*格式不对" CssClass="tip" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
        <tr><td>设为默认</td><td><asp:CheckBox ID="chkDefault" runat="server" /></td></tr>
        <tr><td>说明</td><td><CKEditor:CKEditorControl ID="fckBrief" runat="server" Rows="8" Columns="60" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
            <a href="../paymentList.aspx">返回支付方式</a></td></tr>
    </table>
    </form>
</body>
</html>
