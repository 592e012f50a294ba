<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="Shop.UI.install.index" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>网店安装向导</h1>
        <p>欢迎使用网店系统。安装向导将创建数据库、导入初始数据，并把数据库连接写入 web.config。</p>
        <p>安装共 7 步：开始 → 安装须知 → 数据库设置 → 创建数据表 → 准备体验数据 → 体验数据 → 完成。</p>
        <asp:Button ID="btnNext" runat="server" Text="开始安装" OnClick="btnNext_Click" />
    </div>
    </form>
</body>
</html>
