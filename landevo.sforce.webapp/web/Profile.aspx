<%@ Page Language="C#" AutoEventWireup="true" Inherits="ProfilePage" MasterPageFile="~/Default.Master" Title="Profile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbError" runat="server" /></div>
<div id="toastStatusMsg" runat="server" style="display:none">
    <asp:Label ID="lbStatusMsg" runat="server" /></div>
<asp:DetailsView ID="detailViewCustomer" runat="server" OnItemUpdating="devailViewCustomers_ItemUpdating" OnDataBound="detailViewCustomer_DataBound" DataSourceID="Customer" DataKeyNames="ID" AutoGenerateRows="false" AutoGenerateEditButton="true"><Fields><asp:BoundField DataField="ID" HeaderText="ID" ReadOnly="true" /><asp:BoundField DataField="UserName" HeaderText="UserName" ReadOnly="true" /><asp:BoundField DataField="Email" HeaderText="Email" /><asp:BoundField DataField="OrgName" HeaderText="OrgName" /><asp:BoundField DataField="Phone" HeaderText="Phone" /><asp:BoundField DataField="Phone2" HeaderText="Phone2" /><asp:BoundField DataField="Fax" HeaderText="Fax" /><asp:BoundField DataField="Address" HeaderText="Address" /><asp:BoundField DataField="Address2" HeaderText="Address2" /><asp:BoundField DataField="City" HeaderText="City" /><asp:BoundField DataField="State" HeaderText="State" /><asp:BoundField DataField="Zip" HeaderText="Zip" /><asp:BoundField DataField="Country" HeaderText="Country" /></Fields></asp:DetailsView>
<asp:ObjectDataSource ID="Customer" runat="server" OnSelected="Customer_Selected" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetCustomerByID"><SelectParameters><asp:SessionParameter Name="strID" SessionField="UserID" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="Countries" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetCountries" />
<asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" Text="Edit" />
</asp:Content>
