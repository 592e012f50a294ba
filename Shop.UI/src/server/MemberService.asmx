<%@ WebService Language="C#" Class="Shop.UI.server.MemberService" %>
