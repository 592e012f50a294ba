<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.gnotify" Title="Out-of-stock booking" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sysmessage">
        <p><asp:Literal ID="litTip" runat="server"></asp:Literal></p>
        <p><a href="memberCenter.aspx?url=./shopMember/memberOos.aspx">My Account</a> | <a href="index.htm">Home</a></p>
    </div>
</asp:Content>
