<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.goPayment" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="sideColumn">
        <asp:PlaceHolder ID="phlLeft" runat="server"></asp:PlaceHolder>
    </div>
    <div class="mainColumn">
        <div class="crumb"><a href="index.htm">Home</a> &gt;&gt; <asp:Literal ID="litCrumb" runat="server"></asp:Literal></div>
        <table class="orderInfo" cellpadding="4" cellspacing="0">
            <tr><td>Order No.:</td><td><asp:Label ID="lblOrderID" runat="server"></asp:Label></td></tr>
            <tr><td>Amount:</td><td><asp:Label ID="lblAmount" runat="server"></asp:Label></td></tr>
            <tr><td>Payment:</td><td><asp:Label ID="lblPayment" runat="server"></asp:Label></td></tr>
        </table>
        <h3>Choose the payment</h3>
        <div class="payList" id="payList">
            <asp:Repeater ID="repPay" runat="server">
                <ItemTemplate>
                    <div class="payItem">
                        <asp:RadioButton ID="rbtPayType" runat="server" GroupName="payType" onclick="checkOnly(this,'payList');"
                            Text='<%# Eval("paymentName") %>' CssClass='<%# Eval("paymentID") %>' Checked='<%# Eval("isDefault") %>' />
                        <span class="payBrief"><%# Eval("payBrief") %></span>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <asp:LinkButton ID="lbtnPay" runat="server" CssClass="btnPay" OnClick="lbtnPay_Click">Pay now</asp:LinkButton>
    </div>
</asp:Content>
