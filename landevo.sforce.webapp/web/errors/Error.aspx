<%@ Page Language="C#" Title="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Error</title></head>
<body>
<form id="form1" runat="server">
<p class="Error"><%: Request.QueryString["error"] %></p>
<p><a href="<%: ResolveUrl("~/Subscriptions.aspx") %>">Back</a></p>
</form>
</body>
</html>
