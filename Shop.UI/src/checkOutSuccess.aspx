<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.checkOutSuccess" Title="Check out" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="checkOutSuccess">
        <h2>Thank you for your order!</h2>
        <p>Your order has been placed. You can follow it in <a href="memberCenter.aspx">My Account</a>.</p>
        <p><a href="index.htm">Continue shopping</a></p>
    </div>
</asp:Content>
