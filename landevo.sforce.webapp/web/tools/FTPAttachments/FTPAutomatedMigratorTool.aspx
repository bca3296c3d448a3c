<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.tools.FTPAttachments.FTPAutomatedMigratorTool" MasterPageFile="~/Default.Master" Title="FTPAutomatedMigratorTool" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
<div>Threads <input type="text" id="thrdCount" value="1" /> Server profile <input type="text" id="serverProf" value="Default" />
<input type="button" value="Start" onclick="PageMethods.StartAdvanceMigrator(document.getElementById('thrdCount').value, document.getElementById('serverProf').value, showResult, showResult);" />
<input type="button" value="Stop" onclick="PageMethods.StopAdvanceMigrator(showResult, showResult);" />
<input type="button" value="Status" onclick="PageMethods.GetServerProfileAndMigratorStatus(showResult, showResult);" /></div>
<pre id="migratorStatus"></pre>
<script type="text/javascript">function showResult(r) { document.getElementById('migratorStatus').innerHTML = JSON.stringify(r).replace(/</g, '&lt;'); }</script>
</asp:Content>
