<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.senderInfoList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>发货人列表</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>发货人列表</h3>
    <p>
        <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click" OnClientClick="return confirmChecked('tabList','确定删除选中的发货人？');">删除</asp:LinkButton>
        <a href="senderInfoAdd.aspx">添加发货人</a>
    </p>
    <table id="tabList" border="1" cellspacing="0" cellpadding="3">
        <tr>
            <th><input type="checkbox" data-all="1" onclick="checkAll(this,'tabList')" /></th>
            <th>序号</th><th>发货地点</th><th>发货人</th><th>公司名称</th><th>省份</th><th>城市</th><th>地址</th><th>电话</th><th>手机</th><th>邮编</th><th>默认</th><th>操作</th>
        </tr>
        <asp:Repeater ID="repSenderInfo" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# Eval("GUIDCode") %>' /></td>
                    <td><%# senderInfoLine++ %></td>
                    <td><%# Eval("fromCity") %></td>
                    <td><%# Eval("sender") %></td>
                    <td><%# Eval("companyName") %></td>
                    <td><%# Eval("senderProvince") %></td>
                    <td><%# Eval("senderCity") %></td>
                    <td><%# Eval("senderAddress") %></td>
                    <td><%# Eval("senderTel") %></td>
                    <td><%# Eval("senderMobil") %></td>
                    <td><%# Eval("senderZip") %></td>
                    <td><%# Convert.ToBoolean(Eval("isDefault")) ? "是" : "" %></td>
                    <td><a href='senderInfoUpdate.aspx?GUIDCode=<%# Eval("GUIDCode") %>'>修改</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
