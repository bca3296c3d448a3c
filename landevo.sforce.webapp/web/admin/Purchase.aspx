<%@ Page Language="C#" AutoEventWireup="true" Inherits="AdminPurchase" MasterPageFile="~/Default.Master" Title="Purchase" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:Label ID="lbSforceOrgID" runat="server" />
<asp:Label ID="lbSandbox" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:Label ID="lblProdName" runat="server" />
<asp:DropDownList ID="ddlSubscriptionType" runat="server" OnSelectedIndexChanged="ddlSubscriptionType_SelectedIndexChanged" AutoPostBack="true" OnDataBound="cmbSubscriptionType_DataBound" />
<asp:Label ID="lbNoOfDaysPayment" runat="server" />
<asp:DropDownList ID="ddlNoOFDaysOrPaymentAwait" runat="server"><asp:ListItem>15</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>45</asp:ListItem><asp:ListItem>60</asp:ListItem></asp:DropDownList>
<asp:Label ID="lblType" runat="server" />
<asp:CheckBox ID="chkStandalone" runat="server" OnCheckedChanged="chkStandAlone_CheckedChanged" AutoPostBack="true" Text="Standalone" />
<asp:Label ID="lbCurrency" runat="server" />
<asp:DropDownList ID="cmbCurrency" runat="server"><asp:ListItem>USD</asp:ListItem><asp:ListItem>EUR</asp:ListItem><asp:ListItem>GBP</asp:ListItem></asp:DropDownList>
<asp:Label ID="lbPrice" runat="server" />
<asp:TextBox ID="edPrice" runat="server" />
<table><tr id="rowUsers" runat="server"><td>
    <asp:Label ID="lbLicensedUsers" runat="server" />
    <asp:TextBox ID="edLicensedUsers" runat="server" /></td></tr></table>
<lw:ImageButton ID="btnCalculate" runat="server" OnClick="btnCalculate_Click" Text="Calculate" />
<asp:Label ID="lbNoOfServers" runat="server" />
<asp:TextBox ID="edServers" runat="server" />
<table><tr id="rowSubscription" runat="server"><td>
    <asp:Label ID="lbSubPeriod" runat="server" />
    <asp:DropDownList ID="cmbPricing" runat="server" OnSelectedIndexChanged="cmbPricing_SelectedIndexChanged" AutoPostBack="true" />
    <asp:TextBox ID="edMonths" runat="server" />
    <asp:Label ID="lbmsg" runat="server" /></td></tr></table>
<asp:Label ID="lbTotal" runat="server" />
<asp:TextBox ID="edTotal" runat="server" />
<asp:Label ID="lbComment" runat="server" />
<asp:TextBox ID="edComment" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorComment" runat="server" ControlToValidate="edComment" ErrorMessage="Comment is required." />
<table><tr id="rowSubmit" runat="server"><td>
    <lw:ImageButton ID="btnPayment" runat="server" OnClick="btnPayment_Click" Text="Submit" /></td></tr></table>
<asp:HiddenField ID="hdnID" runat="server" />
<asp:Button ID="edTotalButton" runat="server" OnClick="edTotalButton_Click" Text="Total" />
</asp:Content>
