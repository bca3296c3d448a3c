<%@ Page Language="C#" AutoEventWireup="true" Inherits="MigratorSalesforceUserSetup" MasterPageFile="~/ftp/settings/MigratorSettings.master" Title="MigratorSalesforceUserSetup" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanelSalesForceUser" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSfUserError" runat="server" /></div>
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lblErrormsg" runat="server" /></div>
<asp:DetailsView ID="detailsViewSalesforce" runat="server" OnItemUpdating="detailsViewSalesforce_ItemUpdating" DataSourceID="odsSalesforce" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:ObjectDataSource ID="odsSalesforce" runat="server" TypeName="landevo.sforce.webapp.code.business.MigratorSettings" SelectMethod="GetSalesforceUserProfile"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:Button ID="btnReset" runat="server" OnClick="btnReset_Click" Text="Reset" />
<asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" Text="Edit" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" Text="Cancel" />
</asp:Content>
