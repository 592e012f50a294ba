<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.refundInfo" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>退款单</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>退款单</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>退款单号</td><td><asp:Literal ID="litRefundBillID" runat="server"></asp:Literal></td></tr>
        <tr><td>退款金额</td><td><asp:Label ID="lblRefundSum" runat="server"></asp:Label></td></tr>
        <tr><td>退款方式</td><td><asp:Label ID="lblRefundType" runat="server"></asp:Label></td></tr>
        <tr><td>操作人</td><td><asp:Label ID="lblRefunder" runat="server"></asp:Label></td></tr>
        <tr><td>退款日期</td><td><asp:Label ID="lblRefundDate" runat="server"></asp:Label></td></tr>
        <tr><td>备注</td><td><asp:Label ID="lblRemark" runat="server"></asp:Label></td></tr>
    </table>
    <p><a href="javascript:history.back();">返回</a></p>
    </form>
</body>
</html>
