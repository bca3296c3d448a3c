<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The password reset screen (PlatformController.Page "resetpassword"): asks the user name, shows the user's security question (api/identity SecurityQuestion)
     and sends the answer (ResetMyPassword), which mails the user a link to set a new password. No model. --%>
<!DOCTYPE html>
<html><head><title>Reset password</title></head>
<body>
<h1>Reset password</h1>
<form id="user" onsubmit="return question()">
  <label>User name <input type="text" id="username" /></label>
  <input type="submit" value="Next" />
</form>
<form id="answer" onsubmit="return resetPassword()" style="display:none">
  <p class="question" id="question"></p>
  <label>Answer <input type="text" id="securityanswer" /></label>
  <input type="submit" value="Reset password" />
</form>
<p class="message" id="message"></p>
<p><a href="<%= Url.Content("~/") %>">Sign in</a></p>
<script type="text/javascript">
function identity(action, data, done) {
  var x = new XMLHttpRequest();
  x.open("POST", "<%= Url.Content("~/api/identity") %>");
  x.setRequestHeader("Content-Type", "application/json");
  x.onload = function () { var r = JSON.parse(x.responseText); document.getElementById("message").textContent = r.Success ? "" : r.Code + ": " + (r.ErrorMessage || ""); if (r.Success) done(r); };
  x.send(JSON.stringify({ Action: action, Data: data }));
}
function question() {
  identity("SecurityQuestion", { UserName: document.getElementById("username").value }, function (r) {
    document.getElementById("question").textContent = r.Data.SecurityQuestion;
    document.getElementById("answer").style.display = "";
  });
  return false;
}
function resetPassword() {
  identity("ResetMyPassword", { UserName: document.getElementById("username").value, SecurityAnswer: document.getElementById("securityanswer").value }, function () {
    document.getElementById("answer").style.display = "none";
    document.getElementById("message").textContent = "A link to set a new password has been mailed to you.";
  });
  return false;
}
</script>
</body></html>
