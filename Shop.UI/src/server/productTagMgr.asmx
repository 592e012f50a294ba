<%@ WebService Language="C#" Class="Shop.UI.server.productTagMgr" %>
