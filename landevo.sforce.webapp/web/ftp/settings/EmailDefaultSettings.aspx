<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmailDefaultSettingsPage" MasterPageFile="~/Default.Master" Title="EmailDefaultSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSettingError" runat="server" /></div>
<asp:DetailsView ID="detailviewServerSettings" runat="server" OnItemUpdating="detailviewServerSettings_ItemUpdating" DataSourceID="odsServerSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:ObjectDataSource ID="odsServerSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.EmailDefaultSettings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdnID" runat="server" />
</asp:Content>
