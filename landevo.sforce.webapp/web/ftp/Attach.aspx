<%@ Page Language="C#" AutoEventWireup="true" Inherits="Attach" MasterPageFile="~/PublicMasterPage.master" Title="Attach" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<input type="hidden" id="hdnServerProfile" runat="server" />
<input type="hidden" id="hdnUploadID" runat="server" />
<asp:HiddenField ID="ParentFileName" runat="server" />
<div id="tdTitle" runat="server"></div>
<asp:Panel ID="panelMessage" runat="server">
    <lw:ImageButton ID="btnYes" runat="server" OnClick="btnYes_Click" Text="Yes" />
    <lw:ImageButton ID="btnNo" runat="server" OnClick="btnNo_Click" Text="No" /></asp:Panel>
<asp:Panel ID="panelDefault" runat="server" />
<div id="toastWarnID" runat="server" style="display:none">
    <asp:Label ID="lbWarnMesaage" runat="server" /></div>
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:CustomValidator ID="custFileNameChkIfAllowed" runat="server" Display="Dynamic" />
<asp:CustomValidator ID="custChkIfAllowed" runat="server" Display="Dynamic" />
<div id="rowServerProfiles" runat="server">
    <asp:Label ID="ServerProfile" runat="server" />
    <asp:DropDownList ID="cmbServerProfiles" runat="server" OnSelectedIndexChanged="cmbServerProfiles_SelectedIndexChanged" AutoPostBack="true" /></div>
<div id="rowSelectedProfile" runat="server">
    <asp:Label ID="lbSelectedProfile" runat="server" /></div>
<asp:TextBox ID="edComment" runat="server" TextMode="MultiLine" />
<asp:FileUpload ID="fileUpload" runat="server" />
<asp:Label ID="lbMaxSize" runat="server" />
<lw:ProgressBar ID="uploadAppProgress" runat="server" />
<asp:CheckBox ID="chkIsPublic" runat="server" />
<asp:Button ID="buttonAttachment" runat="server" OnClick="btnAttach_Click" Text="Attach" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClientClick="window.history.back(); return false;" />
<asp:HiddenField ID="hdnOrgID" runat="server" />
</asp:Content>
