<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.roleUpdate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>角色权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>角色权限</h3>
    <table>
        <tr><td>角色名称：</td><td><asp:TextBox ID="tbRoleName" runat="server"></asp:TextBox> <asp:Label ID="lblRoleName" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>备注：</td><td><asp:TextBox ID="tbRemark" runat="server" TextMode="MultiLine" Columns="40" Rows="3"></asp:TextBox> <asp:Label ID="lblRemark" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>权限：</td><td>
            <asp:Repeater ID="repPower" runat="server">
                <ItemTemplate><asp:CheckBox ID="chkPw" runat="server" CssClass='<%# Eval("powerID") %>' Text='<%# Eval("powerName") %>' Checked='<%# Convert.ToBoolean(Eval("isCheck")) %>' /><br /></ItemTemplate>
            </asp:Repeater>
        </td></tr>
    </table>
    <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
