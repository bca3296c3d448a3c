<%@ Page Language="C#" AutoEventWireup="true" Inherits="OrderHistory" MasterPageFile="~/Default.Master" Title="OrderHistory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbMsg" runat="server" />
<asp:HiddenField ID="hdnCustomerID" runat="server" />
<asp:GridView ID="gridOrders" runat="server" AutoGenerateColumns="false" DataSourceID="Orders"><Columns><asp:BoundField DataField="OrderNumber" HeaderText="OrderNumber" /><asp:BoundField DataField="Date" HeaderText="Date" /><asp:BoundField DataField="Product" HeaderText="Product" /><asp:BoundField DataField="OrgName" HeaderText="OrgName" /><asp:BoundField DataField="Email" HeaderText="Email" /><asp:BoundField DataField="Total" HeaderText="Total" /><asp:BoundField DataField="CurrencyCode" HeaderText="CurrencyCode" /><asp:BoundField DataField="TransactionID" HeaderText="TransactionID" /><asp:BoundField DataField="StageName" HeaderText="StageName" /></Columns></asp:GridView>
<asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" Text="Search" />
<asp:TextBox ID="edSearch" runat="server" />
<asp:ObjectDataSource ID="Orders" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="SearchOrder"><SelectParameters><asp:ControlParameter Name="strSearch" ControlID="edSearch" PropertyName="Text" Type="String" /><asp:ControlParameter Name="strCustomerID" ControlID="hdnCustomerID" PropertyName="Value" Type="String" /><asp:Parameter Name="iMaxRows" DefaultValue="-1" Type="Int32" /><asp:Parameter Name="iStartRow" DefaultValue="-1" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
