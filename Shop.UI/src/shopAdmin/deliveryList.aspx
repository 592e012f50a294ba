<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.deliveryList" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>配送方式</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>配送方式</h3>
    <p><a href="deliveryAdd.aspx">添加配送方式</a></p>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>编号</th><th>名称</th><th>物流公司</th><th>默认</th><th>操作</th></tr>
                <asp:Repeater ID="repDelivery" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("deliveryID") %></td>
                            <td><%# Eval("deliveryName") %></td>
                            <td><%# Eval("expressID") %></td>
                            <td><asp:CheckBox ID="chkDefault" runat="server" AutoPostBack="true" CssClass='<%# Eval("deliveryID") %>' Checked='<%# Convert.ToBoolean(Eval("isDefault")) %>' OnCheckedChanged="chkDefault_CheckedChanged" /></td>
                            <td><a href='deliveryUpdate.aspx?did=<%# Server.UrlEncode(Eval("deliveryID").ToString()) %>'>修改</a>
                                <asp:LinkButton ID="lbtnDel" runat="server" CommandName='<%# Eval("deliveryID") %>' OnClick="lbtnDel_Click" OnClientClick="return confirm('确定删除此配送方式？');">删除</asp:LinkButton></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
