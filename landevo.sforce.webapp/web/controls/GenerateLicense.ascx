<%@ Control Language="C#" AutoEventWireup="true" Inherits="GenerateLicense" %>
<asp:Label ID="lbError" runat="server" />
<asp:HiddenField ID="hdnDownloadID" runat="server" />
<asp:FileUpload ID="fileUpload" runat="server" />
<div id="displayLicenseData" runat="server"></div>
<asp:Button ID="btnGenerateLicense" runat="server" OnClick="btnGenerateLicenseFile_Click" Text="GenerateLicense" />
<div id="displayVersionNumber" runat="server"></div>
<div id="processLicenseData" runat="server"></div>
<lw:ProgressBar ID="progressBar" runat="server" />
<asp:DropDownList ID="buildVersionNo" runat="server"><asp:ListItem>1.0</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txtServerName" runat="server" />
<asp:TextBox ID="txtServerType" runat="server" />
<asp:TextBox ID="txtMaxFileSize" runat="server" />
<asp:Button ID="btnUploadFile" runat="server" OnClick="UploadFileChk_Click" Text="Upload" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" Text="Cancel" />
