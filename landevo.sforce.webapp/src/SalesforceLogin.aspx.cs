/*
 * Hooks the embedded Salesforce login control and, when it reports success, sends the browser to
 * the ReturnUrl request parameter if that URL is local.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;


public partial class tools_SalesforceLogin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Subscribed on every load, postbacks included, so the handler is attached whenever the
        // control raises OnSuccess.
        SalesforceLogin.OnSuccess += new controls_SalesforceLogin.OnSuccessDelegate(SalesforceLogin_OnSuccess);
    }

    private void SalesforceLogin_OnSuccess(bool bIsAlreadyLoggedIn)
    {
        if (Request.Params["ReturnUrl"] != null && Request.Params["ReturnUrl"].Length > 0 && IsLocalUrl(Request.Params["ReturnUrl"]))
        {
            lbSuccess.Text = String.Format(Resources.Messages.SalesforceLoginSuccessNowRedirect, Request.Params["ReturnUrl"]);
            Response.Redirect(Request.Params["ReturnUrl"]);
        }
    }

    private static bool IsLocalUrl(string url)
    {
        if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            return false;
        Uri uri;
        return (url.StartsWith("/") || url.IndexOf(':') < 0) && Uri.TryCreate(url, UriKind.Relative, out uri);
    }
}
