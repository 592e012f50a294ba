<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.editCss" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板样式文件</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>模板样式文件</h3> <asp:HyperLink ID="hlrtn" runat="server">返回</asp:HyperLink>
    <table border="1" cellspacing="0">
        <tr><th>文件</th><th>类型</th><th>说明</th><th>路径</th></tr>
        <asp:Repeater ID="repCss" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("fileName") %></td>
                    <td><%# Eval("fileType") %></td>
                    <td><%# Eval("fileExplain") %></td>
                    <td><a href='../<%# Eval("filePath") %>' target="_blank"><%# Eval("filePath") %></a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
