<%@ Page Language="C#" AutoEventWireup="true" Inherits="utils_PrintOrder1" Title="PrintOrder" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>PrintOrder</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hdnOrderID" runat="server" />
<asp:FormView ID="FormViewOrder" runat="server" DataSourceID="Order"><ItemTemplate>Order <%# Eval("OrderNumber") %>, <%# Eval("Date") %><br /><%# Eval("OrgName") %>, <%# Eval("Email") %><br /><%# Eval("Address") %> <%# Eval("City") %> <%# Eval("Zip") %> <%# Eval("Country") %><br /><%# Eval("Product") %>: <%# Eval("Months") %> months, <%# Eval("LicensedUsers") %> users<br />Total: <%# Eval("Total") %> <%# Eval("CurrencyCode") %></ItemTemplate></asp:FormView><asp:ObjectDataSource ID="Order" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetOrderByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnOrderID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</form>
</body>
</html>
