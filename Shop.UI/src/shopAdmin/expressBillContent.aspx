<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.expressBillContent" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>快递单打印位置</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <style type="text/css">
        #divContent { border: 1px solid #999; }
        #divContent div { cursor: move; border: 1px dashed #c00; padding: 1px 3px; white-space: nowrap; }
        .contentspan { cursor: pointer; color: #c00; margin-left: 4px; }
        .contentspan:after { content: "\00d7"; }
    </style>
    <h3>快递单打印位置</h3>
    <p>拖动各项到快递单上的位置，然后保存。
        字号：<select id="ddlFontSize" runat="server">
            <option value="8pt">8pt</option>
            <option value="9pt">9pt</option>
            <option value="10pt">10pt</option>
            <option value="11pt">11pt</option>
            <option value="12pt">12pt</option>
            <option value="14pt">14pt</option>
            <option value="16pt">16pt</option>
            <option value="18pt">18pt</option>
            <option value="20pt">20pt</option>
            <option value="24pt">24pt</option>
        </select>
        <input type="checkbox" id="chkFontWeight" runat="server" /><label for="chkFontWeight">粗体</label>
        <asp:LinkButton ID="linBtnSaveDiv" runat="server" OnClick="linBtnSaveDiv_Click" OnClientClick="return saveExpressDivs('hidDivs','ddlFontSize','chkFontWeight');">保存位置</asp:LinkButton>
    </p>
    <asp:Literal ID="litDiv" runat="server"></asp:Literal>
    <h4>添加自定义项</h4>
    <p>名称：<asp:TextBox ID="tbName" runat="server"></asp:TextBox>
        <asp:Label ID="lblName" runat="server" CssClass="tip"></asp:Label></p>
    <p>内容：<asp:TextBox ID="tbContent" runat="server" Columns="50"></asp:TextBox>
        <asp:Label ID="lblContent" runat="server" CssClass="tip"></asp:Label></p>
    <p><asp:LinkButton ID="linBtnAddDiv" runat="server" OnClick="linBtnAddDiv_Click" OnClientClick="return copyExpressDiv('tbName','tbContent','hidName','hidContent');">添加</asp:LinkButton></p>
    <asp:HiddenField ID="hidDivs" runat="server" />
    <asp:HiddenField ID="hidDivStyle" runat="server" />
    <asp:HiddenField ID="hidId" runat="server" />
    <asp:HiddenField ID="hidName" runat="server" />
    <asp:HiddenField ID="hidContent" runat="server" />
    <script type="text/javascript">initExpressBill('hidDivStyle');</script>
    </form>
</body>
</html>
