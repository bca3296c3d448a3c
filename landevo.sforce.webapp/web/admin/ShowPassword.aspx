<%@ Page Language="C#" AutoEventWireup="true" Inherits="ShowPassword" MasterPageFile="~/Default.Master" Title="ShowPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanel" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnCustomerID" runat="server" />
    <asp:Label ID="lbError" runat="server" />
    <asp:Label ID="lbPassword" runat="server" />
    <asp:TextBox ID="edPassword" runat="server" />
    <lw:ImageButton ID="btnShowPassword" runat="server" OnClick="btnShowPassword_Click" Text="Show password" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
