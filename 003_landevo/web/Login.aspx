<%@ Page Language="C#" MasterPageFile="~/Default.Master" Title="Login" %>
<%@ Register TagPrefix="uc" TagName="LoginControl" Src="~/controls/LoginControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<uc:LoginControl ID="Login1" runat="server" />
<p><a href="ForgotPassword.aspx">Forgot your password?</a></p>
</asp:Content>
