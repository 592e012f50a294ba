<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.publish.publishHelpList" Title="Help Center" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="../js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="helpList">
        <h2>Help Center</h2>
        <p><a href="../help.aspx">Browse the help topics and leave us a message</a></p>
    </div>
</asp:Content>
