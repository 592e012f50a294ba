<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.blogUpdate" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改博文</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改博文</h3>
    <table>
        <tr><td>博文类别：</td><td><asp:DropDownList ID="ddlCateID" runat="server"></asp:DropDownList> <asp:Label ID="lblCateID" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>标签：</td><td>
            <asp:Repeater ID="repTag" runat="server">
                <ItemTemplate><asp:CheckBox ID="ckTag" runat="server" CssClass='<%# Eval("tagID") %>' Text='<%# Eval("tagName") %>' /> </ItemTemplate>
            </asp:Repeater>
        </td></tr>
        <tr><td>网页标题：</td><td><asp:TextBox ID="tbWebTitle" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblWebTitle" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页关键字：</td><td><asp:TextBox ID="tbWebKeyWord" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblWebKeyWord" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页描述：</td><td><asp:TextBox ID="tbWebDescript" runat="server" TextMode="MultiLine" Columns="60" Rows="3"></asp:TextBox> <asp:Label ID="lblWebDescript" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>博文标题：</td><td><asp:TextBox ID="tbBlogTitle" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblBlogTitle" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>博文简介：</td><td><asp:TextBox ID="tbBlogBrief" runat="server" TextMode="MultiLine" Columns="60" Rows="3"></asp:TextBox> <asp:Label ID="lblBlogBrief" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>浏览次数：</td><td><asp:TextBox ID="tbViewTimes" runat="server" Text="0"></asp:TextBox> <asp:Label ID="lblViewTimes" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>来源：</td><td><asp:TextBox ID="tbSourceFrom" runat="server" Columns="60"></asp:TextBox></td></tr>
        <tr><td>博文内容：</td><td><CKEditor:CKEditorControl ID="fckBlogContent" runat="server"></CKEditor:CKEditorControl></td></tr>
    </table>
    <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
