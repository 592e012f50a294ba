<%@ WebService Language="C#" Class="Shop.UI.server.ordersMgr2" %>
