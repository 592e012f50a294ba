<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.receiptTrash" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>收款单回收站</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>收款单回收站</h3>
    <p>
        <asp:LinkButton ID="lbtnRefresh" runat="server" OnClick="lbtnRefresh_Click" OnClientClick="return confirmChecked('tabList','确定还原选中的收款单？');">还原</asp:LinkButton>
        <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click" OnClientClick="return confirmChecked('tabList','确定彻底删除选中的收款单？');">彻底删除</asp:LinkButton>
        <asp:LinkButton ID="lbtnClear" runat="server" OnClick="lbtnClear_Click" OnClientClick="return confirm('确定清空回收站？');">清空回收站</asp:LinkButton>
        <a href="receiptList.aspx">收款单</a>
    </p>
    <table id="tabList" border="1" cellspacing="0" cellpadding="3">
        <tr>
            <th><input type="checkbox" data-all="1" onclick="checkAll(this,'tabList')" /></th>
            <th>序号</th><th>收款单号</th><th>订单号</th><th>金额</th><th>收款方式</th><th>付款人</th><th>收款日期</th><th>备注</th>
        </tr>
        <asp:Repeater ID="repReceiptBill" runat="server">
            <ItemTemplate>
                <tr>
                    <td><asp:CheckBox ID="chk" runat="server" CssClass='<%# Eval("receiptBillID") %>' /></td>
                    <td><%# trNum++ %></td>
                    <td><%# Eval("receiptBillID") %></td>
                    <td><%# Eval("orderID") %></td>
                    <td><%# Eval("receiptAmount", "{0:0.00}") %></td>
                    <td><%# Eval("paymentType") %></td>
                    <td><%# Eval("receipter") %></td>
                    <td><%# Eval("receiptDate", "{0:yyyy-MM-dd}") %></td>
                    <td><%# Eval("remark") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    </form>
</body>
</html>
