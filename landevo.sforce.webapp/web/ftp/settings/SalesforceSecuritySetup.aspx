<%@ Page Language="C#" AutoEventWireup="true" Inherits="SalesforceSecuritySetup" MasterPageFile="~/ftp/settings/ProSettings.master" Title="SalesforceSecuritySetup" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSelfUserError" runat="server" /></div>
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lbSelfUserErrormsg" runat="server" /></div>
<div id="ToastSecuritysuccess" runat="server" style="display:none">
    <asp:Label ID="lbSolutionError" runat="server" /></div>
<div id="ToastErrorDefaultfolder" runat="server" style="display:none">
    <asp:Label ID="lblDefaultFolderError" runat="server" /></div>
<asp:DetailsView ID="detailsViewSelfService" runat="server" OnItemUpdating="detailViewSelfUser_ItemUpdating" DataSourceID="odsSelfService" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:DetailsView ID="detailViewSolutionSSPSecurity" runat="server" OnItemUpdating="detailViewSolutionSSPSecurity_ItemUpdating" DataSourceID="odsSSPSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:DetailsView ID="detailviewDefaultFolder" runat="server" OnItemUpdating="detailviewDefaultFolder_ItemUpdating" DataSourceID="odsSSPSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:ObjectDataSource ID="odsSelfService" runat="server" TypeName="landevo.sforce.webapp.code.business.SelfServiceUserProfile" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsSSPSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.Settings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /><asp:Parameter Name="strType" DefaultValue="SelfServicePortalSettings" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
