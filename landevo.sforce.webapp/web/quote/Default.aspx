<%@ Page Language="C#" AutoEventWireup="true" Inherits="quote_Default" MasterPageFile="~/PublicMasterPage.master" Title="Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
</asp:Content>
