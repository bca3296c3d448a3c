<%@ Control Language="C#" AutoEventWireup="true" Inherits="ftp_Attachments" %>
<asp:HiddenField ID="hdnExpiryDate" runat="server" />
<asp:HiddenField ID="hdnParentID" runat="server" />
<asp:HiddenField ID="edDate" runat="server" />
<asp:HiddenField ID="hdnObjectID" runat="server" />
<asp:HiddenField ID="hdMailOption" runat="server" />
<asp:HiddenField ID="hdMaxFileSize" runat="server" />
<asp:HiddenField ID="hdPackageName" runat="server" />
<div id="toast" runat="server" style="display:none"></div>
<asp:Label ID="lbError" runat="server" />
<asp:Button ID="btnLinkNew" runat="server" OnClick="btnLink_Click" Text="Send" />
<asp:GridView ID="grdAttachments" runat="server" OnDataBound="grdAttachments_DataBound" AutoGenerateColumns="false" DataSourceID="odsFTPAttachments"><Columns><asp:TemplateField><HeaderTemplate><asp:RadioButton ID="rdHeaderNone" runat="server" GroupName="hdr" />None</HeaderTemplate><ItemTemplate><asp:RadioButton ID="rdNone" runat="server" GroupName="row" Checked="true" /></ItemTemplate></asp:TemplateField><asp:TemplateField><HeaderTemplate><asp:RadioButton ID="rdHeaderLink" runat="server" GroupName="hdr" />Link</HeaderTemplate><ItemTemplate><asp:RadioButton ID="rdLink" runat="server" GroupName="row" /></ItemTemplate></asp:TemplateField><asp:TemplateField><HeaderTemplate><asp:RadioButton ID="rdHeaderAttachment" runat="server" GroupName="hdr" />Attachment</HeaderTemplate><ItemTemplate><asp:RadioButton ID="rdAttachment" runat="server" GroupName="row" /><asp:Label ID="lbAttachment" runat="server" Text='<%# Eval("Name") %>' /><asp:HiddenField ID="hdnAttachmentID" runat="server" Value='<%# Eval("ID") %>' /><asp:HiddenField ID="hdnAttachmentVersion" runat="server" Value='<%# Eval("LastVersionID") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Size"><ItemTemplate><asp:Label ID="lbSize" runat="server" Text='<%# Eval("Size") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText=""><ItemTemplate><asp:HiddenField ID="hdByteSize" runat="server" Value='<%# Eval("Bytes") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<asp:ObjectDataSource ID="odsFTPAttachments" runat="server" TypeName="landevo.sforce.webapp.code.business.SFAttachmentObject" SelectMethod="GetAttachments"><SelectParameters><asp:SessionParameter Name="strSFUrl" SessionField="SFUrl" Type="String" /><asp:SessionParameter Name="strSFSessionID" SessionField="SFSessionID" Type="String" /><asp:SessionParameter Name="ePackageName" SessionField="Package" Type="Object" DefaultValue="0" /><asp:ControlParameter Name="strParentID" ControlID="hdnObjectID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
<pre id="generatedLinks"></pre>
<script type="text/javascript">
function InitAttachControls() { }
function OnAttach(strAttachmentID, strLinkID, strMaxSize, strByteSize) {
    if (parseFloat(strByteSize) > parseFloat(strMaxSize)) {
        alert('This file is larger than the largest attachment allowed; it is sent as a link.');
        document.getElementById(strLinkID).checked = true;
    }
}
function rbHeaderClicked(header, count, strIDs) {
    var ids = strIDs.split(';');
    for (var i = 0; i < ids.length; i++) {
        var rb = document.getElementById(ids[i]);
        if (rb && !rb.disabled) rb.checked = true;
    }
}
function OnGenerateLink(strLinks, strMode) {
    document.getElementById('generatedLinks').textContent = strLinks;
}
</script>
