<%@ Page Language="C#" AutoEventWireup="true" Inherits="tools_AttachmentsMigrator" MasterPageFile="~/Default.Master" Title="AttachmentsMigrator" %>
<%@ Register TagPrefix="uc" TagName="MergeFieldHelper" Src="~/controls/MergeFieldHelper.ascx" %>
<%@ Register TagPrefix="uc" TagName="controls_SearchCriteria" Src="~/controls/SearchCriteria.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" OnAsyncPostBackError="ScriptManager_AsyncPostBackError" />
<asp:UpdatePanel ID="panelPurchase" runat="server"><ContentTemplate>
    <asp:Label ID="lbPurcahseToUse" runat="server" /></ContentTemplate></asp:UpdatePanel>
<div id="toaststatus" runat="server" style="display:none">
    <asp:Label ID="lbStatus" runat="server" /></div>
<asp:Label ID="lbParentError" runat="server" />
<asp:Panel ID="panelDisplayTool" runat="server">
    <asp:UpdatePanel ID="panelTool" runat="server"><ContentTemplate>
    <asp:DropDownList ID="cmbLinkedObjects" runat="server" OnSelectedIndexChanged="cmbLinkedObjects_SelectedIndexChanged" AutoPostBack="true" />
    <asp:DropDownList ID="cmbServerProfiles" runat="server" OnDataBound="cmbServerProfiles_DataBound" DataSourceID="ServerProfiles" DataTextField="Text" DataValueField="Value" />
    <asp:TextBox ID="edComment" runat="server" />
    <asp:TextBox ID="edFolder" runat="server" />
    <uc:MergeFieldHelper ID="MergeFieldHelper1" runat="server" />
    <asp:TextBox ID="edLimit" runat="server" Text="100" />
    <asp:CompareValidator ID="compareLimitEval" runat="server" ControlToValidate="edLimit" Operator="DataTypeCheck" Type="Integer" ErrorMessage="Enter a number." Display="Dynamic" />
    <asp:CompareValidator ID="compareLimitPurchased" runat="server" ControlToValidate="edLimit" Operator="DataTypeCheck" Type="Integer" ErrorMessage="Enter a number." Display="Dynamic" />
    <uc:controls_SearchCriteria ID="criteriaAttachment" runat="server" />
    <uc:controls_SearchCriteria ID="criteriaParent" runat="server" />
    <asp:Button ID="buttonRetreive" runat="server" OnClick="btnRetreive_Click" Text="Retrieve" />
    <asp:Button ID="buttonStart" runat="server" Text="Start" OnClientClick="PageMethods.StartMigration(migratorID(), showMigration); pollMigration(); return false;" />
    <asp:Button ID="buttonCancel" runat="server" Text="Cancel" OnClientClick="PageMethods.CancelMigration(migratorID(), showMigration); return false;" />
    <lw:ProgressBar ID="progressOverview" runat="server" />
    <lw:ProgressBar ID="progressDetails" runat="server" />
    <asp:Label ID="lbResult" runat="server" />
    <asp:Label ID="lbAttachmentsListCaption" runat="server" />
    <asp:GridView ID="gridAttachments" runat="server" OnDataBound="gridAttachments_DataBound" AutoGenerateColumns="true" /></ContentTemplate></asp:UpdatePanel></asp:Panel>
<asp:HiddenField ID="hdAttachmentObject" runat="server" />
<asp:ObjectDataSource ID="ServerProfiles" runat="server" TypeName="landevo.sforce.webapp.code.business.FTPAttachmentsSettings" SelectMethod="GetServerProfiles"><SelectParameters><asp:SessionParameter Name="strCustomerID" SessionField="UserID" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ObjectDataSource ID="SFAttachments" runat="server" TypeName="landevo.sforce.webapp.code.sforce.SFAttachment" SelectMethod="GetSFAttachments"><SelectParameters><asp:SessionParameter Name="strSFUrl" SessionField="SFUrl" Type="String" /><asp:ControlParameter Name="strSFSessionID" ControlID="hdSFSessionID" PropertyName="Value" Type="String" /><asp:ControlParameter Name="strOrgID" ControlID="hdnOrgID" PropertyName="Value" Type="String" /><asp:SessionParameter Name="strUserID" SessionField="UserID" Type="String" /><asp:ControlParameter Name="strObject" ControlID="hdObjectType" PropertyName="Value" Type="String" /><asp:ControlParameter Name="strFolder" ControlID="edFolder" PropertyName="Text" Type="String" /><asp:ControlParameter Name="strCriteria" ControlID="hdCriteria" PropertyName="Value" Type="String" /><asp:ControlParameter Name="iLimit" ControlID="edLimit" PropertyName="Text" Type="Int32" /><asp:ControlParameter Name="strMigratorID" ControlID="hdnMigratorID" PropertyName="Value" Type="String" /><asp:ControlParameter Name="strServerProfile" ControlID="cmbServerProfiles" PropertyName="SelectedValue" Type="String" /><asp:ControlParameter Name="strComment" ControlID="edComment" PropertyName="Text" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:HiddenField ID="hdSFSessionID" runat="server" />
<asp:HiddenField ID="hdnOrgID" runat="server" />
<asp:HiddenField ID="hdnMigratorID" runat="server" />
<asp:HiddenField ID="hdnSFBaseUrl" runat="server" />
<asp:HiddenField ID="hdCriteria" runat="server" />
<asp:HiddenField ID="hdObjectType" runat="server" />
<script type="text/javascript">
function migratorID() { return document.getElementById('<%= hdnMigratorID.ClientID %>').value; }
function showMigration(r) { document.getElementById('<%= lbResult.ClientID %>').innerHTML = r; }
function setBar(id, pct, text) { document.getElementById(id + '_bar').style.width = pct + '%'; document.getElementById(id + '_status').innerHTML = text; }
function pollMigration() {
    PageMethods.GetMigrationProgress(migratorID(), function (p) {
        setBar('<%= progressOverview.ClientID %>', p.TotalRecords ? 100 * p.RecordsProcessed / p.TotalRecords : 0, p.OverallStatus);
        setBar('<%= progressDetails.ClientID %>', p.CurrentRecordProgress.Progress, p.CurrentRecordProgress.ProgressStatus);
        if (p.InProgress) setTimeout(pollMigration, 1000);
    });
}
</script>
</asp:Content>
