<%@ Page Language="C#" AutoEventWireup="true" Inherits="Purchase" MasterPageFile="~/Default.Master" Title="Purchase" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdnID" runat="server" />
<table><tr id="rowUsers" runat="server"><td>
    <asp:DropDownList ID="cmbUsers" runat="server" OnSelectedIndexChanged="cmbUsers_SelectedIndexChanged" AutoPostBack="true" /></td></tr></table>
<table><tr id="rowStandalone" runat="server"><td>
    <asp:CheckBox ID="chkStandAlone" runat="server" OnCheckedChanged="chkStandAlone_CheckedChanged" AutoPostBack="true" Text="Standalone" /></td></tr></table>
<table><tr id="rowServers" runat="server"><td>
    <asp:DropDownList ID="cmbServers" runat="server" OnSelectedIndexChanged="edServers_SelectedIndexChanged" AutoPostBack="true" /></td></tr></table>
<table><tr id="rowSubscription" runat="server"><td>
    <asp:DropDownList ID="cmbPricing" runat="server" OnSelectedIndexChanged="cmbPricing_SelectedIndexChanged" AutoPostBack="true" />
    <asp:Label ID="lbmsg" runat="server" /></td></tr></table>
<table><tr id="rowSubmit" runat="server"><td>
    <asp:Button ID="btnCalculate" runat="server" OnClick="btnCalculate_Click" Text="Calculate" />
    <asp:Button ID="btnPayment" runat="server" OnClick="btnPayment_Click" Text="Pay with PayPal" /></td></tr></table>
<script type="text/javascript">
// Posts the payment to PayPal (web.config PaypalUrl, PaypalAccount); PayPal returns to the success or the failure URL.
function MakePayment(amount, successUrl, failureUrl) {
    var f = document.createElement('form'); f.method = 'post'; f.action = '<%= System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalUrl"] %>';
    var v = { cmd: '_xclick', business: '<%= System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalAccount"] %>', amount: amount, currency_code: 'USD', 'return': successUrl, cancel_return: failureUrl };
    for (var k in v) { var i = document.createElement('input'); i.type = 'hidden'; i.name = k; i.value = v[k]; f.appendChild(i); }
    document.body.appendChild(f); f.submit();
}
</script>
</asp:Content>
