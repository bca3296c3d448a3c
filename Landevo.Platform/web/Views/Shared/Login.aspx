<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The login screen (PlatformController.LoginScreen): posts to Platform/Login. Model: Error with "returnUrl", a path within the platform, sent back from its root (~/). --%>
<% string returnUrl = HttpUtility.UrlDecode(Convert.ToString(((Landevo.Platform.Objects.Error)Model)["returnUrl"])); %>
<!DOCTYPE html>
<html><head><title>Sign in</title></head>
<body>
<form method="post" action="<%= Url.Content("~/Platform/Login") %>">
  <input type="hidden" name="returnUrl" value="<%: String.IsNullOrEmpty(returnUrl) ? "" : "~/" + returnUrl %>" />
  <label>User name <input type="text" name="username" /></label>
  <label>Password <input type="password" name="password" /></label>
  <input type="submit" value="Sign in" />
</form>
</body></html>
