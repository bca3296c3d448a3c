<%@ Page Language="C#" AutoEventWireup="true" Inherits="landevo.sforce.webapp.admin.GenerateLicense" MasterPageFile="~/Default.Master" Title="GenerateLicense" %>
<%@ Register TagPrefix="uc" TagName="GenerateLicense" Src="~/controls/GenerateLicense.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager" runat="server" />
<asp:Label ID="lbSforceOrgID" runat="server" />
<asp:Label ID="lbError" runat="server" />
<uc:GenerateLicense ID="testId" runat="server" />
</asp:Content>
