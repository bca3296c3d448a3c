<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.profile.UtilityUpgrade" MasterPageFile="~/Default.Master" Title="UtilityUpgrade" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="scriptManager" runat="server" />
<asp:Panel ID="panelMessage" runat="server">
    <asp:Button ID="btnYes" runat="server" OnClick="btnYes_Click" Text="Yes" />
    <asp:Button ID="btnNo" runat="server" OnClick="btnNo_Click" Text="No" /></asp:Panel>
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbError" runat="server" /></div>
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lblErrormsg" runat="server" /></div>
</asp:Content>
