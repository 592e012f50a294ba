<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.imgList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>模板图片</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>模板图片</h3> <asp:HyperLink ID="hlrtn" runat="server">返回</asp:HyperLink>
    <table border="1" cellspacing="0">
        <tr><th>图片</th><th>文件名</th><th>类型</th><th>说明</th><th>路径</th></tr>
        <asp:Repeater ID="repImgs" runat="server">
            <ItemTemplate>
                <tr>
                    <td><img src='<%# ResolveUrl(Eval("imgPath").ToString()) %>' alt="" style="max-height:60px" /></td>
                    <td><%# Eval("imgName") %></td>
                    <td><%# Eval("imgType") %></td>
                    <td><%# Eval("imgExplain") %></td>
                    <td><a href='<%# ResolveUrl(Eval("imgPath").ToString()) %>' target="_blank"><%# Eval("imgPath") %></a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
