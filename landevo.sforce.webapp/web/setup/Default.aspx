<%@ Page Language="C#" AutoEventWireup="true" Inherits="SetupDefault" MasterPageFile="~/PublicMasterPage.master" Title="Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
</asp:Content>
