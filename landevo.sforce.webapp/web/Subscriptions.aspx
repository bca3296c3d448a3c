<%@ Page Language="C#" AutoEventWireup="true" Inherits="Subscriptions" MasterPageFile="~/Default.Master" Title="Subscriptions" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager" runat="server" />
<div id="paraMsg" runat="server"></div>
<lc:Help ID="Help2" runat="server" />
<asp:HyperLink ID="lnkSubscribe" runat="server" Text="Subscribe to a product" />
<asp:HyperLink ID="lnkSyncProfile" runat="server" Text="Sync profile" />
<asp:HyperLink ID="lnkGenerateLicense" runat="server" Text="Generate license" Visible="false" />
<asp:Panel ID="baseUrl1" runat="server">
    <asp:Label ID="UpdateStandBaseURL" runat="server" /></asp:Panel>
<table><tr id="baseUrl" runat="server"><td></td></tr></table>
<asp:Label ID="lbError" runat="server" />
<asp:UpdatePanel ID="uplDetail" runat="server"><ContentTemplate>
    <asp:GridView ID="gridViewSubscriptions" runat="server" AutoGenerateColumns="false" DataSourceID="ProductList" DataKeyNames="ID"><Columns><asp:BoundField DataField="ID" HeaderText="ID" /><asp:BoundField DataField="Code" HeaderText="Code" /><asp:BoundField DataField="SubscriptionType__c" HeaderText="SubscriptionType__c" /><asp:BoundField DataField="ExpiresOn" HeaderText="ExpiresOn" /><asp:BoundField DataField="HostingExpiresOn" HeaderText="HostingExpiresOn" /><asp:BoundField DataField="LicensedUsers" HeaderText="LicensedUsers" /><asp:BoundField DataField="ActiveUsers" HeaderText="ActiveUsers" /><asp:BoundField DataField="MaxServers" HeaderText="MaxServers" /><asp:BoundField DataField="IsStandalone" HeaderText="IsStandalone" /><asp:TemplateField HeaderText="Action"><ItemTemplate><asp:HiddenField ID="hdnID" runat="server" Value='<%# Eval("ID") %>' /><asp:DropDownList ID="cmbAction" runat="server" DataSourceID="ActionList" DataTextField="Text" DataValueField="Value" /><asp:Button ID="btnAction" runat="server" Text="Go" OnClick="btnAction_Click" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ContentTemplate></asp:UpdatePanel>
<asp:ObjectDataSource ID="ProductList" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="GetSubscriptions"><SelectParameters><asp:ControlParameter Name="strCustomerID" ControlID="hdnCustomerID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="ActionList" runat="server" TypeName="landevo.sforce.webapp.code.Action" SelectMethod="GetActions"><SelectParameters><asp:Parameter Name="strPage" DefaultValue="Subscriptions" Type="String" /><asp:SessionParameter Name="strID" SessionField="UserID" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdnCustomerID" runat="server" />
<asp:Panel ID="panelMessage" runat="server" Visible="false">
    <lw:ImageButton ID="btnYes" runat="server" OnClick="btnYes_Click" Text="Yes" />
    <lw:ImageButton ID="btnNo" runat="server" OnClick="btnNo_Click" Text="No" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<input type="hidden" name="DeleteID" id="DeleteID" />
</asp:Content>
