<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.editFlash" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Flash图片</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <h3>Flash图片</h3>
    <table border="1" cellspacing="0">
        <tr><th>图片</th><th>链接</th><th>排序</th><th>操作</th></tr>
        <asp:Repeater ID="repFlash" runat="server">
            <ItemTemplate>
                <tr>
                    <td><img src='.<%# Eval("imgURL") %>' alt="" height="60" /></td>
                    <td><%# Eval("linkURL") %></td>
                    <td>
                        <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                        <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                    </td>
                    <td><asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("GUIDCode") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>
        图片：<asp:FileUpload ID="fileImg" runat="server" /> <asp:Label ID="lblFileImg" runat="server" ForeColor="Red"></asp:Label><br />
        链接：http://<asp:TextBox ID="tbLinkURL" runat="server" Columns="50"></asp:TextBox><br />
        <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">上传</asp:LinkButton>
        <asp:LinkButton ID="lbtnRefres" runat="server" OnClick="lbtnRefres_Click">完成并刷新</asp:LinkButton>
    </p>
    </form>
</body>
</html>
