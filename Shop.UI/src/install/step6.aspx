<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="step6.aspx.cs" Inherits="Shop.UI.install.step6" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 体验数据</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>第 6 步：体验数据</h1>
        <p>安装体验数据：导入演示商品等数据，并复制演示图片、Flash、模板和样式文件。</p>
        <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red"></asp:Label></p>
        <asp:Button ID="btnNext" runat="server" Text="安装体验数据" OnClick="btnNext_Click" />
        <asp:Button ID="btnSkip" runat="server" Text="跳过" OnClick="btnSkip_Click" />
    </div>
    </form>
</body>
</html>
