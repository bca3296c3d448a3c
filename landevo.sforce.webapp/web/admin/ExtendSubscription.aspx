<%@ Page Language="C#" AutoEventWireup="true" Inherits="ExtendSubscription" MasterPageFile="~/Default.Master" Title="ExtendSubscription" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:HiddenField ID="hdnExpiresOn" runat="server" />
<asp:HiddenField ID="hdnHostingExpiresOn" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:Label ID="lbCurrentExpiresOn" runat="server" />
<asp:DropDownList ID="cmbExtend" runat="server" OnSelectedIndexChanged="cmbExtend_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Value="">Select</asp:ListItem><asp:ListItem Value="15">15 days</asp:ListItem><asp:ListItem Value="30">30 days</asp:ListItem><asp:ListItem Value="90">90 days</asp:ListItem><asp:ListItem Value="365">1 year</asp:ListItem></asp:DropDownList>
<asp:CheckBox ID="chkIsEval" runat="server" />
<asp:TextBox ID="edDate" runat="server" />
<lw:ImageButton ID="btnCalander" runat="server" OnClick="btnCalander_Click" Text="..." />
<asp:Calendar ID="calExpiresOn" runat="server" OnSelectionChanged="calExpiresOn_SelectionChanged" Visible="false" />
<lw:ImageButton ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save expiry" />
<asp:Label ID="lbHostingError" runat="server" />
<asp:Label ID="lbHostingCurrentExpiresOn" runat="server" />
<asp:DropDownList ID="cmbHostingExp" runat="server" OnSelectedIndexChanged="cmbExtendHosting_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Value="">Select</asp:ListItem><asp:ListItem Value="15">15 days</asp:ListItem><asp:ListItem Value="30">30 days</asp:ListItem><asp:ListItem Value="90">90 days</asp:ListItem><asp:ListItem Value="365">1 year</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edHostingDateExp" runat="server" />
<lw:ImageButton ID="btnHostingCal" runat="server" OnClick="btnHostingCalander_Click" Text="..." />
<asp:Calendar ID="calHostingExp" runat="server" OnSelectionChanged="calHostingExpiresOn_SelectionChanged" Visible="false" />
<lw:ImageButton ID="ImageButton2" runat="server" OnClick="btnHostingSave_Click" Text="Save hosting" />
<asp:Label ID="lbMaxServerProfileError" runat="server" />
<asp:Label ID="lbCurrentServers" runat="server" />
<asp:DropDownList ID="cmbNoOfServer" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem></asp:DropDownList>
<lw:ImageButton ID="btnExtendExpiration" runat="server" OnClick="btnExtendServers_Click" Text="Save servers" />
<asp:Label ID="lbRecordsError" runat="server" />
<asp:TextBox ID="edMaxRecords" runat="server" />
<asp:TextBox ID="edUsedRecords" runat="server" />
<lw:ImageButton ID="btnUpdateRecords" runat="server" OnClick="btnExtendRecords_Click" Text="Save records" />
<asp:Label ID="lblBandwidthError" runat="server" />
<asp:TextBox ID="edMaxBandwidth" runat="server" />
<asp:TextBox ID="edUsedBandwidth" runat="server" />
<lw:ImageButton ID="ImageButton1" runat="server" OnClick="btnExtendBandwidth_Click" Text="Save bandwidth" />
<asp:Label ID="lblUserError" runat="server" />
<asp:TextBox ID="edActiveUsers" runat="server" />
<asp:TextBox ID="edLicencedUsers" runat="server" />
<lw:ImageButton ID="btnIncreaseUsers" runat="server" OnClick="btnIncreaseUsers_Click" Text="Save users" />
</asp:Content>
