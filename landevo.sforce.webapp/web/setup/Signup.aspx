<%@ Page Language="C#" AutoEventWireup="true" Inherits="SignupPage" MasterPageFile="~/PublicMasterPage.master" Title="Signup" %>
<%@ Register TagPrefix="uc" TagName="LoginControl" Src="~/controls/LoginControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SignupControl" Src="~/controls/SignupControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="panelNoOrgID" runat="server"><ContentTemplate>
    <asp:Button ID="btnGoToSalesforce1" runat="server" Text="Go to Salesforce" OnClientClick="window.history.back(); return false;" />
    <asp:Button ID="btnGetItNow1" runat="server" OnClick="btnGetItNow_Click" Text="Get it now" /></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbError" runat="server" />
<asp:UpdatePanel ID="panelMain" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="panelSignup" runat="server"><ContentTemplate>
    <uc:SignupControl ID="Signup" runat="server" /></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="panelSignupSuccess" runat="server"><ContentTemplate>
    <asp:Button ID="btnNext1" runat="server" OnClick="btnNext_Click" Text="Next" /></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="panelLogin" runat="server"><ContentTemplate>
    <asp:Label ID="lbStatus" runat="server" />
    <uc:LoginControl ID="Login1" runat="server" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
