<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.ftp.OrderApproval" MasterPageFile="~/PublicMasterPage.master" Title="OrderApproval" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:HiddenField ID="hdnOrderID" runat="server" />
<asp:HiddenField ID="hdnCustomerID" runat="server" />
<asp:ObjectDataSource ID="Order" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetOrderByID"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnOrderID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdnProductCode" runat="server" />
<table id="Table1" runat="server"><tr><td>
<asp:Label ID="lblOrderNumber" runat="server" />
<asp:Label ID="lblOrderDate" runat="server" />
<asp:Label ID="lblSubscriptionType" runat="server" />
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblEmail" runat="server" />
<asp:Label ID="lblPhone1" runat="server" />
<asp:Label ID="lblPhone2" runat="server" />
<asp:Label ID="lblFax" runat="server" />
<asp:Label ID="lblProduct" runat="server" />
<asp:Label ID="lblSubscribedMonths" runat="server" />
<asp:Label ID="lblPrevExpiresOn" runat="server" />
<asp:Label ID="lblPrevLicensedUsers" runat="server" />
<asp:Label ID="lblPrevHostingExpiresOn" runat="server" />
<asp:Label ID="lblUpgradePrice" runat="server" />
<asp:Label ID="lblPurchaseLicensedUsers" runat="server" />
<asp:Label ID="lblServerLicense" runat="server" />
<asp:Label ID="lblExpiresOn" runat="server" />
<asp:Label ID="lblPrice" runat="server" />
<asp:Label ID="lblUnit" runat="server" />
<asp:CheckBox ID="chkIsStandalone" runat="server" />
<asp:Label ID="lblTotal" runat="server" />
<asp:Label ID="chkIsStatus" runat="server" />
<asp:TextBox ID="txtComment" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorComment" runat="server" ControlToValidate="txtComment" ErrorMessage="Comment is required." Enabled="false" />
<lw:ImageButton ID="btnSave" runat="server" OnClick="btnSubmit_Click" Text="Approve" />
<lw:ImageButton ID="btnReject" runat="server" Text="Reject" OnClick="btnSubmit_Click" />
</td></tr></table>
<asp:Label ID="lbError" runat="server" />
</asp:Content>
