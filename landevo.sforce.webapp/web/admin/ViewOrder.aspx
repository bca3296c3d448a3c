<%@ Page Language="C#" AutoEventWireup="true" Inherits="AdminViewOrder" MasterPageFile="~/Default.Master" Title="ViewOrder" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbError" runat="server" />
<lw:ImageButton ID="btnUpdateToSalesforce" runat="server" OnClick="btnUpdateToSalesforce_Click" Text="Update to Salesforce" />
<lw:ImageButton ID="btnPrintableVersion" runat="server" Text="Printable version" OnClientClick="window.print(); return false;" />
<asp:FormView ID="FormView1" runat="server" DataSourceID="Order"><ItemTemplate>Order <%# Eval("OrderNumber") %> (<%# Eval("StageName") %>), <%# Eval("Date") %><br /><%# Eval("OrgName") %>, <%# Eval("Email") %><br /><%# Eval("Product") %>: <%# Eval("Months") %> months, <%# Eval("LicensedUsers") %> users<br />Total: <%# Eval("Total") %> <%# Eval("CurrencyCode") %></ItemTemplate></asp:FormView>
<asp:HiddenField ID="hdnOrderID" runat="server" />
<asp:ObjectDataSource ID="Order" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetOrderByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnOrderID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
