<%@ Page Language="C#" AutoEventWireup="true" Inherits="UpdateMaxServerProfiles" MasterPageFile="~/Default.Master" Title="UpdateMaxServerProfiles" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanel" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnID" runat="server" />
    <asp:Label ID="lbError" runat="server" />
    <asp:Label ID="lbCurrentServers" runat="server" />
    <asp:DropDownList ID="cmbExtend" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem></asp:DropDownList>
    <lw:ImageButton ID="btnExtendExpiration" runat="server" OnClick="btnExtendExpiration_Click" Text="Save" /></ContentTemplate></asp:UpdatePanel>
</asp:Content>
