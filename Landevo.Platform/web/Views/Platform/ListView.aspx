<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The list view of an object (PlatformController.ListView). Model: PlatformPageContext, Data = { Record: ObjectDef, DisplayFields }.
     The script loads the rows from Controls/ListView and gives each the actions of Controls.ngListView: Edit, and Del (api/data Delete) or, once deleted, Erase (api/data Erase). --%>
<% var data = (System.Collections.Generic.IDictionary<string, object>)((Landevo.Platform.Web.UI.PlatformPageContext)Model).Data;
   var objectDef = (Landevo.Platform.Objects.ObjectDef)data["Record"];
   var fields = (string)data["DisplayFields"]; %>
<!DOCTYPE html>
<html><head><title><%: objectDef.Label %></title></head>
<body>
<h1 class="object"><%: objectDef.Name %></h1>
<table class="list" id="list" data-object="<%: objectDef.Name %>" data-fields="<%: fields %>">
  <tr><th>Actions</th><% foreach (string field in fields.Split(',')) { %><th><%: field %></th><% } %></tr>
</table>
<p class="error" id="error"></p>
<p><a href="<%= Url.Content("~/r/" + objectDef.Prefix + "/c") %>">New</a></p>
<script type="text/javascript">
var app = "<%= Url.Content("~/") %>", list = document.getElementById("list"), obj = list.getAttribute("data-object"), fields = list.getAttribute("data-fields").split(",");
function send(method, url, body, done) {
  var x = new XMLHttpRequest();
  x.open(method, app + url);
  if (body) x.setRequestHeader("Content-Type", "application/json");
  x.onload = function () { var r = JSON.parse(x.responseText); document.getElementById("error").textContent = r.Success ? "" : r.Code + ": " + r.ErrorMessage; if (r.Success) done(r); };
  x.send(body ? JSON.stringify(body) : null);
}
function act(action, id) { send("POST", "api/data", { Action: action, Data: { ObjType: obj, Id: id } }, load); return false; }
function cell(tr, html) { var td = document.createElement("td"); td.innerHTML = html; tr.appendChild(td); return td; }
function esc(v) { return v == null ? "" : String(v).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/"/g, "&quot;"); }
function load() {
  send("GET", "Controls/ListView?objectName=" + encodeURIComponent(obj) + "&fields=" + encodeURIComponent("Id,IsDeleted," + fields.join(",")), null, function (r) {
    while (list.rows.length > 1) list.deleteRow(1);
    r.Data.forEach(function (row) {
      var tr = list.insertRow(-1), id = esc(row.Id);
      tr.className = row.IsDeleted ? "deleted" : "";
      cell(tr, '<a class="actionEdit" href="' + app + 'r/' + id + '/e">Edit</a> | ' + (row.IsDeleted
        ? '<a class="actionErase" href="#" onclick="return act(\'Erase\', \'' + id + '\')">Erase</a>'
        : '<a class="actionDelete" href="#" onclick="return act(\'Delete\', \'' + id + '\')">Del</a>'));
      fields.forEach(function (f) { var v = row[f] != null && typeof row[f] == "object" ? row[f].Name || row[f].Id : row[f]; cell(tr, f == "Name" ? '<a href="' + app + 'r/' + id + '">' + esc(v) + '</a>' : esc(v)); });
    });
  });
}
load();
</script>
</body></html>
