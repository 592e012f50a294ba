<%@ WebHandler Language="C#" Class="Shop.UI.shopAdmin.Handler.insertOrderTag" %>
