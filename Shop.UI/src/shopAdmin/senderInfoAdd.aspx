<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="Shop.UI.shopAdmin.senderInfoAdd" %>
<%@ Register Assembly="ElreMex" Namespace="ElreMex" TagPrefix="elre" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加发货人</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>添加发货人</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>发货地点</td><td><asp:TextBox ID="tbFromCity" runat="server"></asp:TextBox>
            <asp:Label ID="lblFromCity" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>发货人</td><td><asp:TextBox ID="tbName" runat="server"></asp:TextBox>
            <asp:Label ID="lblName" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>公司名称</td><td><asp:TextBox ID="tbCompanyName" runat="server"></asp:TextBox>
            <asp:Label ID="lblCompanyName" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>省份/城市</td><td><elre:provinceCity ID="proCity" runat="server" />
            <asp:Label ID="lblCity" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>邮编</td><td><asp:TextBox ID="tbZip" runat="server"></asp:TextBox>
            <asp:Label ID="lblZip" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>手机</td><td><asp:TextBox ID="tbMobi" runat="server"></asp:TextBox>
            <asp:Label ID="lblMobi" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="tbTel" runat="server"></asp:TextBox>
            <asp:Label ID="lblTel" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>地址</td><td><asp:TextBox ID="tbAddress" runat="server" Columns="50"></asp:TextBox>
            <asp:Label ID="lblAddress" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>默认发货人</td><td><asp:CheckBox ID="chkIsDefault" runat="server" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="linBtnSave" runat="server" OnClick="linBtnSave_Click">保存</asp:LinkButton>
            <a href="senderInfoList.aspx">发货人列表</a></td></tr>
    </table>
    </form>
</body>
</html>
