<%@ Page Language="C#" AutoEventWireup="true" Inherits="ftp_AttachMultipleFiles" MasterPageFile="~/PublicMasterPage.master" Title="AttachMultipleFiles" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:FileUpload ID="fileUploadDefault" runat="server" />
<asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" />
<asp:CheckBox ID="chkIsPublic" runat="server" />
<asp:Button ID="btnAddMoreFile" runat="server" Text="Add more files" OnClientClick="return false;" />
<asp:Button ID="btnAttachFile" runat="server" OnClick="btnAttach_Click" Text="Attach" />
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdnOrgID" runat="server" />
<asp:HiddenField ID="hdnInvalidExtensionMsg" runat="server" />
<asp:HiddenField ID="hdnRegExPattern" runat="server" />
<asp:HiddenField ID="hdnValidFilenameChars" runat="server" />
<asp:Label ID="lbMaxSize" runat="server" />
<asp:HiddenField ID="hdnServerProfile" runat="server" />
</asp:Content>
