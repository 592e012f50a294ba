<%@ Page Language="C#" MasterPageFile="~/master.master" AutoEventWireup="true" Inherits="Shop.UI.register" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript" src="js/shop.js"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div class="register">
        <div class="registerBox">
            <h2>New Customer</h2>
            <div class="brief"><asp:Literal ID="litRegistBrief1" runat="server"></asp:Literal></div>
            <div class="brief"><asp:Literal ID="litRegistBrief2" runat="server"></asp:Literal></div>
            <div class="registerForm">
                <asp:PlaceHolder ID="phRegister" runat="server"></asp:PlaceHolder>
                <div class="item"><asp:Button ID="btnReg" runat="server" Text="Register" OnClick="btnReg_Click" /></div>
            </div>
        </div>
        <div class="signInBox">
            <h2>Returning Customer</h2>
            <div class="brief"><asp:Literal ID="litSignInBrief" runat="server"></asp:Literal></div>
            <div class="item">E-Mail Address: <asp:TextBox ID="tbMemberEmail" runat="server" MaxLength="100"></asp:TextBox>
                <asp:Label ID="lblMemberEmail" runat="server" CssClass="red"></asp:Label></div>
            <div class="item">Password: <asp:TextBox ID="tbMemberPwd1" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox>
                <asp:Label ID="lblMemberPwd1" runat="server" CssClass="red"></asp:Label></div>
            <div class="item"><asp:Button ID="btnLogIn" runat="server" Text="Sign In" OnClick="btnLogIn_Click" /></div>
        </div>
        <div class="lostPasswordBox">
            <h2>Forgot your password?</h2>
            <div id="msg1" runat="server" visible="false" class="msg"></div>
            <div class="item">First Name: <asp:TextBox ID="tbFirstnameLost" runat="server" MaxLength="50"></asp:TextBox>
                <asp:Label ID="lblFirstnameLost" runat="server" CssClass="red"></asp:Label></div>
            <div class="item">Last Name: <asp:TextBox ID="tbLastnameLost" runat="server" MaxLength="50"></asp:TextBox>
                <asp:Label ID="lblLastnameLost" runat="server" CssClass="red"></asp:Label></div>
            <div class="item">E-Mail Address: <asp:TextBox ID="tbEmailLost" runat="server" MaxLength="100"></asp:TextBox>
                <asp:Label ID="lblEmailLost" runat="server" CssClass="red"></asp:Label></div>
            <div class="item"><asp:Button ID="btnRnp" runat="server" Text="Send my password" OnClick="btnRnp_Click" /></div>
        </div>
        <%-- registration fields: initPage moves the ones the layout (webName='regist', position 'R') lists into phRegister and shows them --%>
        <div id="FirstName" runat="server" visible="false" class="item">First Name: <asp:TextBox ID="tbFirstName" runat="server" MaxLength="100"></asp:TextBox>
            <asp:Label ID="lblFirstName" runat="server" CssClass="red"></asp:Label></div>
        <div id="MiddleName" runat="server" visible="false" class="item">Middle Name: <asp:TextBox ID="tbMiddleName" runat="server" MaxLength="100"></asp:TextBox></div>
        <div id="LastName" runat="server" visible="false" class="item">Last Name: <asp:TextBox ID="tbLastName" runat="server" MaxLength="100"></asp:TextBox>
            <asp:Label ID="lblLastName" runat="server" CssClass="red"></asp:Label></div>
        <div id="EMail" runat="server" visible="false" class="item">E-Mail Address: <asp:TextBox ID="tbEmailAddress" runat="server" MaxLength="100" onblur="checkEmail(this,'lblEmailAddress');"></asp:TextBox>
            <asp:Label ID="lblEmailAddress" runat="server" CssClass="red"></asp:Label></div>
        <div id="Password" runat="server" visible="false" class="item">Password: <asp:TextBox ID="tbMemberPwd" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox>
            <asp:Label ID="lblMemberPwd" runat="server" CssClass="red"></asp:Label></div>
        <div id="RePassword" runat="server" visible="false" class="item">Password Confirmation: <asp:TextBox ID="tbMemberPwd2" runat="server" TextMode="Password" MaxLength="20"></asp:TextBox>
            <asp:Label ID="lblMemberPwd2" runat="server" CssClass="red"></asp:Label></div>
    </div>
</asp:Content>
