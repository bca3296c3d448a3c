<%@ Page Language="C#" AutoEventWireup="true" Inherits="ftp_TestNew" MasterPageFile="~/PublicMasterPage.master" Title="TestNew" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbError" runat="server" />
<asp:FileUpload ID="fileUpload" runat="server" />
<asp:TextBox ID="edQuantity" runat="server" />
<asp:TextBox ID="edComment" runat="server" />
<asp:CheckBox ID="chkIsPublic" runat="server" />
<asp:Button ID="btnAttach" runat="server" OnClick="btnAttach_Click" Text="Attach" />
</asp:Content>
