<%@ Page Language="C#" AutoEventWireup="true" Inherits="CleanUpSettings" MasterPageFile="~/Default.Master" Title="CleanUpSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<div id="successbox" runat="server">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:DetailsView ID="detailsviewCleanUpSettings" runat="server" OnItemUpdating="detailsviewCleanUpSettings_ItemUpdating" DataSourceID="odsCleanUpSettings" AutoGenerateEditButton="true" AutoGenerateRows="true" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:ObjectDataSource ID="odsCleanUpSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.NoOFDaysCleanUpSettings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
