<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.orderConfirmation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="orderConfirmation">
        <h2>Order Confirmation</h2>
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
            <tr><td>Shipping Method:</td><td><asp:Label ID="lblShippingMethod" runat="server"></asp:Label></td></tr>
            <tr><td>Payment Method:</td><td><asp:Label ID="lblPaymentMethod" runat="server"></asp:Label></td></tr>
            <tr id="billAddress" runat="server"><td runat="server">&nbsp;</td><td runat="server"><asp:CheckBox ID="chkBillAddress" runat="server" Checked="true" Text="The billing address is the shipping address" /></td></tr>
        </table>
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
        <div class="remark">
            Note:<br />
            <asp:TextBox ID="tbRemark" runat="server" TextMode="MultiLine" Rows="4" Columns="60"></asp:TextBox>
        </div>
        <asp:HiddenField ID="hidTotal" runat="server" />
        <asp:HiddenField ID="hidPostage" runat="server" />
        <asp:HiddenField ID="hidDiscount" runat="server" />
        <div class="buttons">
            <a href="shipping.aspx">Back</a>
            <asp:ImageButton ID="ibtnNext" runat="server" ImageUrl="images/confirm.gif" AlternateText="Place Order" OnClick="ibtnNext_Click" />
        </div>
    </div>
</asp:Content>
