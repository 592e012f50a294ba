<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.publish.publishIndex" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="../js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sideColumn">
        <asp:PlaceHolder ID="phlLeft" runat="server"></asp:PlaceHolder>
    </div>
    <div class="mainColumn">
        <asp:PlaceHolder ID="phRight" runat="server"></asp:PlaceHolder>
    </div>
</asp:Content>
