<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.memberMemberInfo" EnableEventValidation="false" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Personal information</title>
    <script type="text/javascript" src="js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="memberMemberInfo">
        <div id="wellcomNewMember" runat="server" class="welcomeNew">
            <asp:Literal ID="Literal1" runat="server" Text="Welcome! Your registration is complete."></asp:Literal>
            <asp:Literal ID="Literal2" runat="server" Text="Please fill in your personal information."></asp:Literal>
        </div>
        <asp:Literal ID="litScript" runat="server"></asp:Literal>
        <table cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Literal ID="Literal3" runat="server" Text="Real name:"></asp:Literal></td>
                <td><asp:TextBox ID="tbRealName" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal4" runat="server" Text="Sex:"></asp:Literal></td>
                <td><asp:RadioButton ID="RdMale" runat="server" GroupName="sex" Text="Male" />
                    <asp:RadioButton ID="RdFemale" runat="server" GroupName="sex" Text="Female" /></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal5" runat="server" Text="Birthday:"></asp:Literal></td>
                <td><asp:TextBox ID="tbBirthday" runat="server" onclick="pickDate(this);"></asp:TextBox> (yyyy-mm-dd)</td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal6" runat="server" Text="Address:"></asp:Literal></td>
                <td><asp:TextBox ID="tbRealAdd" runat="server" MaxLength="200" Columns="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal7" runat="server" Text="Zip:"></asp:Literal></td>
                <td><asp:TextBox ID="tbRealZip" runat="server" MaxLength="20"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal8" runat="server" Text="Telephone:"></asp:Literal></td>
                <td><asp:TextBox ID="tbRealTel" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal9" runat="server" Text="Mobile:"></asp:Literal></td>
                <td><asp:TextBox ID="tbMobilCode" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal10" runat="server" Text="QQ:"></asp:Literal></td>
                <td><asp:TextBox ID="tbQQ" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal11" runat="server" Text="Wangwang:"></asp:Literal></td>
                <td><asp:TextBox ID="tbWw" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal12" runat="server" Text="Skype:"></asp:Literal></td>
                <td><asp:TextBox ID="tbSkype" runat="server" MaxLength="50"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal13" runat="server" Text="Security question:"></asp:Literal></td>
                <td><asp:TextBox ID="tbAnswer" runat="server" MaxLength="100"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Literal ID="Literal14" runat="server" Text="Answer:"></asp:Literal></td>
                <td><asp:TextBox ID="tbAnswerKey" runat="server" MaxLength="100"></asp:TextBox></td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td><asp:LinkButton ID="LkBtPutin" runat="server" OnClick="LkBtPutin_Click">Save</asp:LinkButton></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
