<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.gallery" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
    <link href="css/gallery.css" rel="stylesheet" type="text/css" />
    <link href="css/pageDIV.css" rel="stylesheet" type="text/css" />
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sideColumn">
        <asp:PlaceHolder ID="phlLeft" runat="server"></asp:PlaceHolder>
    </div>
    <div class="mainColumn">
        <div class="crumb"><a href="index.htm">Home</a> &gt;&gt; <asp:Literal ID="litCrumb" runat="server"></asp:Literal></div>
        <div class="sortBar">
            Sort by:
            <asp:DropDownList ID="ddlOrder" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOrder_SelectedIndexChanged">
            </asp:DropDownList>
        </div>
        <ul class="productGrid">
            <asp:Repeater ID="repGrid" runat="server" OnItemDataBound="repGrid_ItemDataBound">
                <ItemTemplate>
                    <li>
                        <div class="pic"><a href='products/<%# Eval("htmlID") %>.htm'><img src='<%# Eval("imageSmall") %>' alt='<%# Eval("imgAlt") %>' /></a></div>
                        <div class="name"><a href='products/<%# Eval("htmlID") %>.htm'><%# Eval("productName") %></a></div>
                        <div class="price">Price: <span class="salePrice"><%# Eval("salePrice", "{0:C}") %></span></div>
                        <asp:PlaceHolder ID="phWholeSale" runat="server">
                            <div class="price">Trade Price: <span class="wholeSalePrice"><%# Eval("wholeSalePrice", "{0:C}") %></span></div>
                        </asp:PlaceHolder>
                    </li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
        <div class="nullTip"><asp:Literal ID="litNull" runat="server"></asp:Literal></div>
        <div class="pager">
            <webdiyer:AspNetPager ID="netPager" runat="server" OnPageChanged="netPager_PageChanged" />
        </div>
    </div>
</asp:Content>
