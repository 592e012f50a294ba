<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.publishProductInfo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
    <link href="css/products.css" rel="stylesheet" type="text/css" />
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sideColumn">
        <asp:PlaceHolder ID="phlLeft" runat="server"></asp:PlaceHolder>
    </div>
    <div class="mainColumn">
        <div class="crumb"><a href="index.htm">Home</a> &gt;&gt; <asp:Literal ID="litCrumb" runat="server"></asp:Literal></div>
        <div class="productInfo">
            <div class="productPic">
                <div class="bigPic"><asp:Image ID="ImageMiddle" runat="server" AlternateText="" /></div>
                <asp:Literal ID="litPicZoom" runat="server"></asp:Literal>
                <asp:Literal ID="litAlbum" runat="server"></asp:Literal>
                <asp:PlaceHolder ID="phMagnify" runat="server">
                    <script type="text/javascript">magnifyProductImg();</script>
                </asp:PlaceHolder>
            </div>
            <div class="productDetail">
                <h1><asp:Literal ID="LbProductName1" runat="server"></asp:Literal></h1>
                <asp:HiddenField ID="HdProductName" runat="server" />
                <div>Item No.: <asp:Literal ID="LbProductID" runat="server"></asp:Literal></div>
                <asp:HiddenField ID="HdProductID" runat="server" />
                <div>Name: <asp:Literal ID="LbProductName3" runat="server"></asp:Literal></div>
                <div id="brand" runat="server">Brand: <asp:Literal ID="LbBrandName" runat="server"></asp:Literal></div>
                <div>List Price: <span class="quotePrice"><asp:Literal ID="LbProductPrice" runat="server"></asp:Literal></span></div>
                <div>Our Price: <span class="salePrice"><asp:Literal ID="LbDiscountPrice" runat="server"></asp:Literal></span></div>
                <asp:HiddenField ID="HdDiscountPrice" runat="server" />
                <div class="memberPrice" id="memberPrice"></div>
                <script type="text/javascript">getMemberPrice();</script>
                <asp:Literal ID="litSpec" runat="server"></asp:Literal>
                <asp:Literal ID="litColor" runat="server"></asp:Literal>
                <asp:Literal ID="litSize" runat="server"></asp:Literal>
                <div class="qty">Qty: <input type="text" id="productQty" value="1" size="3" maxlength="3" /></div>
                <div class="addCartBox"><asp:Literal ID="litAddCart" runat="server"></asp:Literal></div>
            </div>
        </div>
        <asp:PlaceHolder ID="phRela" runat="server">
            <div class="relaProducts">
                <h3>Related Products</h3>
                <ul>
                    <asp:Repeater ID="repRela" runat="server">
                        <ItemTemplate>
                            <li>
                                <a href='products/<%# Eval("htmlID") %>.htm'><img src='<%# Eval("imageSmall") %>' alt="" /></a>
                                <a href='products/<%# Eval("htmlID") %>.htm'><%# Eval("productName") %></a>
                                <span class="salePrice"><%# Eval("salePrice", "{0:C}") %></span>
                            </li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </div>
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="phFitting" runat="server">
            <div class="fittings">
                <h3>Accessories</h3>
                <ul>
                    <asp:Repeater ID="repFitting" runat="server">
                        <ItemTemplate>
                            <li>
                                <a href='products/<%# Eval("htmlID") %>.htm'><img src='<%# Eval("imageSmall") %>' alt="" /></a>
                                <a href='products/<%# Eval("htmlID") %>.htm'><%# Eval("productName") %></a>
                                <span class="salePrice"><%# Eval("salePrice", "{0:C}") %></span>
                            </li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </div>
        </asp:PlaceHolder>
        <div class="productTabs">
            <ul class="tabTitle" id="productTabTitle">
                <li class="current" onclick="switchTab(this,'tabDetails');">Description</li>
                <li onclick="switchTab(this,'tabComments');">Reviews</li>
            </ul>
            <div class="tabContent" id="tabDetails">
                <asp:Literal ID="LbProductDetails" runat="server"></asp:Literal>
            </div>
            <div class="tabContent" id="tabComments">
                <ul class="commentList">
                    <asp:Repeater ID="repComment" runat="server">
                        <ItemTemplate>
                            <li>
                                <div class="commentTitle"><%# Eval("commentSubject") %> <span class="commentDate"><%# Eval("postDate", "{0:yyyy-MM-dd}") %></span></div>
                                <div class="commentContent"><%# Eval("content") %></div>
                            </li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
                <div class="commentForm">
                    <h3>Write a review</h3>
                    <div>Subject: <asp:TextBox ID="TbCommentSubject" runat="server" MaxLength="50"></asp:TextBox></div>
                    <div>Contact: <asp:TextBox ID="TbContact" runat="server" MaxLength="50"></asp:TextBox></div>
                    <div>Review: <asp:TextBox ID="TbContent" runat="server" TextMode="MultiLine" Rows="5" Columns="50"></asp:TextBox></div>
                    <div><input type="button" value="Submit" onclick="addComment();" /></div>
                </div>
            </div>
        </div>
        <asp:Literal ID="litAddcookie" runat="server"></asp:Literal>
    </div>
</asp:Content>
