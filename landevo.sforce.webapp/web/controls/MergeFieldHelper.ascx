<%@ Control Language="C#" AutoEventWireup="true" Inherits="MergeFieldHelper" %>
<asp:Panel ID="panelHelper" runat="server">
    <asp:DropDownList ID="cmbField" runat="server" />
    <asp:Button ID="buttonAdd" runat="server" Text="Add" OnClientClick="return false;" /></asp:Panel>
<asp:HiddenField ID="hdnField" runat="server" />
<asp:HiddenField ID="hdnObject" runat="server" />
<asp:HiddenField ID="hdnTargetControlClientID" runat="server" />
<asp:HiddenField ID="hdnTargetControlID" runat="server" />
