<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.cart" Title="Shopping Cart" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
    <link href="css/cart.css" rel="stylesheet" type="text/css" />
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <div class="cart">
        <h2>Shopping Cart</h2>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <table class="cartTable" cellpadding="4" cellspacing="0" border="1">
                    <tr>
                        <th>Item</th>
                        <th>Product</th>
                        <th>Price</th>
                        <th>Qty</th>
                        <th>Subtotal</th>
                        <th>&nbsp;</th>
                    </tr>
                    <asp:Repeater ID="repCart" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td><a href='products/<%# Eval("htmlID") %>.htm'><img src='<%# Eval("imageSmall") %>' alt="" /></a></td>
                                <td>
                                    <a href='products/<%# Eval("htmlID") %>.htm'><%# Eval("productName") %></a>
                                    <div class="spec"><%# Eval("productColor") %> <%# Eval("productSize") %></div>
                                </td>
                                <td><%# Eval("buyPrice", "{0:C}") %></td>
                                <td>
                                    <asp:TextBox ID="txtNum" runat="server" Columns="3" MaxLength="3" AutoPostBack="true"
                                        Text='<%# Eval("buyQty") %>' CssClass='<%# Eval("GUIDCode") %>' OnTextChanged="txtNum_TextChanged"></asp:TextBox>
                                    <asp:Label ID="lblTip" runat="server" CssClass="red"></asp:Label>
                                </td>
                                <td><%# Eval("dcMoney", "{0:C}") %></td>
                                <td><asp:LinkButton ID="lbtDel" runat="server" CommandArgument='<%# Eval("GUIDCode") %>' OnClick="lbtDel_Click">Delete</asp:LinkButton></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
                <div class="cartTotal">Total: <asp:Label ID="lblTotal" runat="server"></asp:Label></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <div class="cartButtons">
            <asp:ImageButton ID="ibtnBacktoshopping" runat="server" ImageUrl="images/continue.gif" AlternateText="Continue Shopping" OnClick="ibtnBacktoshopping_Click" />
            <asp:ImageButton ID="ibtn_paypal" runat="server" ImageUrl="images/paypal.gif" AlternateText="Check out with PayPal" OnClick="ibtn_paypal_Click" />
            <asp:ImageButton ID="ibtnNext" runat="server" ImageUrl="images/checkout.gif" AlternateText="Check Out" OnClick="ibtnNext_Click" />
        </div>
    </div>
</asp:Content>
