<%@ Application Codebehind="Global.asax.cs" Inherits="Shop.UI.Global" Language="C#" %>
