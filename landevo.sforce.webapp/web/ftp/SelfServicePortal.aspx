<%@ Page Language="C#" AutoEventWireup="true" Inherits="SelfServicePortal" MasterPageFile="~/PublicMasterPage.master" Title="SelfServicePortal" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
<asp:HyperLink ID="lnkPoweredBy" runat="server" Text="lnkPoweredBy" />
<asp:Label ID="lbNoAccess" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:UpdatePanel ID="UpdatePanelViewAttachments" runat="server" Visible="false"><ContentTemplate>
    <asp:GridView ID="GridViewAttachments" runat="server" OnPreRender="GridViewAttachments_PreRender" AutoGenerateColumns="false" DataSourceID="XmlDataSource"><Columns>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="Download.aspx?ID={0}" Target="_blank" />
        <asp:HyperLinkField Text="Update" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="Attach.aspx?FieldName=Parent__c&amp;FieldValue={0}" Target="_blank" />
        <asp:HyperLinkField Text="Delete" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="Delete.aspx?ID={0}" Target="_blank" /></Columns></asp:GridView>
    <asp:Button ID="btnAddAttachment" runat="server" OnClientClick="return false;" Text="Add attachment" />
    <asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" Text="Refresh" /></ContentTemplate></asp:UpdatePanel>
<asp:XmlDataSource ID="XmlDataSource" runat="server" OnLoad="XmlDataSource_Load" EnableCaching="false"></asp:XmlDataSource>
</asp:Content>
