<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.profile.ResetPassword" MasterPageFile="~/PublicMasterPage.master" Title="ResetPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lblMessage" runat="server" /></div>
<asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
<asp:TextBox ID="edConfirmPassword" runat="server" TextMode="Password" />
<asp:Button ID="btnchangepasswordNew" runat="server" OnClick="btnReset_Password" OnClientClick="checkPasswords();" Text="Change password" />
<asp:HiddenField ID="Istrue" runat="server" />
<div id="ToastSuccess" runat="server" style="display:none">
    <asp:Label ID="lblMessage1" runat="server" />
    <asp:Button ID="btnredirecttologinNew" runat="server" OnClick="btnRedirect_To_Login" Text="Log in" /></div>
<script type="text/javascript">function checkPasswords() { var p = document.getElementById('<%= edPassword.ClientID %>').value; document.getElementById('<%= Istrue.ClientID %>').value = (p != '' && p == document.getElementById('<%= edConfirmPassword.ClientID %>').value) ? 'true' : ''; }
function setToaser() { var t = document.getElementById('<%= toast.ClientID %>'); if (t) t.style.display = 'inline-block'; }</script>
</asp:Content>
