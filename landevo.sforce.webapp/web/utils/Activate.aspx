<%@ Page Language="C#" AutoEventWireup="true" Inherits="Activate" MasterPageFile="~/Default.Master" Title="Activate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edActivationCode" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:Button ID="btnActivate" runat="server" OnClick="btnActivate_Click" Text="Activate" />
</asp:Content>
