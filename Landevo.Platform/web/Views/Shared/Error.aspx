<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The error screen (ErrorScreen): the error's code and message. Model: PlatformPageContext, Data = Error. --%>
<% var error = (Landevo.Platform.Objects.Error)((Landevo.Platform.Web.UI.PlatformPageContext)Model).Data; %>
<!DOCTYPE html>
<html><head><title>Error</title></head>
<body>
<h1 class="error-code"><%: error.ErrorCode %></h1>
<p class="error-message"><%: error.ErrorMessage %></p>
<p><a href="<%= Url.Content("~/") %>">Sign in</a></p>
</body></html>
