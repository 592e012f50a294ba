<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="step4.aspx.cs" Inherits="Shop.UI.install.step4" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 创建数据表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>第 4 步：创建数据表并初始化数据</h1>
        <p><asp:Label ID="lblCount" runat="server"></asp:Label></p>
        <asp:TextBox ID="tbContent" runat="server" TextMode="MultiLine" ReadOnly="true" Rows="12" Columns="80"></asp:TextBox>
        <br />
        <%-- shown by the code once every task has succeeded --%>
        <asp:Button ID="btnNext" runat="server" Text="下一步" Visible="false" OnClick="btnNext_Click" />
    </div>
    </form>
</body>
</html>
