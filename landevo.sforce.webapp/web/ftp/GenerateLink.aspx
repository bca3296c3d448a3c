<%@ Page Language="C#" AutoEventWireup="true" Inherits="ftp_GenerateLink" MasterPageFile="~/PublicMasterPage.master" Title="GenerateLink" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnAttachmentID" runat="server" />
<asp:HiddenField ID="hdnAttachmentName" runat="server" />
<asp:HiddenField ID="hdnSize" runat="server" />
<asp:HiddenField ID="hdnVersion" runat="server" />
<asp:HiddenField ID="hdnByteSize" runat="server" />
<asp:HiddenField ID="hdPackageName" runat="server" />
<asp:Button ID="btnCopy" runat="server" Text="Copy" OnClientClick="return false;" />
<asp:HiddenField ID="hdnExpiryDate" runat="server" />
<asp:HiddenField ID="hdnLink" runat="server" />
<asp:Label ID="lblLinkUrl" runat="server" />
<asp:Panel ID="pnlLink1" runat="server" />
<asp:Panel ID="pnlLink2" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:Button ID="btnGenerate" runat="server" OnClick="btnGenerate_Click" Text="Generate link" />
</asp:Content>
