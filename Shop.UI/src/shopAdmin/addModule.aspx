<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.addModule" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加/删除模块</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="hiddDeleModule" runat="server" />
    <asp:HiddenField ID="hiddExistModule" runat="server" />
    <asp:HiddenField ID="hiddModuleOrder" runat="server" />
    <h4>首页左侧</h4>
    <div id="existLeft">
        <asp:Repeater ID="repExistLeft" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="existBar"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <a href="javascript:void(0)" onclick="addNewModule('existLeft')">新建自定义模块</a>
    <div id="usableLeft">可添加的模块：
        <asp:Repeater ID="repUsableLeft" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="usableBar"><a href="javascript:void(0)" onclick="addUsableModule(this, 'existLeft')">添加</a></span>
                    <span class="existBar" style="display:none"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <h4>首页右侧</h4>
    <div id="existRight">
        <asp:Repeater ID="repExistRight" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="existBar"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <a href="javascript:void(0)" onclick="addNewModule('existRight')">新建自定义模块</a>
    <div id="usableRight">可添加的模块：
        <asp:Repeater ID="repUsableRight" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="usableBar"><a href="javascript:void(0)" onclick="addUsableModule(this, 'existRight')">添加</a></span>
                    <span class="existBar" style="display:none"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <h4>页脚</h4>
    <div id="existFooter">
        <asp:Repeater ID="repExistFooter" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="existBar"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <a href="javascript:void(0)" onclick="addNewModule('existFooter')">新建自定义模块</a>
    <div id="usableFooter">可添加的模块：
        <asp:Repeater ID="repUsableFooter" runat="server">
            <ItemTemplate>
                <div id='moduleItem<%# Eval("GUIDCode") %>'><%# Eval("moduleTitle") %> (<%# Eval("moduleName") %>)
                    <span class="usableBar"><a href="javascript:void(0)" onclick="addUsableModule(this, 'existFooter')">添加</a></span>
                    <span class="existBar" style="display:none"><a href="javascript:void(0)" onclick="moveModule(this, -1)">上移</a> <a href="javascript:void(0)" onclick="moveModule(this, 1)">下移</a> <a href="javascript:void(0)" onclick="removeModule(this)">删除</a></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click" OnClientClick="return saveModuleOrder('hiddModuleOrder', ['existLeft', 'existRight', 'existFooter']);">保存</asp:LinkButton>
    </form>
</body>
</html>
