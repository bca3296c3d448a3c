<%@ Page Language="C#" AutoEventWireup="true" Inherits="ForgotPassword" MasterPageFile="~/PublicMasterPage.master" Title="ForgotPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edLogin" runat="server" />
<asp:Button ID="btnRetreive" runat="server" OnClick="btnRetreive_Click" Text="Send password" />
<asp:Label ID="lbError" runat="server" />
</asp:Content>
