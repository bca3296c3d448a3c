<%@ Page Language="C#" AutoEventWireup="true" Inherits="SelfUpdateOrganization" MasterPageFile="~/Default.Master" Title="SelfUpdateOrganization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edLogin" runat="server" />
<asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSfUserError" runat="server" /></div>
<div id="toastSuccess" runat="server" style="display:none">
    <asp:Label ID="lbSfUserErrorSuccess" runat="server" /></div>
<asp:Label ID="lbLoginError" runat="server" />
<asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" Text="Link organization" />
</asp:Content>
