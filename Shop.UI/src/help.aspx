<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.help" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    <div class="sideColumn">
        <asp:PlaceHolder ID="phlLeft" runat="server"></asp:PlaceHolder>
    </div>
    <div class="mainColumn">
        <h2>Help Center</h2>
        <p>Choose a topic on the left, or leave us a message below.</p>
        <div class="guestBook" id="guestBook">
            <h3>Guest Book</h3>
            <table cellpadding="4" cellspacing="0">
                <tr>
                    <td>Your name:</td>
                    <td><asp:TextBox ID="tbMemberID" runat="server" MaxLength="20"></asp:TextBox>
                        <asp:Label ID="lblMemberID" runat="server" CssClass="red"></asp:Label></td>
                </tr>
                <tr>
                    <td>Contact:</td>
                    <td><asp:TextBox ID="tbContact" runat="server" MaxLength="100"></asp:TextBox>
                        <asp:Label ID="lblContact" runat="server" CssClass="red"></asp:Label></td>
                </tr>
                <tr>
                    <td>Subject:</td>
                    <td><asp:TextBox ID="tbBookSubject" runat="server" MaxLength="50"></asp:TextBox>
                        <asp:Label ID="lblBookSubject" runat="server" CssClass="red"></asp:Label></td>
                </tr>
                <tr>
                    <td>Message:</td>
                    <td><asp:TextBox ID="tbBookContent" runat="server" TextMode="MultiLine" Rows="6" Columns="50"></asp:TextBox>
                        <asp:Label ID="lblBookContent" runat="server" CssClass="red"></asp:Label></td>
                </tr>
                <tr>
                    <td>&nbsp;</td>
                    <td><asp:Button ID="submit" runat="server" Text="Submit" OnClientClick="return guestBook();" OnClick="submit_Click" /></td>
                </tr>
            </table>
        </div>
    </div>
</asp:Content>
