<%@ Page Language="C#" AutoEventWireup="true" Inherits="admin_ExpiringAccount" MasterPageFile="~/Default.Master" Title="ExpiringAccount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lblCalender" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:GridView ID="grdExpiringAccounts" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Customer" HeaderText="Customer" /><asp:BoundField DataField="Code" HeaderText="Code" /><asp:BoundField DataField="ExpiresOn" HeaderText="ExpiresOn" /><asp:BoundField DataField="LicensedUsers" HeaderText="LicensedUsers" /><asp:TemplateField HeaderText=""><ItemTemplate><asp:LinkButton ID="btnAction" runat="server" Text="Select" OnClick="btnAction_Click" OnClientClick='<%# "document.getElementById(\"" + hdSubscriptionID.ClientID + "\").value=\"" + Eval("ID") + "\";" %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<asp:ObjectDataSource ID="odsExpiringAccounts" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="SearchExpiringSubscriptions"><SelectParameters><asp:ControlParameter Name="strStartDate" ControlID="edStartDate" PropertyName="Text" Type="String" /><asp:ControlParameter Name="strEndDate" ControlID="edEndDate" PropertyName="Text" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:TextBox ID="edStartDate" runat="server" />
<asp:TextBox ID="edEndDate" runat="server" />
<asp:HiddenField ID="hdSubscriptionID" runat="server" />
<asp:HiddenField ID="hdDateType" runat="server" />
<asp:Calendar ID="Calendar" runat="server" OnSelectionChanged="Calendar_SelectionChanged" Visible="false" />
<asp:Button ID="btnCancelCalender" runat="server" Visible="false" Text="Close" OnClientClick="" />
<asp:Button ID="btnSendEmail" runat="server" OnClick="btnSendEmail_Click" Text="Send renew e-mail" />
<asp:Button ID="btnEndDateCal" runat="server" OnClick="btnEndDateCal_Click" Text="..." />
<asp:Button ID="btnStartDateCal" runat="server" OnClick="btnStartDateCal_Click" Text="..." />
<asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" Text="Apply" />
</asp:Content>
