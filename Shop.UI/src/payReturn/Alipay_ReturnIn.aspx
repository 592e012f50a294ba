<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.payReturn.Alipay_ReturnIn" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head><title>Payment</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
