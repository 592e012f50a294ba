<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.friendsUpdate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改友情链接</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    <h3>修改友情链接</h3> <a href="friendsList.aspx">友情链接</a>
    <table>
        <tr><td>链接文字：</td><td><asp:TextBox ID="tbLinkText" runat="server"></asp:TextBox></td></tr>
        <tr><td>链接地址：</td><td><asp:TextBox ID="tbLinkURL" runat="server" Columns="50"></asp:TextBox></td></tr>
        <tr><td>图片：</td><td><asp:Image ID="imgPic" runat="server" /><br /><asp:FileUpload ID="fileImg" runat="server" /></td></tr>
        <tr><td>过期时间：</td><td><asp:TextBox ID="tbDate" runat="server" onclick="pickDate(this)"></asp:TextBox> (yyyy-MM-dd)</td></tr>
        <tr><td>推荐：</td><td><asp:CheckBox ID="chkRecom" runat="server" /></td></tr>
        <tr><td>图片链接：</td><td><asp:CheckBox ID="chkImg" runat="server" /></td></tr>
    </table>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
