<%@ Page Language="C#" AutoEventWireup="true" Inherits="EvaluatePage" MasterPageFile="~/PublicMasterPage.master" Title="Evaluate" %>
<%@ Register TagPrefix="uc" TagName="SignupControl" Src="~/controls/SignupControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
<uc:SignupControl ID="Signup" runat="server" />
<asp:HiddenField ID="hdnProductCode" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:UpdatePanel ID="UpdatePanelSignupSuccess" runat="server" Visible="false"><ContentTemplate>
    <asp:Button ID="btnNext" runat="server" OnClick="btnNext_Click" Text="Next" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
