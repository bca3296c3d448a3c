<%@ Page Language="C#" AutoEventWireup="true" Inherits="help_FTPAttachments_List_Bucket" MasterPageFile="~/PublicMasterPage.master" Title="List_Bucket" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:TextBox ID="edAccessKey" runat="server" />
<asp:TextBox ID="edBucketName" runat="server" />
<asp:CheckBox ID="chkOrgId" runat="server" Text="Use the organization ID as bucket" />
<asp:GridView ID="gridFiles" runat="server" AutoGenerateColumns="true" />
<asp:ObjectDataSource ID="odsAmazon" runat="server" TypeName="landevo.sforce.webapp.code.business.AmazonS3Browser" SelectMethod="GetFiles"><SelectParameters><asp:ControlParameter Name="strAccessKey" ControlID="edAccessKey" PropertyName="Text" Type="String" /><asp:ControlParameter Name="strBucketName" ControlID="edBucketName" PropertyName="Text" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:ObjectDataSource ID="odAmazonBuckets" runat="server" TypeName="landevo.sforce.webapp.code.business.AmazonS3Browser" SelectMethod="GetBuckets"><SelectParameters><asp:ControlParameter Name="strAccessKey" ControlID="edAccessKey" PropertyName="Text" Type="String" /></SelectParameters></asp:ObjectDataSource>
<asp:Button ID="btnRetrieve" runat="server" OnClick="btnRetrieve_Click" Text="List files" />
<asp:Button ID="btnRetreiveBuckets" runat="server" OnClick="btnRetreiveBuckets_Click" Text="List buckets" />
</asp:Content>
