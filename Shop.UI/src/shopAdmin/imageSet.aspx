<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.imageSet" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>图片设置</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    <h3>图片设置</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>缩略图</td><td>宽 <asp:TextBox ID="tbsWidth" runat="server" Columns="5"></asp:TextBox>
            高 <asp:TextBox ID="tbsHeight" runat="server" Columns="5"></asp:TextBox>
            默认图片 <asp:FileUpload ID="sDefaultUp" runat="server" /></td></tr>
        <tr><td>详细图</td><td>宽 <asp:TextBox ID="tbmWidth" runat="server" Columns="5"></asp:TextBox>
            高 <asp:TextBox ID="tbmHeight" runat="server" Columns="5"></asp:TextBox>
            默认图片 <asp:FileUpload ID="mDefaultUp" runat="server" /></td></tr>
        <tr><td>相册图</td><td>宽 <asp:TextBox ID="tbbWidth" runat="server" Columns="5"></asp:TextBox>
            高 <asp:TextBox ID="tbbHeight" runat="server" Columns="5"></asp:TextBox>
            默认图片 <asp:FileUpload ID="bDefaultUp" runat="server" /></td></tr>
        <tr><td>水印</td><td>
            <asp:RadioButton ID="rbtn0" runat="server" GroupName="watermark" Text="不加水印" Checked="true" onclick="switchType('0')" />
            <asp:RadioButton ID="rbtn1" runat="server" GroupName="watermark" Text="文字水印" onclick="switchType('1')" />
            <asp:RadioButton ID="rbtn2" runat="server" GroupName="watermark" Text="图片水印" onclick="switchType('2')" />
            <div id="divMarkText" style="display:none">
                水印文字 <asp:TextBox ID="tbWatermarkText" runat="server"></asp:TextBox>
                字体 <asp:DropDownList ID="ddlFontFamily" runat="server"></asp:DropDownList>
                字号 <asp:DropDownList ID="ddlFontSize" runat="server"></asp:DropDownList>
                颜色 <asp:TextBox ID="inputcolor" runat="server" Columns="8"></asp:TextBox>
            </div>
            <div id="divMarkImg" style="display:none">
                水印图片 <asp:FileUpload ID="markFileUpload" runat="server" />
                透明度 <asp:TextBox ID="tbTransparence" runat="server" Columns="5"></asp:TextBox>
            </div></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton></td></tr>
    </table>
    <asp:Literal ID="litMsg" runat="server"></asp:Literal>
    </form>
</body>
</html>
