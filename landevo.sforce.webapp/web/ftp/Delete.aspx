<%@ Page Language="C#" AutoEventWireup="true" Inherits="Delete" MasterPageFile="~/PublicMasterPage.master" Title="Delete" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Panel ID="pannelDone" runat="server">
    <asp:Label ID="lbSuccess" runat="server" /></asp:Panel>
<div id="errorbox" runat="server">
    <asp:Label ID="lbError" runat="server" /></div>
<div id="toastWarnID" runat="server" style="display:none">
    <asp:Label ID="lbWarnMesaage" runat="server" /></div>
<asp:Panel ID="panelMessage" runat="server">
    <asp:Button ID="btnYes1" runat="server" OnClick="btnYes_Click" Text="Yes" />
    <asp:Button ID="btnNo" runat="server" OnClick="btnNo_Click" Text="No" /></asp:Panel>
</asp:Content>
