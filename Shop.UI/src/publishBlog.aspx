<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.publishBlog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="mainColumn">
        <div class="crumb"><a href="index.htm">Home</a> &gt;&gt; <asp:Literal ID="litTitle" runat="server"></asp:Literal></div>
        <div class="blog">
            <h2><asp:Label ID="lblTitle" runat="server"></asp:Label></h2>
            <div class="blogInfo"><asp:Label ID="lblSourceFrom" runat="server"></asp:Label> <asp:Label ID="lblPostDate" runat="server"></asp:Label></div>
            <div class="blogContent"><asp:Literal ID="litBlogContent" runat="server"></asp:Literal></div>
        </div>
    </div>
    <div class="sideColumn">
        <h3>Categories</h3>
        <ul>
            <asp:Repeater ID="repBlogCate" runat="server">
                <ItemTemplate>
                    <li><%# Eval("cateName") %></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
        <h3>Top articles</h3>
        <ul>
            <asp:Repeater ID="repTopBlog" runat="server">
                <ItemTemplate>
                    <li><a href='blogs/<%# Eval("blogID") %>.htm'><%# Eval("blogTitle") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
        <h3>New articles</h3>
        <ul>
            <asp:Repeater ID="repNewBlog" runat="server">
                <ItemTemplate>
                    <li><a href='blogs/<%# Eval("blogID") %>.htm'><%# Eval("blogTitle") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </div>
</asp:Content>
