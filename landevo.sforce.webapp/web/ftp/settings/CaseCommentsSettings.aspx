<%@ Page Language="C#" AutoEventWireup="true" Inherits="settings_CaseCommentsSettings" MasterPageFile="~/Default.Master" Title="CaseCommentsSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<div id="successbox" runat="server">
    <asp:Label ID="lbSelfUserError" runat="server" /></div>
<div id="errorBox" runat="server">
    <asp:Label ID="lbSelfUserErrormsg" runat="server" /></div>
<asp:CheckBox ID="chkAttachmentAdded" runat="server" OnCheckedChanged="chkAttachmentAdded_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="txtAttachmentAdded" runat="server" />
<asp:CheckBox ID="chkAttachmentUpdated" runat="server" OnCheckedChanged="chkAttachmentUpdated_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="txtAttachmentUpdated" runat="server" />
<asp:CheckBox ID="chkAttachmentDeleted" runat="server" OnCheckedChanged="chkAttachmentDeleted_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="txtAttachmentDeleted" runat="server" />
<asp:CheckBox ID="chkAttachmentViewed" runat="server" OnCheckedChanged="chkAttachmentViewed_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="txtAttachmentViewed" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Save" />
</asp:Content>
