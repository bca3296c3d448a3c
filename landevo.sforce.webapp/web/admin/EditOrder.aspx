<%@ Page Language="C#" AutoEventWireup="true" Inherits="EditOrder" MasterPageFile="~/Default.Master" Title="EditOrder" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Button ID="btnApply" runat="server" Text="Apply" OnClick="btnSave_Click" />
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdnOrderID" runat="server" />
<asp:Panel ID="panelMain" runat="server" Visible="false" />
<asp:TextBox ID="edTransactionID" runat="server" />
<asp:TextBox ID="edOrderNumber" runat="server" />
<asp:TextBox ID="edOrderDate" runat="server" />
<asp:TextBox ID="edName" runat="server" />
<asp:TextBox ID="edPhone" runat="server" />
<asp:TextBox ID="edPhone2" runat="server" />
<asp:TextBox ID="edFax" runat="server" />
<asp:TextBox ID="edEmail" runat="server" />
<asp:TextBox ID="edCompany" runat="server" />
<asp:TextBox ID="edAddress" runat="server" />
<asp:TextBox ID="edAddress2" runat="server" />
<asp:TextBox ID="edCity" runat="server" />
<asp:TextBox ID="edState" runat="server" />
<asp:TextBox ID="edZip" runat="server" />
<asp:TextBox ID="edCountry" runat="server" />
<asp:TextBox ID="edProduct" runat="server" />
<asp:TextBox ID="edSubscribedMonths" runat="server" />
<asp:TextBox ID="edExpiresOn" runat="server" />
<asp:TextBox ID="edHostingExpiresOn" runat="server" />
<asp:TextBox ID="edUpgradePrice" runat="server" />
<asp:TextBox ID="edLicensedUsers" runat="server" />
<asp:TextBox ID="edCurrency" runat="server" />
<asp:TextBox ID="edPrice" runat="server" />
<asp:TextBox ID="edTotal" runat="server" />
<asp:TextBox ID="edPurchaseExpiresOn" runat="server" />
<asp:TextBox ID="edPurchaseHostingExpires" runat="server" />
<asp:TextBox ID="edServerLicense" runat="server" />
<asp:TextBox ID="edPurchaseLicensedUsers" runat="server" />
<asp:TextBox ID="edUnit" runat="server" />
<asp:CheckBox ID="chkIsStandalone" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
</asp:Content>
