<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A record named by its object and name (PlatformController.NamedRecord). Model: PlatformPageContext, Data = { ObjectName, RecordName }. --%>
<% var data = (Landevo.Platform.Objects.JsonObject)((Landevo.Platform.Web.UI.PlatformPageContext)Model).Data; %>
<!DOCTYPE html>
<html><head><title><%: data["ObjectName"] %></title></head>
<body>
<h1 class="record" data-object="<%: data["ObjectName"] %>"><%: data["RecordName"] %></h1>
</body></html>
