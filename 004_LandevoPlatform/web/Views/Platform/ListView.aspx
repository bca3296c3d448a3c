<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The list view of an object (PlatformController.ListView). Model: PlatformPageContext, Data = { Record: ObjectDef, DisplayFields }. --%>
<% var data = (System.Collections.Generic.IDictionary<string, object>)((Landevo.Platform.Web.UI.PlatformPageContext)Model).Data;
   var objectDef = (Landevo.Platform.Objects.ObjectDef)data["Record"];
   var fields = (string)data["DisplayFields"]; %>
<!DOCTYPE html>
<html><head><title><%: objectDef.Label %></title></head>
<body>
<h1 class="object"><%: objectDef.Name %></h1>
<table class="list" data-object="<%: objectDef.Name %>" data-fields="<%: fields %>">
  <tr><% foreach (string field in fields.Split(',')) { %><th><%: field %></th><% } %></tr>
</table>
<p><a href="<%= Url.Content("~/r/" + objectDef.Prefix + "/c") %>">New</a></p>
</body></html>
