/*
 * Master page for the migrator settings. On the first request only, it requires the query-string
 * ID to name an FTPAttachmentsMigrator subscription that the current user owns, unless the user is
 * an admin. It then finds the same customer's FTPAttachmentsPro subscription and keeps its ID in
 * hdnProID, redirecting to an error page when there is none.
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

public partial class MigratorSettingsMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Subscription s = Business.GetSubscriptionByID(Request.Params["ID"]);
            if (s != null)
            {
                if (s.Code != Products.FTPAttachmentsMigrator)
                {
                    Response.Redirect("~/errors/Error.aspx?error=" + Messages.NotMigratorSubscription);
                }
                else
                {
                    Customer u = Global.User(Context);
                    if (!u.IsAdmin && u.ID != s.Customer)
                    {
                        Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout");
                    }
                    else
                    {
                        // Looked up through the subscription's owner rather than the signed-in
                        // user, so an admin viewing another customer's page gets that customer's
                        // Pro ID.
                        s = Business.GetSubscription(Business.GetCustomerByID(s.Customer), Products.FTPAttachmentsPro);
                        if (s != null) hdnProID.Value = s.ID;
                        else Response.Redirect("~/errors/Error.aspx?error=" + Messages.MigratorRequiresPro);
                    }
                }
            }
            else Response.Redirect("~/errors/Error.aspx?error=" + Errors.NoSuchSubscription);
        }
    }
}
