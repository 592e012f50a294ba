<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" ValidateRequest="false" Inherits="Shop.UI.shopAdmin.blogList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>博文列表</title>
    <script type="text/javascript" src="js/adminB.js"></script>
</head>
<body onload="showBatch(document.getElementById('ddlBatch').value)">
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h3>博文列表</h3> <a href="blogAdd.aspx">添加博文</a> <a href="blogTrash.aspx">回收站</a>
    <div>
        <asp:DropDownList ID="ddlKind" runat="server"></asp:DropDownList>
        <asp:TextBox ID="tbKey" runat="server"></asp:TextBox>
        <asp:LinkButton ID="lbtnSearch" runat="server" OnClick="lbtnSearch_Click">查询</asp:LinkButton>
    </div>
    <div>
        <asp:LinkButton ID="lbtnDel" runat="server" OnClick="lbtnDel_Click1" OnClientClick="return confirm('确定删除选中的博文？');">删除选中</asp:LinkButton>
        <asp:DropDownList ID="ddlBatch" runat="server" onchange="showBatch(this.value)"></asp:DropDownList>
        <a href="javascript:showBatch('8')">批量改内容</a>
    </div>
    <div id="batch1" class="batch" style="display:none">
        <b>批量改标题（对选中的博文）</b><br />
        <asp:RadioButton ID="rbtnName" runat="server" GroupName="mode" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd" runat="server" GroupName="mode" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace" runat="server" GroupName="mode" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle" runat="server" OnClick="lbtnSaveBlogTitle_Click">保存</asp:LinkButton>
    </div>
    <div id="batch2" class="batch" style="display:none">
        <b>批量改简介</b><br />
        <asp:RadioButton ID="rbtnName1" runat="server" GroupName="mode1" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle1" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle1" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd1" runat="server" GroupName="mode1" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre1" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf1" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre1" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace1" runat="server" GroupName="mode1" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld1" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew1" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld1" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle1" runat="server" OnClick="lbtnSaveBlogTitle1_Click">保存</asp:LinkButton>
    </div>
    <div id="batch3" class="batch" style="display:none">
        <b>统一分类</b>
        <asp:DropDownList ID="ddlCateID" runat="server"></asp:DropDownList> <asp:Label ID="lblCateID" runat="server" ForeColor="Red"></asp:Label>
        <asp:LinkButton ID="lbtnSaveBlogTitle2" runat="server" OnClick="lbtnSaveBlogTitle2_Click">保存</asp:LinkButton>
    </div>
    <div id="batch4" class="batch" style="display:none">
        <b>批量改标签</b>
        <asp:Repeater ID="repTag" runat="server">
            <ItemTemplate><asp:CheckBox ID="ckTag" runat="server" CssClass='<%# Eval("tagID") %>' Text='<%# Eval("tagName") %>' /> </ItemTemplate>
        </asp:Repeater>
        <asp:LinkButton ID="lbtnSaveBlogTitle3" runat="server" OnClick="lbtnSaveBlogTitle3_Click">保存</asp:LinkButton>
    </div>
    <div id="batch5" class="batch" style="display:none">
        <b>批量改关键字</b><br />
        <asp:RadioButton ID="rbtnName3" runat="server" GroupName="mode3" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle3" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle3" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd3" runat="server" GroupName="mode3" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre3" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf3" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre3" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace3" runat="server" GroupName="mode3" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld3" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew3" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld3" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle5" runat="server" OnClick="lbtnSaveBlogTitle5_Click">保存</asp:LinkButton>
    </div>
    <div id="batch6" class="batch" style="display:none">
        <b>批量改页面标题</b><br />
        <asp:RadioButton ID="rbtnName2" runat="server" GroupName="mode2" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle2" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle2" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd2" runat="server" GroupName="mode2" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre2" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf2" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre2" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace2" runat="server" GroupName="mode2" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld2" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew2" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld2" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle4" runat="server" OnClick="lbtnSaveBlogTitle4_Click">保存</asp:LinkButton>
    </div>
    <div id="batch7" class="batch" style="display:none">
        <b>批量改页面描述</b><br />
        <asp:RadioButton ID="rbtnName4" runat="server" GroupName="mode4" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle4" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle4" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd4" runat="server" GroupName="mode4" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre4" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf4" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre4" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace4" runat="server" GroupName="mode4" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld4" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew4" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld4" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle6" runat="server" OnClick="lbtnSaveBlogTitle6_Click">保存</asp:LinkButton>
    </div>
    <div id="batch8" class="batch" style="display:none">
        <b>批量改内容</b><br />
        <asp:RadioButton ID="rbtnName5" runat="server" GroupName="mode5" Text="替换为" onclick="setBatchMode('1')" /> <asp:TextBox ID="tbBlogTitle5" runat="server" Columns="50"></asp:TextBox> <asp:Label ID="lblBlogTitle5" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameAdd5" runat="server" GroupName="mode5" Text="添加前缀" onclick="setBatchMode('2')" /> <asp:TextBox ID="tbBlogTitlePre5" runat="server"></asp:TextBox> 后缀 <asp:TextBox ID="tbBlogTitleSuf5" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitlePre5" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:RadioButton ID="rbtnNameReplace5" runat="server" GroupName="mode5" Text="查找" onclick="setBatchMode('3')" /> <asp:TextBox ID="tbBlogTitleOld5" runat="server"></asp:TextBox> 替换为 <asp:TextBox ID="tbBlogTitleNew5" runat="server"></asp:TextBox> <asp:Label ID="lbltbBlogTitleOld5" runat="server" ForeColor="Red"></asp:Label><br />
        <asp:LinkButton ID="lbtnSaveBlogTitle7" runat="server" OnClick="lbtnSaveBlogTitle7_Click">保存</asp:LinkButton>
    </div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Literal ID="litScript" runat="server"></asp:Literal>
            <table border="1" cellspacing="0">
                <tr><th><input type="checkbox" onclick="checkAll(this, 'ItemChk')" /></th><th>编号</th><th>标题</th><th>类别</th><th>发布时间</th><th>排序</th><th>操作</th></tr>
                <asp:Repeater ID="repBlog" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="ItemChk" runat="server" CssClass='<%# Eval("blogID") %>' /></td>
                            <td><%# Eval("blogID") %></td>
                            <td><%# Eval("blogTitle") %></td>
                            <td><%# Eval("cateName") %></td>
                            <td><%# Eval("postDate") %></td>
                            <td>
                                <asp:ImageButton ID="ibtnUP" runat="server" ImageUrl="images/up.gif" AlternateText="上移" CommandName='<%# Eval("blogID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnUP_Click" />
                                <asp:ImageButton ID="ibtnDown" runat="server" ImageUrl="images/down.gif" AlternateText="下移" CommandName='<%# Eval("blogID") %>' CssClass='<%# Eval("orderIndex") %>' OnClick="ibtnDown_Click" />
                            </td>
                            <td><a href='blogUpdate.aspx?id=<%# Eval("blogID") %>'>修改</a></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <webdiyer:AspNetPager ID="netPager" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:HiddenField ID="hidvalue" runat="server" />
    </form>
</body>
</html>
