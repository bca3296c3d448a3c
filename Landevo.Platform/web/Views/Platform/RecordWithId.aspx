<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- A record's view, edit, create and delete screen (PlatformController.StandardView). Model: PlatformPageContext, Data = { Action, Record }; the record's fields as api/data gives them.
     Create and Update show the object's own fields as inputs and save through api/data (Create / Update); Delete deletes through api/data; both return to the list and show a refusal's error. --%>
<% var context = (Landevo.Platform.Web.UI.PlatformPageContext)Model;
   var data = (Landevo.Platform.Objects.JsonObject)context.Data;
   var record = (Landevo.Platform.Objects.DatabaseObject)data["Record"];
   string action = Convert.ToString(data["Action"]);
   var values = Newtonsoft.Json.Linq.JObject.Parse(Landevo.Platform.Objects.JsonObject.Serialize(record));
   var objectDef = (Landevo.Platform.Objects.ObjectDef)Landevo.Platform.Engine.GetObjectDef(context.Session.Id, record.ObjType, Landevo.Platform.Objects.DeletedOption.NonDeletedOnly).Data;
   bool edit = action == "Create" || action == "Update"; %>
<!DOCTYPE html>
<html><head><title><%: record.ObjType %></title></head>
<body>
<h1 class="record" data-action="<%: action %>"><%: record.ObjType %></h1>
<% if (!edit) { %><table class="fields">
<% foreach (var field in values.Properties()) { %>  <tr><th><%: field.Name %></th><td><%: field.Value.Type == Newtonsoft.Json.Linq.JTokenType.Object ? (string)field.Value["Name"] ?? (string)field.Value["Id"] : Convert.ToString(field.Value) %></td></tr>
<% } %></table>
<% } else { %><form id="record" onsubmit="return save()">
<table class="fields">
<% foreach (var f in ((System.Collections.Generic.Dictionary<string, Landevo.Platform.Objects.FieldDef>)Landevo.Platform.Engine.GetObjectFields(context.Session.Id, record.ObjType).Data).Values) {
     string type = Convert.ToString(f.DisplayType), reference = f.ReferenceObjectName == null ? null : f.ReferenceObjectName.Name;
     if (f.IsSystemField == true || type == "Id" || type == "Blob" || type == "Lookup" || type.StartsWith("Formula") || type.StartsWith("Rollup")) continue;
     var token = values[f.Name];
     string value = token == null ? null : token.Type == Newtonsoft.Json.Linq.JTokenType.Object ? (string)token[type == "ReferenceByName" ? "Name" : "Id"] : token.Type == Newtonsoft.Json.Linq.JTokenType.Date ? ((DateTime)token).ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFK") : Convert.ToString(token); %>
  <tr><th><label for="f_<%: f.Name %>"><%: f.Label %></label></th><td><% if (type == "LongText" || type == "TextArea" || type == "CodeEditor" || type == "RichText") { %><textarea id="f_<%: f.Name %>" name="<%: f.Name %>" data-type="<%: type %>"><%: value %></textarea><% } else { %><input id="f_<%: f.Name %>" name="<%: f.Name %>" data-type="<%: type %>" data-reference="<%: reference %>" type="<%: type == "CheckBox" ? "checkbox" : type == "Password" || type == "Encrypted" ? "password" : "text" %>" value="<%: type == "CheckBox" || type == "Password" || type == "Encrypted" ? "" : value %>"<%= type == "CheckBox" && value == "True" ? " checked" : "" %> /><% } %></td></tr>
<% } %></table>
<input type="submit" value="Save" />
</form>
<% } %><% if (action == "Delete") { %><button type="button" onclick="deleteRecord()">Delete</button><% } %>
<p class="error" id="error"></p>
<p><a href="<%= Url.Content("~/r/" + objectDef.Prefix + "/v") %>">Back to the list</a></p>
<script type="text/javascript">
var app = "<%= Url.Content("~/") %>", record = { ObjType: "<%: record.ObjType %>", Id: "<%: record.Id %>" || undefined };
function post(action, body) {
  var x = new XMLHttpRequest();
  x.open("POST", app + "api/data");
  x.setRequestHeader("Content-Type", "application/json");
  x.onload = function () {
    var r = JSON.parse(x.responseText);
    if (r.Success) location.href = app + "r/<%: objectDef.Prefix %>/v";
    else document.getElementById("error").textContent = r.Code + ": " + (r.ErrorMessage || "");
  };
  x.send(JSON.stringify({ Action: action, Data: body }));
}
function save() {
  var form = document.getElementById("record"), body = { ObjType: record.ObjType, Id: record.Id };
  for (var i = 0; i < form.elements.length; i++) {
    var e = form.elements[i], type = e.getAttribute("data-type"), v = e.value;
    if (!type) continue;
    if ((type == "Password" || type == "Encrypted") && v == "") continue;
    if (type == "CheckBox") v = e.checked;
    else if (v == "") v = null;
    else if (type == "Int" || type == "BigInt" || type == "Numeric") v = Number(v);
    else if (type == "ReferenceById") v = { ObjType: e.getAttribute("data-reference"), Id: v };
    else if (type == "ReferenceByName") v = { ObjType: e.getAttribute("data-reference"), Name: v };
    body[e.name] = v;
  }
  post("<%: action %>", body);
  return false;
}
function deleteRecord() { post("Delete", record); }
</script>
</body></html>
