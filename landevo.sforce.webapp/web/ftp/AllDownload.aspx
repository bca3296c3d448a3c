<%@ Page Language="C#" AutoEventWireup="true" Inherits="AllDownload" MasterPageFile="~/PublicMasterPage.master" Title="AllDownload" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" />
<asp:Label ID="lbStatus" runat="server" />
<asp:Label ID="lbError" runat="server" />
<lw:ProgressBar ID="progressBar" runat="server" />
<asp:Label ID="DownloadText" runat="server" />
<lw:ImageButton ID="btnDownload" runat="server" Text="Download" OnClientClick="OnBodyLoad(); return false;" />
<asp:Label ID="Close" runat="server" />
<script type="text/javascript">
function OnBodyLoad() {
    var url = window.location.href.replace(/([?&])(download|DownloadID)=[^&]*&?/g, '$1').replace(/[?&]$/, '');
    url += (url.indexOf('?') < 0 ? '?' : '&') + 'download=true&DownloadID=<%= m_DownloadID %>';
    window.location.href = url;
}
</script>
</asp:Content>
