<%@ Page Language="C#" AutoEventWireup="true" Inherits="tools_SalesforceLogin" MasterPageFile="~/Default.Master" Title="SalesforceLogin" %>
<%@ Register TagPrefix="uc" TagName="controls_SalesforceLogin" Src="~/controls/SalesforceLogin.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<uc:controls_SalesforceLogin ID="SalesforceLogin" runat="server" />
<asp:Label ID="lbSuccess" runat="server" />
</asp:Content>
