<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.editHotword" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>热门搜索词</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>热门搜索词</h3>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table border="1" cellspacing="0">
                <tr><th>搜索词</th><th>排序</th><th>操作</th></tr>
                <asp:Repeater ID="repHotWord" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("searchKey") %></td>
                            <td>
                                <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" CausesValidation="false" />
                                <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" CausesValidation="false" />
                            </td>
                            <td><asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("GUIDCode") %>' OnClick="lbtnDel_Click" CausesValidation="false" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <p>
        新搜索词：<asp:TextBox ID="tbWord" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbWord" ErrorMessage="*不能空" ForeColor="Red"></asp:RequiredFieldValidator>
        <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">添加</asp:LinkButton>
    </p>
    </form>
</body>
</html>
