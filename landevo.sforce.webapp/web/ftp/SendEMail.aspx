<%@ Page Language="C#" MasterPageFile="~/PublicMasterPage.master" Title="Send e-mail" %>
<%@ Register TagPrefix="uc" TagName="ftp_Attachments" Src="~/ftp/Attachments.ascx" %>
<%@ Register TagPrefix="uc" TagName="controls_SelectTemplate" Src="~/controls/SelectTemplate.ascx" %>
<%@ Register TagPrefix="uc" TagName="quote_FtpSearchObject" Src="~/quote/FtpSearchObject.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
<uc:controls_SelectTemplate ID="SelectTemplate" runat="server" />
<uc:ftp_Attachments ID="Attachments" runat="server" />
<uc:quote_FtpSearchObject ID="SearchObject" runat="server" />
</asp:Content>
