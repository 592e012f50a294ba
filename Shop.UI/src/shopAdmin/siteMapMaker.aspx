<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shop.UI.shopAdmin.siteMapMaker" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>网站地图</title>
    <script type="text/javascript" src="js/adminA.js"></script>
    <style type="text/css">
        .tip { color: red; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <h3>网站地图</h3>
    <p>网站地址：<%= strSiteName %></p>
    <p><asp:Label ID="lblTip" runat="server" CssClass="tip"></asp:Label></p>
    <ul>
        <li><asp:LinkButton ID="lbtnGoogle" runat="server" OnClick="lbtnGoogle_Click">生成 Google 网站地图 (sitemap.xml)</asp:LinkButton></li>
        <li><asp:LinkButton ID="lbtnBaidu" runat="server" OnClick="lbtnBaidu_Click">生成百度网站地图 (baiduSiteMap.xml)</asp:LinkButton></li>
        <li><asp:LinkButton ID="lbtnYahoo" runat="server" OnClick="lbtnYahoo_Click">生成 Yahoo 网站地图 (SiteMap.txt)</asp:LinkButton></li>
        <li><asp:LinkButton ID="lbtnLive" runat="server" OnClick="lbtnLive_Click">生成 Live 网站地图 (sitemap.xml)</asp:LinkButton></li>
        <li><asp:LinkButton ID="lbtnAsk" runat="server" OnClick="lbtnAsk_Click">生成 Ask 网站地图 (sitemap.xml)</asp:LinkButton></li>
        <li><asp:LinkButton ID="lbtnMSN" runat="server" OnClick="lbtnMSN_Click">生成 MSN 网站地图 (sitemap.xml)</asp:LinkButton></li>
    </ul>
    </form>
</body>
</html>
