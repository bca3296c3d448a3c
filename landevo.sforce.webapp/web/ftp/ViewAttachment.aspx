<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.ftp.ViewAttachment" Title="ViewAttachment" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ViewAttachment</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
