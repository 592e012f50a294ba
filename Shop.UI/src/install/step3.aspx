<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="step3.aspx.cs" Inherits="Shop.UI.install.step3" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店安装向导 - 数据库设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h1>第 3 步：数据库设置</h1>
        <p><asp:Label ID="lblMeg" runat="server" ForeColor="Red"></asp:Label></p>
        <table>
            <tr>
                <td>数据库类型：</td>
                <td>
                    <asp:DropDownList ID="ddlDbType" runat="server">
                        <asp:ListItem Value="">请选择</asp:ListItem>
                        <asp:ListItem Value="MSSQL" Selected="True">MSSQL</asp:ListItem>
                        <asp:ListItem Value="MySql">MySql</asp:ListItem>
                    </asp:DropDownList>
                    <asp:Label ID="lblDbType" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>数据库服务器：</td>
                <td>
                    <asp:TextBox ID="tbServer" runat="server"></asp:TextBox>
                    <asp:Label ID="lblServer" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td></td>
                <td><asp:CheckBox ID="chkCreate" runat="server" Checked="true" Text="创建新数据库和登录名（需要管理员帐号）" /></td>
            </tr>
            <tr>
                <td>管理员帐号：</td>
                <td>
                    <asp:TextBox ID="tbSa" runat="server" Text="sa"></asp:TextBox>
                    <asp:Label ID="lblSa" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>管理员密码：</td>
                <td>
                    <asp:TextBox ID="tbPwd" runat="server" TextMode="Password"></asp:TextBox>
                    <asp:Label ID="lblPwd" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>数据库名：</td>
                <td>
                    <asp:TextBox ID="tbDBName" runat="server"></asp:TextBox>
                    <asp:Label ID="lblDBName" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>数据库用户：</td>
                <td>
                    <asp:TextBox ID="tbDBUser" runat="server"></asp:TextBox>
                    <asp:Label ID="lblDBUser" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>用户密码：</td>
                <td>
                    <asp:TextBox ID="tbDBPwd" runat="server" TextMode="Password"></asp:TextBox>
                    <asp:Label ID="lblDBPwd" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>确认密码：</td>
                <td>
                    <asp:TextBox ID="tbDBPwdTow" runat="server" TextMode="Password"></asp:TextBox>
                    <asp:Label ID="lblDBPwdTow" runat="server" ForeColor="Red"></asp:Label>
                </td>
            </tr>
        </table>
        <asp:Button ID="btCreate" runat="server" Text="下一步" OnClick="btCreate_Click" />
    </div>
    </form>
</body>
</html>
