<%@ Control Language="C#" AutoEventWireup="true" Inherits="LoginControl" %>
<asp:TextBox ID="edUserName" runat="server" />
<asp:TextBox ID="edPassword" runat="server" TextMode="Password" />
<asp:Label ID="lbError" runat="server" />
<asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" Text="Login" />
