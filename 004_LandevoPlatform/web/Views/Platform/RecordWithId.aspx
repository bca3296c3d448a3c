<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A record's view, edit, create and delete screen (PlatformController.StandardView). Model: PlatformPageContext, Data = { Action, Record }; the record's fields as api/data gives them. --%>
<% var data = (Landevo.Platform.Objects.JsonObject)((Landevo.Platform.Web.UI.PlatformPageContext)Model).Data;
   var record = (Landevo.Platform.Objects.DatabaseObject)data["Record"]; %>
<!DOCTYPE html>
<html><head><title><%: record.ObjType %></title></head>
<body>
<h1 class="record" data-action="<%: data["Action"] %>"><%: record.ObjType %></h1>
<table class="fields">
<% foreach (var field in Newtonsoft.Json.Linq.JObject.Parse(Landevo.Platform.Objects.JsonObject.Serialize(record)).Properties()) { %>  <tr><th><%: field.Name %></th><td><%: field.Value.Type == Newtonsoft.Json.Linq.JTokenType.Object ? (string)field.Value["Name"] ?? (string)field.Value["Id"] : Convert.ToString(field.Value) %></td></tr>
<% } %></table>
</body></html>
