<%@ WebService Language="C#" Class="Shop.UI.server.refundMgr+returnMgr" %>
