<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.adminList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>管理员列表</h3> <a href="adminAdd.aspx">添加管理员</a>
    <div>
        <asp:DropDownList ID="ddlKind" runat="server"></asp:DropDownList>
        <asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">查询</asp:LinkButton>
    </div>
    <table border="1" cellspacing="0">
        <tr><th>管理员编号</th><th>姓名</th><th>角色</th><th>状态</th><th>接口用户</th><th>创建者</th><th>创建时间</th><th>最近登录</th><th>操作</th></tr>
        <asp:Repeater ID="repAdminList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("adminID") %></td>
                    <td><%# Eval("adminName") %></td>
                    <td><a href='roleUpdate.aspx?id=<%# Eval("roleID") %>'><%# Eval("roleName") %></a></td>
                    <td><%# Eval("adminStatus2") %></td>
                    <td><%# Eval("isApiUser") %></td>
                    <td><%# Eval("creator") %></td>
                    <td><%# Eval("createDate") %></td>
                    <td><%# Eval("recentLoginDate") %></td>
                    <td>
                        <a href='adminUpdate.aspx?id=<%# Server.UrlEncode(Eval("adminID").ToString()) %>'>修改</a>
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("adminID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
