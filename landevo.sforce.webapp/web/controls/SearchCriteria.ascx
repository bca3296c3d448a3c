<%@ Control Language="C#" AutoEventWireup="true" Inherits="controls_SearchCriteria" %>
<asp:Button ID="buttonShow" runat="server" Text="Criteria..." />
<div id="div<%= ClientID %>" style="display:none">
<asp:HiddenField ID="hdCriteria" runat="server" />
<asp:HiddenField ID="hdSFSessionId" runat="server" />
<asp:DropDownList ID="cmbFields1" runat="server" />
<asp:DropDownList ID="cmbOperator1" runat="server"><asp:ListItem>equals</asp:ListItem><asp:ListItem>not equal to</asp:ListItem><asp:ListItem>less than</asp:ListItem><asp:ListItem>greater than</asp:ListItem><asp:ListItem>less or equal</asp:ListItem><asp:ListItem>greater or equal</asp:ListItem><asp:ListItem>contains</asp:ListItem><asp:ListItem>does not contain</asp:ListItem><asp:ListItem>starts with</asp:ListItem><asp:ListItem>ends with</asp:ListItem><asp:ListItem>like</asp:ListItem><asp:ListItem>not like</asp:ListItem><asp:ListItem>in</asp:ListItem><asp:ListItem>not in</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edValue1" runat="server" />
<asp:DropDownList ID="cmbFields2" runat="server" />
<asp:DropDownList ID="cmbOperator2" runat="server"><asp:ListItem>equals</asp:ListItem><asp:ListItem>not equal to</asp:ListItem><asp:ListItem>less than</asp:ListItem><asp:ListItem>greater than</asp:ListItem><asp:ListItem>less or equal</asp:ListItem><asp:ListItem>greater or equal</asp:ListItem><asp:ListItem>contains</asp:ListItem><asp:ListItem>does not contain</asp:ListItem><asp:ListItem>starts with</asp:ListItem><asp:ListItem>ends with</asp:ListItem><asp:ListItem>like</asp:ListItem><asp:ListItem>not like</asp:ListItem><asp:ListItem>in</asp:ListItem><asp:ListItem>not in</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edValue2" runat="server" />
<asp:DropDownList ID="cmbFields3" runat="server" />
<asp:DropDownList ID="cmbOperator3" runat="server"><asp:ListItem>equals</asp:ListItem><asp:ListItem>not equal to</asp:ListItem><asp:ListItem>less than</asp:ListItem><asp:ListItem>greater than</asp:ListItem><asp:ListItem>less or equal</asp:ListItem><asp:ListItem>greater or equal</asp:ListItem><asp:ListItem>contains</asp:ListItem><asp:ListItem>does not contain</asp:ListItem><asp:ListItem>starts with</asp:ListItem><asp:ListItem>ends with</asp:ListItem><asp:ListItem>like</asp:ListItem><asp:ListItem>not like</asp:ListItem><asp:ListItem>in</asp:ListItem><asp:ListItem>not in</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edValue3" runat="server" />
<asp:DropDownList ID="cmbFields4" runat="server" />
<asp:DropDownList ID="cmbOperator4" runat="server"><asp:ListItem>equals</asp:ListItem><asp:ListItem>not equal to</asp:ListItem><asp:ListItem>less than</asp:ListItem><asp:ListItem>greater than</asp:ListItem><asp:ListItem>less or equal</asp:ListItem><asp:ListItem>greater or equal</asp:ListItem><asp:ListItem>contains</asp:ListItem><asp:ListItem>does not contain</asp:ListItem><asp:ListItem>starts with</asp:ListItem><asp:ListItem>ends with</asp:ListItem><asp:ListItem>like</asp:ListItem><asp:ListItem>not like</asp:ListItem><asp:ListItem>in</asp:ListItem><asp:ListItem>not in</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edValue4" runat="server" />
<asp:DropDownList ID="cmbFields5" runat="server" />
<asp:DropDownList ID="cmbOperator5" runat="server"><asp:ListItem>equals</asp:ListItem><asp:ListItem>not equal to</asp:ListItem><asp:ListItem>less than</asp:ListItem><asp:ListItem>greater than</asp:ListItem><asp:ListItem>less or equal</asp:ListItem><asp:ListItem>greater or equal</asp:ListItem><asp:ListItem>contains</asp:ListItem><asp:ListItem>does not contain</asp:ListItem><asp:ListItem>starts with</asp:ListItem><asp:ListItem>ends with</asp:ListItem><asp:ListItem>like</asp:ListItem><asp:ListItem>not like</asp:ListItem><asp:ListItem>in</asp:ListItem><asp:ListItem>not in</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="edValue5" runat="server" />
<asp:TextBox ID="edAdvOptions" runat="server" />
<asp:Label ID="lbCriteria" runat="server" />
<asp:Button ID="btnGenerateCriteria" runat="server" OnClick="btnGenerateCriteria_Click" Text="Generate" />
</div>
<script type="text/javascript">function OnToggle(strDiv, bShow) { var d = document.getElementById(strDiv); if (d) d.style.display = (bShow || d.style.display == 'none') ? 'block' : 'none'; return false; }</script>
