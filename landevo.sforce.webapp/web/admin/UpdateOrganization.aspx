<%@ Page Language="C#" AutoEventWireup="true" Inherits="UpdateOrganization" MasterPageFile="~/Default.Master" Title="UpdateOrganization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanel" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnID" runat="server" />
    <asp:Label ID="lbError" runat="server" />
    <table><tr><td id="parentOrgId" runat="server"><asp:TextBox ID="edParentOrgID" runat="server" /><asp:CheckBox ID="chkOverwriteParentOrgId" runat="server" Text="Overwrite" AutoPostBack="true" OnCheckedChanged="chkOverwriteParentOrgId_CheckedChanged" /><lw:ImageButton ID="btnUpdateParentOrgId" runat="server" Text="Update parent org" OnClick="btnUpdateParentOrgId_Click" /></td></tr></table>
    <asp:Label ID="lbSandbox" runat="server" />
    <asp:TextBox ID="edOrgID" runat="server" />
    <asp:CheckBox ID="chkOverwrite" runat="server" OnCheckedChanged="chkOverwrite_CheckedChanged" AutoPostBack="true" Text="Overwrite" />
    <lw:ImageButton ID="btnExtendExpiration" runat="server" OnClick="btnExtendExpiration_Click" Text="Update organization" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
