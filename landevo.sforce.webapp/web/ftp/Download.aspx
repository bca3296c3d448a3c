<%@ Page Language="C#" AutoEventWireup="true" Inherits="Download" MasterPageFile="~/PublicMasterPage.master" Title="Download" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbError" runat="server" />
<script type="text/javascript">
function OnBodyLoad() {
    var url = window.location.href.replace(/([?&])(download|DownloadID)=[^&]*&?/g, '$1').replace(/[?&]$/, '');
    url += (url.indexOf('?') < 0 ? '?' : '&') + 'download=true&DownloadID=<%= m_DownloadID %>';
    window.location.href = url;
}
</script>
</asp:Content>
