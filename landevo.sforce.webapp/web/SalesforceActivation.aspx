<%@ Page Language="C#" AutoEventWireup="true" Inherits="SalesforceActivation" MasterPageFile="~/Default.Master" Title="SalesforceActivation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edLogin" runat="server" />
<asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
<asp:Label ID="lbError" runat="server" />
<asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" Text="Activate" />
</asp:Content>
