<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmailSalesforceUserSetup" MasterPageFile="~/Default.Master" Title="EmailSalesforceUserSetup" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSfUserError" runat="server" /></div>
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lblError" runat="server" /></div>
<asp:DetailsView ID="detailsViewSalesforce" runat="server" OnItemUpdating="detailsViewSalesforce_ItemUpdating" DataSourceID="odsSalesforce" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:ObjectDataSource ID="odsSalesforce" runat="server" TypeName="landevo.sforce.webapp.code.business.EmailSettings" SelectMethod="GetSalesforceUserProfile"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" Text="Cancel" />
<asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" Text="Edit" />
</asp:Content>
