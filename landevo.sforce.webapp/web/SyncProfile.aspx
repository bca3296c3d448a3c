<%@ Page Language="C#" AutoEventWireup="true" Inherits="_SyncProfile" MasterPageFile="~/Default.Master" Title="SyncProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Panel ID="panelMessageToRedirect" runat="server" Visible="false">
    <asp:Label ID="lbToRedirect" runat="server" /></asp:Panel>
<asp:Panel ID="panelMessage" runat="server">
    <asp:TextBox ID="edLogin" runat="server" />
    <asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
    <asp:Button ID="btnYes" runat="server" OnClick="btnYes_Click" Text="Yes" />
    <asp:Button ID="btnNo" runat="server" OnClick="btnNo_Click" Text="No" /></asp:Panel>
<asp:Label ID="lbError" runat="server" />
</asp:Content>
