<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.memberCenter" Title="My Account" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
    <link href="css/memberCenter.css" rel="stylesheet" type="text/css" />
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="litVoice" runat="server"></asp:Literal>
    <div class="memberCenter">
        <div class="memberLeft">
            <div class="memberName"><asp:Literal ID="Literal16" runat="server" Text="Welcome,"></asp:Literal> <asp:Literal ID="litName" runat="server"></asp:Literal></div>
            <div><asp:Literal ID="litPoints" runat="server"></asp:Literal></div>
            <h3><asp:Literal ID="Literal1" runat="server" Text="My Account"></asp:Literal></h3>
            <ul>
                <li><a href="./shopMember/memberIndex.aspx" target="memberFrame">Account summary</a></li>
                <li><a href="./shopMember/memberMemberInfo.aspx" target="memberFrame">Personal information</a></li>
                <li><a href="./shopMember/memberOrderList.aspx" target="memberFrame">My orders</a></li>
                <li><a href="memberAddressBook.aspx" target="memberFrame">Address book</a></li>
                <li><a href="./shopMember/memberSetpwd.aspx" target="memberFrame">Change password</a></li>
                <li><a href="./shopMember/myAccount.aspx" target="memberFrame">My balance</a></li>
                <li><a href="./shopMember/memberDeposit.aspx" target="memberFrame">Top up</a></li>
                <li><a href="./shopMember/memberTrafficBill.aspx" target="memberFrame">My shipments</a></li>
                <li><a href="./shopMember/memberOos.aspx" target="memberFrame">Out-of-stock bookings</a></li>
            </ul>
            <h3><asp:Literal ID="Literal3" runat="server" Text="Messages"></asp:Literal></h3>
            <div class="msgCount">Unread: <asp:Label ID="lblMsgCount" runat="server" CssClass="red"></asp:Label></div>
            <ul>
                <li><a href="./shopMember/memberSendToMagager.aspx" target="memberFrame"><asp:Literal ID="litSend" runat="server" Text="Write a message"></asp:Literal></a></li>
                <li><asp:Literal ID="litInbox" runat="server" Text="Inbox"></asp:Literal></li>
                <li><asp:Literal ID="litDraft" runat="server" Text="Drafts"></asp:Literal></li>
                <li><a href="./shopMember/memberSentMessage.aspx" target="memberFrame"><asp:Literal ID="litSent" runat="server" Text="Sent messages"></asp:Literal></a></li>
                <li><a href="./shopMember/memberSendToMagager.aspx" target="memberFrame"><asp:Literal ID="litToManager" runat="server" Text="Message to the shop"></asp:Literal></a></li>
            </ul>
            <div id="myCoupon" runat="server" class="myCoupon">
                <h3><asp:Literal ID="Literal12" runat="server" Text="My Coupons"></asp:Literal></h3>
                <div><asp:Literal ID="Literal13" runat="server" Text="Coupons are used at check out."></asp:Literal></div>
                <div><asp:Literal ID="Literal14" runat="server" Text="Enter the coupon number on the shipping page."></asp:Literal></div>
            </div>
            <div class="signOut"><a href="javascript:void(0);" onclick="logOut();">Sign out</a></div>
        </div>
        <div class="memberRight">
            <iframe id="memberFrame" name="memberFrame" src="<%= strIframeSrcUrl %>" width="100%" height="600" frameborder="0"></iframe>
        </div>
    </div>
</asp:Content>
