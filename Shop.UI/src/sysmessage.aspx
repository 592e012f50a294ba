<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.sysmessage" Title="Message" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sysmessage">
        <p><asp:Literal ID="litTip" runat="server"></asp:Literal></p>
        <p><a href="index.htm">Home</a> | <a href="cart.aspx">View Cart</a></p>
    </div>
</asp:Content>
