<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.siteSubjectAdd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加栏目</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    <h3>添加栏目</h3>
    <table>
        <tr><td>栏目名称：</td><td><asp:TextBox ID="tbSiteSubjName" runat="server"></asp:TextBox> <asp:Label ID="lblSiteSubjName" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>新窗口打开：</td><td><asp:CheckBox ID="chkPageTarget" runat="server" /></td></tr>
        <tr><td>显示：</td><td><asp:CheckBox ID="chkIsDisplay" runat="server" Checked="true" /></td></tr>
        <tr><td>产品类别：</td><td>
            <asp:Repeater ID="repParent" runat="server">
                <ItemTemplate>
                    <div>
                        <asp:CheckBox ID="pCateItem" runat="server" CssClass='<%# string.Concat((char)39, Eval("categoryID"), (char)39) %>' Text='<%# Eval("categoryName") %>' Checked='<%# Convert.ToBoolean(Eval("status")) %>' />
                        <asp:Repeater ID="repChild" runat="server" DataSource='<%# GetData(Eval("categoryID")) %>'>
                            <ItemTemplate><asp:CheckBox ID="sCateItem" runat="server" CssClass='<%# string.Concat((char)39, Eval("categoryID"), (char)39) %>' Text='<%# Eval("categoryName") %>' Checked='<%# Convert.ToBoolean(Eval("status")) %>' /> </ItemTemplate>
                        </asp:Repeater>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </td></tr>
        <tr><td>品牌：</td><td>
            <asp:Repeater ID="repBrand" runat="server">
                <ItemTemplate><asp:CheckBox ID="brandItem" runat="server" CssClass='<%# string.Concat((char)39, Eval("brandID"), (char)39) %>' Text='<%# Eval("brandName") %>' Checked='<%# Convert.ToBoolean(Eval("status")) %>' /> </ItemTemplate>
            </asp:Repeater>
        </td></tr>
        <tr><td>标签：</td><td>
            <asp:Repeater ID="repTag" runat="server">
                <ItemTemplate><asp:CheckBox ID="tagItem" runat="server" CssClass='<%# string.Concat((char)39, Eval("tagID"), (char)39) %>' Text='<%# Eval("tagName") %>' Checked='<%# Convert.ToBoolean(Eval("status")) %>' /> </ItemTemplate>
            </asp:Repeater>
        </td></tr>
        <tr><td>外部链接：</td><td><asp:CheckBox ID="chkIsUrl" runat="server" /> http://<asp:TextBox ID="tbURL" runat="server" Columns="50"></asp:TextBox></td></tr>
        <tr><td>网页标题：</td><td><asp:TextBox ID="tbSiteSubTitle" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblSiteSubTitle" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页关键字：</td><td><asp:TextBox ID="tbSiteSubKey" runat="server" Columns="60"></asp:TextBox> <asp:Label ID="lblSiteSubKey" runat="server" ForeColor="Red"></asp:Label></td></tr>
        <tr><td>网页描述：</td><td><asp:TextBox ID="tbSiteSubDescript" runat="server" TextMode="MultiLine" Columns="60" Rows="3"></asp:TextBox> <asp:Label ID="lblSiteSubDescript" runat="server" ForeColor="Red"></asp:Label></td></tr>
    </table>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
