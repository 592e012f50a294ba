<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.createAllHtml" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成静态页</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>生成静态页</h3>
    <p>首页布局发布、新增博文或帮助文章之后，重新生成首页、错误页以及全部自定义页面、商品、帮助文章和博文的静态页。</p>
    <asp:LinkButton ID="lbtnCreate" runat="server" OnClick="lbtnCreate_Click">生成全部静态页</asp:LinkButton>
    </form>
</body>
</html>
