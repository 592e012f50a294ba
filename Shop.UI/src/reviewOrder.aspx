<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.reviewOrder" Title="Review your order" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="reviewOrder">
        <h2>Review your order</h2>
        <h3>Shipping Address</h3>
        <table class="addressTable" cellpadding="4" cellspacing="0">
            <tr><td>First Name:</td><td><asp:Label ID="lblFirstName" runat="server"></asp:Label></td></tr>
            <tr><td>Middle Name:</td><td><asp:Label ID="lblMiddleName" runat="server"></asp:Label></td></tr>
            <tr><td>Last Name:</td><td><asp:Label ID="lblLastName" runat="server"></asp:Label></td></tr>
            <tr><td>E-Mail:</td><td><asp:Label ID="lblEMail" runat="server"></asp:Label></td></tr>
            <tr><td>Address:</td><td><asp:Label ID="lblAddress" runat="server"></asp:Label></td></tr>
            <tr><td>City:</td><td><asp:Label ID="lblCity" runat="server"></asp:Label></td></tr>
            <tr><td>State/Province:</td><td><asp:Label ID="lblState" runat="server"></asp:Label></td></tr>
            <tr><td>Country:</td><td><asp:Label ID="lblCountry" runat="server"></asp:Label></td></tr>
            <tr><td>Zip:</td><td><asp:Label ID="lblZip" runat="server"></asp:Label></td></tr>
            <tr><td>Phone:</td><td><asp:Label ID="lblPhone" runat="server"></asp:Label></td></tr>
        </table>
        <h3>Shipping Method</h3>
        <div class="deliverList" id="deliverList">
            <asp:Repeater ID="repDeliver" runat="server">
                <ItemTemplate>
                    <div class="deliverItem">
                        <asp:RadioButton ID="rbtDeliverType" runat="server" GroupName="deliverType" AutoPostBack="true" onclick="checkOnly(this,'deliverList');"
                            Text='<%# Eval("deliveryName") %>' CssClass='<%# Eval("deliveryID") %>' Checked='<%# Eval("isDefault") %>' />
                        <span class="deliveryBrief"><%# Eval("deliveryBrief") %></span>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
            <asp:Label ID="lblDeliveryID" runat="server" CssClass="red"></asp:Label>
        </div>
        <h3>Products</h3>
        <table class="productTable" cellpadding="4" cellspacing="0" border="1">
            <tr>
                <th>Item</th>
                <th>Product</th>
                <th>Price</th>
                <th>Qty</th>
                <th>Subtotal</th>
            </tr>
            <asp:Repeater ID="repProduct" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><img src='<%# Eval("imageSmall") %>' alt="" /></td>
                        <td><a href='products/<%# Eval("htmlID") %>.htm' target="_blank"><%# Eval("productName") %></a>
                            <div class="spec"><%# Eval("productColor") %> <%# Eval("productSize") %></div></td>
                        <td><%# Eval("buyPrice", "{0:C}") %></td>
                        <td><%# Eval("buyQty") %></td>
                        <td><%# Eval("dcMoney", "{0:C}") %></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <table class="totalTable" cellpadding="4" cellspacing="0">
            <tr><td>Total:</td><td><asp:Label ID="lblTotal" runat="server"></asp:Label></td></tr>
            <tr><td>Postage:</td><td><asp:Label ID="lblPostage" runat="server"></asp:Label></td></tr>
            <tr id="trCoupon" runat="server"><td runat="server">Coupon:</td><td runat="server"><asp:Label ID="lblCoupon" runat="server"></asp:Label></td></tr>
            <tr><td>Amount:</td><td><asp:Label ID="lblAmount" runat="server" CssClass="red"></asp:Label></td></tr>
        </table>
        <asp:HiddenField ID="hidValue" runat="server" />
        <asp:HiddenField ID="hidCountry" runat="server" />
        <asp:HiddenField ID="hiddenPayID" runat="server" />
        <div class="buttons">
            <a href="cart.aspx">Back to cart</a>
            <asp:ImageButton ID="ibtnNext" runat="server" Visible="false" ImageUrl="images/confirm.gif" AlternateText="Pay and place order" OnClick="ibtnNext_Click" />
        </div>
    </div>
</asp:Content>
