<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="Shop.UI.shopAdmin.index" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网店管理后台</title>
    <style type="text/css">
        body { margin: 0; font: 12px/1.6 Arial, Helvetica, sans-serif; }
        #signIn { width: 320px; margin: 100px auto; padding: 20px; border: 1px solid #ccc; }
        #menu { float: left; width: 180px; padding: 10px; }
        #menu dt { margin-top: 8px; font-weight: bold; }
        #content { margin-left: 200px; }
        #content iframe { width: 100%; height: 800px; border: 0; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Panel ID="pnlSignIn" runat="server" DefaultButton="btnSignIn">
        <div id="signIn">
            <h2>管理员登录</h2>
            <p>用户名：<asp:TextBox ID="tbAdminID" runat="server"></asp:TextBox></p>
            <p>密&nbsp;&nbsp;码：<asp:TextBox ID="tbAdminPwd" runat="server" TextMode="Password"></asp:TextBox></p>
            <p><asp:Label ID="lblMsg" runat="server" ForeColor="Red"></asp:Label></p>
            <asp:Button ID="btnSignIn" runat="server" Text="登录" OnClick="btnSignIn_Click" />
        </div>
    </asp:Panel>
    <asp:Panel ID="pnlMenu" runat="server" Visible="false">
        <div id="menu">
            <p>欢迎，<asp:Label ID="lblAdminName" runat="server"></asp:Label></p>
            <asp:Repeater ID="repPower" runat="server" OnItemDataBound="repPower_ItemDataBound">
                <ItemTemplate>
                    <dl>
                        <dt><asp:HyperLink ID="hlPower" runat="server" NavigateUrl='<%# Eval("relWeb") %>' Target="main" Text='<%# Eval("powerName") %>'></asp:HyperLink></dt>
                        <asp:Repeater ID="repPage" runat="server">
                            <ItemTemplate>
                                <dd><asp:HyperLink ID="hlPage" runat="server" NavigateUrl='<%# Eval("webName") %>' Target="main" Text='<%# Eval("menuName") %>'></asp:HyperLink></dd>
                            </ItemTemplate>
                        </asp:Repeater>
                    </dl>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="content">
            <iframe name="main" id="main" src="about:blank"></iframe>
        </div>
    </asp:Panel>
    </form>
</body>
</html>
