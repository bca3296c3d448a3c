<%@ Page Language="C#" MasterPageFile="~/PublicMasterPage.master" Title="Login" %>
<%@ Register TagPrefix="uc" TagName="LoginControl" Src="~/controls/LoginControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<uc:LoginControl ID="Login1" runat="server" />
</asp:Content>
