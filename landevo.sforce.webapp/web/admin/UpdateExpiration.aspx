<%@ Page Language="C#" AutoEventWireup="true" Inherits="UpdateExpiration" MasterPageFile="~/Default.Master" Title="UpdateExpiration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanel" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnID" runat="server" />
    <asp:HiddenField ID="hdnExpiresOn" runat="server" />
    <asp:Label ID="lbError" runat="server" />
    <asp:Label ID="lbCurrentExpiresOn" runat="server" />
    <asp:DropDownList ID="cmbExtend" runat="server" OnSelectedIndexChanged="cmbExtend_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Value="">Select</asp:ListItem><asp:ListItem Value="15">15 days</asp:ListItem><asp:ListItem Value="30">30 days</asp:ListItem><asp:ListItem Value="90">90 days</asp:ListItem><asp:ListItem Value="365">1 year</asp:ListItem></asp:DropDownList>
    <asp:CheckBox ID="chkIsEval" runat="server" />
    <asp:TextBox ID="edDate" runat="server" />
    <lw:ImageButton ID="btnCalander" runat="server" OnClick="btnCalander_Click" Text="..." />
    <asp:Calendar ID="calExpiresOn" runat="server" OnSelectionChanged="calExpiresOn_SelectionChanged" Visible="false" />
    <lw:ImageButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
