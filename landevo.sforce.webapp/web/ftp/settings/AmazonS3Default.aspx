<%@ Page Language="C#" AutoEventWireup="true" Inherits="AmazonS3Default" MasterPageFile="~/ftp/settings/FreeSettings.master" Title="AmazonS3Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:DetailsView ID="detailsviewFileSettings" runat="server" OnItemUpdating="detailsviewFileSettings_ItemUpdating" DataSourceID="odsAmazonS3Default" AutoGenerateEditButton="true" AutoGenerateRows="true" />
    <asp:Label ID="lbError" runat="server" /></ContentTemplate></asp:UpdatePanel>
<div id="tblError" runat="server" Visible="false">
    <asp:Label ID="lbMessage" runat="server" /></div>
<asp:ObjectDataSource ID="odsAmazonS3Default" runat="server" TypeName="landevo.sforce.webapp.code.business.FileNameSettings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
