<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The home page after sign-in (PlatformController.Page "home"). Model: PlatformPageContext of the signed-in session. --%>
<% var context = (Landevo.Platform.Web.UI.PlatformPageContext)Model; %>
<!DOCTYPE html>
<html><head><title>Home</title></head>
<body>
<h1 class="user"><%: context.Session.LoggedInUser.Name %></h1>
<p><%: context.Session.LoggedInUser.Organization.Name %></p>
<p><a href="<%= Url.Content("~/signout") %>">Sign out</a></p>
</body></html>
