<%@ Page Language="C#" AutoEventWireup="true" Inherits="settings_MigratorSettings" MasterPageFile="~/ftp/settings/MigratorSettings.master" Title="MigratorSettings" %>
<%@ Register TagPrefix="uc" TagName="MergeFieldHelper" Src="~/controls/MergeFieldHelper.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<uc:MergeFieldHelper ID="mergeFieldHelper" runat="server" />
<asp:TextBox ID="edFolder" runat="server" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:DropDownList ID="cmbObjects" runat="server" OnSelectedIndexChanged="cmbObjects_SelectedIndexChanged" AutoPostBack="true" />
<asp:HiddenField ID="hdComment" runat="server" />
<asp:TextBox ID="edComment" runat="server" />
<asp:HiddenField ID="hdFolder" runat="server" />
<asp:TextBox ID="edLimit" runat="server" />
<div id="toast" runat="server" style="display:none">
    <asp:Label ID="lbError" runat="server" /></div>
<asp:GridView ID="grdMigratorLayout" runat="server" DataSourceID="odsMigratorLayout" AutoGenerateColumns="true" />
<asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" Text="Save" />
<asp:ObjectDataSource ID="odsMigratorLayout" runat="server" TypeName="landevo.sforce.webapp.code.business.MigratorSettings" SelectMethod="GetObjectDefaults"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
