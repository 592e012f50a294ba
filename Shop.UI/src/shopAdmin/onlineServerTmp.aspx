<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="Shop.UI.shopAdmin.onlineServerTmp" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>在线客服模板</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>在线客服模板</h3>
    <table border="1" cellspacing="0">
        <tr><th>选用</th><th>编号</th><th>模板名称</th></tr>
        <asp:Repeater ID="repTmp" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:RadioButton ID="rbtnTmp" runat="server" CssClass='<%# Eval("tmpID") %>' Checked='<%# Eval("isUse").ToString() == "True" %>' onclick="checkOnly(this, 'rbtnTmp')" /></td>
                    <td><%# Eval("tmpID") %></td>
                    <td><%# Eval("tmpName") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
    </form>
</body>
</html>
