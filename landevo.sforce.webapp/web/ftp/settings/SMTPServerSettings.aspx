<%@ Page Language="C#" AutoEventWireup="true" Inherits="SMTPServerSettings" MasterPageFile="~/Default.Master" Title="SMTPServerSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="successbox" runat="server">
    <asp:Label ID="lbSettingError" runat="server" /></div>
<asp:DetailsView ID="detailviewServerSettings" runat="server" OnItemUpdating="detailviewServerSettings_ItemUpdating" DataSourceID="odsServerSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:ObjectDataSource ID="odsServerSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.SMTPProfile" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
