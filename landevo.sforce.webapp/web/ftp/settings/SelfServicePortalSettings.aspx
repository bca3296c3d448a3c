<%@ Page Language="C#" AutoEventWireup="true" Inherits="settings_SelfServicePortalSettings" MasterPageFile="~/ftp/settings/ProSettings.master" Title="SelfServicePortalSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:HiddenField ID="hdnID" runat="server" />
<asp:RadioButtonList ID="cases" runat="server"><asp:ListItem>Public</asp:ListItem><asp:ListItem>All</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:RadioButtonList>
<asp:RadioButtonList ID="Solutions" runat="server"><asp:ListItem>Public</asp:ListItem><asp:ListItem>All</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:RadioButtonList>
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbSelfUserError" runat="server" /></div>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Save" />
</asp:Content>
