<%@ Page Language="C#" MasterPageFile="~/Default.Master" Title="Login" %>
<%@ Register TagPrefix="uc" TagName="LoginControl" Src="~/controls/LoginControl.ascx" %>
<script runat="server">
    // The page hands its action (logout, timedout, activate, message) to the login control.
    protected void Page_Init(object sender, EventArgs e)
    {
        Login1.Action = Request.Params["action"] ?? "";
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<uc:LoginControl ID="Login1" runat="server" />
<p><a href="ForgotPassword.aspx">Forgot your password?</a></p>
</asp:Content>
