<%@ Control Language="C#" AutoEventWireup="true" Inherits="GenerateLink" %>
<asp:HiddenField ID="hdnObjectID" runat="server" />
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdPackageName" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:GridView ID="grdAttachments" runat="server" AutoGenerateColumns="false" DataSourceID="odsAttachments"><Columns><asp:TemplateField HeaderText="Link"><ItemTemplate><asp:RadioButton ID="rdLink" runat="server" GroupName="mode" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Attach"><ItemTemplate><asp:RadioButton ID="rdAttachment" runat="server" GroupName="mode" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Name"><ItemTemplate><asp:Label ID="lbAttachment" runat="server" Text='<%# Eval("Name") %>' /><asp:HiddenField ID="hdnAttachmentID1" runat="server" Value='<%# Eval("ID") %>' /><asp:HiddenField ID="hdnAttachmentVersion1" runat="server" Value='<%# Eval("LastVersionID") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:Button ID="btnLink" runat="server" OnClick="btnLink_Click" Text="Link" />
    <asp:Button ID="btnAttachfiles" runat="server" OnClick="btnAttachfiles_Click" Text="Attachfiles" />
    <asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click1" Text="Refresh" />
    <asp:TextBox ID="edDate" runat="server" />
    <asp:Button ID="btnCalendar" runat="server" OnClick="btnCalendar_Click" Text="Calendar" />
    <asp:Calendar ID="Calendar" runat="server" OnSelectionChanged="Calendar_SelectionChanged" Visible="false" />
    <asp:HiddenField ID="hdnExpiryDate" runat="server" /></ContentTemplate></asp:UpdatePanel>
<asp:ObjectDataSource ID="odsAttachments" runat="server" TypeName="landevo.sforce.webapp.code.business.SFAttachmentObject" SelectMethod="GetAttachments"><SelectParameters><asp:SessionParameter Name="strSFUrl" SessionField="SFUrl" Type="String" /><asp:SessionParameter Name="strSFSessionID" SessionField="SFSessionID" Type="String" /><asp:SessionParameter Name="ePackageName" SessionField="Package" Type="Object" DefaultValue="0" /><asp:ControlParameter Name="strParentID" ControlID="hdnObjectID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
