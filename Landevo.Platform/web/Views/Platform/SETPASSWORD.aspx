<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The screen of the mailed link (PlatformController.Page "setpassword"): takes the new password, security question and answer for the link's user
     and sets them through api/identity SetPassword. Model: JsonObject { sid, SecurityQuestion, SecurityAnswer, Username } of Identity.IsValidResetLink. --%>
<% var link = (Landevo.Platform.Objects.JsonObject)Model; %>
<!DOCTYPE html>
<html><head><title>Set password</title></head>
<body>
<h1>Set password</h1>
<form id="password" onsubmit="return setPassword()" data-sid="<%: link["sid"] %>" data-username="<%: link["Username"] %>">
  <p class="user"><%: link["Username"] %></p>
  <label>New password <input type="password" id="newpassword" /></label>
  <label>Security question <input type="text" id="securityquestion" value="<%: link["SecurityQuestion"] %>" /></label>
  <label>Answer <input type="text" id="securityanswer" /></label>
  <input type="submit" value="Set password" />
</form>
<p class="message" id="message"></p>
<p><a href="<%= Url.Content("~/") %>">Sign in</a></p>
<script type="text/javascript">
function setPassword() {
  var form = document.getElementById("password"), x = new XMLHttpRequest();
  x.open("POST", "<%= Url.Content("~/api/identity") %>");
  x.setRequestHeader("Content-Type", "application/json");
  x.onload = function () {
    var r = JSON.parse(x.responseText);
    if (r.Success) form.style.display = "none";
    document.getElementById("message").textContent = r.Success ? "Your password is set: sign in with it." : r.Code + ": " + (r.ErrorMessage || "");
  };
  x.send(JSON.stringify({ Action: "SetPassword", Data: { sid: form.getAttribute("data-sid"), username: form.getAttribute("data-username"),
    NewPassword: document.getElementById("newpassword").value, SecurityQuestion: document.getElementById("securityquestion").value, SecurityAnswer: document.getElementById("securityanswer").value } }));
  return false;
}
</script>
</body></html>
