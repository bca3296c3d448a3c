<%@ Page Language="C#" AutoEventWireup="true" Inherits="errors_ViewLog" MasterPageFile="~/Default.Master" Title="ViewLog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbLog" runat="server" />
</asp:Content>
