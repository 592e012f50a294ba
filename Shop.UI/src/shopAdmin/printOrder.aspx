<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.printOrder" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>打印订单</title>
    <style type="text/css">
        @media print { .noPrint { display: none; } }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <style type="text/css">
        .pic { display: <%= chkIsPrintPic.Checked ? "table-cell" : "none" %>; }
    </style>
    <input type="hidden" id="HiddenCreator" runat="server" />
    <div class="noPrint">
        <asp:CheckBox ID="chkIsPrintAdd" runat="server" Text="邮寄信息" Checked="true" AutoPostBack="true" OnCheckedChanged="chkIsPrintAdd_CheckedChanged" />
        <asp:CheckBox ID="chkIsPrintPic" runat="server" Text="商品图片" Checked="true" AutoPostBack="true" OnCheckedChanged="chkIsPrintPic_CheckedChanged" />
        <asp:CheckBox ID="chkIsPrintTable" runat="server" Text="表头" Checked="true" AutoPostBack="true" OnCheckedChanged="chkIsPrintTable_CheckedChanged" />
        <asp:CheckBox ID="chkIsPrintShop" runat="server" Text="公司信息" Checked="true" AutoPostBack="true" OnCheckedChanged="chkIsPrintShop_CheckedChanged" />
        <asp:CheckBox ID="chkLogo" runat="server" Text="Logo" Checked="true" AutoPostBack="true" OnCheckedChanged="chkLogo_CheckedChanged" />
        <input type="button" value="打印" onclick="window.print()" />
    </div>
    <div style='display:<%= chkLogo.Checked ? "block" : "none" %>'>
        <img id="imgLogo" runat="server" alt="logo" />
    </div>
    <div style='display:<%= chkIsPrintShop.Checked ? "block" : "none" %>'>
        <h3><asp:Label ID="WebsiteName" runat="server"></asp:Label></h3>
        <p>电话：<asp:Label ID="ShopTel" runat="server"></asp:Label>
            手机：<asp:Label ID="ShopMobil" runat="server"></asp:Label>
            邮箱：<asp:Label ID="ShopEmail" runat="server"></asp:Label>
            网址：<asp:Label ID="SiteURL" runat="server"></asp:Label></p>
    </div>
    <h2>购物清单</h2>
    <p>订单号：<asp:Label ID="OrderID" runat="server"></asp:Label>
        下单日期：<asp:Label ID="OrderDate" runat="server"></asp:Label>
        配送方式：<asp:Label ID="DeliveryName" runat="server"></asp:Label></p>
    <div style='display:<%= chkIsPrintAdd.Checked ? "block" : "none" %>'>
        <p>收货人：<asp:Label ID="Receiptor1" runat="server"></asp:Label>
            电话：<asp:Label ID="ReceiptorMobi" runat="server"></asp:Label></p>
        <p>地址：<asp:Label ID="ReceiptorAdd" runat="server"></asp:Label>
            邮编：<asp:Label ID="ReceiptorZip" runat="server"></asp:Label></p>
    </div>
    <table border="1" cellspacing="0" cellpadding="3" width="100%">
        <tr style='display:<%= chkIsPrintTable.Checked ? "" : "none" %>'>
            <th>序号</th>
            <th class="pic">图片</th>
            <th>商品编号</th><th>商品名称</th><th>尺寸</th><th>颜色</th><th>单价</th><th>数量</th><th>小计</th>
        </tr>
        <asp:Repeater ID="repProList" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# index++ %></td>
                    <td class="pic"><img src='../<%# Eval("imageSmall") %>' alt="" width="50" /></td>
                    <td><%# Eval("productID") %></td>
                    <td><%# Eval("productName") %></td>
                    <td><%# Eval("productSize") %></td>
                    <td><%# Eval("productColor") %></td>
                    <td><%# Eval("buyPrice", "{0:0.00}") %></td>
                    <td><%# Eval("buyQty") %></td>
                    <td><%# Eval("productSum", "{0:0.00}") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>商品金额：<asp:Label ID="ProductsSum" runat="server"></asp:Label>
        运费：<asp:Label ID="Carriage" runat="server"></asp:Label>
        保价费：<asp:Label ID="InsuranceFee" runat="server"></asp:Label>
        手续费：<asp:Label ID="HandlingCharge" runat="server"></asp:Label>
        优惠：<asp:Label ID="DiscountSum" runat="server"></asp:Label>
        订单总额：<asp:Label ID="OrderSum" runat="server"></asp:Label></p>
    <p>客户：<asp:Label ID="Receiptor" runat="server"></asp:Label>
        电话：<asp:Label ID="ReceiptorTell" runat="server"></asp:Label></p>
    <p>备注：<asp:Label ID="Remark" runat="server"></asp:Label></p>
    </form>
</body>
</html>
