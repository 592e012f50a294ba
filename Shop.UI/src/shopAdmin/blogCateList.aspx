<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.blogCateList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>博文类别</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>博文类别</h3> <a href="blogCateAdd.aspx">添加博文类别</a>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Literal ID="litScript" runat="server"></asp:Literal>
            <table border="1" cellspacing="0">
                <tr><th>编号</th><th>类别名称</th><th>排序</th><th>操作</th></tr>
                <asp:Repeater ID="repCate" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("cateID") %></td>
                            <td><b><%# Eval("cateName") %></b></td>
                            <td>
                                <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("cateID") %>' CommandArgument='<%# Eval("parentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("cateID") %>' CommandArgument='<%# Eval("parentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                            </td>
                            <td><asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("cateID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton></td>
                        </tr>
                        <asp:Repeater ID="repChild" runat="server" DataSource='<%# GetData(Eval("cateID")) %>'>
                            <ItemTemplate>
                                <tr>
                                    <td><%# Eval("cateID") %></td>
                                    <td>∟<%# Eval("cateName") %></td>
                                    <td>
                                        <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("cateID") %>' CommandArgument='<%# Eval("parentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                        <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("cateID") %>' CommandArgument='<%# Eval("parentID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                                    </td>
                                    <td><asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("cateID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton></td>
                                </tr>
                            </ItemTemplate>
                        </asp:Repeater>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
