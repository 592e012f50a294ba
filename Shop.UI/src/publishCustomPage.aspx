<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.publishCustomPage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="customPage">
        <div class="crumb"><a href="index.htm">Home</a> &gt;&gt; <asp:Literal ID="litTitle" runat="server"></asp:Literal></div>
        <div class="pageContent"><asp:Literal ID="litContent" runat="server"></asp:Literal></div>
    </div>
</asp:Content>
