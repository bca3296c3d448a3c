<%@ Page Language="C#" AutoEventWireup="true" Inherits="SubsribePage" MasterPageFile="~/Default.Master" Title="Subscribe" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:UpdatePanel ID="UpdatePanelSubscribe" runat="server"><ContentTemplate>
    <asp:DataList ID="datalistProducts" runat="server" DataSourceID="Products"><ItemTemplate><b><%# Eval("Name") %></b> <asp:Button ID="btnSubscribe" runat="server" Text="Subscribe" CommandArgument='<%# Eval("Code") %>' OnClick="btnSubscribe_Click" /></ItemTemplate></asp:DataList></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbError" runat="server" />
<asp:ObjectDataSource ID="Products" runat="server" TypeName="landevo.sforce.webapp.code.Business" SelectMethod="SearchProduct"><SelectParameters><asp:Parameter Name="strSearch" DefaultValue="" Type="String" /><asp:Parameter Name="strCode" DefaultValue="" Type="String" /><asp:Parameter Name="bAll" DefaultValue="false" Type="Boolean" /><asp:Parameter Name="iMaxRows" DefaultValue="-1" Type="Int32" /><asp:Parameter Name="iStartRow" DefaultValue="-1" Type="Int32" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdnCustomerID" runat="server" />
</asp:Content>
