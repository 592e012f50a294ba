<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.adminUpdate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改管理员</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改管理员</h3> <a href="adminList.aspx">管理员列表</a>
    <table>
        <tr><td>管理员编号：</td><td><asp:TextBox ID="tbAdminID" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>角色：</td><td><asp:DropDownList ID="ddlRole" runat="server"></asp:DropDownList> <asp:Label ID="lblRole" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>新密码（不改请留空）：</td><td><asp:TextBox ID="tbAdminPwd" runat="server" TextMode="Password"></asp:TextBox> <asp:Label ID="lblAdminPwd" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>确认密码：</td><td><asp:TextBox ID="tbAdminPwd2" runat="server" TextMode="Password"></asp:TextBox> <asp:Label ID="lblAdminPwd2" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>启用：</td><td><asp:CheckBox ID="chbAdminStatus" runat="server" /></td></tr>
        <tr><td>姓名：</td><td><asp:TextBox ID="tbAdminName" runat="server"></asp:TextBox> <asp:Label ID="lblAdminName" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>接口用户：</td><td><asp:CheckBox ID="chkApiUser" runat="server" /></td></tr>
        <tr><td>备注：</td><td><asp:TextBox ID="tbRemark" runat="server" TextMode="MultiLine" Columns="40" Rows="3"></asp:TextBox> <asp:Label ID="lblRemark" runat="server" ForeColor="Red"></asp:Label></td></tr>
    </table>
    <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
