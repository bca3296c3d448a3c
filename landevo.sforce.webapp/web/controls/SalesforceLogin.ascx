<%@ Control Language="C#" AutoEventWireup="true" Inherits="controls_SalesforceLogin" %>
<asp:Label ID="lbMessage" runat="server" />
<div id="errorbox" runat="server"></div>
<asp:Label ID="lbLoginError" runat="server" />
<asp:TextBox ID="edLogin" runat="server" />
<asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
<asp:Button ID="btnLogin1" runat="server" OnClick="btnLogin_Click" Text="Login" />
