<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="step7.aspx.cs" Inherits="Shop.UI.install.step7" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 完成</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>第 7 步：完成</h1>
        <p>数据库连接已写入 web.config，网站首页等静态页已生成。</p>
        <p><asp:Label ID="lblErr" runat="server" ForeColor="Red"></asp:Label></p>
        <asp:Button ID="btnNext" runat="server" Text="进入网站后台" OnClick="btnNext_Click" />
    </div>
    </form>
</body>
</html>
