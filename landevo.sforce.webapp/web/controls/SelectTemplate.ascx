<%@ Control Language="C#" AutoEventWireup="true" Inherits="controls_SelectTemplate" %>
<asp:Label ID="lbMessage" runat="server" />
<asp:DropDownList ID="cmbTemplateFolder" runat="server" OnSelectedIndexChanged="cmbTemplateFolder_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="cmbTemplate" runat="server" />
