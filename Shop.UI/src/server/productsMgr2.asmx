<%@ WebService Language="C#" Class="Shop.UI.server.productsMgr2" %>
