<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.noticeList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网站公告</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>网站公告</h3>
    <asp:LinkButton ID="lbtnDel" runat="server" OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除选中的公告？');">删除选中</asp:LinkButton>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table border="1" cellspacing="0">
                <tr><th><input type="checkbox" onclick="checkAll(this, 'chk')" /></th><th>标题</th><th>发布人</th><th>发布时间</th><th>排序</th></tr>
                <asp:Repeater ID="repNotice" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# Eval("GUIDCode") %>' /></td>
                            <td><%# Eval("noticeTitle") %></td>
                            <td><%# Eval("adminID") %></td>
                            <td><%# Eval("postDate") %></td>
                            <td>
                                <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                            </td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
