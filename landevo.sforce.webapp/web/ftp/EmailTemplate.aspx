<%@ Page Language="C#" AutoEventWireup="true" Inherits="ftp_EmailTemplate" MasterPageFile="~/PublicMasterPage.master" Title="EmailTemplate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbMessage" runat="server" />
<asp:DropDownList ID="cmbTemplateFolder" runat="server" />
<asp:DropDownList ID="cmbTemplate" runat="server" />
</asp:Content>
