<%@ Page Language="C#" AutoEventWireup="true" Inherits="settings_SearchLayoutSettings" MasterPageFile="~/ftp/settings/ProSettings.master" Title="SearchLayoutSettings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="PageContent" runat="server">
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdnID" runat="server" />
<asp:DropDownList ID="cmbObjects" runat="server" />
<asp:ListBox ID="lstSelectedFields" runat="server" SelectionMode="Multiple" />
<asp:ListBox ID="lstAvailableFields" runat="server" SelectionMode="Multiple" />
<asp:Label ID="lbDefaultField" runat="server" />
<asp:GridView ID="grdSearchLayout" runat="server" DataSourceID="odsListLayouts" AutoGenerateColumns="true" />
<asp:ImageButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" AlternateText="Add" ImageUrl="~/images/add.png" />
<asp:ImageButton ID="btnRemove" runat="server" OnClick="btnRemove_Click" AlternateText="Remove" ImageUrl="~/images/remove.png" />
<asp:ImageButton ID="btnUp" runat="server" OnClick="btnUp_Click" AlternateText="Up" ImageUrl="~/images/up.png" />
<asp:ImageButton ID="btnDown" runat="server" OnClick="btnDown_Click" AlternateText="Down" ImageUrl="~/images/down.png" />
<asp:Button ID="btnChange" runat="server" OnClick="btnChange_Click" Text="Change default field" />
<asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" Text="Save" />
<asp:ObjectDataSource ID="odsListLayouts" runat="server" TypeName="landevo.sforce.webapp.code.business.SearchListLayouts" SelectMethod="GetListLayouts"><SelectParameters><asp:ControlParameter Name="strID" ControlID="hdnID" PropertyName="Value" Type="String" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
