<%@ Control Language="C#" AutoEventWireup="true" Inherits="quote_FtpSearchObject" %>
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdID" runat="server" />
<asp:DropDownList ID="cmbObjects" runat="server" />
<asp:TextBox ID="txtSearchObject" runat="server" />
<div id="toastSearchObject" runat="server" style="display:none"></div>
<asp:GridView ID="grdSearchObjects" runat="server" OnRowCreated="grdSearchObjects_RowCreated" OnDataBinding="grdSearchObjects_DataBinding" AutoGenerateColumns="true"><Columns><asp:TemplateField HeaderText="Name"><ItemTemplate><%# Eval(m_strName) %><asp:HiddenField ID="hdObjectID" runat="server" Value='<%# Eval("Id") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" Text="Search" />
