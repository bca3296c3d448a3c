<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.download.download" Title="download" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>download</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
