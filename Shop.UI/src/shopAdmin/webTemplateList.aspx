<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.webTemplateList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>模板管理</h3>
    <table border="1" cellspacing="0">
        <tr><th>模板名称</th><th>模板标题</th><th>当前模板</th><th>操作</th></tr>
        <asp:Repeater ID="repTemplate" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("templateName") %></td>
                    <td><%# Eval("templateTitle") %></td>
                    <td><%# Eval("isCurrent").Equals(true) ? "当前模板" : "" %></td>
                    <td>
                        <a href='editIndex.aspx?tpl=<%# Eval("templateName") %>'>首页布局</a>
                        <a href='editcss.aspx?tpl=<%# Eval("templateName") %>'>样式文件</a>
                        <a href='imgList.aspx?tpl=<%# Eval("templateName") %>'>模板图片</a>
                        <a href="templateGet.aspx">模板打包</a>
                        <asp:LinkButton ID="lbtnCurrent" runat="server" CommandName='<%# Eval("templateName") %>' OnClick="lbtnCurrent_Click" Visible='<%# !Eval("isCurrent").Equals(true) %>' OnClientClick="return confirm('确定设为当前模板？');">设为当前模板</asp:LinkButton>
                    </td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
