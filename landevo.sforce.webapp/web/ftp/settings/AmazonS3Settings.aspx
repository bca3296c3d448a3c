<%@ Page Language="C#" AutoEventWireup="true" Inherits="AmazonS3Settings" MasterPageFile="~/Default.Master" Title="AmazonS3Settings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="successbox" runat="server">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:DetailsView ID="detailsviewAmazonS3ModeSettings" runat="server" OnItemUpdating="detailsviewAmazonS3ModeSettings_ItemUpdating" DataSourceID="odsAmazonS3ModeSettings" AutoGenerateEditButton="true" AutoGenerateRows="false"><Fields><asp:TemplateField HeaderText="Mode"><ItemTemplate><%# Eval("Mode") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="cmbMode" runat="server" DataSourceID="odsAmazonS3ModeNames" SelectedValue='<%# Bind("Mode") %>' /></EditItemTemplate></asp:TemplateField></Fields></asp:DetailsView>
<asp:ObjectDataSource ID="odsAmazonS3ModeSettings" runat="server" TypeName="landevo.sforce.webapp.code.business.AmazonS3ModeSettings" SelectMethod="GetSettingsByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odsAmazonS3ModeNames" runat="server" TypeName="landevo.sforce.webapp.code.business.AmazonS3ModeSettings" SelectMethod="GetAmazonS3ModeNames" />
</asp:Content>
