<%@ Page Language="C#" AutoEventWireup="true" Inherits="Subscribe" MasterPageFile="~/Default.Master" Title="Subscribe" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lblSuccess" runat="server" /></div>
<div id="toastinfo" runat="server" style="display:none">
    <asp:Label ID="lblErrorinfo" runat="server" /></div>
<div id="toastError" runat="server" style="display:none">
    <asp:Label ID="lblError" runat="server" /></div>
<asp:HyperLink ID="lnkBackToSubsNew" runat="server" Text="Back to subscriptions" NavigateUrl="~/Subscriptions.aspx" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:DataList ID="datalistProducts" runat="server" DataSourceID="Products"><ItemTemplate><b><%# Eval("Name") %></b> <a href='<%# "Subscribe.aspx?ProductID=" + Eval("ID") + "&CustomerID=" + Request["CustomerID"] %>'>Subscribe</a></ItemTemplate></asp:DataList></ContentTemplate></asp:UpdatePanel>
<asp:ObjectDataSource ID="Products" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="SearchProduct"><SelectParameters><asp:Parameter Name="strSearch" DefaultValue="" Type="String" /><asp:Parameter Name="strCode" DefaultValue="" Type="String" /><asp:Parameter Name="bAll" DefaultValue="false" Type="Boolean" /><asp:Parameter Name="iMaxRows" DefaultValue="-1" Type="Int32" /><asp:Parameter Name="iStartRow" DefaultValue="-1" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdnCustomerID" runat="server" />
</asp:Content>
