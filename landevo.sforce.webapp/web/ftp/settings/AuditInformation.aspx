<%@ Page Language="C#" AutoEventWireup="true" Inherits="AuditInformation" MasterPageFile="~/Default.Master" Title="AuditInformation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="successbox" runat="server">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:DetailsView ID="detailsviewAuditSettings" runat="server" OnItemUpdating="detailsviewAuditSettings_ItemUpdating" DataSourceID="odsAuditSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:ObjectDataSource ID="odsAuditSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.AuditSettings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
