<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.orderList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>订单列表</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        #tabs a.current { font-weight: bold; }
        #tagBox { display: none; position: absolute; background: #fff; border: 1px solid #999; padding: 6px; }
        #divtags span, .tagSpan { margin-right: 6px; cursor: pointer; }
        .orderTags { min-width: 40px; min-height: 16px; cursor: pointer; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>订单列表</h3>
    <div id="tabs">
        <a id="tab0" href="orderList.aspx?status=0">全部订单</a>
        <a id="tab1" href="orderList.aspx?status=1">已付款</a>
        <a id="tab2" href="orderList.aspx?status=2">未付款</a>
        <a id="tab3" href="orderList.aspx?status=3">已发货</a>
        <a id="tab4" href="orderList.aspx?status=4">未发货</a>
        <a id="tab5" href="orderList.aspx?status=5">已作废</a>
        <a id="tab6" href="orderList.aspx?status=6">已完成</a>
    </div>
    <p>
        <asp:DropDownList ID="ddlKind" runat="server"></asp:DropDownList>
        <asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:TextBox ID="tbDateStar" runat="server" onclick="pickDate(this)"></asp:TextBox>
        -
        <asp:TextBox ID="tdDateEnd" runat="server" onclick="pickDate(this)"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">搜索</asp:LinkButton>
        |
        <asp:LinkButton ID="lbtnDel" runat="server" OnClick="lbtnDel_Click1" OnClientClick="return confirmChecked('tabOrders','确定删除选中的订单？');">删除</asp:LinkButton>
        <asp:LinkButton ID="lbtnExport" runat="server" OnClick="lbtnExport_Click">导出Excel</asp:LinkButton>
        <asp:LinkButton ID="linkAdd" runat="server" OnClick="linkAdd_Click" OnClientClick="return confirmChecked('tabOrders','确定把选中的订单导入进销存？');">导入进销存</asp:LinkButton>
    </p>
    <fieldset>
        <legend>显示列设置</legend>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Repeater ID="repCol" runat="server">
                    <ItemTemplate>
                        <span>
                            <asp:CheckBox ID="chkItem" runat="server" Text='<%# Eval("itemTitle") %>' Checked='<%# Convert.ToBoolean(Eval("isShow")) %>' CssClass='<%# Eval("GUIDCode") %>' />
                            <asp:ImageButton ID="ibtnUP" runat="server" AlternateText="↑" ToolTip="上移" CommandArgument='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                            <asp:ImageButton ID="ibtnDown" runat="server" AlternateText="↓" ToolTip="下移" CommandArgument='<%# Eval("GUIDCode") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                        </span>
                    </ItemTemplate>
                </asp:Repeater>
                <asp:LinkButton ID="linkAddItem" runat="server" OnClick="linkAddItem_Click">保存显示列</asp:LinkButton>
            </ContentTemplate>
        </asp:UpdatePanel>
    </fieldset>
    <fieldset>
        <legend>订单标签</legend>
        <asp:Repeater ID="repOrderTag" runat="server">
            <ItemTemplate>
                <label><input type="checkbox" onclick="markDelTag(this,'<%# Eval("GUIDCode") %>','hidDelTag')" /><%# Eval("tagName") %></label>
            </ItemTemplate>
        </asp:Repeater>
        <asp:LinkButton ID="lbtnSaveTag" runat="server" OnClick="lbtnSaveTag_Click">删除选中标签</asp:LinkButton>
    </fieldset>
    <table id="tabOrders" border="1" cellspacing="0" cellpadding="3">
        <tr>
            <th><input type="checkbox" data-all="1" onclick="checkAll(this,'tabOrders')" /></th>
            <asp:Repeater ID="repItemTitle" runat="server">
                <ItemTemplate>
                    <th><%# Eval("itemTitle") %></th>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
        <asp:Repeater ID="repProduct" runat="server">
            <ItemTemplate>
                <tr>
                    <td>
                        <asp:CheckBox ID="chk" runat="server" CssClass='<%# Eval("orderID") %>' />
                        <a href='orderInfo.aspx?id=<%# Server.UrlEncode(Eval("orderID").ToString()) %>'>查看</a>
                    </td>
                    <%# Eval("itemvalue") %>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
        <tr>
            <td colspan="<%= ColCount %>">本页合计：商品金额 <asp:Literal ID="litOrderTotal" runat="server"></asp:Literal>，运费 <asp:Literal ID="litCarrTotal" runat="server"></asp:Literal></td>
        </tr>
    </table>
    <webdiyer:AspNetPager ID="netPager" runat="server" />
    <div id="tagBox">
        <div id="divtags" runat="server"></div>
        <asp:TextBox ID="tbNewTag" runat="server"></asp:TextBox>
        <input type="button" value="添加" onclick="addNewTag('tbNewTag')" />
        <input type="button" value="关闭" onclick="hideTag()" />
    </div>
    <asp:HiddenField ID="hidDelTag" runat="server" />
    <asp:Literal ID="litScript" runat="server"></asp:Literal>
    </form>
</body>
</html>
