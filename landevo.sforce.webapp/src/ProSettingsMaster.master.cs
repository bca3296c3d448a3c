/*
 * Master page for the Pro settings. On every request, postbacks included, it checks that the
 * query-string ID names an FTPAttachmentsPro subscription and that the signed-in user owns it or
 * is an admin. Otherwise it redirects to an error page or to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Resources;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

public partial class ProSettingsMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Subscription s = Business.GetSubscriptionByID(Request.Params["ID"]);
        if (s != null)
        {
            if (s.Code != Products.FTPAttachmentsPro)
            {
                Response.Redirect("~/errors/Error.aspx?error=" + Messages.NotProSubscription);
            }
            else
            {
                Customer u = Global.User(Context);
                // Ownership is checked by comparing customer IDs, and admins pass regardless.
                if (!u.IsAdmin && u.ID != s.Customer)
                {
                    Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout");
                }
            }
        }
        else Response.Redirect("~/errors/Error.aspx?error=" + Errors.NoSuchSubscription);
    }
}
