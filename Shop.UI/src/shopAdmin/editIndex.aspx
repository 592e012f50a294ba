<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.editIndex" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>首页布局</title>
    <script type="text/javascript" src="js/adminB.js"></script>
    <style type="text/css">
        .editSpan:after { content: "[编辑]"; cursor: pointer; color: blue; }
        .moduleItem { border: 1px dashed #999; margin: 4px 0; }
        #editFrame { position: absolute; top: 40px; left: 40px; background: #fff; border: 2px solid #666; padding: 4px; z-index: 100; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <div id="editBar">
        <a href="javascript:void(0)" onclick="editModule2('addModule.aspx?tpl=<%= Server.UrlEncode(strTemplate) %>')">添加/删除模块</a>
        <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click" OnClientClick="return saveModuleOrder('hiddModuleOrder', ['indexLeft', 'indexRight', 'siteFooter']);">保存排序</asp:LinkButton>
        <asp:LinkButton ID="ltnPublish" runat="server" OnClick="ltnPublish_Click" OnClientClick="return confirm('确定发布首页布局？');">发布</asp:LinkButton>
        <asp:Label ID="lblScript" runat="server"></asp:Label>
        <asp:HiddenField ID="hiddModuleOrder" runat="server" />
    </div>
    <div id="editFrame" style="display:none">
        <a href="javascript:void(0)" onclick="closeModule()">关闭</a><br />
        <iframe id="editFrameBody" name="editFrameBody" src="about:blank" width="800" height="500" frameborder="0"></iframe>
    </div>
    <asp:PlaceHolder ID="phHeader" runat="server"></asp:PlaceHolder>
    <div class="mainBody">
        <div id="indexLeft" class="sideColumn">
            <asp:Repeater ID="repLeft" runat="server" OnItemDataBound="repLeft_ItemDataBound">
                <ItemTemplate>
                    <div id='moduleItem<%# Eval("GUIDCode") %>' class="moduleItem">
                        <div class="moduleBar"><asp:Literal ID="litEditor" runat="server"></asp:Literal> <a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a></div>
                        <asp:HiddenField ID="hidLeftGUIDCode" runat="server" Value='<%# Eval("GUIDCode") %>' />
                        <asp:PlaceHolder ID="phLeft" runat="server"></asp:PlaceHolder>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="indexRight" class="mainColumn">
            <asp:Repeater ID="repRight" runat="server" OnItemDataBound="repRight_ItemDataBound">
                <ItemTemplate>
                    <div id='moduleItem<%# Eval("GUIDCode") %>' class="moduleItem">
                        <div class="moduleBar"><asp:Literal ID="litEditor" runat="server"></asp:Literal> <a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a></div>
                        <asp:HiddenField ID="hidGUIDCode" runat="server" Value='<%# Eval("GUIDCode") %>' />
                        <asp:Literal ID="litRightItemHeader" runat="server"></asp:Literal>
                        <asp:PlaceHolder ID="phRight" runat="server"></asp:PlaceHolder>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
        </div>
    </div>
    <div id="siteFooter">
        <asp:Repeater ID="repFooter" runat="server" OnItemDataBound="repFooter_ItemDataBound">
                <ItemTemplate>
                    <div id='moduleItem<%# Eval("GUIDCode") %>' class="moduleItem">
                        <div class="moduleBar"><asp:Literal ID="litEditor" runat="server"></asp:Literal> <a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a></div>
                        <asp:HiddenField ID="hidGUIDCode" runat="server" Value='<%# Eval("GUIDCode") %>' />
                        <asp:PlaceHolder ID="phFooter" runat="server"></asp:PlaceHolder>
                    </div>
                </ItemTemplate>
        </asp:Repeater>
    </div>
    <asp:PlaceHolder ID="phFooter" runat="server"></asp:PlaceHolder>
    </form>
</body>
</html>
