<%@ Page Language="C#" AutoEventWireup="true" Inherits="SalesforceUserSetup" MasterPageFile="~/ftp/settings/ProSettings.master" Title="SalesforceUserSetup" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lbSelfUserErrormsg" runat="server" /></div>
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSelfUserError" runat="server" /></div>
<asp:DetailsView ID="detailsViewSelfService" runat="server" OnItemUpdating="detailViewSelfUser_ItemUpdating" DataSourceID="odsSelfService" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:ObjectDataSource ID="odsSelfService" runat="server" TypeName="landevo.sforce.webapp.code.business.SelfServiceUserProfile" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
