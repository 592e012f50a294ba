<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.deliveryAdd" %>
<%@ Register Assembly="CKEditor.NET" Namespace="CKEditor.NET" TagPrefix="CKEditor" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加配送方式</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>添加配送方式</h3>
    <table border="1" cellspacing="0" cellpadding="3">
        <tr><td>物流公司</td><td><asp:DropDownList ID="ddlExpress" runat="server" AppendDataBoundItems="true">
                <asp:ListItem Value="">请选择物流公司</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="lblExpress" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>配送方式名称</td><td><asp:TextBox ID="tbDeliveryName" runat="server"></asp:TextBox>
            <asp:Label ID="lblDeliveryName" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>费用方式</td><td>
            <asp:RadioButton ID="rbtnAllSame" runat="server" GroupName="feeType" Text="统一设置" Checked="true" onclick="switchFeeType(false)" />
            <asp:RadioButton ID="rbtnAreaFee" runat="server" GroupName="feeType" Text="按地区设置" onclick="switchFeeType(true)" /></td></tr>
        <tr><td>首重重量</td><td><asp:DropDownList ID="ddlBaseWeight" runat="server">
                <asp:ListItem Value="500">500克</asp:ListItem>
                <asp:ListItem Value="1000">1公斤</asp:ListItem>
                <asp:ListItem Value="1200">1.2公斤</asp:ListItem>
                <asp:ListItem Value="2000">2公斤</asp:ListItem>
                <asp:ListItem Value="5000">5公斤</asp:ListItem>
                <asp:ListItem Value="10000">10公斤</asp:ListItem>
                <asp:ListItem Value="20000">20公斤</asp:ListItem>
                <asp:ListItem Value="50000">50公斤</asp:ListItem>
            </asp:DropDownList>
            续重单位：<asp:DropDownList ID="ddlRelWeight" runat="server">
                <asp:ListItem Value="500">500克</asp:ListItem>
                <asp:ListItem Value="1000">1公斤</asp:ListItem>
                <asp:ListItem Value="1200">1.2公斤</asp:ListItem>
                <asp:ListItem Value="2000">2公斤</asp:ListItem>
                <asp:ListItem Value="5000">5公斤</asp:ListItem>
                <asp:ListItem Value="10000">10公斤</asp:ListItem>
                <asp:ListItem Value="20000">20公斤</asp:ListItem>
                <asp:ListItem Value="50000">50公斤</asp:ListItem>
            </asp:DropDownList></td></tr>
        <tr><td>保价</td><td><asp:CheckBox ID="chkIsInsure" runat="server" Text="支持保价" />
            费率(%)：<asp:TextBox ID="tbInsureRate" runat="server" Columns="6"></asp:TextBox>
            <asp:Label ID="lblInsureRate" runat="server" CssClass="tip"></asp:Label>
            最低保价费：<asp:TextBox ID="tbDecMinInsureFee" runat="server" Columns="8"></asp:TextBox>
            <asp:Label ID="lblDecMinInsureFee" runat="server" CssClass="tip"></asp:Label></td></tr>
        <tr><td>费用</td><td>
            <div id="divAllSame">
                首重费用：<asp:TextBox ID="tbDecBaseFee" runat="server" Columns="8"></asp:TextBox>
                <asp:Label ID="lblDecBaseFee" runat="server" CssClass="tip"></asp:Label>
                续重费用：<asp:TextBox ID="tbDecRelFee" runat="server" Columns="8"></asp:TextBox>
                <asp:Label ID="lblDecRelFee" runat="server" CssClass="tip"></asp:Label>
                <asp:CheckBox ID="chkHdfk" runat="server" Text="支持货到付款" />
            </div>
            <div id="divAreaFee">
                <p><asp:CheckBox ID="chkDefault" runat="server" Text="其他地区默认费用" />
                    首重费用：<asp:TextBox ID="tbDefault1" runat="server" Columns="8"></asp:TextBox>
                    <asp:Label ID="lblDefault1" runat="server" CssClass="tip"></asp:Label>
                    续重费用：<asp:TextBox ID="tbDefault2" runat="server" Columns="8"></asp:TextBox>
                    <asp:Label ID="lblDefault2" runat="server" CssClass="tip"></asp:Label></p>
                <p>地区（点击下方地区名选择）：<asp:TextBox ID="tbShippingRegion" runat="server" Columns="50"></asp:TextBox><br />
                    首重费用：<asp:TextBox ID="tb1" runat="server" Columns="8"></asp:TextBox>
                    续重费用：<asp:TextBox ID="tb2" runat="server" Columns="8"></asp:TextBox>
                    <asp:CheckBox ID="chkHdfk1" runat="server" Text="支持货到付款" />
                    <input type="button" value="添加地区费用" onclick="addArea('hidDesignatedArea','tbShippingRegion','tb1','tb2','chkHdfk1')" /></p>
                <table id="tabAreas" border="1" cellspacing="0" cellpadding="3">
                    <tr><th>地区</th><th>首重费用</th><th>续重费用</th><th>货到付款</th><th></th></tr>
                </table>
            </div></td></tr>
        <tr><td>默认配送方式</td><td><asp:CheckBox ID="chkIsDefault" runat="server" /></td></tr>
        <tr><td>说明</td><td><CKEditor:CKEditorControl ID="fckDeliveryBrief" runat="server" Rows="8" Columns="60" /></td></tr>
        <tr><td></td><td><asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
            <a href="deliveryList.aspx">返回配送方式</a></td></tr>
    </table>
    <fieldset>
        <legend>地区</legend>
        <asp:Repeater ID="repProvince" runat="server" OnItemDataBound="repProvince_ItemDataBound">
            <ItemTemplate>
                <div>
                    <asp:Label ID="lblProvinceNames" runat="server" Text='<%# Eval("ProvinceNames") %>' Visible="false"></asp:Label>
                    <asp:Repeater ID="repProvinceName" runat="server">
                        <ItemTemplate>
                            <a href="javascript:void(0);" onclick="pickRegion(this.innerHTML,'tbShippingRegion')"><%# Eval("provinceName") %></a>
                        </ItemTemplate>
                    </asp:Repeater>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </fieldset>
    <asp:HiddenField ID="hidDesignatedArea" runat="server" />
    <script type="text/javascript">
        switchFeeType(document.getElementById("rbtnAreaFee").checked);
        showAreas("hidDesignatedArea");
    </script>
    </form>
</body>
</html>
