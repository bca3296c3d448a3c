<%@ Page Language="C#" AutoEventWireup="true" Inherits="ImportData" MasterPageFile="~/Default.Master" Title="ImportData" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbError" runat="server" />
<asp:FileUpload ID="fileUploadData" runat="server" />
<asp:FileUpload ID="fileUploadMap" runat="server" />
<asp:DropDownList ID="cmbObject" runat="server"><asp:ListItem>Customer</asp:ListItem><asp:ListItem>Subscription</asp:ListItem><asp:ListItem>Order</asp:ListItem></asp:DropDownList>
<lw:ImageButton ID="btnImport" runat="server" OnClick="btnAttach_Click" Text="Import" />
<asp:Label ID="lbLog" runat="server" />
</asp:Content>
