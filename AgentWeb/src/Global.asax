<%@ Application Language="C#" Inherits="AgentWeb.Global" %>
