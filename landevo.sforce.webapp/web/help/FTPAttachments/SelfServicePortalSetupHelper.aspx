<%@ Page Language="C#" AutoEventWireup="true" Inherits="SelfServicePortalSetupHelper" MasterPageFile="~/Default.Master" Title="SelfServicePortalSetupHelper" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edPageHeader" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
<asp:TextBox ID="edServerUrl" runat="server" />
<asp:TextBox ID="edViewCasePage" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
<asp:TextBox ID="edCaseFolder" runat="server" />
<asp:DropDownList ID="cmbCaseServerProfile" runat="server" DataSourceID="odsServerProfiles" DataTextField="Text" DataValueField="Value" />
<asp:TextBox ID="edViewSolutionPage" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Generate" />
<asp:ObjectDataSource ID="odsServerProfiles" runat="server" TypeName="landevo.sforce.webapp.code.business.FTPAttachmentsSettings" SelectMethod="GetServerProfiles"><SelectParameters><asp:SessionParameter Name="strCustomerID" SessionField="UserID" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
