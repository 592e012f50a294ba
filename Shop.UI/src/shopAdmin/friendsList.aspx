<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.friendsList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>友情链接</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>友情链接</h3>
    <div>
        <asp:DropDownList ID="ddlKind" runat="server"></asp:DropDownList>
        <asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">查询</asp:LinkButton>
    </div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Literal ID="litScript" runat="server"></asp:Literal>
            <table border="1" cellspacing="0">
                <tr><th>链接</th><th>图片</th><th>推荐</th><th>过期时间</th><th>排序</th><th>操作</th></tr>
                <asp:Repeater ID="repFriends" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("fLink") %></td>
                            <td><img src='<%# Eval("imgURL") %>' alt="" height="31" /></td>
                            <td><%# Eval("isRecommend") %></td>
                            <td><%# Eval("expireDate", "{0:yyyy-MM-dd}") %></td>
                            <td>
                                <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                            </td>
                            <td>
                                <a href='friendsUpdate.aspx?id=<%# Eval("GUIDCode") %>'>修改</a>
                                <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("GUIDCode") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton>
                            </td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <webdiyer:AspNetPager ID="netPager" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
